// 013 Favorites as the host loads it: the start (Startup.Start) opens a project the test makes and a drawing with a block
// insert and a circle (both carrying AldaVio extended data), the test's own call raises the product level (the start
// leaves the lowest), Workspace.LoadPlugin runs HasPermissionToRun and Load; the figures are gripped, the drawing's context
// menu is opened and "Add to Favorites" clicked; the answerer fills the dialogs.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Favorites;
using MiviTro.Professional.vdPrimaries;
using Xunit;

namespace AldaVio.Tests.Favorites
{
    /// <summary>
    /// Each test gets a fresh instance, so the constructor has already written Panel.dwg under the
    /// project's Drawings folder before Start opens it.
    /// </summary>
    public class FavoritesTests : HostTestBase
    {
        /// <summary>
        /// One block TB, drawn as a 10 by 5 rectangle, and a model layout that holds an insert of
        /// TB and a circle. Each figure carries exactly one extended-data entry, and the second
        /// test counts on that.
        /// </summary>
        private const string Drawing =
            "<MiviTroDrawing version=\"1\"><Blocks><Block Name=\"TB\"><Rect Insertion=\"0,0\" Width=\"10\" Height=\"5\"/></Block></Blocks>" +
            "<Layout Name=\"Model\"><Insert Block=\"TB\" Insertion=\"20,20\"><XData Name=\"AldaVio6:SYSNAME\" Value=\"A1\"/></Insert>" +
            "<Circle Center=\"50,50\" Radius=\"3\"><XData Name=\"AldaVio6:CONDUCTOR\" Value=\"W1\"/></Circle></Layout></MiviTroDrawing>";

        /// <summary>
        /// The constructor does not create this folder, so in the first test the plug-in's click
        /// has to produce it.
        /// </summary>
        private readonly string projectFavorites;

        public FavoritesTests()
        {
            projectFavorites = Path.Combine(Project, "Favorites");
            Directory.CreateDirectory(Path.Combine(Project, "Drawings"));
            // The drawing is written as plain text in the format the host reads, under the same
            // path that Start opens.
            File.WriteAllText(Path.Combine(Project, "Drawings", "Panel.dwg"), Drawing);
        }

        /// <summary>
        /// Start is given a fresh PluginCore, the favorites-editor mode and the drawing made in the
        /// constructor.
        /// </summary>
        private void Start() => Start(new PluginCore(), AppModes.FavoritesEditor, Path.Combine(Project, "Drawings", "Panel.dwg"));

        /// <summary>Opens the drawing's context menu: the plug-in's item.</summary>
        private BarItem MenuItem()
        {
            // The menu is opened at the form's location. Single throws unless exactly one item has
            // the caption "Add to Favorites".
            PopupMenu menu = ws.ActiveDrawingForm.ShowContextMenu(form.Location);
            return menu.ItemLinks.Cast<BarItemLink>().Single(l => l.Item.Caption == "Add to Favorites").Item;
        }

        private void GripAll()
        {
            // Every entity of the active layout goes into the grip selection with no checking, so
            // both the insert and the circle are selected.
            foreach (vdFigure f in ws.ActiveDrawing.ActiveLayOut.Entities)
                ws.ActiveDrawing.GetGripSelection().AddItem(f, true, MiviTro.Professional.vdCollections.vdSelection.AddItemCheck.Nochecking);
        }

        /// <summary>The dialogs: frmSelectSwitch writes into the project's folder only (wholeSelection: as "Panel Parts",
        /// stripped); frmInput answers newName.</summary>
        private Answerer Answering(bool wholeSelection, DialogResult existing = DialogResult.Yes, string newName = null)
        {
            // MessageAnswer answers the overwrite question: Yes overwrites the file, No asks for a
            // new name. Dialog fills whichever form opens while the returned Answerer is in scope.
            return new Answerer
            {
                MessageAnswer = existing,
                Dialog = f =>
                {
                    // Any form other than frmSelectSwitch is taken to be the name input
                    // (frmInput).
                    frmSelectSwitch fss = f as frmSelectSwitch;
                    if (fss != null)
                    {
                        // The global and user folders point below dir, so only the project choice,
                        // checked next, leads to a write.
                        fss.beGlobal.Text = Path.Combine(dir, "Global");
                        fss.beUser.Text = Path.Combine(dir, "User");
                        fss.ceUser.Checked = false;
                        fss.ceProject.Checked = true;
                        // Checked means the whole selection goes into one file named "Panel
                        // Parts". Unchecked means each block is written to a file named after the
                        // block (TB.dwg in the first test).
                        fss.ceSel.Checked = wholeSelection;
                        fss.txtFileName.Text = "Panel Parts";
                        ((Button)fss.Controls["btnOK"]).PerformClick();
                    }
                    else
                    {
                        ((TextBox)f.Controls["beValue"]).Text = newName;
                        // Setting DialogResult on a modal form closes it and returns OK to the
                        // caller.
                        f.DialogResult = DialogResult.OK;
                    }
                }
            };
        }

        [Fact]
        public void AddToFavoritesWritesEachSelectedBlockIntoTheProjectsFavoritesAndListsIt()
        {
            Start();
            // The item is checked disabled before GripAll runs.
            Assert.False(MenuItem().Enabled);   // nothing gripped
            GripAll();
            BarItem item = MenuItem();
            Assert.True(item.Enabled);

            // Per-block mode: only the insert of TB is a block, so one file is expected.
            using (Answering(false))
                item.PerformClick();

            string tb = Path.Combine(projectFavorites, "TB.dwg");
            // The file holds the block's rectangle but not the circle, which is not part of any
            // block.
            Assert.Contains("<Rect Insertion=\"0,0\"", File.ReadAllText(tb));
            Assert.DoesNotContain("<Circle", File.ReadAllText(tb));
            Assert.Contains("Added " + tb + " to Project Favorites", History);
            TreeView tree = (TreeView)form.TheDockManager.Panels["Favorites"].Controls[0].Controls["tvFavorites"];
            // The Favorites panel's tree lists TB under its "Project" node.
            Assert.Equal(new[] { "TB" }, tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Project").Nodes.Cast<TreeNode>().Select(n => n.Text));

            // The panel is hidden first, so the ShowFavorites command is what makes it visible
            // again.
            form.TheDockManager.Panels["Favorites"].Visibility = DockVisibility.Hidden;
            form.CommandLine.Run("ShowFavorites");
            Assert.Equal(DockVisibility.Visible, form.TheDockManager.Panels["Favorites"].Visibility);
        }

        [Fact]
        public void AnExistingFavoriteIsOverwrittenOnYesOrWrittenUnderTheNewNameOnNo()
        {
            Directory.CreateDirectory(projectFavorites);
            string parts = Path.Combine(projectFavorites, "Panel Parts.dwg");
            // A favorite named "Panel Parts" already exists, so the dialog's file name collides
            // with it.
            File.WriteAllText(parts, "old");
            Start();
            GripAll();

            // Yes to the existing-file question overwrites "old" with the whole selection.
            using (Answering(true, DialogResult.Yes))
                MenuItem().PerformClick();

            string written = File.ReadAllText(parts);
            Assert.Contains("<Insert Block=\"TB\"", written);
            Assert.Contains("<Circle", written);
            Assert.DoesNotContain("AldaVio6", written);   // the project data stripped from the favorite ...
            // Two figures, each still with its single XData entry.
            Assert.Equal(2, ws.ActiveDrawing.ActiveLayOut.Entities.Cast<vdFigure>().Count(f => f.XProperties.Count == 1));   // ... not from the drawing

            string renamed = Path.Combine(projectFavorites, "Panel Parts 2.dwg");
            // No leads to the name input, which is answered with the full path of a second file.
            using (Answering(true, DialogResult.No, renamed))
                MenuItem().PerformClick();

            // The earlier file is left as it was after the overwrite.
            Assert.Equal(written, File.ReadAllText(parts));
            Assert.Contains("<Circle", File.ReadAllText(renamed));
        }
    }
}
