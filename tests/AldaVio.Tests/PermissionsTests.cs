/*
 * Runs PermissionsFunctions and the generated entity loads, deletes and relations against a fresh
 * Permissions database for each test. CreateGroup gives a group 37 permission rows, each with all
 * three rights. The other tests build on it, checking state with raw SQL through db.Count and
 * db.Scalar. Dispose releases the database after each test.
 */
using System;
using System.Linq;
using AldaVio.Permissions.DAL;
using Xunit;

namespace AldaVio.Tests.Permissions
{
    /// <summary>012: PermissionsFunctions and the generated loads/deletes/relations on a database made from Permissions.sql.</summary>
    public class PermissionsTests : IDisposable
    {
        private readonly SchemaDatabase db = new SchemaDatabase("Permissions");
        /// <summary>
        /// Built on the test database's connection, so every call below writes there.
        /// </summary>
        private readonly PermissionsFunctions functions;

        public PermissionsTests()
        {
            functions = new PermissionsFunctions(db.Conn);
        }

        public void Dispose() => db.Dispose();

        /// <summary>
        /// Returns long, which is why the counts are compared with 1L, 37L and so on.
        /// </summary>
        private long Count(string sql) => db.Count(sql);

        [Fact]
        public void CreateGroupAddsGroupAndDefaultPermissionsOnce()
        {
            functions.CreateGroup("Drafters", "Draw cables");
            // A second CreateGroup with the same name adds nothing, and the first description
            // stays.
            functions.CreateGroup("Drafters", "again");
            Assert.Equal(1L, Count("SELECT count(*) FROM Groups"));
            Assert.Equal("Draw cables", db.Scalar("SELECT Description FROM Groups"));
            Assert.Equal(37L, Count("SELECT count(*) FROM Permissions WHERE GroupName = 'Drafters' AND AllowEdit = 1 AND AllowDelete = 1 AND AllowAddNew = 1"));
            // key read back after insert: FK_Groups is the new group's PK; PermGUID came from the default
            Assert.Equal(37L, Count("SELECT count(*) FROM Permissions p JOIN Groups g ON g.PK = p.FK_Groups"));
            // All 37 rows have distinct PermGUIDs.
            Assert.Equal(37L, Count("SELECT count(DISTINCT PermGUID) FROM Permissions"));
        }

        [Fact]
        public void CreateUserNeedsGroupAndUniqueName()
        {
            functions.CreateUser("ann", "Nobody");
            // A user whose group does not exist is not created.
            Assert.Equal(0L, Count("SELECT count(*) FROM Users"));
            functions.CreateGroup("Checkers", "Check");
            functions.CreateUser("ann", "Checkers");
            Assert.Equal("Checkers", db.Scalar("SELECT \"Group\" FROM Users WHERE UserName = 'ann'"));
            // A duplicate user name throws ArgumentException and leaves a single row.
            Assert.Throws<ArgumentException>(() => functions.CreateUser("ann", "Checkers"));
            Assert.Equal(1L, Count("SELECT count(*) FROM Users"));
        }

        [Fact]
        public void AddPermissionGroupByNameAndByCollection()
        {
            functions.AddPermissionGroup("Viewers", "Drawings");
            // Calling it twice with the same table name still leaves one permission row.
            functions.AddPermissionGroup("Viewers", "Drawings");
            // The collection form adds a row for the collection's table, Users.
            functions.AddPermissionGroup("Viewers", db.Named(new UsersCollection()));
            Assert.Equal(1L, Count("SELECT count(*) FROM Groups WHERE GroupName = 'Viewers'"));
            Assert.Equal(1L, Count("SELECT count(*) FROM Permissions p JOIN Groups g ON g.PK = p.FK_Groups WHERE p.Name = 'Drawings'"));
            Assert.Equal(1L, Count("SELECT count(*) FROM Permissions p JOIN Groups g ON g.PK = p.FK_Groups WHERE p.Name = 'Users'"));
        }

        [Fact]
        public void SetPermissionsOnCollectionReadOnlyOneRowAndNoRow()
        {
            var users = db.Named(new UsersCollection());
            // "READONLY" turns off all three rights.
            functions.SetPermissionsOnCollection("READONLY", users);
            Assert.False(users.AllowNew || users.AllowEdit || users.AllowDelete);

            functions.CreateGroup("Editors", "Edit");
            var groups = db.Named(new GroupsCollection());
            functions.SetPermissionsOnCollection("Editors", groups);          // no row for table Groups: rows for every group
            Assert.Equal(1L, Count("SELECT count(*) FROM Permissions WHERE Name = 'Groups' AND GroupName = 'Editors'"));
            Assert.True(groups.AllowNew && groups.AllowEdit && groups.AllowDelete);

            // Scalar is used here to run an UPDATE. AllowAddNew set to NULL reads back as AllowNew
            // false.
            db.Scalar("UPDATE Permissions SET AllowDelete = 0, AllowAddNew = NULL WHERE Name = 'Groups'");
            functions.SetPermissionsOnCollection("Editors", groups);          // one row: its three rights
            Assert.True(groups.AllowEdit);
            Assert.False(groups.AllowDelete);
            Assert.False(groups.AllowNew);
        }

        [Fact]
        public void DropAndRebuildPermissions()
        {
            functions.CreateGroup("Old", "old");
            functions.CreateUser("someone", "Old");
            // The rebuild leaves the groups Administrators and Users, with 37 rows each, 2 × 37 =
            // 74. The only user left is the current Windows user, in Administrators.
            functions.DropAndRebuildPermissions();
            var groups = db.Named(new GroupsCollection());
            groups.LoadAll();
            Assert.Equal(new[] { "Administrators", "Users" }, groups.Select(g => g.GroupName).OrderBy(n => n).ToArray());
            Assert.Equal(74L, Count("SELECT count(*) FROM Permissions"));
            Assert.Equal("Administrators", db.Scalar("SELECT \"Group\" FROM Users WHERE UserName = '" + Environment.UserName + "'"));
            Assert.Equal(1L, Count("SELECT count(*) FROM Users"));
        }

        [Fact]
        public void GeneratedLoadDeleteAndRelations()
        {
            functions.CreateGroup("Testers", "Test");
            // The query returns a long, so it is unboxed as long before narrowing to int.
            int pk = (int)(long)db.Scalar("SELECT PK FROM Groups");

            var group = new Groups();
            // The entity takes the test database's connection name so its load reads from there.
            group.es.Connection.Name = db.Conn.Name;
            Assert.True(group.LoadByPrimaryKey(pk));
            PermissionsCollection children = group.PermissionsCollectionByFKGroups;   // lazy child load
            Assert.Equal(37, children.Count);
            Assert.Equal("Testers", children[0].UpToGroupsByFKGroups.GroupName);      // lazy parent load

            // PermGUID is the primary key that the single-row load below uses.
            Guid perm = children.First(p => p.Name == "Cables").PermGUID.Value;
            var one = new AldaVio.Permissions.DAL.Permissions();
            one.es.Connection.Name = db.Conn.Name;
            Assert.True(one.LoadByPrimaryKey(perm));

            // The static Delete takes no connection, so AsDefault runs it against the test
            // database. 37 − 1 = 36 rows remain.
            db.AsDefault(() => AldaVio.Permissions.DAL.Permissions.Delete(perm));
            Assert.Equal(36L, Count("SELECT count(*) FROM Permissions"));
        }
    }
}
