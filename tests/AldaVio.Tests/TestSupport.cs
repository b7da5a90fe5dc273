// The plumbing the test classes share: databases made from the schema files, the host with a plug-in loaded, and an
// answerer for the prompts, message boxes and dialogs a command opens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio;
using AldaVio.Interfaces;
using AldaVio.Start;
using EntitySpaces.Interfaces;
using Microsoft.Data.Sqlite;
using MiviTro.Professional.vdCommandLine;
using MiviTro.Professional.vdObjects;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>A SQLite database made from a schema file shipped beside a data layer, registered as an EntitySpaces connection.</summary>
    internal sealed class SchemaDatabase : IDisposable
    {
        public readonly esConnectionElement Conn;
        public readonly string File;

        static SchemaDatabase()
        {
            // Runs once, before any SqliteConnection in the tests is opened, so that the SQLite
            // native library is initialised first.
            SQLitePCL.Batteries_V2.Init();
        }

        /// <param name="schema">StringTable, Permissions, ProjectDatabase or GlobalEquipment.</param>
        public SchemaDatabase(string schema, string file = null, string providerMetadataKey = "esDefault")
        {
            // By default a fresh temp file. A given path lets a test put the database where the
            // code under test looks for it.
            File = file ?? Path.Combine(Path.GetTempPath(), schema + "_" + Guid.NewGuid().ToString("N") + ".db3");
            Directory.CreateDirectory(Path.GetDirectoryName(File));
            // The whole schema script goes in as one command text; Microsoft.Data.Sqlite runs
            // every statement in it.
            Scalar(File, System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", schema + ".sql")));
            // The name carries a Guid, so that several databases in one process never clash in the
            // shared connection list.
            Conn = new esConnectionElement
            {
                Name = schema + Guid.NewGuid().ToString("N"),
                ConnectionString = "Data Source=" + File,
                ProviderMetadataKey = providerMetadataKey,
                SqlAccessType = esSqlAccessType.DynamicSQL,
            };
            // The connection list is process-wide; Dispose removes this entry again.
            esConfigSettings.ConnectionInfo.Connections.Add(Conn);
        }

        public static object Scalar(string file, string sql)
        {
            // Every call opens and closes its own connection.
            using (var c = new SqliteConnection("Data Source=" + file))
            {
                c.Open();
                using (SqliteCommand cmd = c.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return cmd.ExecuteScalar();
                }
            }
        }

        public object Scalar(string sql) => Scalar(File, sql);

        /// <summary>The collection, bound to this database by its connection name.</summary>
        public T Named<T>(T coll) where T : EntitySpaces.Core.esEntityCollectionBase
        {
            // Must be set before the collection loads or saves, or it runs against the default
            // connection.
            coll.es.Connection.Name = Conn.Name;
            return coll;
        }

        /// <summary>
        /// SQLite returns integers as Int64. A query that yields no row gives null, and the cast
        /// then throws.
        /// </summary>
        public long Count(string sql) => (long)Scalar(File, sql);

        /// <summary>Runs the action with this connection as the default one (the generated static Deletes use it).</summary>
        public void AsDefault(Action action)
        {
            string before = esConfigSettings.ConnectionInfo.Default;
            esConfigSettings.ConnectionInfo.Default = Conn.Name;
            // The previous default comes back even when the action throws.
            try { action(); }
            finally { esConfigSettings.ConnectionInfo.Default = before; }
        }

        public void Dispose()
        {
            esConfigSettings.ConnectionInfo.Connections.Remove(Conn);
            // A delete that fails with IOException is ignored, which leaves the temp file behind.
            try { System.IO.File.Delete(File); } catch (IOException) { }
        }
    }

    /// <summary>
    /// A workspace and main window from the host stand-in in a folder of its own, and plug-ins loaded as the host loads
    /// them (Workspace.LoadPlugin: HasPermissionToRun, then Load).
    /// </summary>
    public abstract class HostTestBase : IDisposable
    {
        /// <summary>
        /// One folder per test instance; Dispose deletes it with everything in it.
        /// </summary>
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "AldaVioTests_" + Guid.NewGuid().ToString("N"));
        protected readonly Workspace ws = new Workspace();
        protected MainForm form;

        protected HostTestBase()
        {
            Directory.CreateDirectory(dir);
        }

        /// <summary>The project folder the start opens.</summary>
        protected string Project => Path.Combine(dir, "Plant");

        /// <summary>
        /// The start opens the project (and the drawings) at the lowest product level, which refuses the plug-in; the
        /// test's own call raises the level, then the plug-in loads.
        /// </summary>
        protected void Start(IPluginCore plugin, AppModes level, params string[] drawings)
        {
            // The project folder is the first argument; the drawings follow it.
            form = Startup.Start(ws, new[] { Project }.Concat(drawings).ToArray());
            form.Show();
            Assert.Equal(AppModes.MajorUpgrade, ws.AppMode);
            // The refusal at the start's level shows that the load below depends on the level
            // raised next.
            Assert.False(plugin.HasPermissionToRun(ws, null));
            ws.AppMode = level;
            Load(plugin);
            // Rebuilds the menus so that the newly loaded plug-in's items appear.
            form.RefreshCustomMenuItems();
        }

        protected void Load(IPluginCore plugin)
        {
            List<string> messages = new List<string>();
            // The loader's messages become the failure text.
            Assert.True(ws.LoadPlugin(plugin, new Identity(Environment.UserName, null), messages), string.Join("\n", messages));
        }

        protected string History => form.CommandLine.History.Text;

        public virtual void Dispose()
        {
            // form is null when Start was never called.
            form?.Close();
            form?.Dispose();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }

    internal static class CommandLineRun
    {
        /// <summary>Posts the line (PostExecuteCommand runs it once the caller's message is handled) and lets it run.</summary>
        public static void Run(this vdCommandLine commandLine, string line)
        {
            commandLine.PostExecuteCommand(line);
            // Pumps messages until the queue is empty. The posted command runs in here, along with
            // any nested loops its prompts and dialogs open.
            Application.DoEvents();
        }
    }

    /// <summary>
    /// While a command runs (its prompts and modal dialogs pump WinForms messages), on the test's own thread: answers
    /// message boxes with MessageAnswer (their texts kept in Messages), types the queued Lines when a drawing waits for
    /// input, and hands every other modal dialog to Dialog (posted to the dialog's own message loop, so that Dialog may
    /// open further dialogs).
    /// </summary>
    internal sealed class Answerer : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the UI thread inside whatever message loop is pumping, modal
        /// loops included.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 20 };
        /// <summary>
        /// Forms already handed to Dialog and not yet finished, so that later ticks skip them.
        /// </summary>
        private readonly HashSet<Form> busy = new HashSet<Form>();

        public Answerer(params string[] lines)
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
            // At most one queued line per tick, and only while a drawing waits for input.
            if (Lines.Count > 0 && waiting != null && waiting.ActionUtility.IsWaitingForUserInput)
                waiting.ActionUtility.PostUserString(Lines.Dequeue());
            // ToList takes a snapshot, because answering forms closes or opens others while the
            // loop runs. Forms of other threads are skipped.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible && f.Modal && !busy.Contains(f)).ToList())
            {
                Type t = f.GetType();
                // The message box is recognised by its type name, and its text is read from a
                // private field.
                if (t.Name == "MessageBoxForm")
                {
                    Messages.Add((string)t.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    // Setting DialogResult on a modal form closes it.
                    f.DialogResult = MessageAnswer;
                }
                else if (Dialog != null)
                {
                    busy.Add(f);
                    // Posting the call lets Dialog run from the dialog's own loop, not inside this
                    // tick. Dialogs it opens then pump, and ticks keep answering them.
                    f.BeginInvoke((Action)delegate
                    {
                        // The form is freed whether Dialog returns or throws.
                        try { Dialog(f); }
                        finally { busy.Remove(f); }
                    });
                }
            }
        }

        public void Dispose()
        {
            // Stopped before disposal, so that no tick runs afterwards.
            timer.Stop();
            timer.Dispose();
        }
    }
}
