// Tests of the AldaVio start (stubs/AldaVio): a typed command runs its registered method, the project open, the translations.
using System.IO;
using System.Linq;
using DevExpress.XtraBars;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using AldaVio.Start;
using AldaVio.Translation;
using Xunit;

namespace AldaVio.Tests.Host
{
    public class HostTests : HostTestBase
    {
        [Fact]
        public void TypedCommandRunsItsRegisteredMethod_ThePinoutEditorOpens()
        {
            form = Startup.Start(ws, new[] { Project });
            Assert.Equal(AppModes.MajorUpgrade, ws.AppMode);   // the start answers the lowest level

            form.CommandLine.Run("PO");

            Form editor = Application.OpenForms.OfType<testBench.Form1>().Single();
            Assert.True(editor.Visible);
            editor.Close();
        }

        [Fact]
        public void StartLoadsThePluginsOfItsPluginsFolder_TheFredButtonIsOnTheFilePage()
        {
            // the start looks in Plugins below the program's folder (here the test's own output, which holds 001's build)
            string plugins = Path.Combine(Startup.ProgramFolder, "Plugins");
            Assert.False(Directory.Exists(plugins));
            Directory.CreateDirectory(plugins);
            try
            {
                File.Copy(Path.Combine(Startup.ProgramFolder, "AddAButtonToAForm.Plugin.dll"), Path.Combine(plugins, "AddAButtonToAForm.Plugin.dll"));
                form = Startup.Start(ws, new[] { Project });
                form.Show();

                Assert.Contains(form.RibbonControl.Pages["File"].Groups[0].ItemLinks.Cast<BarItemLink>(), l => l.Item.Caption == "FRED");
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
            File.WriteAllText(Path.Combine(sub, "Rack1.dwg"), "<MiviTroDrawing version=\"1\"><Layout Name=\"Model\"/></MiviTroDrawing>");

            form = new MainForm(ws);
            string opened = null;
            ws.ProjectOpened += (s, e) => opened = e.NewProjectLocatorFile.ProjectPath;
            Startup.OpenProject(ws, Project);

            Assert.True(File.Exists(Path.Combine(Project, "Plant.wc6plf")));
            Assert.True(File.Exists(Path.Combine(Project, "Project Databases", "Plant.vdb6")));
            Assert.Equal(Project, opened);
            DrawingsCollection drawings = new DrawingsCollection(ws.CurrentProjectConnection);
            Assert.True(drawings.LoadAll());
            Assert.Equal(@"\Drawings\Racks\Rack1.dwg", drawings.Single().DrawingPath);
        }

        [Fact]
        public void TranslatesFromTheStringTableAndFallsBackToTheKey()
        {
            using (var db = new SchemaDatabase("StringTable"))
            {
                AldaVio.Languages.StringTableCollection col = db.Named(new AldaVio.Languages.StringTableCollection());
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
                    xlate.ConnectionName = db.Conn.Name;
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
}
