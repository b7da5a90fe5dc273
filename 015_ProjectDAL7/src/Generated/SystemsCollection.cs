/*
 * Extends the Systems collection with two-way synchronisation against another SystemsCollection,
 * save-time audit stamping, lookups by name and location, and raw SQL counts. Sync builds
 * GUID-keyed dictionaries of both sides and uses each side's tombstone table to mark deletions and
 * conflicts. It compares ModifiedOn stamps to choose adds and replacements, applies them according
 * to the direction, then saves both sides with isSyncSave set so the Save override leaves copied
 * audit stamps alone. Save writes pending tombstones first, then stamps audit fields and project
 * revision on changed rows unless a sync save is under way. LoadAll and RejectChanges also discard
 * pending tombstone changes, and LoadAll snapshots old name and location values after a successful
 * load.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Typed collection of Systems rows; declaring IEnumerable&lt;Systems&gt; lets LINQ calls such
	/// as SingleOrDefault below see Systems items directly.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("SystemsCollection")]
	[CollectionDataContract]
	public class SystemsCollection : esSystemsCollection, IEnumerable<Systems>
	{
		#region Constructors
		
		public SystemsCollection()
		{
		}

		/// <summary>
		/// Only the Name of the connection element is taken; no other connection setting is copied
		/// here.
		/// </summary>
		public SystemsCollection(esConnectionElement conn)
		{
            this.es.Connection.Name = conn.Name;
		}

        public SystemsCollection(esConnectionElement conn, string locationDelimeter)
        {
            this.es.Connection.Name = conn.Name;
            this.LocationDelimeter = locationDelimeter;
        }

        /// <summary>
        /// Sets only the location delimiter; the connection is left at its default.
        /// </summary>
        public SystemsCollection(string locationDelimeter)
        {
            this.LocationDelimeter = locationDelimeter;
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised throughout Sync with a total, a current index and a stage message; every raise is
        /// guarded by a null check, so Sync runs the same with no subscribers.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;
        #endregion
        /// <summary>
        /// Created lazily and given this collection's connection object at first use, so tombstones
        /// are read and saved against the same database as the rows.
        /// </summary>
        private SystemsTombstonesCollection tombstonesCollection;
        public SystemsTombstonesCollection GetTombstonesCollection()
        {
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new SystemsTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }
            return this.tombstonesCollection;
        }
        /// <summary>
        /// When true, Save skips stamping audit fields and project revision; Sync sets it on both
        /// collections only around their final saves and clears it afterwards.
        /// </summary>
        private bool isSyncSave = false;
        public bool IsSyncSave    
        {
            get { return this.isSyncSave; }
            set { this.isSyncSave = value; }
        }

        /// <summary>
        /// Returns SyncStats holding counts only for the sides the direction changes. Both
        /// collections are reloaded from their databases by GetDictionary, so the comparison works
        /// on stored rows. The conflict collections are required only when conflictDirective is
        /// StoreInConflictsTable.
        /// </summary>
        public SyncStats Sync(
            SystemsCollection IncomingCollection,
            SyncDirection syncDirection,
            ConflictDirective conflictDirective,
            SystemsCollection conflictHereCollection,
            SystemsCollection conflictThereCollection)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            var stats = new SyncStats();
            stats.CollectionName = es.Destination;
            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }
            // With StoreInConflictsTable and either conflict collection missing, the fresh stats
            // are returned with no counts filled and nothing changed.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.StoreInConflictsTable)
            {
                return stats;
            }
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.StoreInConflictsTable)
            {
                return stats;
            }
            if (this.SyncProgress != null)
            {
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }
            // Here lists hold changes for this collection, There lists for IncomingCollection. Per
            // side, the delete, add and replace lists never share a key, because deleted keys
            // leave the dictionaries before the add and replace passes.
            var ripHereDelete = new List<Systems>();
            var ripHereAdd = new List<Systems>();
            var ripHereReplace = new List<Systems>();
            var ripThereAdd = new List<Systems>();
            var ripThereDelete = new List<Systems>();
            var ripThereReplace = new List<Systems>();
            var ripHereConflict = new List<Systems>();
            var ripThereConflict = new List<Systems>();
            // Both calls reload their collections and throw if a row has a null SysNameGUID or two
            // rows share one.
            var dictThis = this.GetDictionary();
            var dictThat = IncomingCollection.GetDictionary();
            SystemsTombstonesCollection tombsThis = this.GetTombstonesCollection();
            SystemsTombstonesCollection tombsThat = IncomingCollection.GetTombstonesCollection();
            // Tombstones from both databases are applied to both sides, so a deletion recorded on
            // either side removes the row everywhere.
            tombsThis.LoadAll();
            tombsThat.LoadAll();
            // A row edited after its deletion date is recorded as a conflict but is still deleted.
            // Removing the key keeps it out of the add and replace passes, and a second tombstone
            // for the same key finds nothing left to do. Example: DeletedDate 10:00 and ModifiedOn
            // 10:05 puts the row in both the conflict and delete lists.
            foreach (SystemsTombstones tomb in tombsThis)
            {
                if (tomb.DeletedPK != null)
                {
                    if (dictThis.ContainsKey(tomb.DeletedPK.Value))
                    {
                        if (dictThis[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                        {
                            ripHereConflict.Add(dictThis[tomb.DeletedPK.Value]);
                        }
                        ripHereDelete.Add(dictThis[tomb.DeletedPK.Value]);
                        dictThis.Remove(tomb.DeletedPK.Value);
                    }
                    if (dictThat.ContainsKey(tomb.DeletedPK.Value))
                    {
                        if (dictThat[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                        {
                            ripThereConflict.Add(dictThat[tomb.DeletedPK.Value]);
                        }
                        ripThereDelete.Add(dictThat[tomb.DeletedPK.Value]);
                        dictThat.Remove(tomb.DeletedPK.Value);
                    }
                }
            }
            // Same pass as above, for tombstones read from the incoming side.
            foreach (SystemsTombstones tomb in tombsThat)
            {
                if (tomb.DeletedPK != null)
                {
                    if (dictThis.ContainsKey(tomb.DeletedPK.Value))
                    {
                        if (dictThis[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                        {
                            ripHereConflict.Add(dictThis[tomb.DeletedPK.Value]);
                        }
                        ripHereDelete.Add(dictThis[tomb.DeletedPK.Value]);
                        dictThis.Remove(tomb.DeletedPK.Value);
                    }
                    if (dictThat.ContainsKey(tomb.DeletedPK.Value))
                    {
                        if (dictThat[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                        {
                            ripThereConflict.Add(dictThat[tomb.DeletedPK.Value]);
                        }
                        ripThereDelete.Add(dictThat[tomb.DeletedPK.Value]);
                        dictThat.Remove(tomb.DeletedPK.Value);
                    }
                }
            }

            // Rows left here are either missing there, which makes an add there, or present on
            // both sides, where only a newer ModifiedOn here can produce a replace there.
            foreach (var pair in dictThis)
            {
                if (!dictThat.ContainsKey(pair.Key))  // only this has the row, so we have to add it
                {
                    ripThereAdd.Add(pair.Value);
                    continue;
                }
                //get to here and there's both
                if (pair.Value.ModifiedOn > dictThat[pair.Key].ModifiedOn)
                {
                    var span = pair.Value.ModifiedOn.Value - dictThat[pair.Key].ModifiedOn.Value;
                    // Differences of one second or less count as the same edit. Example: here
                    // 10:00:03 against there 10:00:00 gives 3 seconds, so this row replaces the
                    // incoming one; 10:00:00.5 against 10:00:00 gives 0.5 seconds and neither side
                    // changes.
                    if (span.TotalSeconds > 1) // not conflicted, assume this is most recent
                    {
                        ripThereReplace.Add(dictThis[pair.Key]);
                    }
                }
            }
            // Mirror of the pass above: rows only in the incoming collection are added here, and
            // incoming rows newer by more than a second replace this collection's copies. A pair
            // lands in at most one replace list, since only the newer side passes its check.
            foreach (var pair in dictThat)
            {
                if (!dictThis.ContainsKey(pair.Key))
                {
                    ripHereAdd.Add(pair.Value);
                    continue;
                }
                if (pair.Value.ModifiedOn > dictThis[pair.Key].ModifiedOn)
                {
                    var span = pair.Value.ModifiedOn.Value - dictThis[pair.Key].ModifiedOn.Value ;
                    if (span.TotalSeconds > 1)
                    {
                        ripHereReplace.Add(dictThat[pair.Key]);
                    }
                }
            }
            stats.CollectionName = es.Destination;
            // Counts are filled only for the sides that the direction will change.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.IntoThis)
            {
                stats.RecordsAddedHere = ripHereAdd.Count;
                stats.RecordsConflictingHere = ripHereConflict.Count;
                stats.RecordsDeletedHere = ripHereDelete.Count;
                stats.RecordsUpdatedHere = ripHereReplace.Count;
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.IntoThat)
            {
                stats.RecordsAddedThere = ripThereAdd.Count;
                stats.RecordsConflictingThere = ripThereConflict.Count;
                stats.RecordsDeletedThere = ripThereDelete.Count;
                stats.RecordsUpdatedThere = ripThereReplace.Count;
            }
            stats.SyncDirection = syncDirection;

            // Console output of the planned list sizes and scan time, printed whatever the
            // direction.
            Console.WriteLine("ThisDeleteList = " + ripHereDelete.Count.ToString());
            Console.WriteLine("ThatDeleteList = " + ripThereDelete.Count.ToString());
            Console.WriteLine("AddToThisList = " + ripHereAdd.Count.ToString());
            Console.WriteLine("AddToThatList = " + ripThereAdd.Count.ToString());
            Console.WriteLine("ReplaceinThisList = " + ripHereReplace.Count.ToString());
            Console.WriteLine("ReplaceInThatList = " + ripThereReplace.Count.ToString());
            Console.WriteLine("ConflictsThis = " + ripHereConflict.Count.ToString());
            Console.WriteLine("ConflictsThat = " + ripThereConflict.Count.ToString());
            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());
            if (this.SyncProgress != null)
            {
                this.SyncProgress(this, new DALProgressEventArgs(0, 0, "Integrating Items"));
            }

            // start binge and purge

            int i = 0;
            int j = 0;
            Systems m;

            // Rows are only marked here; they are deleted from the database when their collection
            // is saved at the end. i walks the list from its end while j counts upward for
            // progress.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.IntoThis)
            {
                for(i = ripHereDelete.Count - 1; i >=0; i--)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ripHereDelete.Count - 1, j, "Deleting Items in This"));
                    }
                    ripHereDelete[i].MarkAsDeleted();
                    j++;
                }
            }
            j = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.IntoThat)
            {
                for (i = ripThereDelete.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ripThereDelete.Count - 1, j, "Deleting Items in That"));
                    }
                    ripThereDelete[i].MarkAsDeleted();
                    j++;
                }
            }
            i = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.IntoThis)
            {
                foreach (var r in ripHereAdd)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ripHereAdd.Count, i++, "Adding Items in This"));
                    }
                    // New rows are copied column by column, setting each column whose property
                    // name the target metadata finds as a column, so the source key and audit
                    // values carry over.
                    m = this.AddNew();
                    foreach (esColumnMetadata col in r.es.Meta.Columns)
                    {
                        // Btu is set through its property, with a null source value replaced by 0
                        // instead of being copied.
                        if (col.PropertyName == "Btu")
                        {
                            m.Btu = (r.Btu.HasValue ? r.Btu : 0);
                        }
                        else if (m.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            m.SetColumn(col.PropertyName, r.GetColumn(col.PropertyName));
                        }
                    }
                }

            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.IntoThat)
            {
                i = 0;
                foreach (var r in ripThereAdd)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ripThereAdd.Count, i++, "Adding Items in That"));
                    }
                    // Same copy as above, adding the rows to the incoming collection.
                    m = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in r.es.Meta.Columns)
                    {
                        if (col.PropertyName == "Btu")
                        {
                            m.Btu = (r.Btu.HasValue ? r.Btu : 0);
                        }
                        else if (m.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            m.SetColumn(col.PropertyName, r.GetColumn(col.PropertyName));
                        }
                    }
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.IntoThis)
            {
                i = 0;
                foreach (var r in ripHereReplace)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ripHereReplace.Count, i++, "Replacing Items in This"));
                    }
                    // The replace lists hold only keys present in both loaded dictionaries, so the
                    // matching row exists in the target; primary key columns are skipped so the
                    // row keeps its identity.
                    m = this.FindByPrimaryKey(r.SysNameGUID.Value); 
                    foreach (esColumnMetadata col in r.es.Meta.Columns)
                    {
                        if ((!col.IsInPrimaryKey) && m.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            m.SetColumn(col.PropertyName, r.GetColumn(col.PropertyName));
                        }
                    }
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.IntoThat)
            {
                i = 0;
                foreach (var r in ripThereReplace)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ripThereReplace.Count, i++, "Replacing Items in That"));
                    }
                    // Same update as above, applied to the incoming collection's copy.
                    m = IncomingCollection.FindByPrimaryKey(r.SysNameGUID.Value);
                    foreach (esColumnMetadata col in r.es.Meta.Columns)
                    {
                        if ((!col.IsInPrimaryKey) && m.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            m.SetColumn(col.PropertyName, r.GetColumn(col.PropertyName));
                        }
                    }
                }
            }
            // Conflicting rows are copied into the conflict collections whenever those are given,
            // regardless of syncDirection, and each is saved at once. Their isSyncSave is false,
            // so their Save stamps current audit values on the copies.
            i = 0;
            if (conflictHereCollection != null)
            {

                foreach (var r in ripHereConflict)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ripHereConflict.Count, i++, "Updating Conflicts Tables"));
                    }
                    m = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in r.es.Meta.Columns)
                    {
                        if (m.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            m.SetColumn(col.PropertyName, r.GetColumn(col.PropertyName));
                        }
                    }
                }
                conflictHereCollection.Save();
            }
            i = 0;
            if (conflictThereCollection != null)
            {
                foreach (var r in ripThereConflict)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ripHereConflict.Count, i++, "Updating Conflicts Tables"));
                    }
                    m = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in r.es.Meta.Columns)
                    {
                        if (m.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            m.SetColumn(col.PropertyName, r.GetColumn(col.PropertyName));
                        }
                    }
                }
                conflictThereCollection.Save();
            }
            // Set on both sides so Save keeps the ModifiedOn and Created values copied from the
            // other side; stamping the current time would make every synced row look newer at the
            // next sync.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Each side is saved only when it holds pending changes.
            if (this.IsDirty)
            {
                this.Save();
            }
            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }
            // Cleared after both saves so later ordinary saves stamp audit fields again.
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            sw.Stop();
            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
            if (this.SyncProgress != null)
            {
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            }
            // Reports this collection's count, or the incoming count when this one is empty.
            stats.FinalRecordCount = ((this.Count == 0) ? IncomingCollection.Count : this.Count);
            stats.ElapsedTime = sw.Elapsed;
            return stats;
        }
        /// <summary>
        /// Pending tombstone rows are saved before the Systems rows; any exception from that save
        /// is discarded, so the main save still runs.
        /// </summary>
        public override void Save()
        {
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                
            }
            // Outside a sync save, every modified row gets ModifiedOn and ModifiedBy, added rows
            // also get CreatedOn and CreatedBy, and an empty CurrentProjectRevision is taken from
            // the first ProjectInfo row when one exists. ProjectInfo is read through the same
            // connection name on each such save.
            if (!this.isSyncSave)
            {
                var pi = new ProjectInfoCollection();
                pi.es.Connection.Name = this.GetConnectionName();
                pi.LoadAll();
                foreach (var s in this)
                {
                    if (s.es.IsModified || s.es.IsDirty)
                    {
                        s.ModifiedOn = DateTime.Now;
                        s.ModifiedBy = Environment.UserName;
                        if (pi.Count > 0 && string.IsNullOrEmpty(s.CurrentProjectRevision))
                        {
                            s.CurrentProjectRevision = pi[0].CurrentProjectRevision;   
                        }
                    }
                    if (s.es.IsAdded)
                    {
                        s.CreatedOn = DateTime.Now;
                        s.CreatedBy = Environment.UserName;
                        if (pi.Count > 0 && string.IsNullOrEmpty(s.CurrentProjectRevision))
                        {
                            s.CurrentProjectRevision = pi[0].CurrentProjectRevision;
                        }
                    }
                }
            }
            base.Save();
        }     
        /// <summary>
        /// Pending tombstone changes are rejected before reloading. After a successful load, the
        /// current name and location values are copied to the Old properties; on a failed load
        /// nothing is copied and false is returned.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            if (base.LoadAll())
            {
                this.SetOlds();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Discards pending tombstone changes together with the rows' own changes.
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }
        /// <summary>
        /// Reloads the collection through LoadAll before building the map. Dictionary.Add throws on
        /// a repeated GUID, and Value throws when a row's SysNameGUID is null.
        /// </summary>
        public Dictionary<Guid,Systems> GetDictionary()
        {
            this.LoadAll();
            var dict = new Dictionary<Guid,Systems>();
            foreach (var r in this)
            {
                dict.Add(r.SysNameGUID.Value,r);
            }
            return dict;
        }
        /// <summary>
        /// Searches the loaded rows in memory; returns null when none match and throws if more than
        /// one row has the key.
        /// </summary>
        public Systems FindByPrimaryKey(Guid sysNameGUID)
        {
            return this.SingleOrDefault(e => e.SysNameGUID == sysNameGUID);
        }
        /// <summary>
        /// Lets a SystemsCollection be passed wherever a SystemsCollectionProxyStub is expected, by
        /// wrapping it in a new instance.
        /// </summary>
        public static implicit operator SystemsCollectionProxyStub(SystemsCollection coll)
        {
            return new SystemsCollectionProxyStub(coll);
        }

        /// <summary>
        /// Adds a location filter to this collection's query and loads into this instance; returns
        /// this collection when the load reports success, otherwise null.
        /// </summary>
        public SystemsCollection FindByLocation(string location)
        {
            this.Query.Where(this.Query.Location == location);
            if (this.Query.Load())
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern as FindByLocation, filtering on Sysname.
        /// </summary>
        public SystemsCollection FindBySysName(string SysName)
        {
            this.Query.Where(this.Query.Sysname == SysName);
            if (this.Query.Load())
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Both conditions are combined with the query's &amp; operator, so rows must match name
        /// and location.
        /// </summary>
        public SystemsCollection QueryBySysNameLocation(string SysName, String location)
        {
            this.Query.Where(this.Query.Sysname == SysName & this.Query.Location == location);
            if (this.Query.Load())
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// In-memory, case-insensitive match on both Sysname and Location through ToLower. Rows
        /// with an empty name or location never match, an empty argument returns null at once, and
        /// the first match in collection order wins.
        /// </summary>
        public Systems FindSysNameLocationPair(string sysName, string location)
        {
            if (this.Count == 0)
            {
                return null;
            }
            if (string.IsNullOrEmpty(sysName) || string.IsNullOrEmpty(location))
            {
                return null;
            }
            foreach (var r in this)
            {
                if (!string.IsNullOrEmpty(r.Sysname))
                {
                    if (r.Sysname.ToLower() == sysName.ToLower())
                    {
                        if (!string.IsNullOrEmpty(r.Location))
                        {
                            if (r.Location.ToLower() == location.ToLower())
                            {
                                return r;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Loads only the SysName and count columns for names used more than once, so the resulting
        /// rows carry just those values. With Schema dbo the table reads dbo.Systems; with no
        /// schema it reads Systems.
        /// </summary>
        public bool LoadDuplicateSysNames()
        {
            string schemaName = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";
            return this.Load(esQueryType.Text, string.Format("select SysName, count(SysName)  from {0}Systems group by SysName having count(SysName) > 1",schemaName));
        }

        /// <summary>
        /// Counts rows with both the given name and location through parameters; null arguments are
        /// sent as empty strings, so they match only rows storing empty text.
        /// </summary>
        public int GetSysNameExistsCount(string sysName, string location)
        {
            string schemaName = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";
            string sqlText = string.Format("Select  Count(*) FROM {0}Systems WHERE SysName = @SysName AND Location = @Location",schemaName);
            esParameters p = new esParameters();
            p.Add("SysName", string.IsNullOrEmpty(sysName) ? string.Empty : sysName);
            p.Add("Location", string.IsNullOrEmpty(location) ? string.Empty : location);
            return Convert.ToInt32(this.ExecuteScalar(esQueryType.Text, sqlText, p));
        }
        /// <summary>
        /// Same parameterised count, for the name alone.
        /// </summary>
        public int GetSysNameExistsCount(string sysName)
        {
            string schemaName = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";
            string sqlText = string.Format("Select  Count(*) FROM {0}Systems WHERE SysName = @SysName", schemaName);
            esParameters p = new esParameters();
            p.Add("SysName", string.IsNullOrEmpty(sysName) ? string.Empty : sysName);
            return Convert.ToInt32(this.ExecuteScalar(esQueryType.Text, sqlText, p));
        }

        /// <summary>
        /// Runs the given SQL text as is and loads its result into this collection.
        /// </summary>
        public bool LoadFromSQLString(string sql)
        {
            return this.Load(esQueryType.Text, sql);
        }
        /// <summary>
        /// Copies each row's current Sysname, Location and QualifiedLocation into its Old
        /// properties; LoadAll calls this after every successful load.
        /// </summary>
        public void SetOlds()
        {
            foreach (var r in this)
            {
                r.OldSysName = r.Sysname;
                r.OldLocation = r.Location;
                r.OldQualifiedLocation = r.QualifiedLocation;
            }
        }
        public string LocationDelimeter { get; set; }

        public string ElevationSlotDelimeter { get; set; }

        /// <summary>
        /// Counts all rows in the database table, not the rows loaded in this collection.
        /// </summary>
        public int GetTotalCount()
        {
            string schemaName = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";
            string sqlText = string.Format("Select  Count(*) FROM {0}Systems", schemaName);
            return Convert.ToInt32(this.ExecuteScalar(esQueryType.Text, sqlText));
        }
        /// <summary>
        /// WCF transfer wrapper; the implicit conversions let a collection and its packet stand in
        /// for each other, unwrapping through the Collection property.
        /// </summary>
        [DataContract]
        [KnownType(typeof(Systems))]
        public class SystemsCollectionWCFPacket : esCollectionWCFPacket<SystemsCollection>
        {
            public static implicit operator SystemsCollection(SystemsCollectionWCFPacket packet)
            {
                return packet.Collection;
            }

            public static implicit operator SystemsCollectionWCFPacket(SystemsCollection collection)
            {
                return new SystemsCollectionWCFPacket { Collection = collection };
            }
        }
    }
}
