// Stands in for the AldaVio application: what the start does before the main window runs: the connections
// (string table, permissions, global equipment, project), the project, the permissions, the plug-ins, the drawings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EntitySpaces.Interfaces;
using AldaVio.FolderSync;
using AldaVio.HelperClasses;
using AldaVio.Permissions.DAL;
using PermissionUsers = AldaVio.Permissions.DAL.UsersCollection;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using AldaVio.Translation;

namespace AldaVio.Start
{
    public static class Startup
    {
        public const string ProjectConnectionName = "Project";
        public const string PermissionsConnectionName = "Permissions";
        public const string StringTableConnectionName = "StringTable";

        /// <summary>
        /// The folder of the program (Schema\, Plugins\, Support\ are below it).
        /// </summary>
        public static string ProgramFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static string SchemaFile(string name)
        {
            return Path.Combine(ProgramFolder, "Schema", name + ".sql");
        }

        /// <summary>
        /// Builds the main window for the arguments [project folder] [drawing file ...]: registers the connections,
        /// opens or creates the project, sets up the permissions, loads the plug-ins, asks them for their ribbon
        /// items and opens the drawings (the first one active). The workspace stays at the lowest product level.
        /// </summary>
        public static MainForm Start(string[] args)
        {
            return Start(new Workspace(), args);
        }

        public static MainForm Start(Workspace ws, string[] args)
        {
            string projectFolder = null;
            List<string> drawings = new List<string>(args);
            if (drawings.Count > 0 && (Directory.Exists(drawings[0]) || !Path.HasExtension(drawings[0])))
            {
                projectFolder = Path.GetFullPath(drawings[0]);
                drawings.RemoveAt(0);
            }

            string support = Paths.GetSupportPath(null);
            ws.Settings.ApplicationSettings.ReadKeysFromConfig(Path.Combine(support, "ApplicationSettings.xml"));
            ws.Settings.UserSettings.ReadKeysFromConfig(Path.Combine(support, "UserSettings.xml"));

            // the string table, for the translations
            string stringTableFile = Path.Combine(support, "StringTable.vdb6");
            DataAccess.EnsureDatabase(stringTableFile, SchemaFile("StringTable"));
            DataAccess.RegisterConnection(StringTableConnectionName, stringTableFile);
            xlate.ConnectionName = StringTableConnectionName;
            MainForm form = new MainForm(ws);

            // the global equipment database
            ws.DataAccess.GlobalDatabaseFile = Path.Combine(Paths.GetSupportPath("%GLOBALEQUIP%"), ws.Settings.ApplicationSettings.GlobalDatabaseFileName);
            ws.DataAccess.GlobalSchemaFile = SchemaFile("GlobalEquipment");
            ws.GlobalEquipmentConnection = ws.DataAccess.GetGlobalConnection(ws.Settings.ApplicationSettings.GlobalDatabaseMode == DatabaseModes.FileBased, true);

            // the blank project database (copied when a project is archived or packed up), from the project schema
            DataAccess.EnsureDatabase(Path.Combine(Paths.GetSupportPath("%BLANKDB%"), "blank.vdb6"), SchemaFile("ProjectDatabase"));

            // the permissions: default groups and the current user when the database is empty
            Identity identity = OpenPermissions(Path.Combine(support, "Permissions.vdb6"));

            if (projectFolder != null)
                OpenProject(ws, projectFolder);

            RegisterHostCommands(ws);
            IntPtr windowHandle = form.Handle;   // the window exists before the plug-ins load (013 invokes on its dock panel)
            foreach (string msg in ws.LoadPlugins(Path.Combine(ProgramFolder, "Plugins"), identity))
                form.CommandLine.AppendHistory(msg);
            form.RefreshCommandList();
            form.RefreshCustomMenuItems();

            AldaVio.DrawingForm.frmDraw first = null;
            foreach (string dwg in drawings)
            {
                if (!File.Exists(dwg))
                {
                    form.CommandLine.AppendHistory(string.Format(xlate.TR("Cannot find the drawing {0}"), dwg));
                    continue;
                }
                AldaVio.DrawingForm.frmDraw frm = form.OpenDrawing(dwg);
                if (first == null)
                    first = frm;
            }
            if (first != null)
            {
                ws.ActiveDrawingForm = first;
                form.Shown += (s, e) => first.Activate();
            }
            return form;
        }

        /// <summary>
        /// Registers the permissions database (made from its schema when missing); an empty one gets the default
        /// groups and the current user as administrator. The identity is the current user with the user's group.
        /// </summary>
        public static Identity OpenPermissions(string file)
        {
            DataAccess.EnsureDatabase(file, SchemaFile("Permissions"));
            esConnectionElement conn = DataAccess.RegisterConnection(PermissionsConnectionName, file);
            PermissionUsers users = new PermissionUsers();
            users.es.Connection.Name = conn.Name;
            if (!users.LoadAll())
            {
                new PermissionsFunctions(conn).DropAndRebuildPermissions();
                users = new PermissionUsers();
                users.es.Connection.Name = conn.Name;
                users.LoadAll();
            }
            AldaVio.Permissions.DAL.Users me = users.FirstOrDefault(u => string.Equals(u.UserName, Environment.UserName, StringComparison.OrdinalIgnoreCase));
            return new Identity(Environment.UserName, me == null ? null : me.Group);
        }

        /// <summary>
        /// Opens the project in the folder, or creates it there (locator file, database from the schema, Drawings
        /// folder); syncs the Drawings folder with the database, then makes it the workspace's project.
        /// </summary>
        public static ProjectLocatorFile OpenProject(Workspace ws, string folder)
        {
            Directory.CreateDirectory(folder);
            string plfFile = Directory.GetFiles(folder, "*" + ProjectLocatorFile.Extension).OrderBy(f => f).FirstOrDefault();
            ProjectLocatorFile plf;
            if (plfFile != null)
            {
                plf = ProjectLocatorFile.Load(plfFile);
            }
            else
            {
                string name = Path.GetFileName(folder.TrimEnd(Path.DirectorySeparatorChar, '\\', '/'));
                plf = new ProjectLocatorFile
                {
                    ProjectName = name,
                    ProjectPath = folder,
                    FileName = name + ProjectLocatorFile.Extension,
                    Description = name,
                    GUID = Guid.NewGuid(),
                    UseFileBasedDatabase = true,
                    ProviderMetaDataKey = "esDefault",
                    DatabasePath = Path.Combine(folder, "Project Databases"),
                    DatabaseFileName = name + ".vdb6"
                };
                plf.Save(plf);
            }
            bool created = DataAccess.EnsureDatabase(plf.DatabaseFullPath, SchemaFile("ProjectDatabase"));
            esConnectionElement conn = DataAccess.RegisterConnection(ProjectConnectionName, plf.DatabaseFullPath);
            ProjectInfoCollection info = new ProjectInfoCollection(conn);
            if (!info.LoadAll())
            {
                ProjectInfo pi = info.AddNew();
                pi.ProejctInfoGUID = plf.GUID;
                pi.Name = plf.ProjectName;
                pi.Description = plf.Description;
                pi.Creator = Environment.UserName;
                pi.DateCreated = DateTime.Now;
                info.Save();
            }
            AccountInfoCollection account = new AccountInfoCollection(conn);
            if (!account.LoadAll())
            {
                AccountInfo ai = account.AddNew();
                ai.AccountInfoGUID = Guid.NewGuid();
                ai.ProjectID = plf.GUID;
                ai.CreatedOn = DateTime.Now;
                account.Save();
            }
            string drawingsFolder = Path.Combine(folder, "Drawings");
            Directory.CreateDirectory(drawingsFolder);
            Sync.SyncDrawingsFolders(conn, folder);
            ws.OpenProject(plf, conn);
            ws.MainForm?.ShowProjectDrawings(drawingsFolder);
            if (created)
                ws.MainForm?.CommandLine.AppendHistory(string.Format(xlate.TR("Created the project {0}"), plf.ProjectName));
            return plf;
        }

        /// <summary>
        /// The host's own commands (in this program): Pinouts opens the pin-out editor.
        /// </summary>
        private static void RegisterHostCommands(Workspace ws)
        {
            CommandInfo ci = new CommandInfo
            {
                Assembly = "AldaVio.exe",
                NameSpaceAndClass = typeof(HostCommands).FullName,
                MethodName = nameof(HostCommands.Pinouts),
                CommandLongName = "Pinouts",
                CommandAlt = "PinoutEditor",
                ShortCut = "PO"
            };
            ws.Commands.RegisterCommand(ci);
            DevExpress.XtraBars.BarButtonItem bbi = new DevExpress.XtraBars.BarButtonItem(ws.MainForm.barManager1, xlate.TR("Pinouts"));
            bbi.ItemClick += (s, e) => ws.Commands.CommandExecute("Pinouts");
            ws.MainForm.ProjectGroup.ItemLinks.Add(bbi);
        }
    }

    /// <summary>
    /// Commands of the host itself.
    /// </summary>
    public static class HostCommands
    {
        /// <summary>
        /// Opens the pin-out editor (004) on the global equipment database.
        /// </summary>
        public static void Pinouts(Workspace ws)
        {
            testBench.Form1 frm = new testBench.Form1(ws);
            frm.Show(ws.MainForm);
        }
    }
}
