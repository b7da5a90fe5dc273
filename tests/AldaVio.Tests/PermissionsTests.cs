using System;
using System.IO;
using System.Linq;
using AldaVio.Permissions.DAL;
using AldaVio.Tests.Languages;
using EntitySpaces.Interfaces;
using Xunit;

namespace AldaVio.Tests.Permissions
{
    /// <summary>012: PermissionsFunctions and the generated loads/deletes/relations on a database made from Permissions.sql.</summary>
    public class PermissionsTests : IDisposable
    {
        private readonly esConnectionElement conn;
        private readonly string db;
        private readonly PermissionsFunctions functions;

        public PermissionsTests()
        {
            conn = SchemaDatabase.Create("Permissions", SchemaDatabase.SchemaFile("Permissions.sql", "012_Permissions"), out db);
            functions = new PermissionsFunctions(conn);
        }

        public void Dispose()
        {
            esConfigSettings.ConnectionInfo.Connections.Remove(conn);
            try { File.Delete(db); } catch (IOException) { }
        }

        private long Count(string sql) { return (long)SchemaDatabase.Scalar(db, sql); }

        private T Named<T>(T coll) where T : EntitySpaces.Core.esEntityCollectionBase
        {
            coll.es.Connection.Name = conn.Name;
            return coll;
        }

        [Fact]
        public void CreateGroupAddsGroupAndDefaultPermissionsOnce()
        {
            functions.CreateGroup("Drafters", "Draw cables");
            functions.CreateGroup("Drafters", "again");
            Assert.Equal(1L, Count("SELECT count(*) FROM Groups"));
            Assert.Equal("Draw cables", SchemaDatabase.Scalar(db, "SELECT Description FROM Groups"));
            Assert.Equal(37L, Count("SELECT count(*) FROM Permissions WHERE GroupName = 'Drafters' AND AllowEdit = 1 AND AllowDelete = 1 AND AllowAddNew = 1"));
            // key read back after insert: FK_Groups is the new group's PK; PermGUID came from the default
            Assert.Equal(37L, Count("SELECT count(*) FROM Permissions p JOIN Groups g ON g.PK = p.FK_Groups"));
            Assert.Equal(37L, Count("SELECT count(DISTINCT PermGUID) FROM Permissions"));
        }

        [Fact]
        public void CreateUserNeedsGroupAndUniqueName()
        {
            functions.CreateUser("ann", "Nobody");
            Assert.Equal(0L, Count("SELECT count(*) FROM Users"));
            functions.CreateGroup("Checkers", "Check");
            functions.CreateUser("ann", "Checkers");
            Assert.Equal("Checkers", SchemaDatabase.Scalar(db, "SELECT \"Group\" FROM Users WHERE UserName = 'ann'"));
            Assert.Throws<ArgumentException>(() => functions.CreateUser("ann", "Checkers"));
            Assert.Equal(1L, Count("SELECT count(*) FROM Users"));
        }

        [Fact]
        public void AddPermissionGroupByNameAndByCollection()
        {
            functions.AddPermissionGroup("Viewers", "Drawings");
            functions.AddPermissionGroup("Viewers", "Drawings");
            functions.AddPermissionGroup("Viewers", Named(new UsersCollection()));
            Assert.Equal(1L, Count("SELECT count(*) FROM Groups WHERE GroupName = 'Viewers'"));
            Assert.Equal(1L, Count("SELECT count(*) FROM Permissions p JOIN Groups g ON g.PK = p.FK_Groups WHERE p.Name = 'Drawings'"));
            Assert.Equal(1L, Count("SELECT count(*) FROM Permissions p JOIN Groups g ON g.PK = p.FK_Groups WHERE p.Name = 'Users'"));
        }

        [Fact]
        public void SetPermissionsOnCollectionReadOnlyOneRowAndNoRow()
        {
            var users = Named(new UsersCollection());
            functions.SetPermissionsOnCollection("READONLY", users);
            Assert.False(users.AllowNew || users.AllowEdit || users.AllowDelete);

            functions.CreateGroup("Editors", "Edit");
            var groups = Named(new GroupsCollection());
            functions.SetPermissionsOnCollection("Editors", groups);          // no row for table Groups: rows for every group
            Assert.Equal(1L, Count("SELECT count(*) FROM Permissions WHERE Name = 'Groups' AND GroupName = 'Editors'"));
            Assert.True(groups.AllowNew && groups.AllowEdit && groups.AllowDelete);

            SchemaDatabase.Scalar(db, "UPDATE Permissions SET AllowDelete = 0, AllowAddNew = NULL WHERE Name = 'Groups'");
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
            functions.DropAndRebuildPermissions();
            Assert.Equal(new[] { "Administrators", "Users" }, LoadGroups().Select(g => g.GroupName).OrderBy(n => n).ToArray());
            Assert.Equal(74L, Count("SELECT count(*) FROM Permissions"));
            Assert.Equal("Administrators", SchemaDatabase.Scalar(db, "SELECT \"Group\" FROM Users WHERE UserName = '" + Environment.UserName + "'"));
            Assert.Equal(1L, Count("SELECT count(*) FROM Users"));
        }

        private GroupsCollection LoadGroups()
        {
            var g = Named(new GroupsCollection());
            g.LoadAll();
            return g;
        }

        [Fact]
        public void GeneratedLoadDeleteAndRelations()
        {
            functions.CreateGroup("Testers", "Test");
            int pk = (int)(long)SchemaDatabase.Scalar(db, "SELECT PK FROM Groups");

            var group = new Groups();
            group.es.Connection.Name = conn.Name;
            Assert.True(group.LoadByPrimaryKey(pk));
            PermissionsCollection children = group.PermissionsCollectionByFKGroups;   // lazy child load
            Assert.Equal(37, children.Count);
            Assert.Equal("Testers", children[0].UpToGroupsByFKGroups.GroupName);      // lazy parent load

            Guid perm = children.First(p => p.Name == "Cables").PermGUID.Value;
            var one = new AldaVio.Permissions.DAL.Permissions();
            one.es.Connection.Name = conn.Name;
            Assert.True(one.LoadByPrimaryKey(perm));

            string before = esConfigSettings.ConnectionInfo.Default;
            esConfigSettings.ConnectionInfo.Default = conn.Name;   // the static Delete uses the default connection
            try { AldaVio.Permissions.DAL.Permissions.Delete(perm); }
            finally { esConfigSettings.ConnectionInfo.Default = before; }
            Assert.Equal(36L, Count("SELECT count(*) FROM Permissions"));
        }

        [Fact]
        public void ChildAddedToNewGroupGetsItsKeyOnSave()
        {
            var group = new Groups();
            group.es.Connection.Name = conn.Name;
            group.GroupName = "Linked";
            AldaVio.Permissions.DAL.Permissions p = group.PermissionsCollectionByFKGroups.AddNew();
            p.Name = "Cables";
            group.Save();
            Assert.NotNull(group.Pk);
            Assert.Equal((long)group.Pk, Count("SELECT FK_Groups FROM Permissions WHERE Name = 'Cables'"));
        }
    }
}
