// 010 Title Block Manager as the host loads it: the start (Startup.Start) opens a project the test makes (its drawings are
// written in the MiviTro stand-in's XML format, its TitleBlockManager.xml by the plug-in's own types), the test's own call
// raises the product level, Workspace.LoadPlugin loads the (internal) plug-in class as the host finds it, then the drawing
// is opened in the main window (AfterDrawingOpen) or the command "TitleBlockManager" is typed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using AldaVio.Interfaces;
using AldaVio.TitleBlockManager.Plugin;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using Xunit;

namespace AldaVio.Tests.TitleBlocks
{
    /// <summary>
    /// Each test gets its own project folder from HostTestBase, with two identical sheets written
    /// by the constructor.
    /// </summary>
    public class TitleBlockManagerTests : HostTestBase
    {
        /// <summary>
        /// Layout A4 is active and holds one insert of block TB, a 40×10 rectangle. Its four
        /// attributes all start as "?", so any filled value shows up as a change.
        /// </summary>
        private const string Sheet =
            "<MiviTroDrawing version=\"1\"><Settings ActiveLayout=\"A4\"/><Blocks><Block Name=\"TB\"><Rect Insertion=\"0,0\" Width=\"40\" Height=\"10\"/></Block></Blocks>" +
            "<Layout Name=\"Model\"/><Layout Name=\"A4\" PaperWidth=\"297\" PaperHeight=\"210\"><Insert Block=\"TB\" Insertion=\"0,0\">" +
            "<Attrib Tag=\"TITLE\" Value=\"?\" Insertion=\"1,1\" Height=\"1\"/><Attrib Tag=\"DWG\" Value=\"?\" Insertion=\"1,3\" Height=\"1\"/>" +
            "<Attrib Tag=\"COMPANY\" Value=\"?\" Insertion=\"1,5\" Height=\"1\"/><Attrib Tag=\"REV\" Value=\"?\" Insertion=\"1,7\" Height=\"1\"/>" +
            "</Insert></Layout></MiviTroDrawing>";

        private readonly string sheet1;
        /// <summary>
        /// The second sheet is never opened in the window; it shows how drawings that are not open
        /// are handled.
        /// </summary>
        private readonly string sheet2;

        public TitleBlockManagerTests()
        {
            sheet1 = Path.Combine(Project, "Drawings", "Sheet1.dwg");
            sheet2 = Path.Combine(Project, "Drawings", "Sheet2.dwg");
            Directory.CreateDirectory(Path.GetDirectoryName(sheet1));
            File.WriteAllText(sheet1, Sheet);
            File.WriteAllText(sheet2, Sheet);
        }

        /// <summary>
        /// Items default to manual update with no constant; only UseStringConstant items need the
        /// constant.
        /// </summary>
        private static AttributeItem Item(string tag, AttributeValueVars value, TitleBlockUpdateModes mode = TitleBlockUpdateModes.Manual, string constant = "")
        {
            return new AttributeItem { TagString = tag, AttributeValue = value, UpdateMode = mode, StringConstant = constant };
        }

        /// <summary>Writes the project's TitleBlockManager.xml: the insert TB with these items.</summary>
        private void Definitions(params AttributeItem[] items)
        {
            TitleBlockFiller tbf = new TitleBlockFiller();
            InsertDef def = new InsertDef { InsertName = "TB" };
            foreach (AttributeItem item in items)
                def.AttributeItemsCollection.Add(item);
            tbf.InsertDefinitions.Add(def);
            // Overwrites the project's file. Tests call this before the start, so the definitions
            // are present when sheet 1 opens.
            using (StreamWriter w = new StreamWriter(Path.Combine(Project, "TitleBlockManager.xml")))
                new XmlSerializer(typeof(TitleBlockFiller)).Serialize(w, tbf);
        }

        /// <summary>The start opens the project; the test raises the product level and loads the plug-in; sheet 1 opens.</summary>
        private void StartAndOpenSheet1()
        {
            // The plug-in type is looked up by name in the assembly of TitleBlockFiller. The true
            // argument lets Activator use a non-public constructor.
            Start((IPluginCore)Activator.CreateInstance(typeof(TitleBlockFiller).Assembly.GetType("AldaVio.TitleBlockManager.Plugin.MyPlugin"), true), AppModes.Professional);
            // Set after loading and before opening, so a CompanyName item reads "Acme" when sheet
            // 1 is filled.
            ws.Settings.ApplicationSettings.CompanyName = "Acme";
            form.OpenDrawing(sheet1);
        }

        private static Dictionary<string, string> Attributes(vdDocument doc)
        {
            // Single throws unless layout A4 holds exactly one insert, and ToDictionary throws on
            // a repeated tag.
            return doc.LayOuts.FindName("A4").Entities.OfType<vdInsert>().Single().Attributes.Cast<vdAttrib>().ToDictionary(a => a.TagString, a => a.ValueString);
        }

        private static Dictionary<string, string> Attributes(string file)
        {
            // A fresh document reads the file from disk, so this shows what was saved, not what
            // the window holds.
            vdDocument doc = new vdDocument();
            Assert.True(doc.Open(file), file);
            return Attributes(doc);
        }

        private static void Click(Form f, string button)
        {
            ((Button)f.Controls.Find(button, true).Single()).PerformClick();
        }

        [Fact]
        public void TitleBlocksAreFilledWhenADrawingOpens()
        {
            Definitions(Item("TITLE", AttributeValueVars.ProjectName), Item("DWG", AttributeValueVars.DrawingName),
                Item("COMPANY", AttributeValueVars.CompanyName), Item("REV", AttributeValueVars.UseStringConstant, constant: "B"));

            StartAndOpenSheet1();

            Dictionary<string, string> atts = Attributes(ws.ActiveDrawing);
            // "Plant" is the project folder's name, and "Sheet1" is the drawing's file name
            // without extension.
            Assert.Equal("Plant", atts["TITLE"]);
            Assert.Equal("Sheet1", atts["DWG"]);
            Assert.Equal("Acme", atts["COMPANY"]);
            Assert.Equal("B", atts["REV"]);
            Assert.Contains("Updated the page border: TB in the layout: A4", History);
        }

        [Fact]
        public void TitleBlockManagerDefinesThePickedPageBorder()
        {
            StartAndOpenSheet1();
            int shows = 0;

            // "20,5" is typed when the drawing waits for a point; it is the centre of the 40×10 TB
            // rectangle, so the pick lands on the insert.
            using (new Answerer("20,5")
            {
                Dialog = f =>
                {
                    // The first time the dialog shows, Pick closes it for the point prompt; after
                    // the pick it shows again with the insert's attributes.
                    if (++shows == 1)
                    {
                        Click(f, "btnPick");
                        return;
                    }
                    ListBox attributes = (ListBox)f.Controls.Find("lbAttributes", true).Single();
                    // Only the first listed attribute (TITLE) gets a value; the rest keep their
                    // default, None.
                    attributes.Items.Cast<AttributeItem>().First().AttributeValue = AttributeValueVars.ProjectName;
                    Click(f, "btnOK");
                }
            })
            {
                form.CommandLine.Run("TitleBlockManager");
            }

            // Exactly two showings: one before the pick and one after.
            Assert.Equal(2, shows);
            InsertDef def = TitleBlockFiller.LoadFromFile(Path.Combine(Project, "TitleBlockManager.xml")).InsertDefinitions.Single();
            Assert.Equal("TB", def.InsertName);
            // Tags come back in the insert's attribute order.
            Assert.Equal(new[] { "TITLE", "DWG", "COMPANY", "REV" }, def.AttributeItemsCollection.Select(a => a.TagString));
            Assert.Equal(new[] { "ProjectName", "None", "None", "None" }, def.AttributeItemsCollection.Select(a => a.AttributeValue.ToString()));
        }

        [Fact]
        public void OnChangeItemsAreSkippedOnOpenAndFilledInAllDrawingsOnDemand()
        {
            // Only TITLE is OnChange. REV and COMPANY keep the default manual mode, so they are
            // filled on open.
            Definitions(Item("TITLE", AttributeValueVars.ProjectName, TitleBlockUpdateModes.OnChange),
                Item("REV", AttributeValueVars.UseStringConstant, constant: "B"), Item("COMPANY", AttributeValueVars.ClientAccountName));
            StartAndOpenSheet1();
            // Opening fills manual items but leaves OnChange items at "?".
            Assert.Equal("?", Attributes(ws.ActiveDrawing)["TITLE"]);
            Assert.Equal("B", Attributes(ws.ActiveDrawing)["REV"]);
            List<string> statuses = new List<string>();

            using (new Answerer
            {
                Dialog = f =>
                {
                    // The manager dialog triggers Update All and then closes. Any other modal
                    // dialog is taken to be the result list, whose rows are recorded before it
                    // closes.
                    if (f is frmTitleBlockManager)
                    {
                        Click(f, "btnUpdateAll");
                        Click(f, "btnCancel");
                        return;
                    }
                    statuses.AddRange(f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text));
                    f.Close();
                }
            })
            {
                form.CommandLine.Run("TitleBlockManager");
            }

            // One Success row for each of the two drawings.
            Assert.Equal(new[] { "Success", "Success" }, statuses);
            Assert.Equal("Plant", Attributes(ws.ActiveDrawing)["TITLE"]);   // the open drawing, saved
            Assert.Equal("Plant", Attributes(sheet1)["TITLE"]);
            Assert.Equal("Plant", Attributes(sheet2)["TITLE"]);               // the closed drawing, opened silently
            // Updating a drawing that is not open also fills its manual items, not just the
            // OnChange one.
            Assert.Equal("B", Attributes(sheet2)["REV"]);
        }
    }
}
