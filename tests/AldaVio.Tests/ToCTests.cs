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
            // Cover lies directly in Drawings and Rack1 in the subfolder Racks. Rack1 has the
            // Front and Back layouts besides Model.
            cover = Path.Combine(Project, "Drawings", "Cover.dwg");
            Directory.CreateDirectory(Path.Combine(Project, "Drawings", "Racks"));
            File.WriteAllText(cover, "<MiviTroDrawing version=\"1\"><Layout Name=\"Model\"/></MiviTroDrawing>");
            File.WriteAllText(Path.Combine(Project, "Drawings", "Racks", "Rack1.dwg"),
                "<MiviTroDrawing version=\"1\"><Layout Name=\"Model\"/><Layout Name=\"Front\"/><Layout Name=\"Back\"/></MiviTroDrawing>");
        }

        /// <summary>
        /// Developer is the level the plug-in is given here.
        /// </summary>
        private void Start() => Start(new MyPlugin(), AppModes.Developer, cover);

        /// <summary>Clicks the dialog's ribbon buttons by name (Do It last): its message boxes are answered No.</summary>
        private static Answerer Clicking(params string[] buttons) => Clicking(null, buttons);

        /// <summary>The same, after first (given the dialog) has run.</summary>
        private static Answerer Clicking(Action<frmToC> first, params string[] buttons)
        {
            // Every message box the command opens is answered No.
            return new Answerer
            {
                MessageAnswer = DialogResult.No,
                Dialog = f =>
                {
                    // first runs before any button is clicked.
                    first?.Invoke((frmToC)f);
                    foreach (string b in buttons)
                        Click((frmToC)f, b);
                }
            };
        }

        /// <summary>Clicks the dialog's ribbon button of that field name.</summary>
        private static void Click(frmToC f, string button)
        {
            ((BarItem)typeof(frmToC).GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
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
                form.CommandLine.Run("toc");

            // header, the cover (\Drawings), the folder header "Racks", then Rack1
            Assert.Equal(new[] { "Page", "Drawing", "Description", "1", "Cover", "", "Racks", "2", "Rack1", "" }, Texts());
            // 10 rectangles, the same count as the texts above.
            Assert.Equal(10, ws.ActiveDrawing.ActiveLayOut.Entities.OfType<vdRect>().Count());
        }

        [Fact]
        public void ScanLayoutsGivesARowPerLayoutAndAModelRowForADrawingWithoutLayouts()
        {
            Start();
            // The ToC button is found by caption in the first group of the Project ribbon page.
            BarItem toc = form.RibbonControl.Pages["Project"].Groups[0].ItemLinks.Cast<BarItemLink>().Single(l => l.Item.Caption == "ToC").Item;

            using (Clicking("bbiScanLayouts", "bbiDoIt"))
                toc.PerformClick();

            // Ignoring the folder header and the three column headers leaves three rows. Cover has
            // only Model, so it gets a Model row; Rack1 gets one row for Front and one for Back.
            Assert.Equal(new[] { "1", "Cover", "", "2", "Rack1", "", "3", "Rack1", "" }, Texts().Where(t => t != "Racks").Skip(3));
        }

        [Fact]
        public void TableWrapsIntoANewColumnBlockEveryTableMaxRowsRows()
        {
            Start();

            // The limit is set before Do It, so the table is built with one row per block.
            using (Clicking(f => f.TheCollection.Settings.TableMaxRows = 1, "bbiDoIt"))
                form.CommandLine.Run("toc");

            // Cover fills the first block; Rack1 starts a second block, with its own header, one table width to the right
            Assert.Equal(new[] { "Page", "Drawing", "Description", "1", "Cover", "", "Page", "Drawing", "Description", "Racks", "2", "Rack1", "" }, Texts());
            vdText[] pages = ws.ActiveDrawing.ActiveLayOut.Entities.OfType<vdText>().Where(t => t.TextString == "Page").ToArray();
            // Measured between the two "Page" headers, to 6 decimals.
            Assert.Equal(180, pages[1].InsertionPoint.x - pages[0].InsertionPoint.x, 6);
        }

        /// <summary>Selects the column's cells in those rows, the first one current, as a click and drag in the grid does.</summary>
        private static void SelectCells(frmToC f, string field, params int[] rows)
        {
            DataGridView grid = (DataGridView)typeof(frmToC).GetField("gridControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            // The column is found by its bound property, not by its header text.
            int c = grid.Columns.Cast<DataGridViewColumn>().Single(col => col.DataPropertyName == field).Index;
            grid.ClearSelection();
            // The first row becomes current. An empty rows array throws here.
            grid.CurrentCell = grid[c, rows[0]];
            foreach (int r in rows)
                grid[c, r].Selected = true;
        }

        [Fact]
        public void MoveUpDownReorderTheRows()
        {
            Start();
            frmToC dialog = null;

            using (Clicking(f =>
            {
                dialog = f;
                Click(f, "bbiScanLayouts");                 // Cover, Rack1 Front, Rack1 Back
                SelectCells(f, "Name", 0);
                Click(f, "bbiMoveDn");                      // Front, Cover, Back
                SelectCells(f, "Name", 2);
                Click(f, "bbiMoveUp");                      // Front, Back, Cover
            }, "bbiDoIt"))
                form.CommandLine.Run("toc");

            // After the moves, Order is renumbered from 0 in the new row sequence.
            Assert.Equal(new[] { "Rack1.dwg Front 0", "Rack1.dwg Back 1", "Cover.dwg Model 2" },
                dialog.TheCollection.Select(i => string.Join(" ", i.Name, i.Layout, i.Order)));
            // the table follows the new order: the first row's folder (Racks) has no header, the cover's folder has one
            Assert.Equal(new[] { "1", "Rack1", "", "2", "Rack1", "", @"\Drawings", "3", "Cover", "" }, Texts().Skip(3));
        }

        /// <summary>Types the full path into Mono's file dialog and clicks its Open/Save button.</summary>
        private static void Choose(Form fileDialog, string file)
        {
            fileDialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;   // the file name box
            ((Button)fileDialog.AcceptButton).PerformClick();
        }

        [Fact]
        public void SavedToCFileOpensBackWithItsRowsAndSettings()
        {
            Start();
            string file = Path.Combine(Project, "Mine.ToC");
            List<string> opened = null;

            using (new Answerer
            {
                MessageAnswer = DialogResult.No,
                Dialog = f =>
                {
                    frmToC toc = f as frmToC;
                    if (toc == null)
                    {
                        // Any form other than the ToC dialog is the file dialog; both Save and
                        // Open get the same file.
                        Choose(f, file);
                        return;
                    }
                    Click(toc, "bbiScanLayouts");
                    toc.TheCollection[0].Description = "Front cover";
                    toc.TheCollection.Settings.TableMaxRows = 7;
                    Click(toc, "bbiSave");
                    // These edits come after the save, so Open must bring back "Front cover" and
                    // 7, not these values.
                    toc.TheCollection[0].Description = "changed after the save";
                    toc.TheCollection.Settings.TableMaxRows = 9;
                    Click(toc, "bbiOpen");
                    opened = toc.TheCollection.Select(i => string.Join(" ", i.Name, i.Layout, i.Description)).ToList();
                    opened.Add(toc.TheCollection.Settings.TableMaxRows.ToString());
                    Click(toc, "bbiDoIt");
                }
            })
                form.CommandLine.Run("toc");

            Assert.True(File.Exists(file));
            // The Rack1 rows have no description; the join leaves a trailing space.
            Assert.Equal(new[] { "Cover.dwg Model Front cover", "Rack1.dwg Front ", "Rack1.dwg Back ", "7" }, opened);
        }
    }
}
