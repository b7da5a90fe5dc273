// Tests of the AldaVio start (stubs/AldaVio): a typed command runs a plug-in method, the translations, the project open.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AldaVio;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using AldaVio.Start;
using AldaVio.Translation;
using MiviTro.Professional.vdObjects;
using Xunit;

namespace AldaVio.Tests.Host
{
    /// <summary>
    /// A plug-in as the host's plug-ins are written: Load registers a command, its method takes the Workspace.
    /// </summary>
    public class HostTestPlugin : IPluginCore
    {
        public static List<Workspace> Runs = new List<Workspace>();
        public static AppModes Needs = AppModes.MajorUpgrade;
        private CommandInfo ci;

        public bool HasPermissionToRun(IWorkspace ws, Identity id)
        {
            return ws.AppMode >= Needs;
        }

        public void Load(IWorkspace ws)
        {
            ci = new CommandInfo
            {
                Assembly = "AldaVio.Tests.Dll",
                NameSpaceAndClass = typeof(HostTestPlugin).FullName,
                MethodName = nameof(SayHello),
                CommandLongName = "SayHello",
                CommandAlt = "hello",
                ShortCut = "sh"
            };
            ws.Commands.RegisterCommand(ci);
        }

        public void Unload(IWorkspace ws)
        {
            ws.Commands.UnRegisterCommand(ci);
        }

        public static void SayHello(Workspace ws)
        {
            Runs.Add(ws);
        }
    }

    public class HostStartTests
    {
        internal static string NewFolder(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "aldavio-host-" + Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void TypedCommandRunsTheRegisteredPluginMethod()
        {
            Workspace ws = new Workspace();
            MainForm form = Startup.Start(ws, new[] { NewFolder("Typed") });
            Assert.Equal(AppModes.MajorUpgrade, ws.AppMode);
            Assert.True(ws.LoadPlugin(new HostTestPlugin(), new Identity(Environment.UserName, "Administrators"), new List<string>()));
            HostTestPlugin.Runs.Clear();

            foreach (string typed in new[] { "SH", "sayhello", " hello " })
            {
                form.CommandLine.UserText.Text = typed;
                form.CommandLine.PostExecuteCommand(form.CommandLine.UserText.Text);
            }
            form.CommandLine.PostExecuteCommand("nosuchcommand");

            Assert.Equal(3, HostTestPlugin.Runs.Count);
            Assert.All(HostTestPlugin.Runs, w => Assert.Same(ws, w));
            Assert.Contains("nosuchcommand", form.CommandLine.History.Text.Split('\n').Last());
            form.Dispose();
        }

        [Fact]
        public void PluginAboveTheProductLevelIsRefusedUntilTheLevelIsRaised()
        {
            Workspace ws = new Workspace();
            MainForm form = new MainForm(ws);
            List<string> messages = new List<string>();
            HostTestPlugin.Needs = AppModes.BIG;
            try
            {
                Assert.False(ws.LoadPlugin(new HostTestPlugin(), null, messages));
                Assert.False(ws.Commands.CommandExecute("sh"));
                ws.AppMode = AppModes.BIG;
                Assert.True(ws.LoadPlugin(new HostTestPlugin(), null, messages));
                Assert.True(ws.Commands.CommandExecute("sh"));
            }
            finally
            {
                HostTestPlugin.Needs = AppModes.MajorUpgrade;
            }
            Assert.Single(messages);
            form.Dispose();
        }
    }

    public class HostProjectTests
    {
        [Fact]
        public void OpenCreatesTheProjectAndSyncsTheDrawingsFolder()
        {
            string folder = HostStartTests.NewFolder("Plant");
            string sub = Path.Combine(folder, "Drawings", "Racks");
            Directory.CreateDirectory(sub);
            vdDocument doc = new vdDocument();
            doc.New();
            doc.SaveAs(Path.Combine(sub, "Rack1.dwg"));

            Workspace ws = new Workspace();
            MainForm form = new MainForm(ws);
            List<string> opened = new List<string>();
            ws.ProjectOpened += (s, e) => opened.Add(e.NewProjectLocatorFile.ProjectPath);
            ProjectLocatorFile plf = Startup.OpenProject(ws, folder);

            Assert.True(File.Exists(Path.Combine(folder, "Plant.wc6plf")));
            Assert.True(File.Exists(Path.Combine(folder, "Project Databases", "Plant.vdb6")));
            Assert.Equal(new[] { folder }, opened);
            Assert.Same(plf, ws.CurrentProjectLocation);
            DrawingsCollection drawings = new DrawingsCollection(ws.CurrentProjectConnection);
            Assert.True(drawings.LoadAll());
            Assert.Equal(@"\Drawings\Racks\Rack1.dwg", drawings.Single().DrawingPath);

            // opened again: the same project (locator and database kept), the drawing opens with its Drawings row
            ProjectLocatorFile again = Startup.OpenProject(ws, folder);
            Assert.Equal(plf.GUID, again.GUID);
            AldaVio.DrawingForm.frmDraw frm = form.OpenDrawing(Path.Combine(sub, "Rack1.dwg"));
            Assert.Equal(drawings.Single().DrawingGUID, frm.DrawingsItem.DrawingGUID);
            Assert.Same(frm.Document, ws.ActiveDrawing);
            form.Dispose();
        }
    }

    public class HostXlateTests
    {
        [Fact]
        public void TranslatesFromTheStringTableAndFallsBackToTheKey()
        {
            string file = Path.Combine(HostStartTests.NewFolder("Strings"), "StringTable.vdb6");
            Assert.True(DataAccess.EnsureDatabase(file, Startup.SchemaFile("StringTable")));
            DataAccess.RegisterConnection("HostXlateTests", file);
            AldaVio.Languages.StringTableCollection col = new AldaVio.Languages.StringTableCollection();
            col.es.Connection.Name = "HostXlateTests";
            AldaVio.Languages.StringTable row = col.AddNew();
            row.KeyString = "Open Drawing";
            row.En = "Open Drawing";
            row.De = "Zeichnung öffnen";
            row = col.AddNew();
            row.KeyString = "Delete";
            row.En = "Remove";
            col.Save();

            string oldConn = xlate.ConnectionName, oldLang = xlate.Language;
            try
            {
                xlate.ConnectionName = "HostXlateTests";
                xlate.Language = "de";
                xlate.Reset();
                Assert.Equal("Zeichnung öffnen", xlate.TR("Open Drawing"));
                Assert.Equal("Remove", xlate.TR("Delete"));
                Assert.Equal("Not in the table", xlate.TR("Not in the table"));
            }
            finally
            {
                xlate.ConnectionName = oldConn;
                xlate.Language = oldLang;
                xlate.Reset();
            }
        }
    }
}
