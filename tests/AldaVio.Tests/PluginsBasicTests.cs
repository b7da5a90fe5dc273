// Plug-ins 001, 002, 003, 005 and 009 as the host loads them: a workspace and main window from the host stand-in,
// the plug-in's HasPermissionToRun and Load through Workspace.LoadPlugin, then the raised event or the typed command.
// Drawings are written by the tests in the MiviTro stand-in's XML format. The prompts, dialogs and message boxes the
// commands open are answered by the Answerer (TestSupport.cs) while the command runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio;
using AldaVio.Interfaces;
using AldaVio.HelperClasses;
using AldaVio.Tests;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using Xunit;

public class PluginsBasicTests : HostTestBase
{
    /// <summary>
    /// The window is shown before any plug-in is loaded, since the tests reach the ribbon, the
    /// command line and the cable tool panel through it.
    /// </summary>
    public PluginsBasicTests()
    {
        form = new MainForm(ws);
        form.Show();
    }

    /// <summary>
    /// terminals is set only by DrawCableParams and lies under the shared blocks support path,
    /// outside dir, so it is removed here on its own.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        if (terminals != null)
            Directory.Delete(terminals, true);
    }

    /// <summary>
    /// Wraps the body in the drawing root element, writes it, and returns the full path, creating
    /// any sub-folders in name. A rooted name replaces dir, because Path.Combine returns the second
    /// path when it is rooted; DrawCableParams relies on that.
    /// </summary>
    private string Drawing(string name, string xml)
    {
        string file = Path.Combine(dir, name);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, "<MiviTroDrawing version=\"1\">" + xml + "</MiviTroDrawing>");
        return file;
    }

    /// <summary>
    /// Opens the drawing through the main window so the host's own open path runs, then returns the
    /// drawing the workspace made active.
    /// </summary>
    private vdDocument OpenDrawing(string file)
    {
        form.OpenDrawing(file);
        return ws.ActiveDrawing;
    }

    /// <summary>
    /// Reads a written file into a fresh document outside the workspace, to check what a command
    /// produced; the file name serves as the assertion message.
    /// </summary>
    private static vdDocument Read(string file)
    {
        vdDocument doc = new vdDocument();
        Assert.True(doc.Open(file), file);
        return doc;
    }

    // ---- 001: the FRED button ----

    [Fact]
    public void FredButtonJoinsTheFilePageAndSaysFredClicked()
    {
        // The menu items are rebuilt after Load, so the plug-in's button is on the ribbon before
        // the lookup below.
        Load(new AddAButtonToAForm.Plugin.MyPlugin());
        form.RefreshCustomMenuItems();

        // Single fails if the first group of the File page holds no FRED button or more than one.
        DevExpress.XtraBars.BarButtonItem fred = form.RibbonControl.Pages["File"].Groups[0].ItemLinks
            .Select(l => l.Item).OfType<DevExpress.XtraBars.BarButtonItem>().Single(i => i.Caption == "FRED");
        Assert.NotNull(fred.LargeGlyph);
        // The Answerer records the text of the message box that the click opens; the expected text
        // keeps its trailing space.
        using (Answerer answers = new Answerer())
        {
            fred.PerformClick();
            Assert.Equal(new[] { "Fred Clicked " }, answers.Messages);
        }
    }

    // ---- 002: double-clicking an insert ----

    [Fact]
    public void DoubleClickedInsertShowsItsBlockName()
    {
        Load(new DoSomethingWhenEntityDoubleClicked.Plugin.MyPlugin());
        vdDocument doc = OpenDrawing(Drawing("pump.dwg",
            "<Blocks><Block Name=\"PUMP\"><Rect Insertion=\"0,0\" Width=\"2\" Height=\"1\"/></Block></Blocks>" +
            "<Layout Name=\"Model\"><Rect Insertion=\"9,9\" Width=\"1\" Height=\"1\"/><Insert Block=\"PUMP\" Insertion=\"3,3\"/></Layout>"));

        using (Answerer answers = new Answerer())
        {
            // The plain rectangle is raised as well as the insert, yet only one message is
            // expected, so an entity that is not an insert must raise none.
            foreach (vdFigure f in doc.Model.Entities)
                ws.RaiseDrawingEntityDoubleClicked(f);
            Assert.Equal(new[] { "You have double-clicked: PUMP " }, answers.Messages);
        }
    }

    // ---- 003: every block of the active drawing to its own file ----

    /// <summary>Answers the folder browser (Mono's DialogForm of a FolderBrowserDialog) with the folder.</summary>
    private static void ChooseFolder(Form f, string folder)
    {
        ((FolderBrowserDialog)f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).SelectedPath = folder;
        // Setting DialogResult closes the modal folder form with OK after the owning dialog's
        // SelectedPath has been set.
        f.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Loads the extractor plug-in and runs its command, answering every dialog it opens by
    /// choosing folder.
    /// </summary>
    private void ExtractAllInserts(string folder)
    {
        Load(new AldaVio.AllBlockExtractor.MyPlugin());
        using (new Answerer { Dialog = f => ChooseFolder(f, folder) })
            form.CommandLine.Run("ExtractAllInserts");
    }

    [Fact]
    public void ExtractAllInsertsWritesEachBlockToItsOwnDrawing()
    {
        // JACK is a 4 by 2 rectangle at the origin; PLUG's vertices span x 10 to 16 and y 10 to
        // 12, so its centre is (13, 11).
        OpenDrawing(Drawing("blocks.dwg",
            "<Blocks><Block Name=\"JACK\"><Rect Insertion=\"0,0\" Width=\"4\" Height=\"2\"/></Block>" +
            "<Block Name=\"PLUG\"><Polyline Vertexes=\"10,10;16,10;16,12\"/></Block></Blocks>"));
        string output = Path.Combine(dir, "out");
        Directory.CreateDirectory(output);

        ExtractAllInserts(output);

        // The names are sorted before comparing, because GetFiles returns no fixed order.
        Assert.Equal(new[] { "JACK.dwg", "PLUG.dwg" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
        // JACK's centre is (2, 1), so once that centre is moved to the origin its corner lies at
        // (-2, -1).
        vdRect jack = Read(Path.Combine(output, "JACK.dwg")).Model.Entities.OfType<vdRect>().Single();
        Assert.Equal(-2, jack.InsertionPoint.x, 6);   // the block's centre is the new drawing's origin
        Assert.Equal(-1, jack.InsertionPoint.y, 6);
        // First vertex (10, 10) minus the centre (13, 11) gives (-3, -1).
        MiviTro.Geometry.gPoint plug = Read(Path.Combine(output, "PLUG.dwg")).Model.Entities.OfType<vdPolyline>().Single().VertexList[0];
        Assert.Equal(-3, plug.x, 6);                 // also for a block drawn away from the origin
        Assert.Equal(-1, plug.y, 6);
        // The message counts the blocks still left after the one being written, so the last one
        // says 0.
        Assert.Contains("Writing Block: JACK - there are 1 blocks left to convert", History);
        Assert.Contains("Writing Block: PLUG - there are 0 blocks left to convert", History);
    }

    [Fact]
    public void ExtractAllInsertsSkipsXrefDeletedAndClipBlocks()
    {
        // Four blocks: an xref, one named like a clip block, one marked Deleted after opening, and
        // KEEP. Only KEEP may be written out.
        vdDocument doc = OpenDrawing(Drawing("skips.dwg",
            "<Blocks><Block Name=\"REF\" IsXref=\"true\"><Rect Insertion=\"0,0\" Width=\"1\" Height=\"1\"/></Block>" +
            "<Block Name=\"vdClip12\"><Rect Insertion=\"0,0\" Width=\"1\" Height=\"1\"/></Block>" +
            "<Block Name=\"GONE\"><Rect Insertion=\"0,0\" Width=\"1\" Height=\"1\"/></Block>" +
            "<Block Name=\"KEEP\"><Rect Insertion=\"0,0\" Width=\"1\" Height=\"1\"/></Block></Blocks>"));
        // Deleted is set on the open document rather than in the XML.
        doc.Blocks.FindName("GONE").Deleted = true;
        string output = Path.Combine(dir, "out");
        Directory.CreateDirectory(output);

        ExtractAllInserts(output);

        Assert.Equal(new[] { "KEEP.dwg" }, Directory.GetFiles(output).Select(Path.GetFileName));
    }

    // ---- 005: DrawCableParams (DCP) at the command line ----

    private string terminals;

    /// <summary>
    /// Puts RJ45_S.dwg in the jacks folder of the terminals support path, loads the cable plug-in,
    /// opens an empty drawing and runs DCP with typed as the answers. Assert.Empty checks that
    /// every typed answer was used. The tool panel's settings are then returned.
    /// </summary>
    private DrawCableInfo DrawCableParams(params string[] typed)
    {
        // The field is set before anything can fail, so Dispose deletes this folder even when a
        // later assertion fails.
        terminals = Path.Combine(Paths.GetSupportPath("%BLOCKS%"), "AldaVio Terminals");
        Drawing(Path.Combine(terminals, "jacks", "RJ45_S.dwg"), "<Layout Name=\"Model\"><Rect Insertion=\"0,0\" Width=\"1\" Height=\"1\"/></Layout>");
        Load(new AldaVio10_1.DrawCables.Plugin.MyPlugin());
        OpenDrawing(Drawing("panel.dwg", "<Layout Name=\"Model\"/>"));
        using (Answerer answers = new Answerer(typed))
        {
            form.CommandLine.Run("DCP");
            Assert.Empty(answers.Lines);
        }
        return form.TheDrawCablesToolPanel.CableDrawInfo;
    }

    [Fact]
    public void DrawCableParamsPlacesTheTypedTerminalOnTheLeft()
    {
        // L, then the terminal file name and an insertion point; exactly one insert must appear in
        // the model.
        DrawCableParams("L", "RJ45_S.dwg", "5,5");

        Assert.Single(ws.ActiveDrawing.Model.Entities.OfType<vdInsert>());
    }

    [Fact]
    public void DrawCableParamsSaysWhenTheTerminalFileIsNotFound()
    {
        // With a file that does not exist, only two answers are typed; since Assert.Empty checks
        // they are all used, the command must ask for nothing more after the error.
        DrawCableParams("R", "nowhere_d.dwg");

        Assert.Contains("Cannot find the file: nowhere_d.dwg in the terminals support path: " + terminals, History);
        Assert.Empty(ws.ActiveDrawing.Model.Entities.OfType<vdInsert>());
    }

    [Fact]
    public void DrawCableParamsAutoDrawsWithoutManualPicks()
    {
        // A, followed by two points, must leave ManualDraw false.
        DrawCableInfo dci = DrawCableParams("A", "0,0", "10,4");

        Assert.False(dci.ManualDraw);
    }

    [Fact]
    public void DrawCableParamsManualDrawsThroughThePickedCorners()
    {
        // M, followed by four corner points and a final empty answer, must set ManualDraw.
        DrawCableInfo dci = DrawCableParams("M", "0,0", "6,0", "6,4", "9,4", "");

        Assert.True(dci.ManualDraw);
    }

    [Fact]
    public void DrawCableParamsSettingsChangeTheHostsCableInfo()
    {
        // The single typed 30 must end up in both terminal offsets, which start at 100.
        DrawCableInfo dci = DrawCableParams("S", "P", "5", "W", "x", "30");

        Assert.Equal(DrawCableInfo.CableRelationships.DevicesfromTerminalsRight, dci.CableRelationship);
        Assert.Equal(30, dci.SrcTerminalOffset);
        Assert.Equal(30, dci.DestTerminalOffset);
    }

    [Fact]
    public void DrawCableParamsAuxTextVariableTakesTheOfferedLength()
    {
        // The answers must leave AuxTextVar at Length; it starts at CableType.
        DrawCableInfo dci = DrawCableParams("S", "P", "1", "A", "V", "L");

        Assert.Equal(DrawCableInfo.AuxTextVariables.Length, dci.AuxTextVar);
    }

    // ---- 009: BlockFixer ----

    private const string Symbol = "<Layout Name=\"Model\"><Rect Insertion=\"100,50\" Width=\"200\" Height=\"100\"/></Layout>";

    /// <summary>
    /// Loads the plug-in, runs BlockFixer, fills the form through options and closes it with OK.
    /// </summary>
    private void BlockFixer(Action<AldaVio.BlockFixer.Form1> options)
    {
        Load(new AldaVio.BlockFixer.MyPlugin());
        using (new Answerer { Dialog = f => { options((AldaVio.BlockFixer.Form1)f); f.DialogResult = DialogResult.OK; } })
            form.CommandLine.Run("BlockFixer");
    }

    [Fact]
    public void BlockFixerScalesMovesAddsAttributesSavesAndCopies()
    {
        string file = Drawing("TV.dwg", Symbol);
        string sub = "PluginsBasic_" + Guid.NewGuid().ToString("N");
        // The copy goes to a uniquely named folder under the shared Shape Files support path,
        // which finally deletes, so runs do not collide or leave files behind.
        string copy = Path.Combine(Paths.GetSupportPath("%BLOCKS%"), "Shape Files", sub, "AV_TV.dwg");
        try
        {
            BlockFixer(f =>
            {
                f.beFile.Text = file;
                f.ceMMtoCM.Checked = true;
                f.ceShowBoundingBox.Checked = true;
                f.ceDontCopy.Checked = false;
                f.txtFolder.Text = sub;
                f.txtPrepend.Text = "AV_";
            });

            vdDocument doc = Read(file);
            List<vdRect> rects = doc.Model.Entities.OfType<vdRect>().ToList();
            Assert.Equal(2, rects.Count);               // the symbol, then its bounding box
            Assert.Equal(0, rects[0].InsertionPoint.x, 6);
            Assert.Equal(0, rects[0].InsertionPoint.y, 6);
            // The 200 by 100 rectangle divided by 10 is 20 by 10, with its insertion point moved
            // to the origin.
            Assert.Equal(20, rects[0].Width, 6);
            Assert.Equal(10, rects[0].Height, 6);
            // Worked: 20 + 2 × 2 = 24.
            Assert.Equal(24, rects[1].Width, 6);        // 10 % of the width added on each side
            // ToDictionary throws if two attribute definitions share a tag, so the tags must also
            // be unique.
            Dictionary<string, string> atts = doc.Model.Entities.OfType<vdAttribDef>().ToDictionary(a => a.TagString, a => a.ValueString);
            Assert.Equal("WC_EQUIPMENT", atts["WC_TYPE"]);
            Assert.Contains("SysName", atts.Keys);
            Assert.Contains("USER4", atts.Keys);
            Assert.Contains("Read Only EquipID", atts.Keys);
            // Equal text means the copy, named with the AV_ prefix, was written after the
            // conversion.
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(copy));
            Assert.Contains("Converted: " + file, History);
        }
        finally
        {
            Directory.Delete(Path.GetDirectoryName(copy), true);
        }
    }

    [Fact]
    public void BlockFixerInBulkConvertsEveryDrawingOfTheFolder()
    {
        string folder = Path.Combine(dir, "symbols");
        string[] files = { Drawing(Path.Combine("symbols", "a.dwg"), Symbol), Drawing(Path.Combine("symbols", "b.dwg"), Symbol) };
        // A text file sits in the same folder to show that only drawings are converted.
        Drawing(Path.Combine("symbols", "notes.txt"), "");

        BlockFixer(f =>
        {
            f.ceBulk.Checked = true;
            f.bePath.Text = folder;
            f.ceItoCM.Checked = true;
            f.ceAddWCAtts.Checked = false;
        });

        foreach (string file in files)
        {
            Assert.Contains("Converted: " + file, History);
            // Inches to centimetres: 200 × 2.54 = 508, with the insertion point again at the
            // origin.
            vdRect r = Read(file).Model.Entities.OfType<vdRect>().Single();
            Assert.Equal(0, r.InsertionPoint.x, 6);
            Assert.Equal(508, r.Width, 6);              // 200 inches in centimetres
        }
        Assert.DoesNotContain("notes.txt", History);
    }
}
