// Tests of the AldaVio start (stubs/AldaVio): a typed command runs its registered method, the plug-ins of the Plugins folder, the project open.
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using AldaVio.Start;
using Xunit;

namespace AldaVio.Tests.Host
{
    /// <summary>
    /// Each test starts the host either through Startup.Start with the project as its argument, or
    /// through a MainForm plus Startup.OpenProject.
    /// </summary>
    public class HostTests : HostTestBase
    {
        [Fact]
        public void TypedCommandRunsItsRegisteredMethod_ThePinoutEditorOpens()
        {
            form = Startup.Start(ws, new[] { Project });
            // Right after start the product level is MajorUpgrade.
            Assert.Equal(AppModes.MajorUpgrade, ws.AppMode);   // the start answers the lowest level

            // Typing "PO" runs the registered command, which opens the pin-out editor. It is
            // closed at the end so it does not outlive the test.
            form.CommandLine.Run("PO");

            Form editor = Application.OpenForms.OfType<testBench.Form1>().Single();
            Assert.True(editor.Visible);
            editor.Close();
        }

        [Fact]
        public void StartLoadsThePluginsOfItsPluginsFolderThatMayRun()
        {
            // the start looks in Plugins below the program's folder (here the test's own output, which holds 001's build)
            string plugins = Path.Combine(Startup.ProgramFolder, "Plugins");
            // Plugins must not exist beforehand. The finally block deletes it, so later tests
            // again start without it.
            Assert.False(Directory.Exists(plugins));
            Directory.CreateDirectory(plugins);
            try
            {
                // Two plug-in assemblies are copied from the program folder into Plugins.
                foreach (string dll in new[] { "AldaVio.AllBlockExtractor.dll", "AldaVio.Archiver1.Plugin.dll" })
                    File.Copy(Path.Combine(Startup.ProgramFolder, dll), Path.Combine(plugins, dll));
                form = Startup.Start(ws, new[] { Project });

                // The extractor was loaded and registered its command. The archiver was refused at
                // this level and said so in History.
                Assert.NotNull(ws.Commands.FindCommand("ExtractAllInserts"));
                Assert.Contains("AldaVio.Archiver1.MyPlugin does not run at this product level", History);
            }
            finally
            {
                Directory.Delete(plugins, true);
            }
        }

        [Fact]
        public void OpenCreatesTheProjectAndSyncsTheDrawingsFolder()
        {
            string sub = Path.Combine(Project, "Drawings", "Racks");
            Directory.CreateDirectory(sub);
            // A drawing in a subfolder exists before the project is opened.
            File.WriteAllText(Path.Combine(sub, "Rack1.dwg"), "<MiviTroDrawing version=\"1\"><Layout Name=\"Model\"/></MiviTroDrawing>");

            form = new MainForm(ws);
            string opened = null;
            // Captures the path that the ProjectOpened event reports.
            ws.ProjectOpened += (s, e) => opened = e.NewProjectLocatorFile.ProjectPath;
            Startup.OpenProject(ws, Project);

            // Opening creates the locator file and the project database, then raises the event
            // with the project path.
            Assert.True(File.Exists(Path.Combine(Project, "Plant.wc6plf")));
            Assert.True(File.Exists(Path.Combine(Project, "Project Databases", "Plant.vdb6")));
            Assert.Equal(Project, opened);
            Assert.True(new AccountInfoCollection(ws.CurrentProjectConnection).LoadAll());
            DrawingsCollection drawings = new DrawingsCollection(ws.CurrentProjectConnection);
            Assert.True(drawings.LoadAll());
            // The sync stored the drawing under its path relative to the project.
            Assert.Equal(@"\Drawings\Racks\Rack1.dwg", drawings.Single().DrawingPath);
        }
    }
}
