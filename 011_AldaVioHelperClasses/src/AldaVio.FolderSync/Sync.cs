/*
 * Keeps a project's Drawings folder on disk and the Drawings table in step, and performs single
 * file and folder operations that change both. SyncDrawingsFolders runs one pass in a fixed order:
 * trash cleanup, normalising stored paths, resolving name and path mismatches, adding rows for
 * unknown files, restoring files renamed outside the application, reconciling content by MD5 hash
 * and UTC write time, and pruning empty folders. The content steps copy bytes between disk and the
 * FileBlob column. The static localFiles and trashFiles lists hold the current disk scan, and the
 * sync rescans after any step that moves files. MoveToTrash, MoveDrawing, RenameFolder,
 * RenameDrawing and RestoreFromTrash change the file system and then update DrawingPath, OldPath,
 * OldFileName or ExcludeFromProject, which the sync reads later.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AldaVio.ProjectFile.DAL;
using AldaVio.HelperClasses;
using Gibraltar.Agent;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.FolderSync
{
    /// <summary>
    /// All members are static, so every call shares the two file lists below, and two overlapping
    /// calls of SyncDrawingsFolders would read and write the same lists.
    /// </summary>
    public static class Sync
    {
        /// <summary>
        /// Drawing files found by the latest disk scan, in recursion order. GetDrawingFilesList
        /// only appends, so each caller clears or replaces the list before a fresh scan.
        /// AllPathsMatch replaces it as a side effect, and SyncDrawingsFolders relies on that to
        /// see the disk after its earlier moves.
        /// </summary>
        static List<FileInfo> localFiles;

        /// <summary>
        /// Drawing files lying directly in Drawings\.trash when the sync starts. Only its count is
        /// read, to decide whether the trash folder is emptied when no rows are excluded.
        /// </summary>
        static List<FileInfo> trashFiles;

        /// <summary>
        /// Reconciles the Drawings folder under projectPath with every Drawings row reachable
        /// through conn. Stored paths and scanned files are compared through
        /// RelativeDrawingPathHelpers, so both sides must pass through the same helper for the
        /// case-insensitive equality checks to hold.
        /// </summary>
        public static void SyncDrawingsFolders(esConnectionElement conn, string projectPath)
        {
            // The ProjectInfo rows are loaded only so that new Drawings rows can take their
            // ProjectID from the first row, which needs at least one row whenever an unknown file
            // is found.
            ProjectInfoCollection prjInfoColl = new ProjectInfoCollection(conn);
            prjInfoColl.LoadAll();

            // Both static lists are reset here so nothing from a previous call carries into this
            // pass.
            localFiles = new List<FileInfo>();
            trashFiles = new List<FileInfo>();

            // Only the top level of the trash folder is read. A missing trash folder leaves
            // trashFiles empty.
            GetTrashFilesList(Path.Combine(projectPath, @"Drawings\.trash"));

            // Get a list of local files that don't have a database entry
            List<FileInfo> newfiles = new List<FileInfo>();
            // Rows whose file is found neither at its path nor by its name; near the end their
            // stored blob is written back to disk.
            List<Drawings> changedName = new List<Drawings>();
            // Drawing names found on disk at a different path than the database holds. Each is
            // resolved later by comparing hash and timestamp.
            List<string> newPathsToMake = new List<string>();

            DrawingsCollection drawingsColl = new DrawingsCollection(conn);
            drawingsColl.es.IsLazyLoadDisabled = true;

            // This first query reads only rows flagged ExcludeFromProject, which MoveToTrash sets.
            // Its column list leaves out FileBlob.
            drawingsColl.Query
                .Select(drawingsColl.Query.DrawingGUID,
                    drawingsColl.Query.DrawingName,
                    drawingsColl.Query.DrawingPath,
                    drawingsColl.Query.Md5,
                    drawingsColl.Query.ModifiedOn,
                    drawingsColl.Query.CheckedOut,
                    drawingsColl.Query.CheckedOutBy,
                    drawingsColl.Query.ExcludeFromProject
                   );
            drawingsColl.Query.Where(drawingsColl.Query.ExcludeFromProject == true);
            // If there are items in the trash check if there are any to be removed
            bool anyDrawings = drawingsColl.Query.Load();
            // With no excluded rows, every file directly in the trash folder is deleted, whatever
            // its extension. trashFiles only decides whether to look at the folder at all.
            if (!anyDrawings && trashFiles.Count > 0)
            {
                DirectoryInfo trashDIr = new DirectoryInfo(Path.Combine(projectPath, @"Drawings\.trash"));
                foreach (FileInfo file in trashDIr.GetFiles())
                {
                    file.Delete();
                }
            }
            // For each excluded row, a scanned file with the same name, compared without case, but
            // another relative path is moved into the trash root, or deleted if the trash already
            // holds that name. The row's own trash copy has a matching path and is left alone.
            if (anyDrawings)
            {
                // Check if any file is checked out but isn't in the checkout trash
                GetDrawingFilesList(Path.Combine(projectPath, "Drawings"));

                foreach (Drawings itemChecked in drawingsColl)
                {
                    // The scan walks backwards because the delete branch removes the entry from
                    // localFiles.
                    for (int i = localFiles.Count - 1; i >= 0; i--)
                    {
                        FileInfo fileItem = localFiles[i];
                        // Check if the names match
                        if (fileItem.Name.Equals(itemChecked.DrawingName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Check if the paths are different
                            if (!RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(fileItem.FullName).Equals(itemChecked.DrawingPath, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // New file has probably been added to database. At this point we know the names match so we need to
                                // move the file we have to .trash directory and let the main sync program do the rest.
                                string newPath = Path.Combine(projectPath, @"Drawings\.trash");
                                // It wouldn't hurt to replicate sub-folders but the .trash is ignored so unnecessary
                                newPath = Path.Combine(newPath, fileItem.Name);
                                try
                                {
                                    // Synchronize full path
                                    if (!File.Exists(newPath))
                                    {
                                        // MoveTo repoints fileItem at its new trash path, so the
                                        // entry stays in localFiles. The break stops at the first
                                        // match for this row.
                                        fileItem.MoveTo(newPath);
                                        break;
                                    }
                                    // The trash already holds this name, so the live copy is
                                    // deleted instead and dropped from the list.
                                    fileItem.Delete();
                                    localFiles.Remove(fileItem);
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    // A failed move or delete is only logged, and the loop goes on
                                    // to the next scanned file for the same row.
                                    Log.TraceVerbose(ex, "Unable to move or delete file while syncing folders");
                                }
                            }
                        }
                    }
                }
            }
            // The main query loads every row, trashed or not, with FileTimeStamp and the Old*
            // columns but without FileBlob. Steps that need the bytes reload the row by
            // DrawingGUID.
            DrawingsCollection dColl = new DrawingsCollection(conn);
            dColl.es.IsLazyLoadDisabled = true;
            dColl.Query
                .Select(dColl.Query.DrawingGUID,
                    dColl.Query.DrawingName,
                    dColl.Query.DrawingPath,
                    dColl.Query.Md5,
                    dColl.Query.ModifiedOn,
                    dColl.Query.CheckedOut,
                    dColl.Query.CheckedOutBy,
                    dColl.Query.ExcludeFromProject,
                    dColl.Query.FileTimeStamp,
                    dColl.Query.OldFileName,
                    dColl.Query.OldHash,
                    dColl.Query.OldPath,
                    dColl.Query.OldTimeStamp
                   );

            dColl.Query.Load();

            // Rescan from scratch because the steps above may have moved or deleted files.
            localFiles.Clear();
            GetDrawingFilesList(Path.Combine(projectPath, "Drawings"));


            // If the path in the database is not from a different computer then make sure the fle exists on this computer
            foreach (Drawings drawings in dColl)
            {
                // A stored path whose root is not a bare backslash and that File.Exists finds is
                // rewritten to the relative form. For example, a row holding a full drive path to
                // an existing file is normalised, while a path beginning with a single backslash
                // is left as it is.
                if (!Path.GetPathRoot(drawings.DrawingPath).Equals("\\", StringComparison.InvariantCultureIgnoreCase)
                    && File.Exists(drawings.DrawingPath))
                {
                    string relativePath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(new FileInfo(drawings.DrawingPath).FullName);
                    drawings.DrawingPath = relativePath;
                }
            }
            // Saves only when the loop changed at least one row.
            if (dColl.IsDirty)
            {
                dColl.Save();
            }


            // Every scanned file under a .trash path is checked against rows of the same name
            // stored at another location.
            for (int i = localFiles.Count - 1; i >= 0; i--)
            {
                FileInfo fileItem = localFiles[i];
                // Make sure we're not saying this file will be deleted, if it's already in the checkout trash don't move it again
                if (fileItem.FullName.ToLower().Contains(".trash"))
                {
                    for (int j = dColl.Count - 1; j >= 0; j--)
                    {
                        Drawings itemChecked = dColl[j];
                        // Check if the names match
                        if (itemChecked.DrawingName.Equals(fileItem.Name, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Check if the paths are different
                            string fullPath = RelativeDrawingPathHelpers.GetFullPathFromRelPath(projectPath, itemChecked.DrawingPath);
                            if (!fileItem.FullName.Equals(fullPath, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // OldPath equal to DrawingPath is the state RestoreFromTrash
                                // leaves behind. In that case the drawing is already back at its
                                // old location, so this trash copy is deleted and the row is kept.
                                if (!string.IsNullOrEmpty(itemChecked.OldPath) && itemChecked.OldPath.Equals(itemChecked.DrawingPath, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    fileItem.Delete();
                                }
                                else
                                {
                                    // Otherwise the live file at the row's path is deleted, and
                                    // the row is flagged for deletion, which reaches the database
                                    // at a later dColl.Save. Breaking right after Remove means the
                                    // foreach enumerator is never advanced over the changed list.
                                    foreach (FileInfo fileInfo in localFiles)
                                    {
                                        if (fileInfo.FullName.Equals(fullPath, StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            fileInfo.Delete();
                                            localFiles.Remove(fileInfo);
                                            break;
                                        }
                                    }
                                    itemChecked.MarkAsDeleted();
                                }
                            }
                        }
                    }

                }
            }

            // Make sure any drawings in the checkout trash have been moved to the regular trash
            // This is so the "trashFileList" only contains files that were no longer in the database
            // But were in the folder (trash folder check was already complete)
            foreach (Drawings itemChecked in dColl)
            {
                // Repeats the earlier excluded-row pass, now over the full collection. A row whose
                // path contains .trash pulls any same-named live file with another path into the
                // trash root.
                if (itemChecked.DrawingPath.ToLower().Contains(".trash"))
                {
                    for (int i = localFiles.Count - 1; i >= 0; i--)
                    {
                        FileInfo fileItem = localFiles[i];
                        // Check if the names match
                        if (fileItem.Name.Equals(itemChecked.DrawingName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Check if the paths are different
                            if (!RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(fileItem.FullName).Equals(itemChecked.DrawingPath, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // New file has probably been added to database. At this point we know the names match so we need to
                                // move the file we have to .trash directory and let the main sync program do the rest.
                                string newPath = Path.Combine(projectPath, @"Drawings\.trash");
                                newPath = Path.Combine(newPath, fileItem.Name);
                                // The outcome matches the earlier pass: MoveTo keeps the entry in
                                // the list, a name clash deletes and removes the file, and
                                // failures are only logged.
                                try
                                {
                                    // Synchronize full path
                                    if (!File.Exists(newPath))
                                    {
                                        fileItem.MoveTo(newPath);
                                        break;
                                    }
                                    fileItem.Delete();
                                    localFiles.Remove(fileItem);
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    Log.TraceVerbose(ex, "Unable to move or delete file while syncing folders");
                                }
                            }
                        }
                    }
                }
            }

            // Check if the paths match up
            if (!(AllPathsMatch(dColl, Path.Combine(projectPath, "Drawings"))))
            {
                //loop to keep iterating if the local files collection changes while iterating
                bool restart = true;
                // Reached only when AllPathsMatch found a count or path mismatch, and that call
                // has refilled localFiles with a fresh scan. Moving a file and rescanning changes
                // localFiles, so the foreach is broken off and run again; the lists built so far
                // are cleared so the new pass rebuilds them.
                while (restart)
                {
                    restart = false;
                    foreach (FileInfo newFile in localFiles)
                    {
                        // Get relative path from full path
                        string relPath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(newFile.FullName);
                        // Three lookups per file: by its relative path through GetFromFilePath, by
                        // its current name taking the first match, and by any earlier name stored
                        // in OldFileName.
                        Drawings existingFile = dColl.GetFromFilePath(relPath);
                        Drawings drawingNameFile = GetFromDrawingName(newFile.Name, dColl);
                        Drawings drawingOldNameFile = GetFromOldDrawingName(newFile.Name, dColl);
                        // Neither path nor current name is known, so the file is treated as new
                        // unless an earlier name points at a row.
                        if (existingFile == null && drawingNameFile == null)
                        {
                            // A match on an earlier name moves the file to that row's current
                            // path, creating the folder when needed. MoveTo throws if a file
                            // already sits at the target.
                            if (drawingOldNameFile != null)
                            {
                                // This file was renamed, but we don't know it
                                // Lets move the file to avoid overwriting
                                string newPathRel = drawingOldNameFile.DrawingPath;

                                string fullPath = RelativeDrawingPathHelpers.GetFullPathFromRelPath(projectPath, newPathRel);
                                string dirPath = Path.GetDirectoryName(fullPath);
                                if (!Directory.Exists(dirPath))
                                {
                                    Directory.CreateDirectory(dirPath);
                                }
                                newFile.MoveTo(fullPath);

                                localFiles.Clear();
                                newfiles.Clear();
                                newPathsToMake.Clear();
                                GetDrawingFilesList(Path.Combine(projectPath, "Drawings"));
                                restart = true;
                                break;
                            }
                            // Example: Drawings\x.dwg with no row of that path, name or earlier
                            // name is queued here for a new row.
                            newfiles.Add(newFile);
                        }
                        // Same name, other path: the name is queued for the hash and timestamp
                        // resolution below. Example: a row at Drawings\A\p.dwg and a file found at
                        // Drawings\B\p.dwg.
                        if (drawingNameFile != null && existingFile == null)
                        {
                            newPathsToMake.Add(newFile.Name);
                        }
                    }
                }

                // Check if any path in the database doesn't match up with the local version
                foreach (Drawings drawingsrow in dColl)
                {
                    // existsNoNameChange means a scanned file sits at exactly the row's stored
                    // path. existsWithNameChange means a non-trash file anywhere in the scan
                    // carries the row's name.
                    bool existsNoNameChange = false;
                    bool existsWithNameChange = false;
                    string checkPath = RelativeDrawingPathHelpers.GetFullPathFromRelPath(projectPath, drawingsrow.DrawingPath);

                    foreach (FileInfo fileI in localFiles)
                    {
                        if (fileI.FullName.Equals(checkPath, StringComparison.InvariantCultureIgnoreCase))
                        {
                            existsNoNameChange = true;
                            break;
                        }
                    }
                    foreach (FileInfo fileI in localFiles)
                    {
                        if (fileI.FullName.ToLower().Contains(".trash"))
                        {
                            continue;
                        }
                        if (fileI.Name.Equals(drawingsrow.DrawingName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            existsWithNameChange = true;
                            break;
                        }
                    }
                    // When neither is found and OldFileName is set, a file at the path built from
                    // it is renamed back to the row's current name and dropped from newfiles, so
                    // no second row is created for it. Otherwise the row goes to changedName to be
                    // restored from its blob.
                    if (!existsWithNameChange && !existsNoNameChange)
                    {
                        if (!string.IsNullOrEmpty(drawingsrow.OldFileName))
                        {
                            string oldPath = RelativeDrawingPathHelpers.GetFullPathFromRelPath(projectPath, drawingsrow.OldFileName);
                            // The target keeps the folder of DrawingPath and takes DrawingName, so
                            // only the file name changes.
                            string newPath = Path.Combine(Path.GetDirectoryName(drawingsrow.DrawingPath), drawingsrow.DrawingName);
                            newPath = RelativeDrawingPathHelpers.GetFullPathFromRelPath(projectPath, newPath);
                            if (File.Exists(oldPath))
                            {
                                if (!Directory.Exists(Path.GetDirectoryName(newPath)))
                                {
                                    Directory.CreateDirectory(Path.GetDirectoryName(newPath));
                                }
                                Log.TraceVerbose("Renamed {0} to {1}", oldPath, newPath);
                                File.Move(oldPath, newPath);
                                FileInfo fileToRemove = GetFileInfoFromList(newfiles, oldPath);
                                if (fileToRemove != null)
                                {
                                    newfiles.Remove(fileToRemove);
                                }
                                if (changedName.Contains(drawingsrow))
                                {
                                    changedName.Remove(drawingsrow);
                                }
                            }
                            else
                            {
                                changedName.Add(drawingsrow);
                            }
                        }
                        else
                        {
                            changedName.Add(drawingsrow);
                        }
                    }
                    // Found by name only: the name joins newPathsToMake unless it is already
                    // there.
                    if (existsWithNameChange && !existsNoNameChange)
                    {
                        if (!newPathsToMake.Contains(drawingsrow.DrawingName))
                        {
                            newPathsToMake.Add(drawingsrow.DrawingName);
                        }
                    }
                }

                // Do updates for files if name has changed on a local drawing
                foreach (string str in newPathsToMake)
                {
                    Drawings row = GetFromDrawingName(str, dColl);
                    if (row != null)
                    {
                        string newPath = RelativeDrawingPathHelpers.GetFullPathFromRelPath(projectPath, row.DrawingPath);
                        FileInfo localFile = null;

                        foreach (FileInfo file in localFiles)
                        {
                            if (!file.FullName.ToLower().Contains(".trash"))
                            {
                                if (file.Name.Equals(str, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    localFile = file;
                                    break;
                                }
                            }
                        }
                        if (localFile != null)
                        {
                            //Does the file's folder exist?
                            bool directoryExists = Directory.Exists(Path.GetDirectoryName(localFile.FullName));

                            //Is this name/path combo the one we're looking for? There might be multiple drawings with the same name
                            string relativePath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(localFile.FullName);

                            // fileMD5 stays null when the file's folder no longer exists, which
                            // makes hashMatch true only if the row's Md5 is also null. The
                            // comparison is an exact string match.
                            string fileMD5 = null;
                            if (directoryExists)
                            {
                                fileMD5 = RelativeDrawingPathHelpers.GetMD5Hash(localFile.FullName);
                            }

                            bool hashMatch = fileMD5 == row.Md5;
                            // When a user renames a drawing then reverts the name back then we will attempt to update the database with the 
                            // older hash key and file blob.
                            if (!hashMatch || !(relativePath == row.DrawingPath))
                            {
                                // The hashes are different
                                if (!hashMatch)
                                {
                                    // Compare timestamps
                                    DateTime rowTimestamp = row.FileTimeStamp ?? new DateTime();
                                    // A null FileTimeStamp becomes DateTime.MinValue, so any real
                                    // local file counts as newer. For example, a local write time
                                    // later than the row stamp gives a positive result and the
                                    // database takes the local copy. Equal times leave both sides
                                    // untouched in this block.
                                    int timecompare = DateTime.Compare(localFile.LastWriteTimeUtc, rowTimestamp);
                                    // Local newer: the row takes the file's relative path, hash,
                                    // bytes and write time. dColl.Save persists this together with
                                    // every other pending change in dColl, such as rows flagged
                                    // for deletion above.
                                    if (timecompare > 0)
                                    {
                                        // The local file was newer (or has different content) than what is in the database, update the file record
                                        row.DrawingPath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(localFile.FullName);
                                        row.Md5 = RelativeDrawingPathHelpers.GetMD5Hash(localFile.FullName);
                                        using (FileStream fs = new FileStream(localFile.FullName, FileMode.Open))
                                        {
                                            byte[] newFileBytes = new byte[fs.Length];
                                            fs.Read(newFileBytes, 0, newFileBytes.Length);
                                            row.FileBlob = newFileBytes;
                                        }
                                        row.FileTimeStamp = localFile.LastWriteTimeUtc;
                                        dColl.Save();
                                    }
                                    else if (timecompare < 0)
                                    {
                                        // The local file was older than the file in the database
                                        // Delete the local file and move the file into place
                                        try
                                        {
                                            // Local older: the local copy is removed first. A
                                            // failed delete is logged and the restore still goes
                                            // ahead.
                                            if (File.Exists(localFile.FullName))
                                            {
                                                localFile.Delete();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.TraceVerbose(ex, "unable to delete {0}", localFile.FullName);
                                        }
                                        // The row is reloaded with all columns because dColl's
                                        // query left FileBlob out.
                                        DrawingsCollection tempColl = new DrawingsCollection(conn);
                                        tempColl.es.IsLazyLoadDisabled = true;
                                        tempColl.Query.Where(tempColl.Query.DrawingGUID == row.DrawingGUID);
                                        tempColl.Query.Load();
                                        Drawings newRow = tempColl[0];

                                        // The blob is written to the row's stored path, not to
                                        // where the local file was found. The new file is stamped
                                        // with the row's time so the final content pass sees equal
                                        // times.
                                        if (newRow.FileBlob != null)
                                        {
                                            string dirPath = Path.GetDirectoryName(newPath);
                                            if (!Directory.Exists(dirPath))
                                            {
                                                Directory.CreateDirectory(dirPath);
                                            }
                                            using (FileStream fs = new FileStream(newPath, FileMode.Create))
                                            {
                                                fs.Write(newRow.FileBlob, 0, newRow.FileBlob.Length);
                                            }
                                            FileInfo newFileInfo = new FileInfo(newPath);
                                            newFileInfo.LastWriteTimeUtc = newRow.FileTimeStamp.Value;
                                            Log.TraceVerbose("{0} updated the local file to match the database", newPath);
                                        }
                                    }
                                } // Hash matches but path differs, move the local file to the database path
                                else
                                {
                                    // Same hash, different path: the local file is moved to the
                                    // row's path, but only when nothing is there yet and the file
                                    // still exists.
                                    string newPathDir = RelativeDrawingPathHelpers.GetFullPathFromRelPath(projectPath, row.DrawingPath);
                                    string newFilePath = Path.GetDirectoryName(newPathDir);
                                    if (Directory.Exists(localFile.DirectoryName) && Directory.Exists(newFilePath))
                                    {
                                        if (!File.Exists(newPathDir) && localFile.Exists)
                                        {
                                            localFile.MoveTo(newPathDir);
                                        }
                                    }
                                    else
                                    {
                                        // When either folder is missing, the target folder is
                                        // created first. localFiles is then rescanned after the
                                        // search over it has ended, so no enumeration of the list
                                        // is open at that point.
                                        if (!Directory.Exists(newFilePath))
                                        {
                                            Directory.CreateDirectory(newFilePath);
                                        }
                                        if (!File.Exists(newPathDir) && localFile.Exists)
                                        {
                                            localFile.MoveTo(newPathDir);
                                        }
                                        localFiles.Clear();
                                        GetDrawingFilesList(Path.Combine(projectPath, "Drawings"));
                                    }
                                }
                            }
                        }
                    }
                }
                // Persists row changes not yet saved, including rows flagged with MarkAsDeleted.
                if (dColl.IsDirty)
                {
                    dColl.Save();
                }

                // New rows go into a separate collection and are saved with one call.
                DrawingsCollection addColl = new DrawingsCollection(conn);
                // Add files that are new
                foreach (FileInfo fInfo in newfiles)
                {
                    string relpath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(fInfo.FullName);

                    Log.TraceVerbose("{0} Adding new Drawings Record", fInfo.FullName);
                    // Each new row gets a fresh GUID, the file's name, relative path, hash,
                    // whole-file bytes and UTC write time. ExcludeFromProject is set when the path
                    // lies under .trash; for example, Drawings\.trash\x.dwg is added already
                    // excluded.
                    Drawings newRow = new Drawings();
                    newRow.DrawingName = fInfo.Name;
                    newRow.DrawingGUID = Guid.NewGuid();
                    newRow.DrawingPath = relpath;
                    newRow.CheckedOut = false;
                    // ProjectID comes from the first ProjectInfo row loaded at the start.
                    newRow.ProjectID = prjInfoColl[0].ProejctInfoGUID;
                    newRow.Md5 = RelativeDrawingPathHelpers.GetMD5Hash(fInfo.FullName);
                    newRow.ExcludeFromProject = relpath.ToLower().Contains(".trash");
                    newRow.Locked = false;
                    using (FileStream fs = new FileStream(fInfo.FullName, FileMode.Open))
                    {
                        byte[] fileBytes = new byte[fs.Length];
                        fs.Read(fileBytes, 0, fileBytes.Length);
                        newRow.FileBlob = fileBytes;
                        fs.Close();
                    }
                    newRow.FileTimeStamp = fInfo.LastWriteTimeUtc;
                    addColl.AttachEntity(newRow);
                }
                if (addColl.IsDirty)
                {
                    addColl.Save();
                }


                // Check if any files were renamed outside the application
                foreach (Drawings fRow in changedName)
                {
                    // Each row in changedName is reloaded with its blob. Rows whose name is also
                    // in newPathsToMake are skipped.
                    DrawingsCollection tempColl = new DrawingsCollection(conn);
                    tempColl.es.IsLazyLoadDisabled = true;
                    tempColl.Query.Where(tempColl.Query.DrawingGUID == fRow.DrawingGUID.Value);
                    if (tempColl.Query.Load())
                    {
                        Drawings foundRow = tempColl[0];
                        if (foundRow != null && !newPathsToMake.Contains(fRow.DrawingName))
                        {
                            // We did not try to rename this file, the user must have done it outside of the application
                            string newRestorePath = RelativeDrawingPathHelpers.GetFullPathFromRelPath(projectPath, foundRow.DrawingPath);
                            string newDir = Path.GetDirectoryName(newRestorePath);
                            if (!Directory.Exists(newDir))
                            {
                                Directory.CreateDirectory(newDir);
                            }
                            // The blob is written only when the path is still free. Append on a
                            // missing file creates it, so the result is a fresh copy of the stored
                            // bytes.
                            if (!File.Exists(newRestorePath) && foundRow.FileBlob != null)
                            {
                                using (FileStream fs = new FileStream(newRestorePath, FileMode.Append))
                                {
                                    fs.Write(foundRow.FileBlob, 0, foundRow.FileBlob.Length);
                                }
                            }
                        }
                    }
                }
            }

            // Content check for every row outside .trash whose file exists at its stored path. It
            // runs whether or not the mismatch block above ran. Each branch reloads the row by
            // GUID to get FileBlob and saves that small collection at once.
            foreach (Drawings drawingsRow in dColl)
            {
                if (drawingsRow.DrawingPath.ToLower().Contains(".trash"))
                {
                    continue;
                }
                string fullPath = RelativeDrawingPathHelpers.GetFullPathFromRelPath(projectPath, drawingsRow.DrawingPath);
                if (!File.Exists(fullPath))
                {
                    Log.TraceVerbose("File can't be found: {0}", fullPath);
                    continue;
                }
                FileInfo local = new FileInfo(fullPath);
                // A hash mismatch is settled by comparing the file's UTC write time with
                // FileTimeStamp. An equal or later local time updates the database from disk, and
                // an earlier one rewrites the disk from the blob.
                if (!(RelativeDrawingPathHelpers.MD5HashEquals(local.FullName, drawingsRow.Md5)))
                {
                    Log.TraceVerbose("{0} hash doesn't match", local.FullName);

                    if (drawingsRow.FileTimeStamp.HasValue)
                    {
                        // Files don't match some timestamps should also not match
                        if (DateTime.Compare(local.LastWriteTimeUtc, drawingsRow.FileTimeStamp.Value) == 0) // Same timestamp but different content, update the database from the local file
                        {
                            DrawingsCollection tempColl = new DrawingsCollection(conn);
                            tempColl.es.IsLazyLoadDisabled = true;
                            tempColl.Query.Where(tempColl.Query.DrawingGUID == drawingsRow.DrawingGUID.Value);
                            if (tempColl.Query.Load())
                            {
                                Drawings tempRow = tempColl[0];
                                if (tempRow != null)
                                {
                                    // Hash, bytes and timestamp are all taken from the disk copy.
                                    tempRow.Md5 = RelativeDrawingPathHelpers.GetMD5Hash(local.FullName);
                                    using (FileStream fs = new FileStream(local.FullName, FileMode.Open))
                                    {
                                        byte[] fileBytes = new byte[fs.Length];
                                        fs.Read(fileBytes, 0, fileBytes.Length);
                                        tempRow.FileBlob = fileBytes;
                                        tempRow.FileTimeStamp = local.LastWriteTimeUtc;
                                    }
                                    Log.TraceVerbose("{0} updated the database", local.FullName);
                                    tempRow.GetCollection().Save();
                                }
                            }
                        }
                        else if (DateTime.Compare(local.LastWriteTimeUtc, drawingsRow.FileTimeStamp.Value) < 0) // The blob in the database is newer than the local one
                        {
                            DrawingsCollection tempColl = new DrawingsCollection(conn);
                            tempColl.es.IsLazyLoadDisabled = true;
                            tempColl.Query.Where(tempColl.Query.DrawingGUID == drawingsRow.DrawingGUID.Value);
                            if (tempColl.Query.Load())
                            {
                                Drawings tempRow = tempColl[0];
                                if (tempRow != null)
                                {
                                    if (tempRow.FileBlob != null)
                                    {
                                        // FileMode.Create truncates the existing file before the
                                        // stored bytes are written. The file is then stamped with
                                        // the database time, so the next sync finds both sides
                                        // equal.
                                        using (FileStream fs = new FileStream(local.FullName, FileMode.Create))
                                        {
                                            fs.Write(tempRow.FileBlob, 0, tempRow.FileBlob.Length);
                                        }
                                        FileInfo fileInf = new FileInfo(local.FullName);
                                        fileInf.LastWriteTimeUtc = tempRow.FileTimeStamp.Value;
                                        Log.TraceVerbose("{0} updated the local file to match the database", local.FullName);
                                    }
                                }
                            }
                        }
                        else if (DateTime.Compare(local.LastWriteTimeUtc, drawingsRow.FileTimeStamp.Value) > 0) // The local file is more recent
                        {
                            DrawingsCollection tempColl = new DrawingsCollection(conn);
                            tempColl.es.IsLazyLoadDisabled = true;
                            tempColl.Query.Where(tempColl.Query.DrawingGUID == drawingsRow.DrawingGUID.Value);
                            if (tempColl.Query.Load())
                            {
                                Drawings tempRow = tempColl[0];
                                if (tempRow != null)
                                {
                                    // Same update as the equal-time case, with the newer local
                                    // write time stored.
                                    tempRow.Md5 = RelativeDrawingPathHelpers.GetMD5Hash(local.FullName);
                                    using (FileStream fs = new FileStream(local.FullName, FileMode.Open))
                                    {
                                        byte[] fileBytes = new byte[fs.Length];
                                        fs.Read(fileBytes, 0, fileBytes.Length);
                                        tempRow.FileBlob = fileBytes;
                                    }
                                    tempRow.FileTimeStamp = local.LastWriteTimeUtc;
                                    tempRow.GetCollection().Save();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Try to update the md5 hash in the database.
                        DrawingsCollection tempColl = new DrawingsCollection(conn);
                        // No stored timestamp: the disk copy wins and fills hash, bytes and
                        // timestamp.
                        tempColl.es.IsLazyLoadDisabled = true;
                        tempColl.Query.Where(tempColl.Query.DrawingGUID == drawingsRow.DrawingGUID.Value);
                        if (tempColl.Query.Load())
                        {
                            Drawings tempRow = tempColl[0];
                            if (tempRow != null)
                            {
                                tempRow.Md5 = RelativeDrawingPathHelpers.GetMD5Hash(local.FullName);
                                tempRow.FileTimeStamp = local.LastWriteTimeUtc;
                                using (FileStream fs = new FileStream(local.FullName, FileMode.Open))
                                {
                                    byte[] fileBytes = new byte[fs.Length];
                                    fs.Read(fileBytes, 0, fileBytes.Length);
                                    tempRow.FileBlob = fileBytes;
                                    fs.Close();
                                }
                                tempRow.FileTimeStamp = local.LastWriteTimeUtc;
                                tempRow.GetCollection().Save();
                                Log.TraceVerbose("{0} updated the database", local.FullName);
                            }
                        }
                    }
                }
                else
                {
                    // Make sure the file blob is in the database
                    DrawingsCollection tempColl = new DrawingsCollection(conn);
                    // Hashes match: the row is changed only when it has no blob yet, which is then
                    // filled from the disk.
                    tempColl.es.IsLazyLoadDisabled = true;
                    tempColl.Query.Where(tempColl.Query.DrawingGUID == drawingsRow.DrawingGUID.Value);
                    if (tempColl.Query.Load())
                    {
                        Drawings tempRow = tempColl[0];
                        if (tempRow.FileBlob == null)
                        {
                            tempRow.Md5 = RelativeDrawingPathHelpers.GetMD5Hash(local.FullName);
                            tempRow.FileTimeStamp = local.LastWriteTimeUtc;
                            using (FileStream fs = new FileStream(local.FullName, FileMode.Open))
                            {
                                byte[] fileBytes = new byte[fs.Length];
                                fs.Read(fileBytes, 0, fileBytes.Length);
                                tempRow.FileBlob = fileBytes;
                                fs.Close();
                            }
                            tempRow.FileTimeStamp = local.LastWriteTimeUtc;
                            tempColl.Save();
                            Log.TraceVerbose("{0} hashes match", local.FullName);
                        }
                    }
                }
            }

            // Folders emptied by the moves above are pruned. The Drawings root itself is kept.
            RemoveEmptyFolders(Path.Combine(projectPath, "Drawings"));
        }

        /// <summary>
        /// Rescans projectDrawingsPath into a new localFiles list and checks two things. First, the
        /// file count must equal the row count. Second, every row's path, resolved against the
        /// parent of projectDrawingsPath, must name a scanned file, compared without case. Files
        /// are not matched back to rows, so extra files are caught only by the count check.
        /// </summary>
        public static bool AllPathsMatch(DrawingsCollection drawingsCol, string projectDrawingsPath)
        {
            // Example: for C:\P\Drawings the rows resolve against C:\P. A path without any
            // separator gives -1 here and Substring throws.
            int folderIndex = projectDrawingsPath.LastIndexOf(Path.DirectorySeparatorChar);
            string folderPath = projectDrawingsPath.Substring(0, folderIndex);
            localFiles = new List<FileInfo>();
            GetDrawingFilesList(projectDrawingsPath);
            if (localFiles.Count != drawingsCol.Count)
            {
                return false;
            }
            foreach (Drawings drawingsRow in drawingsCol)
            {
                //find this file in fileInfo list
                string fullmake = RelativeDrawingPathHelpers.GetFullPathFromRelPath(folderPath, drawingsRow.DrawingPath);
                bool found = false;
                foreach (FileInfo f in localFiles)
                {
                    if (f.FullName.Equals(fullmake, StringComparison.InvariantCultureIgnoreCase))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    return false;
                }
            }
            return true;
        }

        // Loop through a directory to get all the drawing files
        private static void GetDrawingFilesList(string path)
        {
            // Recurses into every subfolder, .trash included, before listing this folder's own
            // files. Entries are appended to the shared list and never cleared here. A missing
            // folder makes GetDirectories throw.
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            foreach (DirectoryInfo directory in dirInfo.GetDirectories())
            {
                GetDrawingFilesList(directory.FullName);
            }
            foreach (FileInfo fil in dirInfo.GetFiles("*.*"))
            {
                // Kept extensions are .dwg, .dxf, .vdml, .vdcl, .pdf and .vdf, compared after
                // lower-casing, so A.DWG is kept and a.dwg.bak is not.
                if (fil.ToString().ToLower().EndsWith(".dwg") || fil.ToString().ToLower().EndsWith(".dxf") || fil.ToString().ToLower().EndsWith(".vdml") || fil.ToString().ToLower().EndsWith(".vdcl") || fil.ToString().ToLower().EndsWith(".pdf") || fil.ToString().ToLower().EndsWith(".vdf"))
                {
                    localFiles.Add(fil);
                }
            }
        }

        // Get all the drawing files directly in the trash directory
        private static void GetTrashFilesList(string path)
        {
            // Unlike the full scan, this returns quietly when the folder is missing and does not
            // descend into subfolders. The extension filter is the same.
            if (!Directory.Exists(path))
            {
                return;
            }
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            foreach (FileInfo fil in dirInfo.GetFiles("*.*"))
            {
                if (fil.ToString().ToLower().EndsWith(".dwg") || fil.ToString().ToLower().EndsWith(".dxf") || fil.ToString().ToLower().EndsWith(".vdml") || fil.ToString().ToLower().EndsWith(".vdcl") || fil.ToString().ToLower().EndsWith(".pdf") || fil.ToString().ToLower().EndsWith(".vdf"))
                {
                    trashFiles.Add(fil);
                }
            }
        }

        /// <summary>
        /// Returns the first entry whose full path equals filepath without regard to case, or null.
        /// </summary>
        public static FileInfo GetFileInfoFromList(List<FileInfo> list, string filepath)
        {
            foreach (FileInfo fileItem in list)
            {
                if (fileItem.FullName.Equals(filepath, StringComparison.InvariantCultureIgnoreCase))
                {
                    return fileItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first row whose non-empty DrawingName equals name without regard to case, or
        /// null. With duplicate names, collection order decides which row is returned.
        /// </summary>
        public static Drawings GetFromDrawingName(string name, DrawingsCollection col)
        {
            foreach (Drawings drawingItem in col)
            {
                if (!string.IsNullOrEmpty(drawingItem.DrawingName))
                {
                    if (drawingItem.DrawingName.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return drawingItem;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first row whose semicolon-separated OldFileName list holds name without
        /// regard to case, or null. Example: OldFileName a.dwg;b.dwg matches B.DWG. RenameDrawing
        /// builds this list.
        /// </summary>
        public static Drawings GetFromOldDrawingName(string name, DrawingsCollection col)
        {
            foreach (Drawings drawingItem in col)
            {
                if (!string.IsNullOrEmpty(drawingItem.OldFileName))
                {
                    if (Array.Exists(drawingItem.OldFileName.Split(';'), oldName => oldName.Equals(name, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        return drawingItem;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Move a drawing into the .trash folder
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="projectDrawingsTrashPath"></param>
        /// <param name="fullyQualifiedPathToDrawing"></param>
        public static void MoveToTrash(esConnectionElement conn, string projectDrawingsTrashPath, string fullyQualifiedPathToDrawing)
        {
            // The trash target keeps only the file name. A same-named file already in the trash is
            // refused below rather than overwritten.
            string newDrawingPath = Path.Combine(projectDrawingsTrashPath, Path.GetFileName(fullyQualifiedPathToDrawing));

            if (!Directory.Exists(projectDrawingsTrashPath))
            {
                try
                {
                    Directory.CreateDirectory(projectDrawingsTrashPath);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            if (string.IsNullOrEmpty(fullyQualifiedPathToDrawing))
            {
                throw new NullReferenceException("fullyQualifiedPathToDrawing cannot be null");
            }
            if (!File.Exists(fullyQualifiedPathToDrawing))
            {
                throw new FileNotFoundException(String.Format("Cannot find the file {0}", fullyQualifiedPathToDrawing));
            }
            if (File.Exists(newDrawingPath))
            {
                throw new Exception(String.Format("File exists in .trash {0}. This file will be removed on next sync.", newDrawingPath));
            }
            // All rows are loaded to find the one at this relative path. With no matching row, the
            // method throws before anything moves.
            DrawingsCollection colls = new DrawingsCollection(conn);
            colls.LoadAll();
            string relpath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(fullyQualifiedPathToDrawing);
            Drawings drawingRow = colls.GetFromFilePath(relpath);
            if (drawingRow == null)
            {
                throw new NullReferenceException(String.Format("Cannot find drawing database item for {0}", relpath));
            }
            try
            {
                // The file moves before the row changes. OldPath keeps the original location for
                // RestoreFromTrash, and ExcludeFromProject marks the row for EmptyTrash and for
                // the sync's trash passes.
                File.Move(fullyQualifiedPathToDrawing, newDrawingPath);
                drawingRow.ExcludeFromProject = true;
                drawingRow.OldPath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(fullyQualifiedPathToDrawing);
                drawingRow.DrawingPath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(newDrawingPath);
                drawingRow.GetCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Move a drawing
        /// </summary>
        /// <param name="oldDrawingPath"></param>
        /// <param name="NewDrawingPath"></param>
        public static void MoveDrawing(esConnectionElement conn, string oldDrawingPath, string NewDrawingPath)
        {
            // Loads every row, then requires the source file and its row to exist before moving.
            // File.Move throws if the destination exists, and the row is saved only after the move
            // succeeds. OldPath is not changed.
            DrawingsCollection colls = new DrawingsCollection(conn);
            colls.LoadAll();
            if (string.IsNullOrEmpty(oldDrawingPath))
            {
                throw new NullReferenceException("oldDrawingPath cannot be null");
            }
            if (!File.Exists(oldDrawingPath))
            {
                throw new FileNotFoundException(String.Format("Cannot find the file {0}", oldDrawingPath));
            }
            string relpath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(oldDrawingPath);
            Drawings drawingRow = colls.GetFromFilePath(relpath);
            if (drawingRow == null)
            {
                throw new NullReferenceException(String.Format("Cannot find drawing database item for {0}", relpath));
            }
            try
            {
                File.Move(oldDrawingPath, NewDrawingPath);
                drawingRow.DrawingPath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(NewDrawingPath);
                drawingRow.GetCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Rename a folder
        /// </summary>
        /// <param name="oldName"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public static bool RenameFolder(esConnectionElement conn, string oldName, string newName)
        {
            // A missing source throws. An existing target returns false without touching anything.
            if (!Directory.Exists(oldName))
            {
                throw new FileNotFoundException(String.Format("Cannot find the directory {0}", oldName));
            }
            if (Directory.Exists(newName))
            {
                return false;
            }
            try
            {
                // The folder moves first. If no row lies under the old path, false is returned
                // even though the folder has already moved.
                Directory.Move(oldName, newName);
                string relOldPath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(oldName);
                string relNewPath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(newName);
                DrawingsCollection tempColl = new DrawingsCollection(conn);
                // LIKE with a trailing backslash and % selects rows inside the folder, so
                // Drawings\A\% matches Drawings\A\x.dwg but not Drawings\AB\y.dwg.
                tempColl.Query.Where(tempColl.Query.DrawingPath.Like(relOldPath + "\\%"));
                if (!tempColl.Query.Load())
                {
                    return false;
                }

                foreach (Drawings drawingRow in tempColl)
                {
                    // Replace swaps every occurrence of the old relative path in the string.
                    // OldPath records the folder path, not each file's path.
                    string newPath = drawingRow.DrawingPath.Replace(relOldPath, relNewPath);
                    drawingRow.DrawingPath = newPath;
                    drawingRow.OldPath = relOldPath;
                }
                if (tempColl.IsDirty)
                {
                    tempColl.Save();
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Move a folder
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="destPath"></param>
        /// <returns></returns>
        public static bool MoveFolder(esConnectionElement conn, string sourcePath, string destPath)
        {
            if (!Directory.Exists(sourcePath))
            {
                throw new DirectoryNotFoundException(String.Format("Cannot find the directory {0}", sourcePath));
            }
            string[] sourcepaths = sourcePath.Split(Path.DirectorySeparatorChar);
            // The destination is destPath plus the source's last path segment; for example, moving
            // ...\Drawings\A into ...\Drawings\B gives ...\Drawings\B\A.
            string replacedPath = Path.Combine(destPath, sourcepaths[sourcepaths.Length - 1]);
            try
            {
                // The copy with its row updates runs first, then the source tree is deleted. If
                // the copy throws, the source stays in place while rows for files already copied
                // point at the new location.
                CopyDir(conn, sourcePath, replacedPath);
                Directory.Delete(sourcePath, true);

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies this folder's files, then recurses into subfolders. File.Copy without overwrite
        /// throws when the target exists. Rows are updated right after each file is copied.
        /// </summary>
        public static void CopyDir(esConnectionElement conn, string sourceFolder, string destFolder)
        {
            if (!Directory.Exists(destFolder))
                Directory.CreateDirectory(destFolder);
            string[] files = Directory.GetFiles(sourceFolder);
            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                string dest = Path.Combine(destFolder, name);
                File.Copy(file, dest);
                string relOldPath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(file);
                string relNewPath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(dest);
                DrawingsCollection tempColl = new DrawingsCollection(conn);
                // Rows are picked by prefix, so any row whose path begins with the copied file's
                // relative path is rewritten too; for example, x.dwg also matches x.dwg.bak.
                tempColl.Query.Where(tempColl.Query.DrawingPath.Like(relOldPath + "%"));
                tempColl.Query.Load();

                foreach (Drawings drawingRow in tempColl)
                {
                    string newPath = drawingRow.DrawingPath.Replace(relOldPath, relNewPath);
                    drawingRow.DrawingPath = newPath;
                    drawingRow.OldPath = relOldPath;
                }
                if (tempColl.IsDirty)
                {
                    tempColl.Save();
                }
            }
            string[] folders = Directory.GetDirectories(sourceFolder);
            foreach (string folder in folders)
            {
                string name = Path.GetFileName(folder);
                string dest = Path.Combine(destFolder, name);
                CopyDir(conn, folder, dest);
            }
        }

        /// <summary>
        /// Rename a drawing
        /// </summary>
        /// <param name="oldName"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public static bool RenameDrawing(esConnectionElement conn, string oldName, string newName)
        {
            // A missing source throws. An existing target returns false.
            if (!(File.Exists(oldName)))
            {
                throw new FileNotFoundException(String.Format("Cannot find the file {0}", oldName));
            }
            if (File.Exists(newName))
            {
                return false;
            }
            try
            {
                string relOldPath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(oldName);
                string relNewPath = RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(newName);
                DrawingsCollection tempColl = new DrawingsCollection(conn);
                // Exact path match. If no row has that path, false is returned before anything
                // moves.
                tempColl.Query.Where(tempColl.Query.DrawingPath == relOldPath);

                if (!tempColl.Query.Load())
                {
                    return false;
                }
                File.Move(oldName, newName);
                foreach (Drawings drawingRow in tempColl)
                {
                    string filename = Path.GetFileName(newName);
                    drawingRow.DrawingName = filename;
                    drawingRow.DrawingPath = relNewPath;
                    // Appends the old file name to the semicolon list that GetFromOldDrawingName
                    // searches, so a later sync can link a file that still carries the old name to
                    // this row.
                    drawingRow.OldFileName += ";" + Path.GetFileName(relOldPath);
                    drawingRow.OldPath = relOldPath;
                }
                if (tempColl.IsDirty)
                {
                    tempColl.Save();
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Restore a file from the trash
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="drawing"></param>
        /// <param name="projectPath"></param>
        public static void RestoreFromTrash(esConnectionElement conn, Drawings drawing, string projectPath)
        {
            try
            {
                // Moves the trash file back to OldPath and points DrawingPath there. OldPath is
                // left as it is, so afterwards it equals DrawingPath, which is the state the sync
                // uses to delete a same-named copy still lying in the trash.
                string trashPath = RelativeDrawingPathHelpers.GetFullPathFromRelPath(projectPath, drawing.DrawingPath);
                string newPath = RelativeDrawingPathHelpers.GetFullPathFromRelPath(projectPath, drawing.OldPath);
                File.Move(trashPath, newPath);
                drawing.ExcludeFromProject = false;
                drawing.DrawingPath = drawing.OldPath;
                // Saves only if the row changed, through the collection the passed row belongs to.
                if (drawing.GetCollection().IsDirty)
                {
                    drawing.GetCollection().Save();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Empty your trash
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="trashPath"></param>
        public static void EmptyTrash(esConnectionElement conn, string trashPath)
        {
            try
            {
                // All excluded rows are deleted and saved before any file is removed, so a failure
                // while deleting files leaves the rows already gone. Only files directly in
                // trashPath are deleted, whatever their extension.
                DrawingsCollection colls = new DrawingsCollection(conn);
                colls.Query.Where(colls.Query.ExcludeFromProject == true);
                colls.Query.Load();
                colls.MarkAllAsDeleted();
                colls.Save();
                //Save will remove the row, so now...
                //Lets remove the file from the directory
                DirectoryInfo trashDir = new DirectoryInfo(trashPath);
                foreach (FileInfo file in trashDir.GetFiles())
                {
                    file.Delete();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Works depth-first: children are pruned before the parent is checked. A parent emptied by
        /// that pruning is removed as well; for example, an empty Drawings\A\B removes B and then
        /// A.
        /// </summary>
        public static void RemoveEmptyFolders(string path)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            string[] dirs = Directory.GetDirectories(path);
            foreach (var item in dirs)
            {
                RemoveEmptyFolders(item);
            }
            // A path ending in Drawings is never removed. The test is case-sensitive text, so any
            // folder whose name ends that way is kept too.
            if (Directory.GetFileSystemEntries(path).Length != 0 || path.EndsWith("Drawings"))
                return;
            try
            {
                // Any exception is logged at information level and not rethrown.
                Directory.Delete(path);
            }

            catch (Exception ex)
            {
                // Not important enough to bubble up
                Log.TraceInformation(ex, "Failed to remove the directory {0}", path);
            }
        }

        /// <summary>
        /// Sets a projection on q with the listed columns, FileBlob not among them. It only adds
        /// the Select and does not load.
        /// </summary>
        private static void SetDrawingsSelectQuery(DrawingsQuery q)
        {
            q.Select(
                    q.DrawingGUID,
                    q.DrawingName,
                    q.DrawingLong,
                    q.DrawingShort,
                    q.DrawingPath,
                    q.CheckedOut,
                    q.CheckedOutBy,
                    q.CurrentRevision,
                    q.Locked,
                    q.LockedBy,
                    q.ModifiedDate,
                    q.ModifiedOn,
                    q.OldPath,
                    q.Status
                    );
        }


    }
}
