// 006 Archiver as the host loads it: the start (Startup.Start) opens a project the test makes, the test's own call raises
// the product level (the start leaves the lowest), Workspace.LoadPlugin runs HasPermissionToRun and Load, then the command
// is typed ("ap"). Message boxes and dialogs are answered by ArchiverTitleBlockAnswerer while the command runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.Archiver1;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using AldaVio.SettingsForm;
using AldaVio.Start;
using AldaVio.Tests.Languages;
using MiviTro.Professional.vdObjects;
using Xunit;

namespace AldaVio.Tests.Archiver
{
    public class ArchiverTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "Archiver_" + Guid.NewGuid().ToString("N"));
        private readonly Workspace ws = new Workspace();
        private readonly string folder;
        private MainForm form;

        public ArchiverTests()
        {
            folder = Path.Combine(dir, "Plant");
            Directory.CreateDirectory(Path.Combine(folder, "Drawings", "Racks"));
            File.WriteAllText(Path.Combine(folder, "Drawings", "Racks", "Rack1.dwg"), "<MiviTroDrawing version=\"1\"><Layout Name=\"Model\"/></MiviTroDrawing>");
            File.WriteAllText(Path.Combine(folder, "Notes.xml"), "<Notes/>");
        }

        public void Dispose()
        {
            ws.UnloadPlugins();
            form.Close();
            form.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>The start opens the project; the test raises the product level and loads the plug-in.</summary>
        private void Start()
        {
            form = Startup.Start(ws, new[] { folder });
            form.Show();
            Assert.Equal(AppModes.MajorUpgrade, ws.AppMode);
            Assert.False(new MyPlugin().HasPermissionToRun(ws, null));
            ws.AppMode = AppModes.BIG;
            List<string> messages = new List<string>();
            Assert.True(ws.LoadPlugin(new MyPlugin(), new Identity(Environment.UserName, null), messages), string.Join("\n", messages));
        }

        /// <summary>Types "ap", answers Yes and names the new revision R1; returns the archive folder.</summary>
        private string Archive()
        {
            using (new ArchiverTitleBlockAnswerer
            {
                Dialog = f =>
                {
                    f.Controls.OfType<TextBox>().First().Text = "R1";
                    f.DialogResult = DialogResult.OK;
                }
            })
            {
                form.CommandLine.PostExecuteCommand("ap");
            }
            Assert.Contains("Archive Complete", form.CommandLine.History.Text);
            return Directory.GetDirectories(Path.Combine(folder, "Archived Projects")).Single();
        }

        /// <summary>The default archive path is "{0}\Archived Projects": a Windows separator, which Mono maps.</summary>
        private static string Native(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        [Fact]
        public void ArchiveProjectCopiesTheProjectAndMakesTheNewRevisionCurrent()
        {
            Start();

            string archive = Archive();

            Assert.StartsWith("Plant-", Path.GetFileName(archive));
            Assert.True(File.Exists(Path.Combine(archive, "Drawings", "Racks", "Rack1.dwg")));
            Assert.True(File.Exists(Path.Combine(archive, "Notes.xml")));
            ProjectLocatorFile plf = ProjectLocatorFile.Load(Path.Combine(archive, "Plant_ARCHIVED.wc6plf"));
            Assert.True(plf.UseFileBasedDatabase);
            Assert.Equal(Path.Combine(archive, "Project Databases"), Native(plf.DatabasePath));
            Assert.True(File.Exists(Path.Combine(archive, "Project Databases", "GlobalEquipment.vdb6")));
            string db = Path.Combine(archive, "Project Databases", "Plant.vdb6");
            Assert.Equal("R1", SchemaDatabase.Scalar(db, "SELECT CurrentProjectRevision FROM ProjectInfo"));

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
                ProjectPath = folder,
                FileName = "Plant.wc6plf",
                Description = "Plant",
                GUID = Guid.NewGuid(),
                UseFileBasedDatabase = false,
                ProviderMetaDataKey = "esDefault",
                DatabasePath = Path.Combine(dir, "server"),
                DatabaseFileName = "Plant.mdf"
            };
            server.Save(server);
            Directory.CreateDirectory(Path.Combine(folder, "Project Databases"));
            Start();

            string archive = Archive();

            string db = Path.Combine(archive, "Project Databases", "Plant.vdb6");
            Assert.Equal(new[] { "GlobalEquipment.vdb6", "Plant.vdb6" }, Directory.GetFiles(Path.GetDirectoryName(db)).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("Plant", SchemaDatabase.Scalar(db, "SELECT Name FROM ProjectInfo"));
            Assert.Equal("R1", SchemaDatabase.Scalar(db, "SELECT CurrentProjectRevision FROM ProjectInfo"));
            Assert.Equal(@"\Drawings\Racks\Rack1.dwg", SchemaDatabase.Scalar(db, "SELECT DrawingPath FROM Drawings"));
            Assert.Contains("Project Database Sync succeeded", form.CommandLine.History.Text);
        }

        [Fact]
        public void ArchiveSettingsPageSavesTheProjectsSettings()
        {
            Start();
            SettingsPanelItem item = SettingsPanelItemsContainer.SettingsPanelItems.Single(i => i.Caption == "Archive Settings");
            Assert.NotNull(item.Image);

            using (UserControl page = (UserControl)Activator.CreateInstance(item.ControlType, ws))
            {
                Assert.Equal(@"{0}\Archived Projects", page.Controls["txtArchivePath"].Text);
                page.Controls["txtArchivePath"].Text = @"{0}\Backups";
                ((CheckBox)page.Controls["ceShowNewProjectRevision"]).Checked = false;
                ((CheckBox)page.Controls["ceAlwaysAskName"]).Checked = true;
                ((Button)page.Controls["btnSave"]).PerformClick();
            }

            Assert.True(File.Exists(Path.Combine(folder, "ArchiveSettings.xml")));
            ArchiveSettings.ArchiveProjectLevelSettings read = new ArchiveSettings(ws).ProjectLevelSettings;
            Assert.Equal(@"{0}\Backups", read.ArchivePath);
            Assert.False(read.ShowNewProjectRevision);
            Assert.True(read.AlwaysAskName);
            Assert.Equal("{0}-{1}", read.ArchiveNameFormatString);
        }
    }
}

/// <summary>
/// While a command runs (its prompts and modal dialogs pump WinForms messages), on the test's own thread: answers message boxes with MessageAnswer
/// (their texts kept in Messages), types the queued Lines when a drawing waits for input, and hands every other modal
/// dialog to Dialog (posted to the dialog's own message loop, so that Dialog may open further dialogs).
/// </summary>
internal sealed class ArchiverTitleBlockAnswerer : IDisposable
{
    private readonly Timer timer = new Timer { Interval = 20 };
    private readonly HashSet<Form> busy = new HashSet<Form>();

    public ArchiverTitleBlockAnswerer(params string[] lines)
    {
        Lines = new Queue<string>(lines);
        timer.Tick += delegate { Answer(); };
        timer.Start();
    }

    public Queue<string> Lines { get; private set; }
    public List<string> Messages { get; } = new List<string>();
    public DialogResult MessageAnswer { get; set; } = DialogResult.Yes;
    public Action<Form> Dialog { get; set; }

    private void Answer()
    {
        vdDocument waiting = vdDocument.WaitingDocument;
        if (Lines.Count > 0 && waiting != null && waiting.ActionUtility.IsWaitingForUserInput)
            waiting.ActionUtility.PostUserString(Lines.Dequeue());
        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible && f.Modal && !busy.Contains(f)).ToList())
        {
            Type t = f.GetType();
            if (t.Name == "MessageBoxForm")
            {
                Messages.Add((string)t.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.DialogResult = MessageAnswer;
            }
            else if (Dialog != null)
            {
                busy.Add(f);
                f.BeginInvoke((Action)delegate
                {
                    try { Dialog(f); }
                    finally { busy.Remove(f); }
                });
            }
        }
    }

    public void Dispose()
    {
        timer.Stop();
        timer.Dispose();
    }
}
