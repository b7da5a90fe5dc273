/*
 * Checks the relative drawing-path helpers and the Sync operations that keep the project's
 * Drawings folder and the Drawings rows of a project database in step, both ways. Each test
 * instance makes its own temp project with a Drawings folder and a database that holds one
 * ProjectInfo row, and Dispose removes both. WriteDrawing sets each file's UTC write time, so a
 * test decides which side, file or row, counts as newer. Row reloads every row and matches on
 * relative path, so assertions see what Sync saved rather than objects the test still holds.
 */
using System;
using System.IO;
using System.Linq;
using AldaVio.FolderSync;
using AldaVio.HelperClasses;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Interfaces;
using Xunit;

namespace AldaVio.Tests.HelperClasses
{
    /// <summary>
    /// 011: relative drawing paths, the Drawings folder sync (both ways) and the file operations, on a project made here.
    /// </summary>
    public class HelperClassesTests : IDisposable
    {
        private readonly string projectPath;
        private readonly string drawingsPath;
        private readonly SchemaDatabase db;
        private readonly esConnectionElement conn;

        public HelperClassesTests()
        {
            // A new GUID in "N" form makes the folder name unique per test instance.
            projectPath = Path.Combine(Path.GetTempPath(), "hc_" + Guid.NewGuid().ToString("N"));
            drawingsPath = Path.Combine(projectPath, "Drawings");
            Directory.CreateDirectory(drawingsPath);
            // The database file lives inside the project folder, so the folder delete in Dispose
            // removes it as well.
            db = new SchemaDatabase("ProjectDatabase", Path.Combine(projectPath, "Project.db3"));
            conn = db.Conn;
            ProjectInfoCollection info = new ProjectInfoCollection(conn);
            // The project gets one ProjectInfo row with a new GUID before any sync runs.
            info.AddNew().ProejctInfoGUID = Guid.NewGuid();
            info.Save();
        }

        public void Dispose()
        {
            // The database is disposed before its folder is deleted. An IOException from the
            // delete is swallowed so cleanup cannot fail a test.
            db.Dispose();
            try { Directory.Delete(projectPath, true); } catch (IOException) { }
        }

        /// <summary>
        /// An empty relDir writes straight into Drawings. The stamp is applied after the write,
        /// because writing the file would replace it.
        /// </summary>
        private string WriteDrawing(string relDir, string name, string text, DateTime stamp)
        {
            string dir = Path.Combine(drawingsPath, relDir);
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, text);
            File.SetLastWriteTimeUtc(file, stamp);
            return file;
        }

        /// <summary>
        /// Returns null when no row has that path, which the Assert.Null checks rely on.
        /// </summary>
        private Drawings Row(string relPath)
        {
            DrawingsCollection rows = new DrawingsCollection(conn);
            rows.LoadAll();
            return rows.FirstOrDefault(d => d.DrawingPath == relPath);
        }

        [Fact]
        public void RelativePaths_KeepTheProductForm()
        {
            string full = Path.Combine(projectPath, "Drawings", "a", "b.dwg");
            // The relative form starts at the Drawings folder with a leading backslash, for
            // example "\Drawings\a\b.dwg".
            Assert.Equal(@"\Drawings\a\b.dwg", RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(full));
            Assert.Equal(full, RelativeDrawingPathHelpers.GetFullPathFromRelPath(projectPath, @"\Drawings\a\b.dwg"));
            // A file directly in the project folder, not below Drawings, makes the helper throw
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => RelativeDrawingPathHelpers.GetRelDrawingPathFromFullPath(Path.Combine(projectPath, "b.dwg")));
        }

        [Fact]
        public void SyncDrawingsFolders_NewFilesBecomeRows_ThenNewerSideWins()
        {
            // The base time. Later edits at t0 plus one hour and t0 plus two hours are the newer
            // sides.
            DateTime t0 = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            string a = WriteDrawing("", "a.dwg", "first a", t0);
            string b = WriteDrawing("sub", "b.dwg", "first b", t0);
            // An empty folder, which the first sync is checked to remove while keeping Drawings
            // itself.
            Directory.CreateDirectory(Path.Combine(drawingsPath, "empty"));

            // The first sync turns each file into a row that holds its bytes and its MD5.
            Sync.SyncDrawingsFolders(conn, projectPath);

            Drawings rowA = Row(@"\Drawings\a.dwg");
            Drawings rowB = Row(@"\Drawings\sub\b.dwg");
            Assert.NotNull(rowA);
            Assert.Equal("first b", System.Text.Encoding.UTF8.GetString(rowB.FileBlob));
            Assert.Equal(RelativeDrawingPathHelpers.GetMD5Hash(b), rowB.Md5);
            Assert.False(Directory.Exists(Path.Combine(drawingsPath, "empty")));
            Assert.True(Directory.Exists(drawingsPath));

            // a newer file updates its row
            WriteDrawing("", "a.dwg", "second a", t0.AddHours(1));
            // a newer row rewrites its file
            rowB.FileBlob = System.Text.Encoding.UTF8.GetBytes("second b");
            // A different MD5 and a newer stamp make the row the changed side.
            rowB.Md5 = "changed elsewhere";
            rowB.FileTimeStamp = t0.AddHours(2);
            rowB.GetCollection().Save();

            // File a (+1h) is newer than its row, and row b (+2h) is newer than its file, so each
            // update runs in the opposite direction.
            Sync.SyncDrawingsFolders(conn, projectPath);

            Assert.Equal("second a", System.Text.Encoding.UTF8.GetString(Row(@"\Drawings\a.dwg").FileBlob));
            Assert.Equal("second b", File.ReadAllText(b));

            // a file deleted locally comes back from its row
            File.Delete(a);
            // With no file left, the row's content is written back as a.dwg.
            Sync.SyncDrawingsFolders(conn, projectPath);
            Assert.Equal("second a", File.ReadAllText(a));

            // a drawing renamed on another computer: the local file under its old name takes the new name
            Drawings renamed = Row(@"\Drawings\a.dwg");
            renamed.DrawingName = "c.dwg";
            renamed.DrawingPath = @"\Drawings\c.dwg";
            // OldFileName holds earlier names, each prefixed by ";". The local a.dwg matches it
            // and is renamed to c.dwg.
            renamed.OldFileName = ";a.dwg";
            renamed.GetCollection().Save();
            Sync.SyncDrawingsFolders(conn, projectPath);
            Assert.False(File.Exists(a));
            Assert.Equal("second a", File.ReadAllText(Path.Combine(drawingsPath, "c.dwg")));

            // a new drawing whose name only ends another's old name is a drawing of its own
            renamed = Row(@"\Drawings\c.dwg");
            // "Panel.dwg" only ends "Main Panel.dwg", so the next sync has to treat Panel.dwg as a
            // new drawing and not as a renamed one.
            renamed.OldFileName += ";Main Panel.dwg";
            renamed.GetCollection().Save();
            string panel = WriteDrawing("", "Panel.dwg", "panel", DateTime.UtcNow);
            Sync.SyncDrawingsFolders(conn, projectPath);
            Assert.Equal("panel", File.ReadAllText(panel));
            Assert.NotNull(Row(@"\Drawings\Panel.dwg"));
        }

        [Fact]
        public void FileOperations_RenameMoveTrashRestoreEmpty()
        {
            string a = WriteDrawing("x", "a.dwg", "a", DateTime.UtcNow);
            Sync.SyncDrawingsFolders(conn, projectPath);

            string renamed = Path.Combine(drawingsPath, "x", "c.dwg");
            // RenameDrawing returns true, moves the row to the new path and name, and keeps
            // "a.dwg" in OldFileName.
            Assert.True(Sync.RenameDrawing(conn, a, renamed));
            Drawings row = Row(@"\Drawings\x\c.dwg");
            Assert.Equal("c.dwg", row.DrawingName);
            Assert.Contains("a.dwg", row.OldFileName);

            Directory.CreateDirectory(Path.Combine(drawingsPath, "y"));
            // Folder x moves into y, so c.dwg ends up at y\x\c.dwg and its row path follows.
            Assert.True(Sync.MoveFolder(conn, Path.Combine(drawingsPath, "x"), Path.Combine(drawingsPath, "y")));
            string moved = Path.Combine(drawingsPath, "y", "x", "c.dwg");
            Assert.True(File.Exists(moved));
            Assert.NotNull(Row(@"\Drawings\y\x\c.dwg"));

            string trash = Path.Combine(drawingsPath, ".trash");
            // The trashed row gets the path \Drawings\.trash\c.dwg and ExcludeFromProject set to
            // true.
            Sync.MoveToTrash(conn, trash, moved);
            Drawings trashed = Row(@"\Drawings\.trash\c.dwg");
            Assert.True(trashed.ExcludeFromProject.Value);
            // Restoring puts the file and the row path back under y\x and clears
            // ExcludeFromProject.
            Sync.RestoreFromTrash(conn, trashed, projectPath);
            Assert.True(File.Exists(moved));
            Assert.False(Row(@"\Drawings\y\x\c.dwg").ExcludeFromProject.Value);

            Sync.MoveToTrash(conn, trash, moved);
            // Emptying the trash deletes both the files in it and their rows.
            Sync.EmptyTrash(conn, trash);
            Assert.Empty(Directory.GetFiles(trash));
            Assert.Null(Row(@"\Drawings\.trash\c.dwg"));
        }

        [Fact]
        public void MoveDrawingAndRenameFolder_TheRowsDrawingPathFollowsTheFile()
        {
            string a = WriteDrawing("x", "a.dwg", "a", DateTime.UtcNow);
            WriteDrawing("x", "b.dwg", "b", DateTime.UtcNow);
            // Folder xy shares the prefix "x", and the rename below must leave its row alone.
            WriteDrawing("xy", "c.dwg", "c", DateTime.UtcNow);
            Sync.SyncDrawingsFolders(conn, projectPath);

            string moved = Path.Combine(drawingsPath, "x", "sub", "a.dwg");
            Directory.CreateDirectory(Path.GetDirectoryName(moved));
            // After the move only the new path has a row.
            Sync.MoveDrawing(conn, a, moved);
            Assert.True(File.Exists(moved));
            Assert.NotNull(Row(@"\Drawings\x\sub\a.dwg"));
            Assert.Null(Row(@"\Drawings\x\a.dwg"));

            Assert.True(Sync.RenameFolder(conn, Path.Combine(drawingsPath, "x"), Path.Combine(drawingsPath, "z")));
            Assert.True(File.Exists(Path.Combine(drawingsPath, "z", "sub", "a.dwg")));
            // OldPath records the renamed folder "\Drawings\x", not the file's former parent
            // x\sub.
            Assert.Equal(@"\Drawings\x", Row(@"\Drawings\z\sub\a.dwg").OldPath);
            Assert.NotNull(Row(@"\Drawings\z\b.dwg"));
            Assert.NotNull(Row(@"\Drawings\xy\c.dwg"));
        }
    }
}
