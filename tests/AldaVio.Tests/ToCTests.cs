// 014 ToC as the host loads it: the start (Startup.Start) opens a project the test makes and its cover drawing, the test's
// own call raises the product level (the start leaves the lowest), Workspace.LoadPlugin runs HasPermissionToRun and Load,
// then the command "toc" is typed or the ribbon button "ToC" clicked; the answerer clicks the dialog's buttons.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using MiviTro.Professional.vdFigures;
using PelsaLin;
using Xunit;

namespace AldaVio.Tests.ToC
{
    public class ToCTests : HostTestBase
    {
        private readonly string cover;

        public ToCTests()
        {
            cover = Path.Combine(Project, "Drawings", "Cover.dwg");
            Directory.CreateDirectory(Path.Combine(Project, "Drawings", "Racks"));
            File.WriteAllText(cover, "<MiviTroDrawing version=\"1\"><Layout Name=\"Model\"/></MiviTroDrawing>");
            File.WriteAllText(Path.Combine(Project, "Drawings", "Racks", "Rack1.dwg"),
                "<MiviTroDrawing version=\"1\"><Layout Name=\"Model\"/><Layout Name=\"Front\"/><Layout Name=\"Back\"/></MiviTroDrawing>");
        }

        private void Start() => Start(new MyPlugin(), AppModes.Developer, cover);

        /// <summary>Clicks the dialog's ribbon buttons by name (Do It last): its message boxes are answered No.</summary>
        private static Answerer Clicking(params string[] buttons)
        {
            return new Answerer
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
