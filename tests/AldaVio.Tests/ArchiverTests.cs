// 006 Archiver as the host loads it: the start (Startup.Start) opens a project the test makes, the test's own call raises
// the product level (the start leaves the lowest), Workspace.LoadPlugin runs HasPermissionToRun and Load, then the command
// is typed ("ap"). Message boxes and dialogs are answered by the Answerer (TestSupport.cs) while the command runs.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AldaVio.Archiver1;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using AldaVio.Start;
using DevExpress.XtraBars;
using Xunit;

namespace AldaVio.Tests.Archiver
{
    /// <summary>
    /// Each test builds its own project contents in the constructor, starts the host, then runs the
    /// archive command through the command line; Project, dir, form, ws and History are inherited
    /// from HostTestBase.
    /// </summary>
    public class ArchiverTests : HostTestBase
    {
        /// <summary>
        /// Gives every archive something to copy: a drawing two folders deep and a file at the
        /// project root, so the tests can check that both nested and top-level files reach the
        /// archive.
        /// </summary>
        public ArchiverTests()
        {
            Directory.CreateDirectory(Path.Combine(Project, "Drawings", "Racks"));
            File.WriteAllText(Path.Combine(Project, "Drawings", "Racks", "Rack1.dwg"), "<MiviTroDrawing version=\"1\"><Layout Name=\"Model\"/></MiviTroDrawing>");
            File.WriteAllText(Path.Combine(Project, "Notes.xml"), "<Notes/>");
        }

        /// <summary>
        /// Tests call this only after writing their own files, because the start opens the project;
        /// the server test must save its locator file before calling it.
        /// </summary>
        private void Start() => Start(new MyPlugin(), AppModes.BIG);

        /// <summary>Types "ap", answers Yes and names the new revision R1; returns the archive folder.</summary>
        private string Archive()
        {
            // The Answerer is live only inside this using block, so the revision-name dialog is
            // filled with "R1" and confirmed while "ap" runs, and it is released before the
            // history is checked.
            using (new Answerer
            {
                Dialog = f =>
                {
                    f.Controls.OfType<TextBox>().First().Text = "R1";
                    f.DialogResult = DialogResult.OK;
                }
            })
            {
                form.CommandLine.Run("ap");
            }
            Assert.Contains("Archive Complete", History);
            // Single throws unless exactly one folder exists under "Archived Projects", so each
            // call also checks that one run makes one archive.
            return Directory.GetDirectories(Path.Combine(Project, "Archived Projects")).Single();
        }

        /// <summary>The default archive path is "{0}\Archived Projects": a Windows separator, which Mono maps.</summary>
        private static string Native(string path)
        {
            // For example, a stored "/tmp/x/Plant\Archived Projects" becomes
            // "/tmp/x/Plant/Archived Projects" where the separator is '/', and on Windows the path
            // comes back unchanged.
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        [Fact]
        public void ArchiveProjectCopiesTheProjectAndMakesTheNewRevisionCurrent()
        {
            Start();

            string archive = Archive();

            // Only the "Plant-" prefix is checked, the project name and a dash; the rest of the
            // folder name is left open.
            Assert.StartsWith("Plant-", Path.GetFileName(archive));
            Assert.True(File.Exists(Path.Combine(archive, "Drawings", "Racks", "Rack1.dwg")));
            Assert.True(File.Exists(Path.Combine(archive, "Notes.xml")));
            // The archive gets its own locator file with an _ARCHIVED suffix, which must point at
            // a file database inside the archive, not back at the live project.
            ProjectLocatorFile plf = ProjectLocatorFile.Load(Path.Combine(archive, "Plant_ARCHIVED.wc6plf"));
            Assert.True(plf.UseFileBasedDatabase);
            Assert.Equal(Path.Combine(archive, "Project Databases"), Native(plf.DatabasePath));
            Assert.True(File.Exists(Path.Combine(archive, "Project Databases", "GlobalEquipment.vdb6")));
            string db = Path.Combine(archive, "Project Databases", "Plant.vdb6");
            Assert.Equal("R1", SchemaDatabase.Scalar(db, "SELECT CurrentProjectRevision FROM ProjectInfo"));

            // Reads through the live workspace connection, so this checks that the revision row is
            // written to the current project's database as well, marked current and pointing at
            // the archive folder.
            ProjectRevisionsCollection revs = new ProjectRevisionsCollection(ws.CurrentProjectConnection);
            Assert.True(revs.LoadAll());
            ProjectRevisions rev = revs.Single();
            Assert.Equal("R1", rev.RevisionName);
            Assert.True(rev.Current);
            Assert.Equal(archive, Native(rev.ArchivePath));
        }

        [Fact]
        public void ArchiveOfAServerProjectFillsANewFileDatabaseFromTheBlankOne()
        {
            // the project's database is on a server (a SQLite file outside the project stands in for it)
            ProjectLocatorFile server = new ProjectLocatorFile
            {
                ProjectName = "Plant",
                ProjectPath = Project,
                FileName = "Plant.wc6plf",
                Description = "Plant",
                GUID = Guid.NewGuid(),
                UseFileBasedDatabase = false,
                ProviderMetaDataKey = "esDefault",
                DatabasePath = Path.Combine(dir, "server"),
                DatabaseFileName = "Plant.mdf"
            };
            server.Save(server);
            // Gives the project an empty "Project Databases" folder, so the only database files
            // the archive can gain are the ones the command creates.
            Directory.CreateDirectory(Path.Combine(Project, "Project Databases"));
            Start();

            string archive = Archive();

            string db = Path.Combine(archive, "Project Databases", "Plant.vdb6");
            // Exactly two files: the blank database filled for Plant and the GlobalEquipment copy,
            // sorted by name so the order of GetFiles does not matter.
            Assert.Equal(new[] { "GlobalEquipment.vdb6", "Plant.vdb6" }, Directory.GetFiles(Path.GetDirectoryName(db)).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("Plant", SchemaDatabase.Scalar(db, "SELECT Name FROM ProjectInfo"));
            Assert.Equal("R1", SchemaDatabase.Scalar(db, "SELECT CurrentProjectRevision FROM ProjectInfo"));
            // The drawing is stored relative to the project root with a leading backslash, which
            // shows the project database sync listed the drawing made in the constructor.
            Assert.Equal(@"\Drawings\Racks\Rack1.dwg", SchemaDatabase.Scalar(db, "SELECT DrawingPath FROM Drawings"));
            Assert.Contains("Project Database Sync succeeded", History);
        }

        [Fact]
        public void SettingsButtonOpensTheArchiveSettingsPage_ItsSaveIsWhatApUses()
        {
            Start();
            // Finds the Settings button in the first group of the File ribbon page by its caption;
            // Single fails if there is none or more than one.
            BarButtonItem settings = (BarButtonItem)form.RibbonControl.Pages["File"].Groups[0].ItemLinks.Cast<BarItemLink>().Single(l => l.Item.Caption == "Settings").Item;
            string shown = null;
            using (new Answerer
            {
                Dialog = f =>
                {
                    TreeView pages = f.Controls.OfType<TreeView>().Single();
                    // The Archive Settings page sits under the Project node; selecting it must
                    // come first so that Find, which searches all child controls, reaches its text
                    // boxes.
                    pages.SelectedNode = pages.Nodes.Cast<TreeNode>().Single(n => n.Text == "Project").Nodes.Cast<TreeNode>().Single(n => n.Text == "Archive Settings");
                    // The default path is read before it is overwritten and checked after the
                    // dialog closes.
                    shown = f.Controls.Find("txtArchivePath", true).Single().Text;
                    f.Controls.Find("txtArchivePath", true).Single().Text = @"{0}\Backups";
                    f.Controls.Find("txtArchiveNameFormatString", true).Single().Text = "{0}-saved";
                    ((CheckBox)f.Controls.Find("ceShowNewProjectRevision", true).Single()).Checked = false;
                    ((Button)f.Controls.Find("btnSave", true).Single()).PerformClick();
                    // Closing the form after saving lets PerformClick return; without it the modal
                    // dialog would keep waiting.
                    f.Close();
                }
            })
            {
                settings.PerformClick();
            }
            Assert.Equal(@"{0}\Archived Projects", shown);
            Assert.True(File.Exists(Path.Combine(Project, "ArchiveSettings.xml")));

            // No Dialog handler is set: with ceShowNewProjectRevision cleared, no revision-name
            // dialog is expected, only a message that the revision will not be set.
            using (Answerer answers = new Answerer())
            {
                form.CommandLine.Run("ap");
                Assert.Contains(answers.Messages, m => m.Contains("You have elected in your Settings to not set the"));
            }
            // "{0}" is filled with the project folder and "{0}-saved" with the project name,
            // giving Project\Backups\Plant-saved.
            Assert.True(File.Exists(Path.Combine(Project, "Backups", "Plant-saved", "Drawings", "Racks", "Rack1.dwg")));
            // LoadAll returns false because the command made no revision row, as the cleared
            // setting requires.
            Assert.False(new ProjectRevisionsCollection(ws.CurrentProjectConnection).LoadAll());
        }
    }
}
