/*
 * Provides data access for the Cables table on top of the EntitySpaces collection base. It offers
 * parameterised SQL helpers for inserting, updating, deleting and counting rows, and a two-way
 * Sync that merges this collection with another one. Sync first reconciles each side's tombstones,
 * then compares ModifiedOn timestamps keyed by CableGUID. It then applies deletes, adds and
 * replacements, copies conflicting rows into optional conflict collections, and saves both sides.
 * Save stamps audit fields and the current project revision unless the shared isSyncSave flag is
 * set, and it saves the lazily created tombstone collection before the cable rows.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("CablesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	public class CablesCollection : esCablesCollection, IEnumerable<Cables>
	{
        /// <summary>
        /// Created on first use by GetTombstonesCollection and then reused, so every caller shares
        /// one tombstone collection and its pending changes.
        /// </summary>
        private CablesTombstonesCollection tombstonesCollection = null;
        /// <summary>
        /// While true, Save skips stamping ModifiedOn, CreatedOn, the user names and the project
        /// revision. Sync sets it on both collections around their saves, so copied rows keep the
        /// timestamps they came with.
        /// </summary>
        private bool isSyncSave = false;
        /// <summary>
        /// The Load overloads only forward to the base class. The raw-SQL loaders further down
        /// reach the base through them.
        /// </summary>
        protected override bool Load(esQueryType queryType, string query)
        {
            return base.Load(queryType, query);
        }

        protected override bool Load(esQueryType queryType, string query, EntitySpaces.Interfaces.esParameters parms)
        {
            return base.Load(queryType, query, parms);
        }

        protected override bool Load(esQueryType queryType, string query, params object[] parameters)
        {
            return base.Load(queryType, query, parameters);
        }

        public override bool Load(DataContext context, IQueryable query)
        {
            return base.Load(context, query);
        }

        public CablesCollection()
        {
        }

        /// <summary>
        /// Only the connection name is copied from the element; the other connection settings come
        /// from whatever the named configuration supplies.
        /// </summary>
        public CablesCollection(EntitySpaces.Interfaces.esConnectionElement conn)
        {
            this.es.Connection.Name = conn.Name;
        }

        public CablesCollection(EntitySpaces.Interfaces.esConnectionElement conn, string locationDelimeter)
        {
            this.es.Connection.Name = conn.Name;
            this.LocationDelimeter = locationDelimeter;
        }

        public CablesCollection(string locationDelimeter)
        {
            this.LocationDelimeter = locationDelimeter;
        }

        public string LocationDelimeter { get; set; }
        public string ElevationSlotDelimeter { get; set; }

        /// <summary>
        /// Lazily builds the tombstone collection and gives it this collection's connection object,
        /// so tombstones are read from and written to the same database as the cables.
        /// </summary>
        public CablesTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new CablesTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }

            return tombstonesCollection;
        }

        /// <summary>
        /// Raised by Sync during each phase with a total, a running index and a phase label.
        /// Handlers are invoked synchronously on the calling thread.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

        /// <summary>
        /// Inserts one row with hand-written SQL instead of going through the collection. It
        /// returns the affected-row count from ExecuteNonQuery. The table name gets the
        /// connection's schema as a prefix when one is set, so schema "Proj" gives "Proj.Cables"
        /// and no schema gives plain "Cables".
        /// </summary>
        public int InsertCable(Cables c)
        {
            esParameters p = new esParameters();
            string userTableIdentifier = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";


            string sql = string.Format("INSERT INTO {0}Cables (CableGUID, CableTypeManu, CableType, CableMask, CableNo, SRCSys, DestSys,"
                + "SRCPin, DestPin, SRCLoc, SRCel, DestLoc, DestEl, SRCConn, DestConn, Integrator, Sheet, SRCAlias, DSTAlias, SignalType, Length,"
                + "ProjectRevision, User1, User2, User3, User4, NamedPath, CreatedOn, ModifiedOn, CreatedBy, DestSheet) VALUES (@CableGUID, @CableTypeManu, @CableType, @CableMask, @CableNo, @SRCSys, @DestSys, @SRCPin, @DestPin, @SRCLoc, @SRCel, @DestLoc, @DestEl,@SRCConn, @DestConn, @Integrator, @Sheet, @SRCAlias, @DSTAlias, @SignalType, @Length,@ProjectRevision, @User1, @User2, @User3, @User4, @NamedPath, @CreatedOn, @ModifiedOn, @CreatedBy, @DestSheet)", userTableIdentifier);
            // CableGUID and Length are passed through unchanged, while every text column below has
            // null turned into an empty string, so inserted rows never hold NULL in those columns.
            p.Add("CableGUID", c.CableGUID);
            p.Add("CableTypeManu", string.IsNullOrEmpty(c.CableTypeManu) ? string.Empty : c.CableTypeManu);
            p.Add("CableType", string.IsNullOrEmpty(c.CableType) ? string.Empty : c.CableType);
            p.Add("CableMask", string.IsNullOrEmpty(c.CableMask) ? string.Empty : c.CableMask);
            p.Add("CableNo", string.IsNullOrEmpty(c.CableNo) ? string.Empty : c.CableNo);
            p.Add("SRCSys", string.IsNullOrEmpty(c.SRCSys) ? string.Empty : c.SRCSys);
            p.Add("DestSys", string.IsNullOrEmpty(c.DestSys) ? string.Empty : c.DestSys);
            p.Add("SRCPin", string.IsNullOrEmpty(c.SRCPin) ? string.Empty : c.SRCPin);
            p.Add("DestPin", string.IsNullOrEmpty(c.DestPin) ? string.Empty : c.DestPin);
            p.Add("SRCLoc", string.IsNullOrEmpty(c.SRCLoc) ? string.Empty : c.SRCLoc);
            p.Add("SRCel", string.IsNullOrEmpty(c.SRCEl) ? string.Empty : c.SRCEl);
            p.Add("DestLoc", string.IsNullOrEmpty(c.DestLoc) ? string.Empty : c.DestLoc);
            p.Add("DestEl", string.IsNullOrEmpty(c.DestEl) ? string.Empty : c.DestEl);
            p.Add("SRCConn", string.IsNullOrEmpty(c.SRCConn) ? string.Empty : c.SRCConn);
            p.Add("DestConn", string.IsNullOrEmpty(c.DestConn) ? string.Empty : c.DestConn);
            p.Add("Integrator", string.IsNullOrEmpty(c.Integrator) ? string.Empty : c.Integrator);
            p.Add("Sheet", string.IsNullOrEmpty(c.Sheet) ? string.Empty : c.Sheet);
            p.Add("SRCAlias", string.IsNullOrEmpty(c.SRCAlias) ? string.Empty : c.SRCAlias);
            p.Add("DSTAlias", string.IsNullOrEmpty(c.DSTAlias) ? string.Empty : c.DSTAlias);
            p.Add("SignalType", string.IsNullOrEmpty(c.SignalType) ? string.Empty : c.SignalType);
            p.Add("Length", c.Length);
            p.Add("ProjectRevision", string.IsNullOrEmpty(c.ProjectRevision) ? string.Empty : c.ProjectRevision);
            p.Add("User1", string.IsNullOrEmpty(c.User1) ? string.Empty : c.User1);
            p.Add("User2", string.IsNullOrEmpty(c.User2) ? string.Empty : c.User2);
            p.Add("User3", string.IsNullOrEmpty(c.User3) ? string.Empty : c.User3);
            p.Add("User4", string.IsNullOrEmpty(c.User4) ? string.Empty : c.User4);
            p.Add("NamedPath", string.IsNullOrEmpty(c.NamedPath) ? string.Empty : c.NamedPath);
            // One DateTime.Now value is read once and used for both CreatedOn and ModifiedOn, so a
            // new row starts with the two fields exactly equal.
            DateTime dt = DateTime.Now;
            p.Add("CreatedOn", dt);
            p.Add("ModifiedOn", dt);
            p.Add("CreatedBy", Environment.UserName);
            // DestSheet falls back to Sheet only when it is null. An empty DestSheet is kept as
            // empty, and if Sheet is also null the parameter is null.
            p.Add("DestSheet", c.DestSheet != null ? c.DestSheet : c.Sheet);
            return ExecuteNonQuery(esQueryType.Text, sql, p);
        }

        /// <summary>
        /// Overwrites every editable column of the row whose CableGUID matches and returns the
        /// affected-row count, which is 0 when no row has that key. CreatedOn, CreatedBy and
        /// DestSheet are not in the SET list and keep their stored values.
        /// </summary>
        public int UpdateACableByPrimaryKey(Cables c)
        {
            esParameters p = new esParameters();

            string userTableIdentifier = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";
            string sql = string.Format("UPDATE {0}Cables Set CableTypeManu = @CableTypeManu, CableType = @CableType, CableMask = @CableMask, CableNo = @CableNo,"
                    + "SRCSys = @SRCSys, DestSys = @DestSys, SRCPin = @SRCPin, DestPin = @DestPin, SRCLoc = @SRCLoc, SRCel = @SRCel, DestLoc = @DestLoc,"
                    + "DestEl  = @DestEl, SRCConn = @SRCConn,DestConn = @DestConn, Integrator = @Integrator, Sheet = @Sheet, SRCAlias = @SRCAlias, DSTAlias = @DSTAlias,"
                    + "SignalType = @SignalType, Length = @Length, ProjectRevision = @ProjectRevision, User1 = @User1, User2 = @User2, User3 = @User3, User4 = @User4, NamedPath = @NamedPath, ModifiedOn = @ModifiedOn WHERE CableGUID = @CableGUID", userTableIdentifier);
            // The key is bound explicitly as DbType.Guid so the WHERE comparison is made against
            // the GUID column type.
            p.Add("CableGUID", c.CableGUID, esParameterDirection.Input, DbType.Guid, 0);
            p.Add("CableTypeManu", string.IsNullOrEmpty(c.CableTypeManu) ? string.Empty : c.CableTypeManu);
            p.Add("CableType", string.IsNullOrEmpty(c.CableType) ? string.Empty : c.CableType);
            p.Add("CableMask", string.IsNullOrEmpty(c.CableMask) ? string.Empty : c.CableMask);
            p.Add("CableNo", string.IsNullOrEmpty(c.CableNo) ? string.Empty : c.CableNo);
            p.Add("SRCSys", string.IsNullOrEmpty(c.SRCSys) ? string.Empty : c.SRCSys);
            p.Add("DestSys", string.IsNullOrEmpty(c.DestSys) ? string.Empty : c.DestSys);
            p.Add("SRCPin", string.IsNullOrEmpty(c.SRCPin) ? string.Empty : c.SRCPin);
            p.Add("DestPin", string.IsNullOrEmpty(c.DestPin) ? string.Empty : c.DestPin);
            p.Add("SRCLoc", string.IsNullOrEmpty(c.SRCLoc) ? string.Empty : c.SRCLoc);
            p.Add("SRCel", string.IsNullOrEmpty(c.SRCEl) ? string.Empty : c.SRCEl);
            p.Add("DestLoc", string.IsNullOrEmpty(c.DestLoc) ? string.Empty : c.DestLoc);
            p.Add("DestEl", string.IsNullOrEmpty(c.DestEl) ? string.Empty : c.DestEl);
            p.Add("SRCConn", string.IsNullOrEmpty(c.SRCConn) ? string.Empty : c.SRCConn);
            p.Add("DestConn", string.IsNullOrEmpty(c.DestConn) ? string.Empty : c.DestConn);
            p.Add("Integrator", string.IsNullOrEmpty(c.Integrator) ? string.Empty : c.Integrator);
            p.Add("Sheet", string.IsNullOrEmpty(c.Sheet) ? string.Empty : c.Sheet);
            p.Add("SRCAlias", string.IsNullOrEmpty(c.SRCAlias) ? string.Empty : c.SRCAlias);
            p.Add("DSTAlias", string.IsNullOrEmpty(c.DSTAlias) ? string.Empty : c.DSTAlias);
            p.Add("SignalType", string.IsNullOrEmpty(c.SignalType) ? string.Empty : c.SignalType);
            p.Add("Length", c.Length);
            p.Add("ProjectRevision", string.IsNullOrEmpty(c.ProjectRevision) ? string.Empty : c.ProjectRevision);
            p.Add("User1", string.IsNullOrEmpty(c.User1) ? string.Empty : c.User1);
            p.Add("User2", string.IsNullOrEmpty(c.User2) ? string.Empty : c.User2);
            p.Add("User3", string.IsNullOrEmpty(c.User3) ? string.Empty : c.User3);
            p.Add("User4", string.IsNullOrEmpty(c.User4) ? string.Empty : c.User4);
            p.Add("NamedPath", string.IsNullOrEmpty(c.NamedPath) ? string.Empty : c.NamedPath);
            p.Add("ModifiedOn", DateTime.Now);
            return ExecuteNonQuery(esQueryType.Text, sql, p);
        }

        /// <summary>
        /// Counts rows that share all six endpoint fields (system, location and pin on both ends)
        /// with the given cable. Null fields are sent as empty strings, so they match only rows
        /// storing '' and never rows storing NULL under SQL equality.
        /// </summary>
        public int GetCableForEditCount(Cables c)
        {
            string userTableIdentifier = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";


            string sql = string.Format("Select  Count(*) FROM {0}Cables WHERE SRCSys = @SRCSys AND SRCLoc = @SRCLoc AND SRCPin = @SRCPin AND DestSys = @DestSys AND DestLoc = @DestLoc AND DestPin = @DestPin", userTableIdentifier);
            esParameters sqlParams = new esParameters();
            sqlParams.Add("SRCSys", string.IsNullOrEmpty(c.SRCSys) ? string.Empty : c.SRCSys);
            sqlParams.Add("DestSys", string.IsNullOrEmpty(c.DestSys) ? string.Empty : c.DestSys);
            sqlParams.Add("SRCPin", string.IsNullOrEmpty(c.SRCPin) ? string.Empty : c.SRCPin);
            sqlParams.Add("DestPin", string.IsNullOrEmpty(c.DestPin) ? string.Empty : c.DestPin);
            sqlParams.Add("SRCLoc", string.IsNullOrEmpty(c.SRCLoc) ? string.Empty : c.SRCLoc);
            sqlParams.Add("DestLoc", string.IsNullOrEmpty(c.DestLoc) ? string.Empty : c.DestLoc);
            return Convert.ToInt32(this.ExecuteScalar(esQueryType.Text, sql, sqlParams));
        }

        /// <summary>
        /// Counts rows whose source system, location and pin all match the cable's. A result above
        /// zero means that source endpoint is already in use.
        /// </summary>
        public int GetSrcExistsCount(Cables c)
        {
            string userTableIdentifier = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";


            string sql = string.Format("Select  Count(*) FROM {0}Cables WHERE SRCSys = @SRCSys AND SRCLoc = @SRCLoc AND SRCPin = @SRCPin", userTableIdentifier);
            esParameters sqlParams = new esParameters();
            sqlParams.Add("SRCSys", string.IsNullOrEmpty(c.SRCSys) ? string.Empty : c.SRCSys);
            sqlParams.Add("SRCPin", string.IsNullOrEmpty(c.SRCPin) ? string.Empty : c.SRCPin);
            sqlParams.Add("SRCLoc", string.IsNullOrEmpty(c.SRCLoc) ? string.Empty : c.SRCLoc);
            return Convert.ToInt32(this.ExecuteScalar(esQueryType.Text, sql, sqlParams));
        }

        /// <summary>
        /// Counts rows whose destination system, location and pin all match the cable's, with the
        /// same null-to-empty rule as the source check.
        /// </summary>
        public int GetDestExistsCount(Cables c)
        {

            string userTableIdentifier = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";


            string sql = string.Format("Select  Count(*) FROM {0}Cables WHERE DestSys = @DestSys AND DestLoc = @DestLoc AND DestPin = @DestPin", userTableIdentifier);
            esParameters sqlParams = new esParameters();
            sqlParams.Add("DestSys", string.IsNullOrEmpty(c.DestSys) ? string.Empty : c.DestSys);
            sqlParams.Add("DestPin", string.IsNullOrEmpty(c.DestPin) ? string.Empty : c.DestPin);
            sqlParams.Add("DestLoc", string.IsNullOrEmpty(c.DestLoc) ? string.Empty : c.DestLoc);
            return Convert.ToInt32(this.ExecuteScalar(esQueryType.Text, sql, sqlParams));
        }

        /// <summary>
        /// Counts rows with the given cable number. A null or empty argument is treated as '', so
        /// it counts only rows whose CableNo is stored as empty.
        /// </summary>
        public int GetNumberExistsCount(string cableNo)
        {
            string userTableIdentifier = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";


            string sql = string.Format("Select  Count(*) FROM {0}Cables WHERE CableNo = @CableNo", userTableIdentifier);
            esParameters sqlParams = new esParameters();
            sqlParams.Add("CableNo", string.IsNullOrEmpty(cableNo) ? string.Empty : cableNo);
            return Convert.ToInt32(this.ExecuteScalar(esQueryType.Text, sql, sqlParams));
        }

        /// <summary>
        /// Deletes straight in the database by key and returns the affected-row count. No tombstone
        /// is written here, and the in-memory collection is left as it is.
        /// </summary>
        public int DeleteByPrimaryKey(Guid pk)
        {
            string sql = string.Empty;
            esParameters sqlParams = new esParameters();
            sqlParams.Add("cableGUID", pk);

            string userTableIdentifier = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";
            sql = string.Format("delete from {0}Cables Where CableGUID = @cableGUID", userTableIdentifier);
            return ExecuteNonQuery(esQueryType.Text, sql, sqlParams);
        }

        /// <summary>
        /// Counts all rows in the table. ExecuteScalar's result is converted to int with
        /// Convert.ToInt32.
        /// </summary>
        public int GetTotalCount()
        {
            string userTableIdentifier = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";


            string sql = string.Format("Select  Count(*) FROM {0}Cables", userTableIdentifier);
            return Convert.ToInt32(this.ExecuteScalar(esQueryType.Text, sql));
        }

        /// <summary>
        /// Merges this collection ("this" or "here") with IncomingCollection ("that" or "there") by
        /// CableGUID and returns counts of what changed. Both sides are fully reloaded through
        /// GetDictionary, so in-memory rows are replaced by what each database holds. syncDirection
        /// decides which side receives changes: Destination writes only to this, Source writes only
        /// to incoming, and Bidirectional writes to both.
        /// </summary>
        public SyncStats Sync(CablesCollection IncomingCollection,
            SyncDirection syncDirection,
            ConflictDirective conflictDirective,
            CablesCollection conflictHereCollection,
            CablesCollection conflictThereCollection)
        {
            Stopwatch s = new Stopwatch();
            s.Start();

            SyncStats ss = new SyncStats();
            ss.CollectionName = this.es.Destination;
            // A null incoming collection is rejected before any loading or progress event takes
            // place.
            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // In Report mode a missing conflict collection stops the sync before anything is read
            // or changed. The returned stats then hold only CollectionName.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.Report)
            {
                return ss;
            }

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.Report)
            {
                return ss;
            }

            if (SyncProgress != null)
            {
                SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }

            List<Cables> ThisDeleteList = new List<Cables>();
            List<Cables> ThatDeleteList = new List<Cables>();

            List<Cables> AddToThisList = new List<Cables>();
            List<Cables> AddToThatList = new List<Cables>();

            List<Cables> ReplaceinThisList = new List<Cables>();
            List<Cables> ReplaceInThatList = new List<Cables>();

            List<Cables> ConflictsThis = new List<Cables>();
            List<Cables> ConflictsThat = new List<Cables>();


            // Both dictionaries are working sets. Rows are taken out of them as tombstones claim
            // them, so the add and replace passes below only see rows that were not deleted on
            // either side.
            Dictionary<Guid, Cables> ths = this.GetDictionary();
            Dictionary<Guid, Cables> thats = IncomingCollection.GetDictionary();

            CablesTombstonesCollection ThisTimeStones = this.GetTombstonesCollection();
            CablesTombstonesCollection ThatTimeStones = IncomingCollection.GetTombstonesCollection();

            // Tombstones from both databases are loaded so that a delete made on either side is
            // applied to both sides.
            ThisTimeStones.LoadAll();
            ThatTimeStones.LoadAll();

            // Find deletetions
            foreach (CablesTombstones closestone in ThisTimeStones)
            {
                // Tombstones with no DeletedPK are skipped. For each one that has a key, the
                // matching row on each side is queued for deletion and taken out of that side's
                // working set. If the row was modified after the delete date, it is also recorded
                // as a conflict, but it is still deleted.
                if (closestone.DeletedPK != null)
                {
                    if (ths.ContainsKey(closestone.DeletedPK.Value))
                    {
                        if (ths[closestone.DeletedPK.Value].ModifiedOn > closestone.DeletedDate)
                        {
                            ConflictsThis.Add(ths[closestone.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(ths[closestone.DeletedPK.Value]);
                        ths.Remove(closestone.DeletedPK.Value);
                    }

                    if (thats.ContainsKey(closestone.DeletedPK.Value))
                    {
                        if (thats[closestone.DeletedPK.Value].ModifiedOn > closestone.DeletedDate)
                        {
                            ConflictsThat.Add(thats[closestone.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(thats[closestone.DeletedPK.Value]);
                        thats.Remove(closestone.DeletedPK.Value);
                    }
                }
            }

            // Same treatment for the incoming side's tombstones. A key already removed by the
            // first loop is no longer in either dictionary, so it is neither queued nor counted
            // twice.
            foreach (CablesTombstones closestone in ThatTimeStones)
            {
                if (closestone.DeletedPK != null)
                {
                    if (ths.ContainsKey(closestone.DeletedPK.Value))
                    {
                        if (ths[closestone.DeletedPK.Value].ModifiedOn > closestone.DeletedDate)
                        {
                            ConflictsThis.Add(ths[closestone.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(ths[closestone.DeletedPK.Value]);
                        ths.Remove(closestone.DeletedPK.Value);
                    }

                    if (thats.ContainsKey(closestone.DeletedPK.Value))
                    {
                        if (thats[closestone.DeletedPK.Value].ModifiedOn > closestone.DeletedDate)
                        {
                            ConflictsThat.Add(thats[closestone.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(thats[closestone.DeletedPK.Value]);
                        thats.Remove(closestone.DeletedPK.Value);
                    }
                }
            }

            // Any row here whose key is missing on the other side is queued as an add there. Any
            // row that is newer here is queued to replace the other side's copy.
            foreach (var i in ths)
            {
                if (!thats.ContainsKey(i.Key))
                {
                    AddToThatList.Add(i.Value);
                }

                if (thats.ContainsKey(i.Key))
                {
                    // A lifted DateTime? comparison is false when either side's ModifiedOn is
                    // null, so such pairs are never replaced and the .Value calls below only run
                    // when both values exist.
                    if (i.Value.ModifiedOn > thats[i.Key].ModifiedOn)
                    {
                        // Differences of one second or less are ignored. For example, 10:00:01.4
                        // against 10:00:00.9 is 0.5 s and is left alone, while 10:00:02.0 against
                        // 10:00:00.5 is 1.5 s and is queued. This keeps a small timestamp
                        // difference from being copied back and forth on every sync.
                        if ((i.Value.ModifiedOn.Value - thats[i.Key].ModifiedOn.Value).TotalSeconds > 1)
                        {
                            ReplaceInThatList.Add(ths[i.Key]);
                        }
                    }
                }
            }

            // Mirror pass: incoming rows missing here become adds here, and incoming rows that are
            // newer by more than one second replace the copy here.
            foreach (var i in thats)
            {
                if (!ths.ContainsKey(i.Key))
                {
                    AddToThisList.Add(i.Value);
                }

                if (ths.ContainsKey(i.Key))
                {
                    if (thats[i.Key].ModifiedOn > ths[i.Key].ModifiedOn)
                    {
                        if ((thats[i.Key].ModifiedOn.Value - ths[i.Key].ModifiedOn.Value).TotalSeconds > 1)
                        {
                            ReplaceinThisList.Add(thats[i.Key]);
                        }
                    }
                }
            }


            ss.CollectionName = this.es.Destination;
            // Statistics are filled in only for the sides the direction will write to. The other
            // side's counters keep the default values of a new SyncStats.
            if ((syncDirection == SyncDirection.Bidirectional) || (syncDirection == SyncDirection.Destination))
            {
                ss.RecordsAddedHere = AddToThisList.Count;
                ss.RecordsConflictingHere = ConflictsThis.Count;
                ss.RecordsDeletedHere = ThisDeleteList.Count;
                ss.RecordsUpdatedHere = ReplaceinThisList.Count;
            }

            if ((syncDirection == SyncDirection.Bidirectional) || (syncDirection == SyncDirection.Source))
            {
                ss.RecordsAddedThere = AddToThatList.Count;
                ss.RecordsConflictingThere = ConflictsThat.Count;
                ss.RecordsDeletedThere = ThatDeleteList.Count;
                ss.RecordsUpdatedThere = ReplaceInThatList.Count;
            }
            ss.SyncDirection = syncDirection;
            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + s.Elapsed);
            int i1 = 0;
            int i2 = 0;

            // Deleted rows are only marked here and are removed from the database by the Save
            // calls at the end. The reported total is Count - 1 while the index starts at 0, so
            // with 3 rows the events read 0, 1 and 2 of 2.
            if ((syncDirection == SyncDirection.Bidirectional) || (syncDirection == SyncDirection.Destination))
            {
                for (int i = ThisDeleteList.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, i2, "Deleting Items in This"));
                    }
                    ThisDeleteList[i].MarkAsDeleted();
                    i2++;
                }
            }

            i2 = 0;
            if ((syncDirection == SyncDirection.Bidirectional) || (syncDirection == SyncDirection.Source))
            {
                for (int i = ThatDeleteList.Count - 1; i >= 0; i--)
                {


                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, i2, "Deleting Items in That"));
                    }
                    ThatDeleteList[i].MarkAsDeleted();
                    i2++;
                }
            }
            i1 = 0;
            if ((syncDirection == SyncDirection.Bidirectional) || (syncDirection == SyncDirection.Destination))
            {
                foreach (Cables c in AddToThisList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i1++, "Adding Items in This"));
                    }
                    // Each added row is a new entity in the receiving collection. Values are
                    // copied column by column, including the primary key and ModifiedOn, and only
                    // columns that the target's metadata also has are copied.
                    Cables incomingC = this.AddNew();
                    foreach (var meta in c.es.Meta.Columns)
                    {
                        if (incomingC.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
                        {
                            incomingC.SetColumn(meta.PropertyName, c.GetColumn(meta.PropertyName));
                        }
                    }

                }
            }

            if ((syncDirection == SyncDirection.Bidirectional) || (syncDirection == SyncDirection.Source))
            {
                i1 = 0;
                foreach (var c in AddToThatList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i1++, "Adding Items in That"));
                    }
                    Cables thisC = IncomingCollection.AddNew();
                    foreach (var meta in c.es.Meta.Columns)
                    {
                        if (thisC.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
                        {
                            thisC.SetColumn(meta.PropertyName, c.GetColumn(meta.PropertyName));
                        }
                    }
                }
            }

            if ((syncDirection == SyncDirection.Bidirectional) || (syncDirection == SyncDirection.Destination))
            {
                i1 = 0;
                foreach (Cables c in ReplaceinThisList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, i1++, "Replacing Items in This"));
                    }
                    // The target row is looked up by key in the receiving collection. Primary-key
                    // columns are skipped so only data columns are overwritten. The key came from
                    // that collection's own dictionary, so a match is expected.
                    Cables thisC = this.FindByPrimaryKey(c.CableGUID.Value);
                    foreach (var meta in c.es.Meta.Columns)
                    {
                        if (!meta.IsInPrimaryKey && thisC.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
                        {
                            thisC.SetColumn(meta.PropertyName, c.GetColumn(meta.PropertyName));
                        }
                    }
                }
            }

            if ((syncDirection == SyncDirection.Bidirectional) || (syncDirection == SyncDirection.Source))
            {
                i1 = 0;
                foreach (var c in ReplaceInThatList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, i1++, "Replacing Items in That"));
                    }
                    Cables thisC = IncomingCollection.FindByPrimaryKey(c.CableGUID.Value);
                    foreach (var meta in c.es.Meta.Columns)
                    {
                        if (!meta.IsInPrimaryKey && thisC.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
                        {
                            thisC.SetColumn(meta.PropertyName, c.GetColumn(meta.PropertyName));
                        }
                    }
                }
            }


            // Update conflict list

            i1 = 0;
            // Conflict rows are copied into the caller's conflict collections and saved straight
            // away, whatever syncDirection is. This happens only for collections that were
            // supplied.
            if (conflictHereCollection != null)
            {
                foreach (var c in ConflictsThis)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, i1++,
                            "Updating Conflicts Tables"));
                    }
                    Cables conflictHereC = conflictHereCollection.AddNew();
                    foreach (var meta in c.es.Meta.Columns)
                    {
                        if (conflictHereC.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
                        {
                            conflictHereC.SetColumn(meta.PropertyName, c.GetColumn(meta.PropertyName));
                        }
                    }
                }
                conflictHereCollection.Save();
            }
            i1 = 0;
            if (conflictThereCollection != null)
            {
                foreach (var c in ConflictsThat)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, i1++,
                            "Updating Conflicts Tables"));
                    }
                    Cables conflictHereC = conflictThereCollection.AddNew();
                    foreach (var meta in c.es.Meta.Columns)
                    {
                        if (conflictHereC.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
                        {
                            conflictHereC.SetColumn(meta.PropertyName, c.GetColumn(meta.PropertyName));
                        }
                    }
                }
                conflictThereCollection.Save();
            }

            // Save Collections

            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            if (this.IsDirty)
            {
                this.Save();
            }
            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            s.Stop();
            Console.WriteLine("Elapsed Time = " + s.Elapsed);


            if (SyncProgress != null)
            {
                SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            }

            // The final count is taken from this collection, or from the incoming one when this
            // one is empty, for example after a Source-only sync into an empty local side.
            ss.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            ss.ElapsedTime = s.Elapsed;

            return ss;
        }

        /// <summary>
        /// Saves pending tombstones first, and any exception from that step is caught and ignored
        /// so the cable rows are still saved. Outside of a sync, modified rows get ModifiedOn and
        /// ModifiedBy, and added rows get CreatedOn and CreatedBy. Rows with no ProjectRevision in
        /// either group take the CurrentProjectRevision of the first ProjectInfo record when one
        /// exists.
        /// </summary>
        public override void Save()
        {
            try
            {
                if (GetTombstonesCollection().IsDirty)
                {
                    GetTombstonesCollection().Save();
                }
            }
            catch (Exception)
            {
                ;
            }

            if (!isSyncSave)
            {
                // don't hit database unnecessarily, just get all project info records for this database
                ProjectInfoCollection projCol = new ProjectInfoCollection();
                // The project info records are read with this collection's connection name, so the
                // revision comes from the same database the cables are saved to.
                projCol.es.Connection.Name = GetConnectionName();
                projCol.LoadAll();
                foreach (Cables c in this)
                {
                    if (c.es.IsModified || c.es.IsDirty)
                    {
                        c.ModifiedOn = DateTime.Now;
                        c.ModifiedBy = Environment.UserName;
                        
                        if(projCol.Count > 0 && string.IsNullOrEmpty(c.ProjectRevision))
                        {
                            c.ProjectRevision = projCol[0].CurrentProjectRevision;
                        }
                    }

                    if (c.es.IsAdded)
                    {
                        c.CreatedOn = DateTime.Now;
                        c.CreatedBy = Environment.UserName;
                        if(projCol.Count > 0 && string.IsNullOrEmpty(c.ProjectRevision))
                        {
                            c.ProjectRevision = projCol[0].CurrentProjectRevision;
                        }

                    }
                }
            }
            base.Save();
        }

        /// <summary>
        /// Any pending tombstone changes are discarded before reloading. After a successful load
        /// the Old* snapshot fields are refreshed so they match the values just read.
        /// </summary>
        public override bool LoadAll()
        {
            GetTombstonesCollection().RejectChanges();
            if (base.LoadAll())
            {
                this.SetOlds();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Discards pending tombstone changes as well as pending cable changes, so the two
        /// collections stay consistent with each other.
        /// </summary>
        public override void RejectChanges()
        {
            GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads from the database and then indexes the rows by CableGUID. A row with a null
        /// CableGUID makes .Value throw, and a repeated GUID makes Dictionary.Add throw.
        /// </summary>
        public Dictionary<Guid, Cables> GetDictionary()
        {
            this.LoadAll();
            Dictionary<Guid, Cables> ret = new Dictionary<Guid, Cables>();
            foreach (var c in this)
            {
                ret.Add(c.CableGUID.Value, c);
            }
            return ret;
        }

        /// <summary>
        /// Searches only the rows already in memory. It returns null when nothing matches, and
        /// SingleOrDefault throws if more than one row carries the key.
        /// </summary>
        public Cables FindByPrimaryKey(Guid cableGUID)
        {
            return this.SingleOrDefault(e => e.CableGUID != null && e.CableGUID == cableGUID);
        }

        /// <summary>
        /// Allows a collection to be passed wherever the proxy stub type is expected by wrapping it
        /// in a new stub.
        /// </summary>
        public static implicit operator CablesCollectionProxyStub(CablesCollection coll)
        {
            return new CablesCollectionProxyStub(coll);
        }

        /// <summary>
        /// Serialisable wrapper used to carry the collection over WCF. The implicit conversions
        /// wrap a collection in a packet and unwrap a packet back to its collection.
        /// </summary>
        [DataContract, KnownType(typeof(Cables))]
        public class CablesCollectionWCFPacket : esCollectionWCFPacket<CablesCollection>
        {
            public static implicit operator CablesCollection(CablesCollectionWCFPacket packet)
            {
                return packet.Collection;
            }

            public static implicit operator CablesCollectionWCFPacket(CablesCollection collection)
            {
                return new CablesCollectionWCFPacket { Collection = collection };
            }
        }

        /// <summary>
        /// Copies the current endpoint, connector, cable-number and signal-type values into the
        /// Old* properties of each row. This keeps the values as they were at load time, so they
        /// can be compared after edits.
        /// </summary>
        public void SetOlds()
        {
            foreach (Cables c in this)
            {
                c.OldCableNo = c.CableNo;
                c.OldDestEl = c.DestEl;
                c.OldDestLoc = c.DestLoc;
                c.OldDestPin = c.DestPin;
                c.OldDestSys = c.DestSys;
                c.OldSignalType = c.SignalType;
                c.OldSrcEl = c.SRCEl;
                c.OldSrcLoc = c.SRCLoc;
                c.OldSrcPin = c.SRCPin;
                c.OldSrcSys = c.SRCSys;
                c.OldSrcConn = c.SRCConn;
                c.OldDestConn = c.DestConn;
            }
        }

        /// <summary>
        /// Adds a source-system filter to this collection's query and loads the result into this
        /// collection. It returns this collection on success and null when Load returns false.
        /// </summary>
        public CablesCollection FindBySourceSystem(string Srcsys)
        {
            this.Query.Where(Query.SRCSys == Srcsys);
            if (Query.Load())
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern as FindBySourceSystem, filtering on the destination system.
        /// </summary>
        public CablesCollection FindByDestSystem(string Destsys)
        {
            this.Query.Where(Query.DestSys == Destsys);
            if (Query.Load())
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern, filtering on the cable number.
        /// </summary>
        public CablesCollection FindByCableNumber(string CableNo)
        {
            this.Query.Where(Query.CableNo == CableNo);
            if (Query.Load())
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Loads the groups in which the same cable number, endpoints, signal type and sheet occur
        /// more than once. Rows loaded this way hold only the selected columns plus an unnamed
        /// count, not full cable records.
        /// </summary>
        public bool LoadDuplicateCableNos()
        {
            string userTableIdentifier = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";


            string sql = string.Format("select CableNo, SrcSys , SrcPin ,SignalType , DestSys, DestPin, count(CableNo), sheet  from {0}Cables group by CableNo, SrcSys , SrcPin ,SignalType , DestSys, DestPin, sheet having count(CableNo) > 1", userTableIdentifier);
            return this.Load(esQueryType.Text, sql);
        }

        /// <summary>
        /// Looser duplicate check that groups on CableNo alone and loads each repeated number with
        /// its count.
        /// </summary>
        public bool LoadDuplicateCableNosEx()
        {
            string userTableIdentifier = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";


            string sql = string.Format("select CableNo, count(CableNo)  from {0}Cables group by CableNo having count(CableNo) > 1", userTableIdentifier);
            return this.Load(esQueryType.Text, sql);
        }

        /// <summary>
        /// Loads the groups in which a source system and pin combination, with the rest of the
        /// listed columns, occurs more than once. Both HAVING counts cover the same group, so they
        /// are always equal.
        /// </summary>
        public bool LoadDuplicateSrcPorts()
        {
            string userTableIdentifier = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";


            string sql = string.Format("select SignalType, CableNo, SrcSys, SrcPin, DestSys, DestPin, count(SrcSys), count(SrcPin), sheet from {0}Cables group by SignalType, SrcSys , SrcPin , CableNo, DestSys, DestPin, sheet having count(SrcSys) > 1 AND count(SrcPin) > 1", userTableIdentifier);
            return this.Load(esQueryType.Text, sql);
        }

        /// <summary>
        /// Destination-side counterpart of LoadDuplicateSrcPorts, grouping on the same columns and
        /// counting DestSys and DestPin.
        /// </summary>
        public bool LoadDuplicateDestPorts()
        {
            string userTableIdentifier = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";


            string sql = string.Format("select SignalType, CableNo, SrcSys, SrcPin, DestSys, DestPin, count(DestSys), count(DestPin),sheet from {0}Cables group by SignalType, SrcSys , SrcPin , CableNo, DestSys, DestPin, sheet having count(DestSys) > 1 AND count(DestPin) > 1", userTableIdentifier);
            return this.Load(esQueryType.Text, sql);
        }

        /// <summary>
        /// Runs the given SQL text as-is through the text-query Load and fills this collection with
        /// the result.
        /// </summary>
        public bool LoadFromSQLString(string sql)
        {
            return this.Load(esQueryType.Text, sql);
        }
    }
}
