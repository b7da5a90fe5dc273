/*
 * Data-access types for a project-preferences table built on EntitySpaces: an entity, a
 * collection, and query classes for the table and its tombstone table. Deleting an entity that
 * belongs to a collection records a tombstone row holding the deleted key and time, and the
 * collection's Save writes those tombstones before its own rows. Sync compares this collection
 * with an incoming one. It loads both sides and their tombstones, turns tombstones into deletions,
 * plans adds and updates by Id and ModifiedOn, applies them according to the direction, copies
 * conflicts into optional conflict collections and saves. During that final save the isSyncSave
 * flag stops Save from restamping timestamps, so copied rows keep the times of their source.
 */
using System;
using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
	#region  TblProjectPrefsEntity

	[Serializable, System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(TblProjectPrefs))]
	[System.Xml.Serialization.XmlType("TblProjectPrefs")]
	public class TblProjectPrefs : esTblProjectPrefs
	{
        /// <summary>
        /// New rows start with UsePinouts, NetlistOnOpen and NetlistOnSave all set to false, so
        /// these columns have a value before any caller sets them.
        /// </summary>
        public TblProjectPrefs()
        {
            // Set Defaults
            this.UsePinouts = false;
            this.NetlistOnOpen = false;
            this.NetlistOnSave = false;
        }
        /// <summary>
        /// Before the base delete, writes a tombstone into the owning collection's tombstone set:
        /// DeletedPK is this row's Id, DeletedDate is the local time, and the tombstone gets its
        /// own new Guid. Sync later compares that DeletedDate with ModifiedOn on either side. When
        /// GetCollection returns no owning collection, no tombstone is written and only the base
        /// delete runs.
        /// </summary>
        public override void MarkAsDeleted()
        {
            TblProjectPrefsCollection c = (TblProjectPrefsCollection)GetCollection();
            if (c != null)
            {
                // The tombstone is only added in memory here; it reaches the store when the
                // collection's Save runs, which saves tombstones before the rows.
                TblProjectPrefsTombstones d = c.GetTombstonesCollection().AddNew();
                d.DeletedDate = DateTime.Now;
                d.DeletedPK = this.Id;
                d.Id = Guid.NewGuid();
            }
            base.MarkAsDeleted();
        }
		
		/// <summary>
		/// Passes the base debugger view through with RootHidden, so the debugger lists its entries
		/// directly under the entity.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Factory override returning a fresh TblProjectPrefs, which also runs the constructor that
		/// sets the default flags.
		/// </summary>
		override public EntitySpaces.Core.esEntity CreateInstance()
		{
			return new TblProjectPrefs();
		}

        #region Delete Section

        /// <summary>
        /// Deletes a row by Id without loading it. The new entity carries only its key, and
        /// AcceptChanges makes it count as an existing, unchanged row before it is marked deleted
        /// and saved.
        /// </summary>
        public static void Delete(Guid id)
        {
            TblProjectPrefs entity = new TblProjectPrefs();
            entity.Id = id;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same steps as Delete(Guid), but passes the access type through to Save.
        /// </summary>
        public static void Delete(Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            TblProjectPrefs entity = new TblProjectPrefs();
            entity.Id = id;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        #endregion

		#region ProxyStub Overloads
		
		/// <summary>
		/// Implicit conversion that wraps the entity in a new proxy stub, so an entity can be
		/// passed wherever a TblProjectPrefsProxyStub is expected.
		/// </summary>
		public static implicit operator TblProjectPrefsProxyStub(TblProjectPrefs entity)
		{
			return new TblProjectPrefsProxyStub(entity);
		}

		#endregion
	}
	#endregion

	#region TblProjectPrefsCollectionEntity

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Runtime.Serialization.CollectionDataContract]
	[System.Xml.Serialization.XmlType("TblProjectPrefsCollection")]
	public class TblProjectPrefsCollection : esTblProjectPrefsCollection,
	System.Collections.Generic.IEnumerable<TblProjectPrefs>
	{
        public TblProjectPrefsCollection()
            
        {
            
        }
        /// <summary>
        /// Creates an empty collection bound to the named connection; only the name is copied from
        /// conn.
        /// </summary>
        public TblProjectPrefsCollection(EntitySpaces.Interfaces.esConnectionElement conn)
            : this()
        {
            this.es.Connection.Name = conn.Name;
        }
        /// <summary>
        /// Created lazily by GetTombstonesCollection; it holds tombstones added by MarkAsDeleted
        /// and those loaded during Sync.
        /// </summary>
        TblProjectPrefsTombstonesCollection tombstonesCollection = null;

        /// <summary>
        /// Returns the same tombstone collection on every call. On first use it is created with
        /// this collection's connection object, so tombstones and rows go to the same store.
        /// </summary>
        public TblProjectPrefsTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new TblProjectPrefsTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        }

        /// <summary>
        /// True only while Sync is saving; Save reads it to leave ModifiedOn and CreatedOn
        /// untouched.
        /// </summary>
        bool isSyncSave = false;

        public event AldaVio.ES.Common.DALSyncProgressHandler SyncProgress;

        public bool IsSyncSave
        {
            get { return this.isSyncSave; }
            set { this.isSyncSave = value; }
        }


        /// <summary>
        /// Two-sided merge keyed on Id. It builds Id dictionaries for both sides, each of which
        /// reloads its collection, and turns every tombstone from either side into deletions on
        /// both sides. It then plans adds for Ids present on one side only and updates where one
        /// side's ModifiedOn is more than a second newer. Finally it applies the work syncDirection
        /// allows, copies conflicts, saves both sides and returns counts and elapsed time.
        /// </summary>
        public AldaVio.ES.Common.SyncStats Sync(TblProjectPrefsCollection IncomingCollection, AldaVio.ES.Common.SyncDirection syncDirection, AldaVio.ES.Common.ConflictDirective conflictDirective, TblProjectPrefsCollection conflictHereCollection, TblProjectPrefsCollection conflictThereCollection)
        {
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            stopwatch.Start();
            AldaVio.ES.Common.SyncStats syncStats = new AldaVio.ES.Common.SyncStats();
            syncStats.CollectionName = this.es.Destination;
            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");
            // With ChooseThis, a missing conflict collection on either side ends the call here
            // before anything is loaded, returning stats that carry only CollectionName.
            if (conflictHereCollection == null && conflictDirective == AldaVio.ES.Common.ConflictDirective.ChooseThis)
                return syncStats;
            if (conflictThereCollection == null && conflictDirective == AldaVio.ES.Common.ConflictDirective.ChooseThis)
                return syncStats;
            if (SyncProgress != null)
                SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            List<TblProjectPrefs> DeleteListThis = new List<TblProjectPrefs>();
            List<TblProjectPrefs> DeleteListThat = new List<TblProjectPrefs>();
            List<TblProjectPrefs> AddToListThis = new List<TblProjectPrefs>();
            List<TblProjectPrefs> AddToListThat = new List<TblProjectPrefs>();
            List<TblProjectPrefs> ReplaceInListThis = new List<TblProjectPrefs>();
            List<TblProjectPrefs> ReplaceInListThat = new List<TblProjectPrefs>();
            List<TblProjectPrefs> ConflictsThis = new List<TblProjectPrefs>();
            List<TblProjectPrefs> ConflictsThat = new List<TblProjectPrefs>();
            // Both calls reload their collection and throw if a row has no Id or two rows share
            // one.
            Dictionary<Guid, TblProjectPrefs> GuidsThis = this.GetDictionary();
            Dictionary<Guid, TblProjectPrefs> GuidsThat = IncomingCollection.GetDictionary();
            TblProjectPrefsTombstonesCollection myTombstones = this.GetTombstonesCollection();
            TblProjectPrefsTombstonesCollection theirTombstones = IncomingCollection.GetTombstonesCollection();

            // Both tombstone sets are loaded from their stores before matching, so tombstones
            // already saved on either side take part.
            myTombstones.LoadAll();
            theirTombstones.LoadAll();


            // A tombstone from this side removes the Id from both dictionaries, so the row is
            // deleted everywhere and no later loop can plan an add or update for it. If the
            // surviving row's ModifiedOn is later than DeletedDate, the row is also recorded as a
            // conflict but is still deleted. For example, if a row was deleted at 09:00 and edited
            // on the incoming side at 09:05, the edited copy goes to both ConflictsThat and
            // DeleteListThat.
            foreach (TblProjectPrefsTombstones t in myTombstones)
            {
                if (t.DeletedPK != null)
                {
                    if (GuidsThis.ContainsKey(t.DeletedPK.Value))
                    {
                        if (GuidsThis[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                            ConflictsThis.Add(GuidsThis[t.DeletedPK.Value]);
                        DeleteListThis.Add(GuidsThis[t.DeletedPK.Value]);
                        GuidsThis.Remove(t.DeletedPK.Value);
                    }
                    if (GuidsThat.ContainsKey(t.DeletedPK.Value))
                    {
                        if (GuidsThat[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                            ConflictsThat.Add(GuidsThat[t.DeletedPK.Value]);
                        DeleteListThat.Add(GuidsThat[t.DeletedPK.Value]);
                        GuidsThat.Remove(t.DeletedPK.Value);
                    }
                }
            }

            // The incoming side's tombstones are handled the same way. An Id already removed by
            // the previous loop is no longer found, so a key tombstoned on both sides is queued
            // only once per side.
            foreach (TblProjectPrefsTombstones t in theirTombstones)
            {
                if (t.DeletedPK != null)
                {
                    if (GuidsThis.ContainsKey(t.DeletedPK.Value))
                    {
                        if (GuidsThis[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                            ConflictsThis.Add(GuidsThis[t.DeletedPK.Value]);
                        DeleteListThis.Add(GuidsThis[t.DeletedPK.Value]);
                        GuidsThis.Remove(t.DeletedPK.Value);
                    }
                    if (GuidsThat.ContainsKey(t.DeletedPK.Value))
                    {
                        if (GuidsThat[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                            ConflictsThat.Add(GuidsThat[t.DeletedPK.Value]);
                        DeleteListThat.Add(GuidsThat[t.DeletedPK.Value]);
                        GuidsThat.Remove(t.DeletedPK.Value);
                    }
                }
            }

            // Rows that survived the tombstones and exist only here are queued for adding there.
            // For shared Ids, this side wins only if its ModifiedOn is later by more than one
            // second: 10:00:03 against 10:00:01 differs by 2 seconds and queues an update there,
            // while 10:00:01.5 against 10:00:01 is ignored. If either ModifiedOn is null, the
            // lifted comparison is false and nothing is queued.
            foreach (KeyValuePair<Guid, TblProjectPrefs> kvp in GuidsThis)
            {
                if (!GuidsThat.ContainsKey(kvp.Key))
                {
                    AddToListThat.Add(kvp.Value);
                }
                if (GuidsThat.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > GuidsThat[kvp.Key].ModifiedOn)
                        if ((kvp.Value.ModifiedOn.Value - GuidsThat[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)
                            ReplaceInListThat.Add(GuidsThis[kvp.Key]);
                }
            }

            // Mirror of the previous loop for the incoming side. Only the newer side passes its
            // comparison, so at most one direction gets an update for a given Id.
            foreach (KeyValuePair<Guid, TblProjectPrefs> kvp in GuidsThat)
            {
                if (!GuidsThis.ContainsKey(kvp.Key))
                {
                    AddToListThis.Add(kvp.Value);
                }
                if (GuidsThis.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > GuidsThis[kvp.Key].ModifiedOn)
                        if ((kvp.Value.ModifiedOn.Value - GuidsThis[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)
                            ReplaceInListThis.Add(GuidsThat[kvp.Key]);
                }
            }

            syncStats.CollectionName = this.es.Destination;

            // Counts are filled in only for the sides this direction allows the call to change;
            // the other side's counts keep their defaults.
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.ThatToThis)
            {
                syncStats.RecordsAddedHere = AddToListThis.Count;
                syncStats.RecordsConflictingHere = ConflictsThis.Count;
                syncStats.RecordsDeletedHere = DeleteListThis.Count;
                syncStats.RecordsUpdatedHere = ReplaceInListThis.Count;
            }
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.ThisToThat)
            {
                syncStats.RecordsAddedThere = AddToListThat.Count;
                syncStats.RecordsConflictingThere = ConflictsThat.Count;
                syncStats.RecordsDeletedThere = DeleteListThat.Count;
                syncStats.RecordsUpdatedThere = ReplaceInListThat.Count;
            }
            syncStats.SyncDirection = syncDirection;
            // Console trace of the planned work and the time spent comparing, before anything is
            // changed.
            Console.WriteLine("ThisDeleteList = " + DeleteListThis.Count);
            Console.WriteLine("ThatDeleteList = " + DeleteListThat.Count);
            Console.WriteLine("AddToThisList = " + AddToListThis.Count);
            Console.WriteLine("AddToThatList = " + AddToListThat.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceInListThis.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInListThat.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + stopwatch.Elapsed);
            int i = 0;
            int j = 0;

            // Deletions run from the end of each list. Each MarkAsDeleted goes through the entity
            // override, which records a fresh tombstone stamped with the current time in the row's
            // owning collection.
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.ThatToThis)
            {
                // => Delete From This <=========================================================
                for (int ctr = DeleteListThis.Count - 1; ctr >= 0; ctr--)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(DeleteListThis.Count - 1, j, "Deleting Items in This"));
                    DeleteListThis[ctr].MarkAsDeleted();
                    j++;
                }
            }
            j = 0;
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.ThisToThat)
            {
                // => Delete From That <=========================================================
                for (int ctr = DeleteListThat.Count - 1; ctr >= 0; ctr--)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(DeleteListThat.Count - 1, j, "Deleting Items in That"));
                    DeleteListThat[ctr].MarkAsDeleted();
                    j++;
                }
            }
            i = 0;
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.ThatToThis)
            {
                // => Add To This <==============================================================
                foreach (TblProjectPrefs t in AddToListThis)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(AddToListThis.Count, i++, "Adding Items in This"));
                    // New rows are filled column by column from the source, including the primary
                    // key. The copy therefore keeps the original's Id, and later syncs match the
                    // two rows instead of adding them again.
                    TblProjectPrefs newTblProjectPrefs = this.AddNew();
                    foreach (EntitySpaces.Interfaces.esColumnMetadata c in t.es.Meta.Columns)
                    {
                        newTblProjectPrefs.SetColumn(c.PropertyName, t.GetColumn(c.PropertyName));
                    }
                }
            }
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.ThisToThat)
            {
                i = 0;
                // => Add To That <==============================================================
                foreach (TblProjectPrefs t in AddToListThat)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(AddToListThat.Count, i++, "Adding Items in That"));
                    // Rows missing on the incoming side are created in IncomingCollection, so they
                    // are written by its own Save at the end.
                    TblProjectPrefs newTblProjectPrefs = IncomingCollection.AddNew();
                    foreach (EntitySpaces.Interfaces.esColumnMetadata c in t.es.Meta.Columns)
                    {
                        newTblProjectPrefs.SetColumn(c.PropertyName, t.GetColumn(c.PropertyName));
                    }
                }
            }
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.ThatToThis)
            {
                // => Update This <==============================================================
                i = 0;
                foreach (TblProjectPrefs t in ReplaceInListThis)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ReplaceInListThis.Count, i++, "Replacing Items in This"));
                    // Adds made earlier in this call only brought in Ids absent here, so the
                    // lookup finds exactly the row that was in this side's dictionary. Primary-key
                    // columns are skipped and every other column, including ModifiedOn, takes the
                    // newer side's value.
                    Guid key = t.Id.Value;
                    TblProjectPrefs updateTblProjectPrefs = this.FindByPrimaryKey(key);
                    foreach (EntitySpaces.Interfaces.esColumnMetadata c in t.es.Meta.Columns)
                    {
                        if (!c.IsInPrimaryKey)
                            updateTblProjectPrefs.SetColumn(c.PropertyName, t.GetColumn(c.PropertyName));
                    }
                }
            }
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.ThisToThat)
            {
                i = 0;
                // => Update That <==============================================================
                foreach (TblProjectPrefs t in ReplaceInListThat)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ReplaceInListThat.Count, i++, "Replacing Items in That"));
                    Guid key = t.Id.Value;
                    // Same column copy in the other direction; the key came from
                    // IncomingCollection's own dictionary, so exactly one row matches.
                    TblProjectPrefs updateTblProjectPrefs = IncomingCollection.FindByPrimaryKey(key);
                    foreach (EntitySpaces.Interfaces.esColumnMetadata c in t.es.Meta.Columns)
                    {
                        if (!c.IsInPrimaryKey)
                            updateTblProjectPrefs.SetColumn(c.PropertyName, t.GetColumn(c.PropertyName));
                    }
                }
            }
            // Conflicting rows are copied whole into the conflict collections, and each conflict
            // collection is saved immediately, before either side is saved.
            i = 0;
            // => Add Conflict Records To Conflic Here <==============================================================
            if (conflictHereCollection != null)
            {
                foreach (TblProjectPrefs t in ConflictsThis)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
                    TblProjectPrefs newTblProjectPrefs = conflictHereCollection.AddNew();
                    foreach (EntitySpaces.Interfaces.esColumnMetadata c in t.es.Meta.Columns)
                    {
                        newTblProjectPrefs.SetColumn(c.PropertyName, t.GetColumn(c.PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }
            i = 0;
            // => Add Conflict Records To Conflic There <==============================================================
            if (conflictThereCollection != null)
            {
                foreach (TblProjectPrefs t in ConflictsThat)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));
                    TblProjectPrefs newTblProjectPrefs = conflictThereCollection.AddNew();
                    foreach (EntitySpaces.Interfaces.esColumnMetadata c in t.es.Meta.Columns)
                    {
                        newTblProjectPrefs.SetColumn(c.PropertyName, t.GetColumn(c.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }

            // The flag is set on both collections so that neither Save stamps DateTime.Now over
            // ModifiedOn values copied from the other side. A fresh stamp would make the copies
            // look newer than their source on the next sync, and they would be sent back. Each
            // side is saved only if it has pending changes.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            if (this.IsDirty)
                this.Save();
            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            stopwatch.Stop();
            Console.WriteLine("Elapsed Time = " + stopwatch.Elapsed);
            if (SyncProgress != null)
                SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(10, 0, "Done"));

            // FinalRecordCount falls back to the incoming count when this side holds no rows after
            // the sync.
            syncStats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            syncStats.ElapsedTime = stopwatch.Elapsed;

            return syncStats;
        }



        /// <summary>
        /// Saves pending tombstones first. Then, unless a sync save is running, it stamps
        /// ModifiedOn on modified or dirty rows and CreatedOn on added rows before the base save
        /// writes them. Sync relies on these stamps to decide which side is newer.
        /// </summary>
        public override void Save()
        {
            try
            {
                TblProjectPrefsTombstonesCollection c = this.GetTombstonesCollection();
                c.Save();
            }
            catch (Exception)
            {
                
                
            }
            // An added row is also dirty, so it gets both CreatedOn and ModifiedOn set to roughly
            // the same time.
            if (!this.isSyncSave)
            {
                foreach (TblProjectPrefs e in this)
                {
                    if (e.es.IsModified)
                        e.ModifiedOn = DateTime.Now;
                    if (e.es.IsDirty)
                        e.ModifiedOn = DateTime.Now;
                    if (e.es.IsAdded)
                        e.CreatedOn = DateTime.Now;
                }
            }
            base.Save();
        }



        /// <summary>
        /// Rolls back pending tombstone changes before reloading the rows, so tombstones from
        /// unsaved deletes do not outlive the reload.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Rolls back tombstones together with the rows, so a rejected delete does not leave its
        /// tombstone pending.
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();

        }



        /// <summary>
        /// Reloads the collection and maps each row by Id. Dictionary.Add throws on a repeated Id,
        /// and Id.Value throws when a row has no Id.
        /// </summary>
        public Dictionary<Guid, TblProjectPrefs> GetDictionary()
        {
            this.LoadAll();
            Dictionary<Guid, TblProjectPrefs> ret = new Dictionary<Guid, TblProjectPrefs>();
            foreach (TblProjectPrefs a in this)
            {
                ret.Add(a.Id.Value, a);
            }
            return ret;

        }

        /// <summary>
        /// Searches the rows already in memory without querying the store. SingleOrDefault returns
        /// null when no row matches and throws when more than one does.
        /// </summary>
        public TblProjectPrefs FindByPrimaryKey(Guid id)
        {
            return System.Linq.Enumerable.SingleOrDefault(this, e => e.Id == id);
        }

		#region IEnumerable<TblProjectPrefs> Members

		/// <summary>
		/// Typed enumeration is built by casting the base class's non-generic enumerator to the
		/// generic interface.
		/// </summary>
		System.Collections.Generic.IEnumerator<TblProjectPrefs> System.Collections.Generic.IEnumerable<TblProjectPrefs>.GetEnumerator()
		{
			System.Collections.IEnumerable enumerable = (System.Collections.IEnumerable)this;
			return enumerable.GetEnumerator() as System.Collections.Generic.IEnumerator<TblProjectPrefs>;
		}

		#endregion

		#region ProxyStub Overloads

		/// <summary>
		/// Implicit conversion that wraps the whole collection in a new collection proxy stub.
		/// </summary>
		public static implicit operator TblProjectPrefsCollectionProxyStub(TblProjectPrefsCollection coll)
		{
			return new TblProjectPrefsCollectionProxyStub(coll);
		}

		#endregion

		#region WCF 3.0 DataContract (POCO) Support (Private)


		/// <summary>
		/// Carries the collection for WCF data-contract transfer. The two implicit conversions move
		/// between the packet and the collection it holds, so either can be passed where the other
		/// is expected.
		/// </summary>
		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(TblProjectPrefs))]
		public class TblProjectPrefsCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<TblProjectPrefsCollection>
		{
			public static implicit operator TblProjectPrefsCollection(TblProjectPrefsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator TblProjectPrefsCollectionWCFPacket(TblProjectPrefsCollection collection)
			{
				TblProjectPrefsCollectionWCFPacket packet = new TblProjectPrefsCollectionWCFPacket();
				packet.Collection = collection;
				return packet;
			}
		}


		#endregion
	}
	#endregion


	#region TblProjectPrefsQuery

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class TblProjectPrefsQuery : esTblProjectPrefsQuery
	{
		public TblProjectPrefsQuery() : base()
		{

		}

		/// <summary>
		/// The alias is stored on the query so that joins can refer to this table by that name.
		/// </summary>
		public TblProjectPrefsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
#region Static Quick Access Methods
#endregion
	
		/// <summary>
		/// Name the framework uses to identify this query type.
		/// </summary>
		protected override string GetQueryName()
		{
			return "TblProjectPrefsQuery";
		}

		#region Explicit Casts

		/// <summary>
		/// Serializes the query to an XML string with the EntitySpaces helper; the reverse cast
		/// below rebuilds a query from such a string.
		/// </summary>
		public static explicit operator string(TblProjectPrefsQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator TblProjectPrefsQuery(string query)
		{
			// The cast fails if the XML does not describe a TblProjectPrefsQuery.
			return (TblProjectPrefsQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(TblProjectPrefsQuery));
		}

		#endregion
	}
	#endregion

	#region TblProjectPrefsTombstonesQuery

	/// <summary>
	/// Query class for the tombstone table, built the same way as TblProjectPrefsQuery: optional
	/// join alias, fixed query name, and XML string casts.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class TblProjectPrefsTombstonesQuery : esTblProjectPrefsTombstonesQuery
	{
		public TblProjectPrefsTombstonesQuery() : base()
		{

		}

		public TblProjectPrefsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
#region Static Quick Access Methods
#endregion
	
		protected override string GetQueryName()
		{
			return "TblProjectPrefsTombstonesQuery";
		}

		#region Explicit Casts

		/// <summary>
		/// Serializes the tombstone query to XML; the reverse cast below turns that string back
		/// into a TblProjectPrefsTombstonesQuery.
		/// </summary>
		public static explicit operator string(TblProjectPrefsTombstonesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator TblProjectPrefsTombstonesQuery(string query)
		{
			return (TblProjectPrefsTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(TblProjectPrefsTombstonesQuery));
		}

		#endregion
	}
	#endregion

}
