/*
 * xUnit tests of the project data layer, each on a throwaway database built by SchemaDatabase and
 * disposed with using. ProjectDalJobTests covers writes, queries, loads by key, lazy relations,
 * tombstones, save stamps, Sync, SynchronizeAll, raw SQL helpers and proxy-stub XML round trips.
 * ProjectDalRuleTests checks tombstone conflicts, newer-wins replacement and one-way directions,
 * reusing NewDb, AddSystem and AddRow through the static using. Results are mostly read back with
 * db.Count over raw SQL, so the checks see what reached the database rather than what a collection
 * holds. Reflection lets one helper fill or sync any collection type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using Xunit;
using static AldaVio.Tests.ProjectDal.ProjectDalJobTests;

namespace AldaVio.Tests.ProjectDal
{
    /// <summary>015 jobs J1–J9, each through the part's own classes on databases made from the schema file.</summary>
    public class ProjectDalJobTests
    {
        /// <summary>
        /// Each call gives a new database built from the named schema; callers dispose it.
        /// </summary>
        internal static SchemaDatabase NewDb() => new SchemaDatabase("ProjectDatabase");

        /// <summary>
        /// Saves one Systems row through its own collection and returns the entity; the tests read
        /// its SysNameGUID after this save.
        /// </summary>
        internal static Systems AddSystem(SchemaDatabase db, string name, string location)
        {
            var coll = new SystemsCollection(db.Conn);
            Systems s = coll.AddNew();
            s.Sysname = name;
            s.Location = location;
            coll.Save();
            return s;
        }

        [Fact]
        public void J1_J2_RowsAreWrittenQueriedLoadedByKeyLazyLoadedAndDeleted()
        {
            using SchemaDatabase db = NewDb();
            // The circuit is saved first so its CktGUID exists when the cable refers to it.
            var circuits = new CircuitsCollection(db.Conn);
            Circuits ckt = circuits.AddNew();
            ckt.CktNO = "K1";
            circuits.Save();

            var cables = new CablesCollection(db.Conn);
            Cables c = cables.AddNew();
            c.CableNo = "C-1";
            c.CktID = ckt.CktGUID;
            cables.Save();
            // The test never sets CableGUID, so a value here means the save filled it.
            Assert.NotNull(c.CableGUID);

            var loaded = new CablesCollection(db.Conn);
            Assert.True(loaded.LoadAll());
            Assert.Single(loaded);

            var queried = new CablesCollection(db.Conn);
            // Query.Where builds the filter from the column expression; Load runs it and reports
            // whether rows came back.
            queried.Query.Where(queried.Query.CableNo == "C-1");
            Assert.True(queried.Query.Load());
            Cables row = queried[0];
            // The parent circuit is reached through CktID from a row loaded by query, not from the
            // entity that was saved.
            Assert.Equal("K1", row.UpToCircuitsByCktID.CktNO);

            row.CableNo = "C-2";
            queried.Save();
            var byKey = new Cables();
            // A lone entity has no connection from a collection, so its name is set by hand, as
            // the collection constructor does.
            byKey.es.Connection.Name = db.Conn.Name;
            Assert.True(byKey.LoadByPrimaryKey(c.CableGUID.Value));
            Assert.Equal("C-2", byKey.CableNo);

            var link = new CablesDrawingsCablesCollection(db.Conn);
            // The insert reports one affected row, and the link then shows up in the cable's child
            // collection.
            Assert.Equal(1, link.InsertCablesDrawingsCables(byKey, Guid.NewGuid(), "H1"));
            Assert.Single(byKey.CablesDrawingsCablesCollectionByCableID);

            // The static Delete takes no connection, so it runs inside db.AsDefault.
            db.AsDefault(() => Cables.Delete(c.CableGUID.Value));
            Assert.Equal(0, db.Count("SELECT count(*) FROM Cables"));
        }

        [Fact]
        public void J3_MarkAsDeletedRecordsATombstone()
        {
            using SchemaDatabase db = NewDb();
            var locations = new LocationsCollection(db.Conn);
            Locations l = locations.AddNew();
            l.LocationGuid = Guid.NewGuid();
            l.Building = "B1";
            locations.Save();
            Guid id = l.LocationGuid.Value;

            var loaded = new LocationsCollection(db.Conn);
            loaded.LoadAll();
            // The row is deleted through a loaded collection; the tombstone must carry the deleted
            // key and a DeletedDate, the two fields Sync reads.
            loaded[0].MarkAsDeleted();
            loaded.Save();

            Assert.Equal(0, db.Count("SELECT count(*) FROM Locations"));
            Assert.Equal(1, db.Count("SELECT count(*) FROM Locations_tombstones WHERE DeletedPK = '" + id + "' AND DeletedDate IS NOT NULL"));
        }

        [Fact]
        public void J4_SaveStampsAddedAndEditedRowsWithTimeUserAndProjectRevision()
        {
            using SchemaDatabase db = NewDb();
            var info = new ProjectInfoCollection(db.Conn);
            // This row supplies the revision that later saves must stamp into ProjectRevision.
            info.AddNew().CurrentProjectRevision = "R7";
            info.Save();

            var cables = new CablesCollection(db.Conn);
            Cables c = cables.AddNew();
            c.CableNo = "C-1";
            cables.Save();

            Assert.NotNull(c.CreatedOn);
            Assert.Equal(Environment.UserName, c.CreatedBy);
            Assert.Equal("R7", c.ProjectRevision);
            Assert.Equal(1, db.Count("SELECT count(*) FROM Cables WHERE ProjectRevision = 'R7' AND CreatedOn IS NOT NULL"));

            // an edited row: only the Modified stamps are renewed
            DateTime old = new DateTime(2001, 1, 1);
            // Both stamps and ModifiedBy are set by hand; the save must overwrite ModifiedOn and
            // ModifiedBy and leave CreatedOn.
            c.CreatedOn = c.ModifiedOn = old;
            c.ModifiedBy = "someone else";
            cables.Save();
            Assert.Equal(old, c.CreatedOn);
            Assert.True(c.ModifiedOn > old);
            Assert.Equal(Environment.UserName, c.ModifiedBy);
        }

        [Fact]
        public void J5_SyncMergesOneTableBothWaysAndCarriesDeletions()
        {
            using SchemaDatabase a = NewDb(), b = NewDb();
            Systems onlyA = AddSystem(a, "S1", "L1");
            AddSystem(a, "S2", "L1");
            AddSystem(b, "S3", "L2");

            // Both ways: S3 comes into a (1 added here), while S1 and S2 go to b (2 added there),
            // giving 3 rows on each side.
            SyncStats stats = new SystemsCollection(a.Conn).Sync(new SystemsCollection(b.Conn), SyncDirection.Both, ConflictDirective.FavorRemote, null, null);
            Assert.Equal(1, stats.RecordsAddedHere);
            Assert.Equal(2, stats.RecordsAddedThere);
            Assert.Equal(3, a.Count("SELECT count(*) FROM Systems"));
            Assert.Equal(3, b.Count("SELECT count(*) FROM Systems"));

            var local = new SystemsCollection(a.Conn);
            local.LoadAll();
            // Deleting S1 in a leaves a tombstone there, which the second sync applies to b.
            local.FindByPrimaryKey(onlyA.SysNameGUID.Value).MarkAsDeleted();
            local.Save();

            stats = new SystemsCollection(a.Conn).Sync(new SystemsCollection(b.Conn), SyncDirection.Both, ConflictDirective.FavorRemote, null, null);
            Assert.Equal(1, stats.RecordsDeletedThere);
            Assert.Equal(0, b.Count("SELECT count(*) FROM Systems WHERE SysNameGUID = '" + onlyA.SysNameGUID + "'"));
            // S2 and S3 remain.
            Assert.Equal(2, b.Count("SELECT count(*) FROM Systems"));
        }

        /// <summary>006's archive: every table of the project is pushed into a new database.</summary>
        [Fact]
        public void J6_SynchronizeAllPushesEveryTableIntoAnotherDatabase()
        {
            using SchemaDatabase local = NewDb(), remote = new SchemaDatabase("ProjectDatabase", providerMetadataKey: "VISTADB");   // 006 names its archive connection VISTADB
            // Every synced table gets one row in the local database; Push must carry each one into
            // the empty remote database.
            List<Type> tables = SyncedCollections();
            foreach (Type t in tables)
                AddRow(t, local.Conn);

            var sync = new wcSynchronizer();
            var gross = new List<string>();
            // One gross progress message per table is expected, matching one SyncStats per table.
            sync.SyncProgressGross += (s, e) => gross.Add(e.message);
            List<SyncStats> stats = sync.SynchronizeAll(local.Conn, remote.Conn, null, null, SyncDirection.Push, ConflictDirective.FavorRemote);

            // On failure the message lists the stats of the tables that failed.
            Assert.True(sync.IsOK, string.Join("\n", stats.Where(s => s.Failed).Select(s => s.ToString())));
            Assert.Equal(tables.Count, stats.Count);
            Assert.Equal(tables.Count, gross.Count);
            foreach (Type t in tables)
            {
                // Each remote collection is created and loaded by reflection, since its type is
                // known only from the list.
                var coll = (esEntityCollectionBase)Activator.CreateInstance(t, remote.Conn);
                t.GetMethod("LoadAll").Invoke(coll, null);
                Assert.True(1 == coll.Cast<object>().Count(), t.Name + " did not arrive");
            }
        }

        [Fact]
        public void J7_RawSqlHelpersCountFindInsertAndDelete()
        {
            using SchemaDatabase db = NewDb();
            var cables = new CablesCollection(db.Conn);
            // Two C-1 rows and one C-2 give a total of 3, a count of 2 for C-1, and one duplicated
            // number.
            foreach (string no in new[] { "C-1", "C-1", "C-2" })
                cables.AddNew().CableNo = no;
            cables.Save();
            Assert.Equal(3, new CablesCollection(db.Conn).GetTotalCount());
            Assert.Equal(2, new CablesCollection(db.Conn).GetNumberExistsCount("C-1"));
            var dup = new CablesCollection(db.Conn);
            // One row is expected per repeated number, hence Single.
            Assert.True(dup.LoadDuplicateCableNos());
            Assert.Equal("C-1", dup.Single().CableNo);
            // cables[2] is the C-2 row; the update by key must report one affected row.
            cables[2].SignalType = "Audio";
            Assert.Equal(1, new CablesCollection(db.Conn).UpdateACableByPrimaryKey(cables[2]));
            Assert.Equal(1, db.Count("SELECT count(*) FROM Cables WHERE CableNo = 'C-2' AND SignalType = 'Audio'"));

            var drawings = new DrawingsCollection(db.Conn);
            Drawings d = drawings.AddNew();
            d.DrawingPath = @"Drawings\A.dwg";
            drawings.Save();
            var all = new DrawingsCollection(db.Conn);
            all.LoadAll();
            Assert.Equal(d.DrawingGUID, all.GetFromFilePath(@"Drawings\A.dwg").DrawingGUID);
            // A path that no loaded row has gives null.
            Assert.Null(all.GetFromFilePath(@"Drawings\B.dwg"));

            var links = new CablesDrawingsCablesCollection(db.Conn);
            Assert.Equal(1, links.InsertCablesDrawingsCables(cables[0], d.DrawingGUID.Value, "H1"));
            Assert.Equal(1, links.ExecCountAll());
            // The delete takes the same cable, drawing and H1 values as the insert, and the count
            // drops back to 0.
            Assert.Equal(1, links.DeleteCablesDrawingsCables(cables[0].CableGUID.Value, d.DrawingGUID.Value, "H1"));
            Assert.Equal(0, links.ExecCountAll());
        }

        [Fact]
        public void J9_ProxyStubRoundTrip()
        {
            using SchemaDatabase db = NewDb();
            var cables = new CablesCollection(db.Conn);
            cables.AddNew().CableNo = "C-1";
            cables.AddNew().CableNo = "C-2";
            cables.Save();

            // Rows cross as proxy stubs: the cast wraps an entity for XmlSerializer, and the cast
            // back gives an entity again.
            var xs = new XmlSerializer(typeof(CablesProxyStub));
            var text = new StringWriter();
            xs.Serialize(text, (CablesProxyStub)cables[1]);
            Cables back = (CablesProxyStub)xs.Deserialize(new StringReader(text.ToString()));
            Assert.Equal("C-2", back.CableNo);
            Assert.Equal(cables[1].CableGUID, back.CableGUID);

            // an edited row that crosses keeps its edits for the other side's save
            cables[1].CableNo = "C-3";
            text = new StringWriter();
            xs.Serialize(text, (CablesProxyStub)cables[1]);
            Cables edited = (CablesProxyStub)xs.Deserialize(new StringReader(text.ToString()));
            // The deserialised row has no connection, so the name is set before Save; the count
            // shows the edit reached the database.
            edited.es.Connection.Name = db.Conn.Name;
            edited.Save();
            Assert.Equal(1, db.Count("SELECT count(*) FROM Cables WHERE CableNo = 'C-3'"));
        }

        /// <summary>
        /// J6 uses this list both to seed rows and as the expected number of stats and progress
        /// messages.
        /// </summary>
        internal static List<Type> SyncedCollections()
        {
            // the collections wcSynchronizer.SynchronizeAll walks, in its order
            return new List<Type>
            {
                typeof(BOMDetailCollection), typeof(BOMMasterCollection), typeof(CableNoFormatMasterCollection), typeof(CableNoFormatDetailCollection),
                typeof(SystemsCollection), typeof(CircuitsCollection), typeof(CablesCollection), typeof(CableConductorsCollection), typeof(ChasesCollection),
                typeof(DefaultDisplaySettingsCollection), typeof(DiscrepancyReportCollection), typeof(DrawingRevisionsCollection), typeof(ProjectInfoCollection),
                typeof(DrawingsCollection), typeof(GroupsCollection), typeof(NamedPathsCollection), typeof(PermissionsCollection), typeof(PermissionValueEnumsCollection),
                typeof(AccountInfoCollection), typeof(ProjectRevisionsCollection), typeof(ProjectSettingsCollection), typeof(ProjectSignalTypesCollection),
                typeof(RelatedProjectsCollection), typeof(RelatedProjectsSettingsCollection), typeof(SalesMasterDataCollection), typeof(SalesRowDataCollection),
                typeof(SettingsValueEnumsCollection), typeof(SysNameFormatMasterCollection), typeof(SysNameFormatDetailCollection), typeof(SysnamesCablesSysnamesCollection),
                typeof(SysnamesDrawingsSysnamesCollection), typeof(CablesDrawingsCablesCollection), typeof(TblProjectPrefsCollection), typeof(TodoListCollection),
                typeof(UsersCollection), typeof(WorkOrderCollection), typeof(WorkOrderDetailCollection), typeof(DocumentsCollection), typeof(LocationsCollection),
            };
        }

        /// <summary>One row with its keys and required columns filled, saved through the collection.</summary>
        internal static void AddRow(Type collectionType, esConnectionElement conn)
        {
            // Each collection type is created through its constructor that takes a connection.
            var coll = (esEntityCollectionBase)Activator.CreateInstance(collectionType, conn);
            var row = (esEntity)collectionType.GetMethod("AddNew").Invoke(coll, null);
            foreach (esColumnMetadata col in row.es.Meta.Columns)
            {
                Type type = row.GetType().GetProperty(col.PropertyName).PropertyType;
                // Guid primary keys get a fresh Guid, and string keys or non-nullable strings get
                // "x"; other columns stay unset. Each call saves exactly one row.
                if (col.IsInPrimaryKey && type == typeof(Guid?)) row.SetColumn(col.PropertyName, Guid.NewGuid());
                else if ((col.IsInPrimaryKey || !col.IsNullable) && type == typeof(string)) row.SetColumn(col.PropertyName, "x");
            }
            coll.Save();
        }
    }

    /// <summary>The rules the sync and save jobs rest on.</summary>
    public class ProjectDalRuleTests
    {
        [Fact]
        public void TombstoneAgainstANewerRowDeletesItAndRecordsTheConflict()
        {
            using SchemaDatabase a = NewDb(), b = NewDb(), conflicts = NewDb();
            AddSystem(a, "S1", "L1");
            // Push copies S1 into b, so both sides hold the same row.
            new SystemsCollection(a.Conn).Sync(new SystemsCollection(b.Conn), SyncDirection.Push, ConflictDirective.FavorRemote, null, null);

            var here = new SystemsCollection(a.Conn);
            here.LoadAll();
            // The row is deleted in a, which leaves a tombstone there.
            here[0].MarkAsDeleted();
            here.Save();

            var there = new SystemsCollection(b.Conn);
            there.LoadAll();
            there[0].Alias = "edited later";
            // b's copy gets a ModifiedOn five minutes ahead, later than the tombstone's
            // DeletedDate.
            there[0].ModifiedOn = DateTime.Now.AddMinutes(5);
            there.IsSyncSave = true;   // keep that ModifiedOn
            there.Save();

            // Both conflict collections point at one database, so conflicts from either side land
            // in the same table.
            SyncStats stats = new SystemsCollection(a.Conn).Sync(new SystemsCollection(b.Conn), SyncDirection.Both,
                ConflictDirective.StoreInConflictsTable, new SystemsCollection(conflicts.Conn), new SystemsCollection(conflicts.Conn));

            // The newer row counts as a conflict there, yet it is still deleted from b, and its
            // edited copy is in the conflicts table.
            Assert.Equal(1, stats.RecordsConflictingThere);
            Assert.Equal(0, b.Count("SELECT count(*) FROM Systems"));
            Assert.Equal(1, conflicts.Count("SELECT count(*) FROM Systems WHERE Alias = 'edited later'"));
        }

        [Fact]
        public void OlderTombstoneDeletesWithoutConflictAndNewerRowReplacesOlder()
        {
            using SchemaDatabase a = NewDb(), b = NewDb();
            Systems gone = AddSystem(a, "S1", "L1");
            Systems kept = AddSystem(a, "S2", "L1");
            new SystemsCollection(a.Conn).Sync(new SystemsCollection(b.Conn), SyncDirection.Push, ConflictDirective.FavorRemote, null, null);

            var here = new SystemsCollection(a.Conn);
            here.LoadAll();
            here.FindByPrimaryKey(gone.SysNameGUID.Value).MarkAsDeleted();
            Systems newer = here.FindByPrimaryKey(kept.SysNameGUID.Value);
            newer.Alias = "newer";
            // gone is deleted and kept is made five minutes newer in a; IsSyncSave keeps that
            // ModifiedOn through the save.
            newer.ModifiedOn = DateTime.Now.AddMinutes(5);
            here.IsSyncSave = true;
            here.Save();

            // This sync is called on b, so "here" is b. The tombstone is later than b's untouched
            // copy of gone, so it deletes that copy without a conflict, and the newer kept row
            // replaces b's copy.
            SyncStats stats = new SystemsCollection(b.Conn).Sync(new SystemsCollection(a.Conn), SyncDirection.Pull, ConflictDirective.FavorRemote, null, null);

            Assert.Equal(0, stats.RecordsConflictingHere);
            Assert.Equal(1, stats.RecordsDeletedHere);
            Assert.Equal(1, stats.RecordsUpdatedHere);
            Assert.Equal(1, b.Count("SELECT count(*) FROM Systems WHERE Alias = 'newer'"));
            Assert.Equal(1, b.Count("SELECT count(*) FROM Systems"));
        }

        [Fact]
        public void OneWayDirectionsWriteTheSideTheirNamesSay()
        {
            // Each case puts one row with its own fresh keys on each side and syncs one way. The
            // written side ends with 2 rows and the other keeps 1.
            foreach (var (type, direction, intoThat) in new[] {
                (typeof(CableNoFormatMasterCollection), SyncDirection.ThisToThat, true), (typeof(ProjectSignalTypesCollection), SyncDirection.ThatToThis, false),
                (typeof(ProjectInputsCollection), SyncDirection.OneWayMergeFromThatToHere, false) })
            {
                using SchemaDatabase a = NewDb(), b = NewDb();
                AddRow(type, a.Conn);
                AddRow(type, b.Conn);
                object here = Activator.CreateInstance(type, a.Conn), there = Activator.CreateInstance(type, b.Conn);
                // Sync is invoked by reflection, since each collection type declares its own Sync.
                type.GetMethod("Sync").Invoke(here, new[] { there, direction, ConflictDirective.FavorRemote, null, null });
                // The table name is the type name without "Collection", so
                // ProjectSignalTypesCollection counts ProjectSignalTypes.
                string table = "SELECT count(*) FROM " + type.Name.Replace("Collection", "");
                Assert.True((intoThat ? 1 : 2) == a.Count(table), type.Name + " here");
                Assert.True((intoThat ? 2 : 1) == b.Count(table), type.Name + " there");
            }
        }
    }
}
