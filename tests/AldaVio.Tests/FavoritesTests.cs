// 013 Favorites as the host loads it: the start (Startup.Start) opens a project the test makes and a drawing with a block
// insert and a circle (both carrying AldaVio extended data), the test's own call raises the product level (the start
// leaves the lowest), Workspace.LoadPlugin runs HasPermissionToRun and Load; the figures are gripped, the drawing's context
// menu is opened and "Add to Favorites" clicked; the answerer fills the dialogs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AldaVio.Start;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Favorites;
using MiviTro.Professional.vdPrimaries;
using Xunit;

namespace AldaVio.Tests.Favorites
{
    [Collection("AldaVio start")]   // one at a time: the start re-points the one "Project" connection
    public class FavoritesTests : IDisposable
    {
        private const string Drawing =
            "<MiviTroDrawing version=\"1\"><Blocks><Block Name=\"TB\"><Rect Insertion=\"0,0\" Width=\"10\" Height=\"5\"/></Block></Blocks>" +
            "<Layout Name=\"Model\"><Insert Block=\"TB\" Insertion=\"20,20\"><XData Name=\"AldaVio6:SYSNAME\" Value=\"A1\"/></Insert>" +
            "<Circle Center=\"50,50\" Radius=\"3\"><XData Name=\"AldaVio6:CONDUCTOR\" Value=\"W1\"/></Circle></Layout></MiviTroDrawing>";

        private readonly string dir = Path.Combine(Path.GetTempPath(), "Favorites_" + Guid.NewGuid().ToString("N"));
        private readonly Workspace ws = new Workspace();
        private readonly string folder;
        private readonly string projectFavorites;
        private MainForm form;

        public FavoritesTests()
        {
            folder = Path.Combine(dir, "Plant");
            projectFavorites = Path.Combine(folder, "Favorites");
            Directory.CreateDirectory(Path.Combine(folder, "Drawings"));
            File.WriteAllText(Path.Combine(folder, "Drawings", "Panel.dwg"), Drawing);
        }

        public void Dispose()
        {
            ws.UnloadPlugins();
            form.Close();
            form.Dispose();
            Directory.Delete(dir, true);
        }

        private void Start()
        {
            form = Startup.Start(ws, new[] { folder, Path.Combine(folder, "Drawings", "Panel.dwg") });
            form.Show();
            Assert.Equal(AppModes.MajorUpgrade, ws.AppMode);
            Assert.False(new PluginCore().HasPermissionToRun(ws, null));
            ws.AppMode = AppModes.FavoritesEditor;
            List<string> messages = new List<string>();
            Assert.True(ws.LoadPlugin(new PluginCore(), new Identity(Environment.UserName, null), messages), string.Join("\n", messages));
        }

        /// <summary>Opens the drawing's context menu: the plug-in's item.</summary>
        private BarItem MenuItem()
        {
            PopupMenu menu = ws.ActiveDrawingForm.ShowContextMenu(form.Location);
            return menu.ItemLinks.Cast<BarItemLink>().Single(l => l.Item.Caption == "Add to Favorites").Item;
        }

        private void GripAll()
        {
            foreach (vdFigure f in ws.ActiveDrawing.ActiveLayOut.Entities)
                ws.ActiveDrawing.GetGripSelection().AddItem(f, true, MiviTro.Professional.vdCollections.vdSelection.AddItemCheck.Nochecking);
        }

        /// <summary>The dialogs: frmSelectSwitch writes into the project's folder only (wholeSelection: as "Panel Parts",
        /// stripped); frmInput answers newName.</summary>
        private ArchiverTitleBlockAnswerer Answering(bool wholeSelection, DialogResult existing = DialogResult.Yes, string newName = null)
        {
            return new ArchiverTitleBlockAnswerer
            {
                MessageAnswer = existing,
                Dialog = f =>
                {
                    frmSelectSwitch fss = f as frmSelectSwitch;
                    if (fss != null)
                    {
                        fss.beGlobal.Text = Path.Combine(dir, "Global");
                        fss.beUser.Text = Path.Combine(dir, "User");
                        fss.ceUser.Checked = false;
                        fss.ceProject.Checked = true;
                        fss.ceSel.Checked = wholeSelection;
                        fss.txtFileName.Text = "Panel Parts";
                        ((Button)fss.Controls["btnOK"]).PerformClick();
                    }
                    else
                    {
                        ((TextBox)f.Controls["beValue"]).Text = newName;
                        f.DialogResult = DialogResult.OK;
                    }
                }
            };
        }

        [Fact]
        public void AddToFavoritesWritesEachSelectedBlockIntoTheProjectsFavoritesAndListsIt()
        {
            Start();
            Assert.False(MenuItem().Enabled);   // nothing gripped
            GripAll();
            BarItem item = MenuItem();
            Assert.True(item.Enabled);

            using (Answering(false))
                item.PerformClick();

            string tb = Path.Combine(projectFavorites, "TB.dwg");
            Assert.Contains("<Rect Insertion=\"0,0\"", File.ReadAllText(tb));
            Assert.DoesNotContain("<Circle", File.ReadAllText(tb));
            Assert.Contains("Added " + tb + " to Project Favorites", form.CommandLine.History.Text);
            TreeView tree = (TreeView)form.TheDockManager.Panels["Favorites"].Controls[0].Controls["tvFavorites"];
            Assert.Equal(new[] { "TB" }, tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Project").Nodes.Cast<TreeNode>().Select(n => n.Text));

            form.TheDockManager.Panels["Favorites"].Visibility = DockVisibility.Hidden;
            form.CommandLine.PostExecuteCommand("ShowFavorites");
            Assert.Equal(DockVisibility.Visible, form.TheDockManager.Panels["Favorites"].Visibility);
        }

        [Fact]
        public void AnExistingFavoriteIsOverwrittenOnYesOrWrittenUnderTheNewNameOnNo()
        {
            Directory.CreateDirectory(projectFavorites);
            string parts = Path.Combine(projectFavorites, "Panel Parts.dwg");
            File.WriteAllText(parts, "old");
            Start();
            GripAll();

            using (Answering(true, DialogResult.Yes))
                MenuItem().PerformClick();

            string written = File.ReadAllText(parts);
            Assert.Contains("<Insert Block=\"TB\"", written);
            Assert.Contains("<Circle", written);
            Assert.DoesNotContain("AldaVio6", written);   // the project data stripped from the favorite ...
            Assert.Equal(2, ws.ActiveDrawing.ActiveLayOut.Entities.Cast<vdFigure>().Count(f => f.XProperties.Count == 1));   // ... not from the drawing

            string renamed = Path.Combine(projectFavorites, "Panel Parts 2.dwg");
            using (Answering(true, DialogResult.No, renamed))
                MenuItem().PerformClick();

            Assert.Equal(written, File.ReadAllText(parts));
            Assert.Contains("<Circle", File.ReadAllText(renamed));
        }
    }
}
