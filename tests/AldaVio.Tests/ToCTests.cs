// 014 ToC as the host loads it: the start (Startup.Start) opens a project the test makes and its cover drawing, the test's
// own call raises the product level (the start leaves the lowest), Workspace.LoadPlugin runs HasPermissionToRun and Load,
// then the command "toc" is typed or the ribbon button "ToC" clicked; the answerer clicks the dialog's buttons.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.Start;
using DevExpress.XtraBars;
using MiviTro.Professional.vdFigures;
using PelsaLin;
using Xunit;

namespace AldaVio.Tests.ToC
{
    [Collection("AldaVio start")]   // one at a time: the start re-points the one "Project" connection
    public class ToCTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ToC_" + Guid.NewGuid().ToString("N"));
        private readonly Workspace ws = new Workspace();
        private readonly string folder;
        private readonly string cover;
        private MainForm form;

        public ToCTests()
        {
            folder = Path.Combine(dir, "Plant");
            cover = Path.Combine(folder, "Drawings", "Cover.dwg");
            Directory.CreateDirectory(Path.Combine(folder, "Drawings", "Racks"));
            File.WriteAllText(cover, "<MiviTroDrawing version=\"1\"><Layout Name=\"Model\"/></MiviTroDrawing>");
            File.WriteAllText(Path.Combine(folder, "Drawings", "Racks", "Rack1.dwg"),
                "<MiviTroDrawing version=\"1\"><Layout Name=\"Model\"/><Layout Name=\"Front\"/><Layout Name=\"Back\"/></MiviTroDrawing>");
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
            form = Startup.Start(ws, new[] { folder, cover });
            form.Show();
            Assert.Equal(AppModes.MajorUpgrade, ws.AppMode);
            Assert.False(new MyPlugin().HasPermissionToRun(ws, null));
            ws.AppMode = AppModes.Developer;
            List<string> messages = new List<string>();
            Assert.True(ws.LoadPlugin(new MyPlugin(), new Identity(Environment.UserName, null), messages), string.Join("\n", messages));
            form.RefreshCustomMenuItems();
        }

        /// <summary>Clicks the dialog's ribbon buttons by name (Do It last): its message boxes are answered No.</summary>
        private static ArchiverTitleBlockAnswerer Clicking(params string[] buttons)
        {
            return new ArchiverTitleBlockAnswerer
            {
                MessageAnswer = DialogResult.No,
                Dialog = f =>
                {
                    foreach (string b in buttons)
                        ((BarItem)typeof(frmToC).GetField(b, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
                }
            };
        }

        private List<string> Texts()
        {
            return ws.ActiveDrawing.ActiveLayOut.Entities.OfType<vdText>().Select(t => t.TextString).ToList();
        }

        [Fact]
        public void TocCommandAddsTheTableOfTheProjectsDrawingsToTheActiveLayout()
        {
            Start();

            using (Clicking("bbiDoIt"))
                form.CommandLine.PostExecuteCommand("toc");

            // header, the cover (\Drawings), the folder header "Racks", then Rack1
            Assert.Equal(new[] { "Page", "Drawing", "Description", "1", "Cover", "", "Racks", "2", "Rack1", "" }, Texts());
            Assert.Equal(10, ws.ActiveDrawing.ActiveLayOut.Entities.OfType<vdRect>().Count());
        }

        [Fact]
        public void ScanLayoutsGivesARowPerLayoutAndAModelRowForADrawingWithoutLayouts()
        {
            Start();
            BarItem toc = form.RibbonControl.Pages["Project"].Groups[0].ItemLinks.Cast<BarItemLink>().Single(l => l.Item.Caption == "ToC").Item;

            using (Clicking("bbiScanLayouts", "bbiDoIt"))
                toc.PerformClick();

            Assert.Equal(new[] { "1", "Cover", "", "2", "Rack1", "", "3", "Rack1", "" }, Texts().Where(t => t != "Racks").Skip(3));
        }
    }
}
