/*
 * Plugs an archive command into the host. Load registers the command, naming ArchiveProject as its
 * method, and adds a settings page; Unload removes both. ArchiveProject reads ArchiveSettings,
 * asks the user to confirm and picks a folder that does not yet exist under the archive path. It
 * may record a new project revision, then copies drawings, the project locator, top-level XML
 * files and the Project Databases folder into that folder. Server-backed data is written into
 * VistaDB files through DoGlobalSync and DoProjectSync. Their progress events go to two static
 * handlers that reach the UI through the static WorkSpace property, so ArchiveProject must set
 * that property before any sync runs.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using EntitySpaces.Interfaces;
using Gibraltar.Agent;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VIZ.Utils;
using AldaVio.Delegates;
using AldaVio.Dialogs;
using AldaVio.ES.Common;
using AldaVio.GlobalDataAccess;
using AldaVio.HelperClasses;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using AldaVio.SettingsForm;
using static AldaVio.GlobalDataAccess.wcSynchronizer;


namespace AldaVio.Archiver1
{
    public class MyPlugin : IPluginCore
    {

        /// <summary>
        /// Kept so Unload can unregister the same command and remove the same settings item that
        /// Load created.
        /// </summary>
        private CommandInfo ci;
        private SettingsPanelItem spi1;
        /// <summary>
        /// Static because the static sync progress handlers have no other route to the workspace;
        /// ArchiveProject assigns it before any sync starts.
        /// </summary>
        public static Workspace WorkSpace { get; set; }

        public bool HasPermissionToRun(IWorkspace ws, Identity id)
        {
            // Only modes at or above BIG pass; ArchiveProject repeats the same comparison and
            // shows a message instead of running.
            return (ws.AppMode >= AppModes.BIG);
        }

        public void Load(IWorkspace ws)
        {
            ci = new CommandInfo();
            ci.Assembly = "AldaVio.Archiver1.Plugin.Dll";
            ci.NameSpaceAndClass = "AldaVio.Archiver1.MyPlugin";
            // The command is tied to ArchiveProject only by this string, so a rename of that
            // method is not caught at compile time.
            ci.MethodName = "ArchiveProject";
            ci.CommandLongName = "ArchiveProject";
            ci.CommandAlt = ""; 
            ci.ShortCut = "ap";
            ws.Commands.RegisterCommand(ci);

            spi1 = new SettingsPanelItem(typeof(ucArchiveSettings), "Archive Settings", "Project",Properties.Resources.Archive16);

            // Settings pages are matched by caption, so loading twice, or any page already
            // captioned "Archive Settings", adds no second page.
            var found = false;
            foreach(var v in SettingsPanelItemsContainer.SettingsPanelItems)
            {
                if (v.Caption == spi1.Caption)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                SettingsPanelItemsContainer.SettingsPanelItems.Add(spi1);
            }
        }

        public void Unload(IWorkspace ws)
        {
            ws.Commands.UnRegisterCommand(ci);

            SettingsPanelItemsContainer.SettingsPanelItems.Remove(spi1);
        }

        public static void ArchiveProject(Workspace ws)
        {
            // Same threshold as HasPermissionToRun, but here the user gets an explanation before
            // the method returns.
            if (ws.AppMode < AppModes.BIG)
            {
                XtraMessageBox.Show("This function is not available to your product level. Consider upgrading to take advantage of this function.");
                return;
            }
            if (!Commands.IsActiveProject(ws, true))
                return;

            // A new ArchiveSettings reads the current project's ArchiveSettings.xml in its
            // constructor, so values saved in the settings dialog apply on the next run.
            ArchiveSettings settings = new ArchiveSettings(ws);

            string archiveFolder;
            string archiveNameDefault;

            // ArchivePath's {0} becomes the project path; with the default "{0}\Archived
            // Projects", the archive folder sits inside the project folder.
            archiveFolder = string.Format(settings.ProjectLevelSettings.ArchivePath, ws.CurrentProjectLocation.ProjectPath);
            // The arguments are the project name, the UTC short date and the UTC short time; the
            // default format "{0}-{1}" uses only the name and date.
            archiveNameDefault = string.Format(settings.ProjectLevelSettings.ArchiveNameFormatString, 
                ws.CurrentProjectLocation.ProjectName,
                 DateTime.UtcNow.ToShortDateString(),
                 DateTime.UtcNow.ToShortTimeString());
            // Short dates and times can contain '/' and ':'. Path.Combine treats '/' as a
            // separator and ':' is invalid in folder names, so both become '-'.
            archiveNameDefault = archiveNameDefault.Replace('/', '-').Replace(':', '-');

            var msg = "This function copies the project to a folder Named:\n\n";
            msg += string.Format("<b>{0}</b>", archiveFolder);
            msg += "\n\n";
            msg += "SQL databases are converted to VistaDB databases.\n"; 
            msg += "\n";
            msg += "SQL Projects are archived as VistaDB projects.\n"; ;
            msg += "\n";
            msg += "Both your project and global databases are archived.\n"; 
            msg += "\n";
            msg += "Archived projects are a complete Packed-Up AldaVio filebased project.\n";
            msg += "\n";
            msg += "Archived Projects can be restored using the <b>Application Menu>Check In/Out>Unpack or Check In</b>.\n"; 
            msg += "\n";
            msg += "The drawings in the Project\\Archive\\ folder are ignored.\n";
            msg += "\n";
            if (settings.ProjectLevelSettings.ShowNewProjectRevision)
            {
                msg += "You will have the opportunity to modify the <b>CurrentProjectRevision</b>.\n"; 
                msg += "Cancelling the <b>New Project Revision</b> dialog continues the archive without modifying the <b>CurrentProjectRevision</b>.\n"; 
            }
            else
            {
                msg += "You have elected in your Settings to not set the <b>CurrentProjectRevision</b>.\n"; 
            }
            msg += "\n";
            if (settings.ProjectLevelSettings.AlwaysAskName)
            {
                msg += "You will be prompted to enter the name for the new archive\n"; 
            }
            else
            {
                msg += "You will <b>NOT</b> be prompted to enter the name for the new archive\n"; 
            }
            msg += "\n";
            msg += "The settings that control the behaviour are in your <b>Settings</b> dialog under <b>[Project][Archive Settings]</b>\n"; 
            msg += "\n";
            msg += "\n";
            msg += "Continue?";

            // DefaultBoolean.True lets the <b> tags in the message render as formatting.
            var doContinue = XtraMessageBox.Show(msg, "Archiver", 
                MessageBoxButtons.YesNo,
                DefaultBoolean.True);
            if (doContinue == DialogResult.No)
            {
                return;
            }
            // Set only after the user agrees; the static progress handlers read it during
            // DoGlobalSync and DoProjectSync.
            WorkSpace = ws;

            if (settings.ProjectLevelSettings.AlwaysAskName)
            {
                archiveNameDefault = XtraInputBox.Show("Enter a name for the new archive", "Archive Folder Name", archiveNameDefault);
                // An empty result ends the archive before any folder is created.
                if (string.IsNullOrEmpty(archiveNameDefault))
                {
                    return;
                }
            }
            var archiveFinalPath = "";
            // Loops until an archive folder that did not exist is created. Each clash asks for
            // another name and continues; declining or giving an empty name returns. Success runs
            // the archive once and breaks.
            while (true)
            {
                // Recomputed on each pass because the previous pass may have changed the name.
                archiveFinalPath = System.IO.Path.Combine(archiveFolder, archiveNameDefault);
                try
                {
                    // The parent folder is created first; an existing target folder is never
                    // reused, so an archive never mixes with an older one.
                    if (!System.IO.Directory.Exists(archiveFolder))
                    {
                        System.IO.Directory.CreateDirectory(archiveFolder);
                    }
                    if (!System.IO.Directory.Exists(archiveFinalPath))
                    {
                        System.IO.Directory.CreateDirectory(archiveFinalPath);
                    }
                    else
                    {
                        if (XtraMessageBox.Show(string.Format("The folder: {0} already exists. Would you like to create an archive with a different name?",
                            archiveNameDefault), "Default Archive Exists", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                        archiveNameDefault = XtraInputBox.Show("Enter a name for the new archive", "Archive Folder Name", archiveNameDefault);
                        if (string.IsNullOrEmpty(archiveNameDefault))
                        {
                            return;
                        }
                        continue;
                    }
                    // show the revision form
                    frmNewRevision frmNewRev = new frmNewRevision(ws);
                    // The revision is prefilled with the archive path, the local time, a new GUID
                    // and the archive name as its description, and it is marked current.
                    frmNewRev.TheProjectRevision.ArchivePath = archiveFinalPath;
                    frmNewRev.TheProjectRevision.Current = true;
                    frmNewRev.TheProjectRevision.RevisionDate = DateTime.Now;
                    frmNewRev.TheProjectRevision.RevisionDescription = archiveNameDefault;
                    frmNewRev.TheProjectRevision.PrjRevGUID = Guid.NewGuid();

                    // Nothing is recorded unless the setting is on and the dialog returns OK;
                    // otherwise the archive goes on and the stored revisions stay unchanged.
                    if (settings.ProjectLevelSettings.ShowNewProjectRevision && frmNewRev.ShowDialog() == DialogResult.OK)
                    {
                        var cInfo = new ProjectInfoCollection(ws.CurrentProjectConnection);
                        if (cInfo.LoadAll())
                        {
                            // Only the first ProjectInfo row is updated; if LoadAll returns false,
                            // this is skipped and the new revision's ProjectID stays unset.
                            cInfo[0].CurrentProjectRevision = frmNewRev.TheProjectRevision.RevisionName;
                            frmNewRev.TheProjectRevision.ProjectID = cInfo[0].ProejctInfoGUID;
                            cInfo.Save();
                        }
                        // Every loaded revision is cleared before the new one is attached, so
                        // after Save only the new revision has Current set.
                        var revs = new ProjectRevisionsCollection(ws.CurrentProjectConnection);
                        revs.LoadAll();
                        foreach (var r in revs)
                        {
                            r.Current = false;
                        }

                        revs.AttachEntity(frmNewRev.TheProjectRevision);
                        revs.Save();
                    }

                    // The finally block hides the wait form, so every exit from the try removes
                    // it, including the return for a missing global database and any exception.
                    ws.MainForm.ShowWaitForm("Please Wait", "Archive in progress....");
                    ws.MainForm.CommandLine.AppendHistory("Starting Archive");

                    // copy the drawings
                    var dwgPath = System.IO.Path.Combine(ws.CurrentProjectLocation.ProjectPath, "Drawings");
                    var outDWgPath = System.IO.Path.Combine(archiveFinalPath, "Drawings");
                    // Drawings are copied with their subfolders; a missing Drawings folder makes
                    // DirectoryCopy throw DirectoryNotFoundException.
                    DirectoryCopy(dwgPath, outDWgPath, true);

                    // copy the project
                    var plfPathIn = System.IO.Path.Combine(ws.CurrentProjectLocation.ProjectPath, ws.CurrentProjectLocation.ProjectName + ".wc6plf");
                    // The copied locator gets the _ARCHIVED suffix, matching the FileName and
                    // ProjectName given to the rewritten locator below.
                    var plfPathOut = System.IO.Path.Combine(archiveFinalPath, ws.CurrentProjectLocation.ProjectName + "_ARCHIVED.wc6plf");
                    System.IO.File.Copy(plfPathIn, plfPathOut);
                    // Describes a file-based VistaDB project rooted in the archive folder. It
                    // keeps the original GUID, names the database ProjectName.vdb6 under the
                    // archive's Project Databases folder and clears the host, database name and
                    // credentials.
                    var projectLocatorFile = new ProjectLocatorFile
                    {
                        DatabaseHost = null,
                        Description = ws.CurrentProjectLocation.Description,
                        DatabaseName = null,
                        DatabasePassword = null,
                        DatabasePath = System.IO.Path.Combine(archiveFinalPath, "Project Databases"),
                        DatabaseUser = null,
                        FileName = ws.CurrentProjectLocation.ProjectName + "_ARCHIVED.wc6plf",
                        GUID = ws.CurrentProjectLocation.GUID,
                        ProjectPath = archiveFinalPath,
                        ProjectName = ws.CurrentProjectLocation.ProjectName + "_ARCHIVED",
                        DatabaseFileName = ws.CurrentProjectLocation.ProjectName + ".vdb6",
                        UseFileBasedDatabase = true,
                        ProviderMetaDataKey = "VISTADB",
                        UseWindowsSecurity = false

                    };
                    projectLocatorFile.Save(projectLocatorFile);
                    // Removes a locator carrying the unsuffixed project name from the archive
                    // folder; File.Delete does not throw when that file is absent.
                    System.IO.File.Delete(System.IO.Path.Combine(archiveFinalPath, ws.CurrentProjectLocation.ProjectName + ".wc6plf"));

                    // Only top-level XML files are copied, ArchiveSettings.xml among them;
                    // File.Copy without overwrite throws if a file of that name is already in the
                    // archive.
                    var xins = System.IO.Directory.GetFiles(ws.CurrentProjectLocation.ProjectPath, "*.xml", System.IO.SearchOption.TopDirectoryOnly);
                    foreach (var xin in xins)
                    {
                        var fileName = System.IO.Path.GetFileName(xin);
                        System.IO.File.Copy(xin, System.IO.Path.Combine(archiveFinalPath, fileName));
                    }

                    // Now copy the project specific GlobalEquipment.vdb6
                    var globalDbPath = System.IO.Path.Combine(Paths.GetSupportPath("%GLOBALEQUIP%"), ws.Settings.ApplicationSettings.GlobalDatabaseFileName);
                    Log.TraceVerbose("globalDb = {0}", globalDbPath);
                    if (!System.IO.File.Exists(globalDbPath))
                    {
                        Log.TraceVerbose("globalDb Exists = false");
                        ws.MainForm.HideWaitForm();
                        XtraMessageBox.Show(string.Format("Unable to find the Global Database: {0}.\nWe are expecting to find it in: {1}\n\nThis is a deal breaker.\n\nAborting though files and folders have been created.",
                                                    ws.Settings.ApplicationSettings.GlobalDatabaseFileName,
                                                    globalDbPath));
                        // Returning here leaves the archive folder and the files copied so far in
                        // place, as the message tells the user.
                        return;
                    }
                    // The global file is first copied into the live project's Project Databases
                    // folder, overwriting any copy there, and reaches the archive through the
                    // folder copy below.
                    var projGlobalDbPath = System.IO.Path.Combine(System.IO.Path.Combine(ws.CurrentProjectLocation.ProjectPath, "Project Databases"), ws.Settings.ApplicationSettings.GlobalDatabaseFileName);
                    Log.TraceVerbose("projGlobalDbPath = {0}", projGlobalDbPath);


                    if (ws.GlobalEquipmentConnection.ProviderMetadataKey == "VISTADB")
                    {
                        System.IO.File.Copy(globalDbPath, projGlobalDbPath, true);
                    }
                    else
                    {
                        // When the global connection is not VistaDB, DoGlobalSync then fills the
                        // copied file from that connection.
                        System.IO.File.Copy(globalDbPath, projGlobalDbPath, true);
                        DoGlobalSync(ws, projGlobalDbPath);
                    }

                    // now that we have updated the Global database let's copy it with the archive
                    DirectoryCopy(System.IO.Path.Combine(ws.CurrentProjectLocation.ProjectPath, "Project Databases"), 
                                System.IO.Path.Combine(archiveFinalPath, "Project Databases"), false);

                    // A server-based project has no .vdb6 file to copy, so a blank VistaDB file is
                    // placed under the name the new locator expects and the project data is pushed
                    // into it.
                    if (!ws.CurrentProjectLocation.UseFileBasedDatabase)
                    {
                        // well vista is file based so we need to put that piece to gether
                        var vistaDB = System.IO.Path.Combine(Paths.GetSupportPath("%BLANKDB%"), "blank.vdb6");
                        var projDBPath = System.IO.Path.Combine(System.IO.Path.Combine(archiveFinalPath, "Project Databases"), ws.CurrentProjectLocation.ProjectName + ".vdb6");
                        Log.TraceVerbose("archiveProjDBFilePath = {0}", projDBPath);
                        System.IO.File.Copy(vistaDB, projDBPath, true);
                        DoProjectSync(ws, projDBPath);

                    }
                }
                catch (Exception)
                {
                    // Rethrown unchanged; the finally block still hides the wait form.
                    throw;
                }
                finally
                {
                    ws.MainForm.HideWaitForm();
                }
                // Reached only after the archive has run to completion; every early return skips
                // the "Archive Complete" line below.
                break;
            }
            ws.MainForm.CommandLine.AppendHistory("Archive Complete");

        }

        /// <summary>
        /// Copies a folder's files into a destination, creating it if needed, and recurses into
        /// subfolders only when copySubDirs is true. Because overwrite is false, an existing
        /// destination file makes CopyTo throw.
        /// </summary>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(sourceDirName);

            // A missing source throws before anything is created at the destination.
            if (!dir.Exists)
            {
                throw new System.IO.DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // Subfolders are listed before the destination is created, so a destination nested
            // inside the source is not copied into itself.
            System.IO.DirectoryInfo[] dirs = dir.GetDirectories();
            // If the destination directory doesn't exist, create it.
            if (!System.IO.Directory.Exists(destDirName))
            {
                System.IO.Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            System.IO.FileInfo[] files = dir.GetFiles();
            foreach (System.IO.FileInfo file in files)
            {
                string temppath = System.IO.Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (System.IO.DirectoryInfo subdir in dirs)
                {
                    string temppath = System.IO.Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        private static void DoProjectSync(Workspace workSpace, string archiveDBPath)
        {
            // File-based projects are skipped; the caller checks the same flag before calling.
            if (workSpace.CurrentProjectLocation.UseFileBasedDatabase)
                return;

            // The archive file is registered as a temporary EntitySpaces connection named
            // SYNCVISTA so the synchronizer can address it. It is removed again once
            // SynchronizeAll returns.
            var localPth = string.Format("Data Source={0}", archiveDBPath);

            var localConn = new esConnectionElement();
            localConn.Name = "SYNCVISTA";
            localConn.ConnectionString = localPth;
            localConn.Provider = "EntitySpaces.VistaDBProvider";
            localConn.ProviderClass = "DataProvider";
            localConn.SqlAccessType = esSqlAccessType.DynamicSQL;
            localConn.ProviderMetadataKey = "VISTADB";
            esConfigSettings.ConnectionInfo.Connections.Add(localConn);

            // Push, with the current project connection as the first argument and the archive file
            // as the second; conflicts use FavorRemote.
            var sd = SyncDirection.Push;
            var sync = new AldaVio.ProjectFile.DAL.wcSynchronizer();
            sync.SyncProgressFine += new DALSyncProgressHandler(sync_SyncProgressFine);
            sync.SyncProgressGross += new DALSyncProgressHandler(sync_SyncProgressGross);
            sync.SynchronizeAll(
                            workSpace.CurrentProjectConnection,
                            localConn,
                            null,
                            null,
                            sd,
                            ConflictDirective.FavorRemote);

            esConfigSettings.ConnectionInfo.Connections.Remove(localConn);
            localConn = null;
            // Logged once SynchronizeAll returns, with no result check; only DoGlobalSync looks at
            // IsOK.
            workSpace.MainForm.CommandLine.AppendHistory(Translation.xlate.TR("Project Database Sync succeeded"));
            sync.SyncProgressFine -= new DALSyncProgressHandler(sync_SyncProgressFine);
            sync.SyncProgressGross -= new DALSyncProgressHandler(sync_SyncProgressGross);
        }


        static void sync_SyncProgressFine(object sender, DALProgressEventArgs e)
        {
            // Events whose value exceeds the maximum are dropped, so SetProgress never gets a val
            // above max; this relies on WorkSpace set by ArchiveProject.
            if (e.val > e.max)
                return;
            WorkSpace.Commands.SetProgress(e.max, e.val);
        }

        static void sync_SyncProgressGross(object sender, DALProgressEventArgs e)
        {
            // Same guard as the fine handler; gross steps also write their message to the
            // command-line history.
            if (e.val > e.max)
                return;
            WorkSpace.Commands.SetProgress(e.max, e.val);
            WorkSpace.MainForm.CommandLine.AppendHistory(e.message);
        }

        /// <summary>
        /// Fills the VistaDB file at dbpath from the live global database and shows a report dialog
        /// when any collection fails.
        /// </summary>
        private static void DoGlobalSync(Workspace workSpace, string dbpath)
        {
            esConnectionElement globalConn = new esConnectionElement();

            var lpth = string.Format("Data Source={0}", dbpath);

            // Registered as RemoteVista only while the sync runs; it is removed right after
            // SynchronizeAll returns.
            globalConn.Name = "RemoteVista";
            globalConn.ConnectionString = lpth;
            globalConn.Provider = "EntitySpaces.VistaDBProvider";
            globalConn.ProviderClass = "DataProvider";
            globalConn.SqlAccessType = esSqlAccessType.DynamicSQL;
            globalConn.ProviderMetadataKey = "VISTADB";

            esConfigSettings.ConnectionInfo.Connections.Add(globalConn);

            var sd2 = SyncDirection.Pull;
            var sync = new AldaVio.GlobalDataAccess.wcSynchronizer();
            sync.SyncProgressFine += new DALSyncProgressHandler(sync_SyncProgressFine);
            sync.SyncProgressGross += new DALSyncProgressHandler(sync_SyncProgressGross);

            // The live source connection depends on GlobalDatabaseMode: useFile is true only for
            // FileBased and is passed to GetGlobalConnection.
            bool useFile = (workSpace.Settings.ApplicationSettings.GlobalDatabaseMode == DatabaseModes.FileBased);
            List<SyncStats> reports = sync.SynchronizeAll(
                            workSpace.DataAccess.GetGlobalConnection(useFile, false),
                            globalConn,
                            null,
                            null,
                            sd2,
                            ConflictDirective.FavorRemote,
                            GlobalTablesToSynchronize.AllToPull);

            sync.SyncProgressFine -= new DALSyncProgressHandler(sync_SyncProgressFine);
            sync.SyncProgressGross -= new DALSyncProgressHandler(sync_SyncProgressGross);
            esConfigSettings.ConnectionInfo.Connections.Remove(globalConn);
            // When IsOK is false, a notice is shown, then, if reports exist, one line per
            // SyncStats entry in a status dialog owned by the main form.
            if (!sync.IsOK)
            {
                XtraMessageBox.Show(Translation.xlate.TR("At least one of the collections failed to sync. Please review the following report for more info."));
                if (reports != null)
                {
                    var sb = new System.Text.StringBuilder();
                    foreach (var v in reports)
                    {
                        sb.AppendLine(v.ToString());
                    }
                    var frmReport = new frmStatusReport(workSpace);
                    frmReport.StatusText = sb.ToString();
                    frmReport.ShowDialog(workSpace.MainForm);
                }
            }
            else
            {
                workSpace.MainForm.CommandLine.AppendHistory(Translation.xlate.TR("Global Database Sync succeeded"));
            }
        }

    }
}
