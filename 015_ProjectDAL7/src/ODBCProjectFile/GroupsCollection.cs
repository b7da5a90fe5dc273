/*
 * Defines the Groups entity and its collection on top of EntitySpaces base classes, adding delete
 * tracking and a two-way sync. When a Groups row that belongs to a GroupsCollection is deleted, a
 * tombstone is recorded in that collection's tombstone set, holding the deleted key and the time
 * of deletion. GroupsCollection.Save writes the tombstones before the rows. Each Groups row lazily
 * loads its Permissions and Users children whose GroupID equals its GroupGUID, and hands its key
 * to newly added children after it is saved. GroupsCollection.Sync matches two collections by
 * GroupGUID and uses both tombstone sets and the ModifiedOn times to decide deletes, inserts,
 * updates and conflicts. It then applies them in the chosen direction and saves both sides with
 * timestamp stamping switched off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, System.Diagnostics.DebuggerDisplay("Data = {Debug}"),
	System.Runtime.Serialization.DataContract, System.Runtime.Serialization.KnownType(typeof(Groups)), System.Xml.Serialization.XmlType("Groups")]
	public class Groups : esGroups
	{
		/// <summary>
		/// Cache for PermissionsCollectionByGroupID; null until the property is first read, and
		/// reset to null by assigning null to the property.
		/// </summary>
		private PermissionsCollection _PermissionsCollectionByGroupID;
		/// <summary>
		/// Cache for UsersCollectionByGroupID, handled the same way as the permissions cache.
		/// </summary>
		private UsersCollection _UsersCollectionByGroupID;

		public Groups()
		{

		}


		/// <summary>
		/// Marks the DAL object Groups to be removed from the database.
		/// When the object is saved it will be removed from the database.
		/// </summary>
		public override void MarkAsDeleted()
		{
			// GetCollection gives the collection holding this row; when there is none the cast
			// yields null and no tombstone is written, so only rows deleted through a
			// GroupsCollection leave a record for Sync.
			GroupsCollection thisColl = (GroupsCollection)this.GetCollection();
			if (thisColl != null)
			{
				// The tombstone joins the owning collection's tombstone set, which Save writes
				// before the row deletes; Sync later reads DeletedPK and DeletedDate to delete the
				// same key on the other side and to flag rows edited after the deletion.
				GroupsTombstones newDel = thisColl.GetTombstonesCollection().AddNew();
				newDel.DeletedDate = DateTime.Now;
				newDel.DeletedPK = this.GroupGUID;
				newDel.Id = Guid.NewGuid();
			}
			// Only marks the row; the database delete is issued when the row or its collection is
			// saved.
			base.MarkAsDeleted();
		}
		// Debug -------------------------------------------------
		#region Debug

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion

		// CreateInstance ----------------------------------------
		/// <summary>
		/// Provides an instance of the <i>Groups</i> object. </summary>
		/// <returns>An instance of the <i>Groups</i> object. </returns>
		public override esEntity CreateInstance()
		{
			return new Groups();
		}
		// Delete ----------------------------------------
		/// <summary>
		/// Delete the object from the database. </summary>
		public static void Delete(System.Guid groupGUID)
		{
			// Builds an entity holding only the key. AcceptChanges makes it count as an existing,
			// unchanged row, so MarkAsDeleted turns it into a delete of that key rather than
			// discarding a pending insert.
			Groups myEntity = new Groups();
			myEntity.GroupGUID = groupGUID;
			myEntity.AcceptChanges();
			myEntity.MarkAsDeleted();
			myEntity.Save();
		}

		// Delete ----------------------------------------
		/// <summary>
		/// Delete the object from the database. </summary>
		public static void Delete(System.Guid groupGUID, esSqlAccessType sqlAccessType)
		{
			// Same steps as the one-argument Delete, with sqlAccessType passed on to Save.
			Groups myEntity = new Groups();
			myEntity.GroupGUID = groupGUID;
			myEntity.AcceptChanges();
			myEntity.MarkAsDeleted();
			myEntity.Save(sqlAccessType);
		}

		// Static quick access methods ----------------------------
		/// <summary>
		/// Provides an alternative way to cast the entity. </summary>
		/// <param name="entity">A DAL <i>Groups</i> object. </param>
		/// <returns>A proxy version of the <i>Groups</i> object. </returns>
		public static implicit operator GroupsProxyStub(Groups entity)
		{
			// Lets a Groups value be used wherever a GroupsProxyStub is expected by wrapping it in
			// a new stub.
			return new GroupsProxyStub(entity);
		}
		#region Prefetches
		
		#region Prefetch_PermissionsCollectionByGroupID
		
		/// <summary>
		/// Tells the prefetch engine how to fill PermissionsCollectionByGroupID: child rows match
		/// where their GroupID equals this row's GroupGUID, a single-column key, and the delegate
		/// below builds the join.
		/// </summary>
		public static esPrefetchMap Prefetch_PermissionsCollectionByGroupID
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(PermissionsCollectionByGroupID_Delegate);
				map.PropertyName = "PermissionsCollectionByGroupID";
				map.MyColumnName = "GroupID";
				map.ParentColumnName = "GroupGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		#endregion

		/// <summary>
		/// Called while a prefetch query chain is built. A new aliased GroupsQuery is joined to the
		/// chain's root on GroupGUID = GroupID and becomes data.You, so that a deeper level joins
		/// from it. On the first level data.You is null, so a fresh PermissionsQuery is created and
		/// becomes the root.
		/// </summary>
		static private void PermissionsCollectionByGroupID_Delegate(esPrefetchParameters data)
		{
			GroupsQuery rootQuery = new GroupsQuery(data.NextAlias());
			PermissionsQuery parent = data.You != null ? data.You as PermissionsQuery : new PermissionsQuery(data.NextAlias());
			if (data.Root == null) { data.Root = parent; }

			data.Root.InnerJoin(rootQuery).On(rootQuery.GroupGUID == parent.GroupID);			
			data.You = rootQuery;
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public PermissionsCollection PermissionsCollectionByGroupID
        {
            get
            {
                // The first read creates the collection on this row's connection and registers it
                // with SetPostSave so it is saved after this row. Later reads return the same
                // instance without querying again.
                if(this._PermissionsCollectionByGroupID == null)
                {
                    this._PermissionsCollectionByGroupID = new PermissionsCollection();
                    this._PermissionsCollectionByGroupID.es.Connection.Name = this.es.Connection.Name;
                    this.SetPostSave("PermissionsCollectionByGroupID", this._PermissionsCollectionByGroupID);
                    // Without a key nothing is loaded and no foreign key is recorded, so added
                    // children get their GroupID only through ApplyPostSaveKeys.
                    if (this.GroupGUID != null)
					{
						// With lazy loading disabled the collection stays empty, but the foreign
						// key is still recorded below so new children pick up GroupID.
						if(!this.es.IsLazyLoadDisabled)
						{
	                        this._PermissionsCollectionByGroupID.Query.Where(this._PermissionsCollectionByGroupID.Query.GroupID == this.GroupGUID);
							this._PermissionsCollectionByGroupID.Query.Load();
						}


                        // Auto-hook up Foreign Key
                        this._PermissionsCollectionByGroupID.fks.Add("GroupID", this.GroupGUID);

                    }
                }

				return this._PermissionsCollectionByGroupID;
            }
			
            set
            {
            	// Only null is accepted. Assigning null drops the cached collection and its
            	// post-save registration, so the next read builds and loads it again; any other
            	// value throws.
            	if(value != null) throw new Exception("'value' Must be null");
  				
       			if(this._PermissionsCollectionByGroupID != null)
				{
					RemovePostSave("PermissionsCollectionByGroupID");
					this._PermissionsCollectionByGroupID = null;
					this.OnPropertyChanged("PermissionsCollectionByGroupID");
				} 
            }			
        }

		#region Prefetch_UsersCollectionByGroupID
		
		/// <summary>
		/// Prefetch description for UsersCollectionByGroupID, matching Users.GroupID to this row's
		/// GroupGUID.
		/// </summary>
		public static esPrefetchMap Prefetch_UsersCollectionByGroupID
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(UsersCollectionByGroupID_Delegate);
				map.PropertyName = "UsersCollectionByGroupID";
				map.MyColumnName = "GroupID";
				map.ParentColumnName = "GroupGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		#endregion

		/// <summary>
		/// Builds the prefetch join for Users the same way as the permissions delegate, creating a
		/// UsersQuery as root on the first level.
		/// </summary>
		static private void UsersCollectionByGroupID_Delegate(esPrefetchParameters data)
		{
			GroupsQuery rootQuery = new GroupsQuery(data.NextAlias());
			UsersQuery parent = data.You != null ? data.You as UsersQuery : new UsersQuery(data.NextAlias());
			if (data.Root == null) { data.Root = parent; }

			data.Root.InnerJoin(rootQuery).On(rootQuery.GroupGUID == parent.GroupID);			
			data.You = rootQuery;
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public UsersCollection UsersCollectionByGroupID
        {
            get
            {
                // Lazy creation, post-save registration, loading and foreign-key setup follow the
                // same rules as PermissionsCollectionByGroupID.
                if(this._UsersCollectionByGroupID == null)
                {
                    this._UsersCollectionByGroupID = new UsersCollection();
                    this._UsersCollectionByGroupID.es.Connection.Name = this.es.Connection.Name;
                    this.SetPostSave("UsersCollectionByGroupID", this._UsersCollectionByGroupID);
                    if (this.GroupGUID != null)
					{
						if(!this.es.IsLazyLoadDisabled)
						{
	                        this._UsersCollectionByGroupID.Query.Where(this._UsersCollectionByGroupID.Query.GroupID == this.GroupGUID);
							this._UsersCollectionByGroupID.Query.Load();
						}


                        // Auto-hook up Foreign Key
                        this._UsersCollectionByGroupID.fks.Add("GroupID", this.GroupGUID);

                    }
                }

				return this._UsersCollectionByGroupID;
            }
			
            set
            {
            	// Same null-only rule as the permissions setter: null clears the cache so the next
            	// read reloads.
            	if(value != null) throw new Exception("'value' Must be null");
  				
       			if(this._UsersCollectionByGroupID != null)
				{
					RemovePostSave("UsersCollectionByGroupID");
					this._UsersCollectionByGroupID = null;
					this.OnPropertyChanged("UsersCollectionByGroupID");
				} 
            }			
        }

		
		/// <summary>
		/// Maps a prefetch property name to its collection. Reading the property creates the
		/// collection and, unless lazy loading is off, loads it; any other name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch (name)
			{
									case "PermissionsCollectionByGroupID":
						coll = this.PermissionsCollectionByGroupID;
						break;
										case "UsersCollectionByGroupID":
						coll = this.UsersCollectionByGroupID;
						break;
				}

			return coll;
		}
		
		/// <summary>
		/// 	Used internally for retrieving AutoIncrementing keys
		/// 	during hierarchical PreSave.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Returns one descriptor per child collection, Permissions then Users, each carrying a
			// blank child entity that describes its row type.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
									{ esPropertyDescriptor descHNoF = new esPropertyDescriptor(this, "PermissionsCollectionByGroupID", typeof(PermissionsCollection), new Permissions()); props.Add(descHNoF); }
										{ esPropertyDescriptor descHNoF = new esPropertyDescriptor(this, "UsersCollectionByGroupID", typeof(UsersCollection), new Users()); props.Add(descHNoF); }
									return props;
		}
		
		/// <summary>
		/// 	Used internally. For system use only.
		/// </summary>
        private void Apply(esEntityCollectionBase coll, string key, object value)
        {
            // Only rows still pending insert receive the value; rows that are already loaded or
            // saved keep their existing column value.
            foreach (esEntity obj in coll)
            {
                if (obj.es.IsAdded)
                {
                    obj.SetProperty(key, value);
                }
            }
        }
		
		#region ApplyPostSaveKeys
				
		/// <summary>
		/// 	Used internally. For system use only.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{																		if(this._PermissionsCollectionByGroupID != null)
			{
				// Runs after this row is saved, so that added children receive its GroupGUID as
				// GroupID before they are saved. A child collection that was never read is still
				// null and is skipped.
				Apply(this._PermissionsCollectionByGroupID, "GroupID", this.GroupGUID);
			}														if(this._UsersCollectionByGroupID != null)
			{
				Apply(this._UsersCollectionByGroupID, "GroupID", this.GroupGUID);
			}									
		}
		#endregion

		#endregion
	}


	/// <summary>
	/// A collection of Groups rows that owns its own tombstone collection, stamps CreatedOn and
	/// ModifiedOn on normal saves, and can merge itself with another GroupsCollection through Sync.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("GroupsCollection")]
	[System.Runtime.Serialization.CollectionDataContract]
	public class GroupsCollection : esGroupsCollection, IEnumerable<Groups>
	{
		public GroupsCollection()
		{

		}

		/// <summary>
		/// Only the connection name is taken from conn.
		/// </summary>
		public GroupsCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

        /// <summary>
        /// Raised during each Sync step with a total, a current position and a step label; Sync
        /// checks for null, so no handler is required.
        /// </summary>
        public event AldaVio.ES.Common.DALSyncProgressHandler SyncProgress;
		
        private GroupsTombstonesCollection tombstonesCollection;
        public GroupsTombstonesCollection GetTombstonesCollection()
        {
            // Created once per collection and given this collection's connection object, so
            // tombstones are read and written on the same database as the rows.
            if (tombstonesCollection == null)
            {
                this.tombstonesCollection = new GroupsTombstonesCollection();
                this.tombstonesCollection.es.Connection = es.Connection;
            }

            return tombstonesCollection;
        }

        /// <summary>
        /// While true, Save leaves CreatedOn and ModifiedOn untouched. Sync sets it around its own
        /// saves so that copied timestamps survive, and the next comparison does not treat copied
        /// rows as freshly edited.
        /// </summary>
        private bool isSyncSave = false;
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

        /// <summary>
        /// Merges this collection (This) with IncomingCollection (That) by GroupGUID. syncDirection
        /// chooses which side is written: ToThis, ToThat or This_and_That. The conflict collections
        /// receive copies of rows that were deleted on one side after being edited. Returns counts
        /// only for the sides that were written, plus the elapsed time.
        /// </summary>
        public AldaVio.ES.Common.SyncStats Sync(GroupsCollection IncomingCollection, AldaVio.ES.Common.SyncDirection syncDirection, AldaVio.ES.Common.ConflictDirective conflictDirective, GroupsCollection conflictHereCollection, GroupsCollection conflictThereCollection)
        {
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            stopwatch.Start();
            AldaVio.ES.Common.SyncStats stats = new AldaVio.ES.Common.SyncStats();
            stats.CollectionName = this.es.Destination;

            // Throws before anything is loaded when the other side is missing.
            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // Under Leave_in_place both conflict collections are needed. If either is null, the
            // method returns stats carrying only the collection name, and nothing is loaded or
            // changed.
            if ((conflictHereCollection == null) && (conflictDirective == AldaVio.ES.Common.ConflictDirective.Leave_in_place))
            {
                
                return stats;
            }

            if ((conflictThereCollection == null) && (conflictDirective == AldaVio.ES.Common.ConflictDirective.Leave_in_place))
            {
                return stats;
            }

            if (this.SyncProgress != null)
                this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));

            List<Groups> ThisDeleteList = new List<Groups>();
            List<Groups> ThatDeleteList = new List<Groups>();
            List<Groups> AddToThisList = new List<Groups>();
            List<Groups> AddToThatList = new List<Groups>();
            List<Groups> ReplaceInThisList = new List<Groups>();
            List<Groups> ReplaceInThatList = new List<Groups>();
            List<Groups> ConflictsThis = new List<Groups>();
            List<Groups> ConflictsThat = new List<Groups>();

            // GetDictionary reloads each collection through LoadAll, which also discards unsaved
            // tombstones, so both sides are compared as stored. A row with a null GroupGUID or a
            // repeated key throws here.
            Dictionary<Guid, Groups> dicThis = this.GetDictionary();
            Dictionary<Guid, Groups> dicThat = IncomingCollection.GetDictionary();

            GroupsTombstonesCollection tombstonesThis = this.GetTombstonesCollection();
            GroupsTombstonesCollection tombstonesThat = IncomingCollection.GetTombstonesCollection();

            // Tombstones are loaded only after both dictionaries are built; each LoadAll first
            // rejects pending tombstone changes.
            tombstonesThis.LoadAll();
            tombstonesThat.LoadAll();

            //Find Deletes
            foreach (GroupsTombstones dt in tombstonesThis)
            {
                // A tombstone removes its key from both sides. A row whose ModifiedOn is later
                // than DeletedDate was edited after the delete, so it is copied to the conflict
                // list but still deleted. Removing the key from the dictionary keeps it out of the
                // add and replace passes and out of the second tombstone loop, so a key in both
                // tombstone sets is listed only once.
                if (dt.DeletedPK != null)
                {
                    if(dicThis.ContainsKey(dt.DeletedPK.Value))
                    {
                        if (dicThis[dt.DeletedPK.Value].ModifiedOn > dt.DeletedDate)
                        {
                            ConflictsThis.Add(dicThis[dt.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(dicThis[dt.DeletedPK.Value]);
                        dicThis.Remove(dt.DeletedPK.Value);
                    }
                    if(dicThat.ContainsKey(dt.DeletedPK.Value))
                    {
                        if (dicThat[dt.DeletedPK.Value].ModifiedOn > dt.DeletedDate)
                        {
                            ConflictsThat.Add(dicThat[dt.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(dicThat[dt.DeletedPK.Value]);
                        dicThat.Remove(dt.DeletedPK.Value);
                    }
                }
            }

            //Find Deletes
            foreach (GroupsTombstones dt in tombstonesThat)
            {
                // Same handling for tombstones recorded on That, so a deletion on either side
                // removes the row from both.
                if (dt.DeletedPK != null)
                {
                    if (dicThis.ContainsKey(dt.DeletedPK.Value))
                    {
                        if (dicThis[dt.DeletedPK.Value].ModifiedOn > dt.DeletedDate)
                        {
                            ConflictsThis.Add(dicThis[dt.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(dicThis[dt.DeletedPK.Value]);
                        dicThis.Remove(dt.DeletedPK.Value);
                    }
                    if (dicThat.ContainsKey(dt.DeletedPK.Value))
                    {
                        if (dicThat[dt.DeletedPK.Value].ModifiedOn > dt.DeletedDate)
                        {
                            ConflictsThat.Add(dicThat[dt.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(dicThat[dt.DeletedPK.Value]);
                        dicThat.Remove(dt.DeletedPK.Value);
                    }
                }
            }

            // Keys left only in This are queued for adding to That. For a key on both sides, This
            // wins only when its ModifiedOn is more than one second later. For example, 12.0 s
            // against 10.5 s differs by 1.5 s and queues a replace, while 12.0 s against 11.4 s
            // differs by 0.6 s and changes nothing.
            foreach (KeyValuePair<Guid, Groups> MyPair in dicThis)
            {
                //AddToThat
                if (!dicThat.ContainsKey(MyPair.Key))
                {
                    AddToThatList.Add(MyPair.Value);
                }
                //Replace that
                if (dicThat.ContainsKey(MyPair.Key))
                {
                    if (MyPair.Value.ModifiedOn > dicThat[MyPair.Key].ModifiedOn)
                    {
                        // If either ModifiedOn is null, the lifted comparison above is false, so
                        // .Value is reached only when both times exist.
                        if ((MyPair.Value.ModifiedOn.Value - dicThat[MyPair.Key].ModifiedOn.Value).TotalSeconds > 1)
                        {
                            ReplaceInThatList.Add(dicThis[MyPair.Key]);
                        }
                    }
                }
            }

            // Mirror of the pass above: keys only in That are queued for This, and That replaces
            // This when it is more than one second newer. Equal or close times change neither
            // side.
            foreach (KeyValuePair<Guid, Groups> MyPair in dicThat)
            {
                //AddToThis
                if (!dicThis.ContainsKey(MyPair.Key))
                {
                    AddToThisList.Add(MyPair.Value);
                }
                //Replace this
                if (dicThis.ContainsKey(MyPair.Key))
                {
                    if (MyPair.Value.ModifiedOn > dicThis[MyPair.Key].ModifiedOn)
                    {
                        if ((MyPair.Value.ModifiedOn.Value - dicThis[MyPair.Key].ModifiedOn.Value).TotalSeconds > 1)
                        {
                            ReplaceInThisList.Add(dicThat[MyPair.Key]);
                        }
                    }
                }
            }

            stats.CollectionName = this.es.Destination;
            // Counts for a side are filled only when that side is written; the other side's counts
            // keep their defaults.
            if (syncDirection == AldaVio.ES.Common.SyncDirection.This_and_That || syncDirection == AldaVio.ES.Common.SyncDirection.ToThis)
            {
                stats.RecordsAddedHere = AddToThisList.Count;
                stats.RecordsConflictingHere = ConflictsThis.Count;
                stats.RecordsDeletedHere = ThisDeleteList.Count;
                stats.RecordsUpdatedHere = ReplaceInThisList.Count;
            }

            if (syncDirection == AldaVio.ES.Common.SyncDirection.This_and_That || syncDirection == AldaVio.ES.Common.SyncDirection.ToThat)
            {
                stats.RecordsAddedThere = AddToThatList.Count;
                stats.RecordsConflictingThere = ConflictsThat.Count;
                stats.RecordsDeletedThere = ThatDeleteList.Count;
                stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            }
            stats.SyncDirection = syncDirection;

            // The list sizes and scan time are written to the console whatever the direction.
            System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            System.Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            System.Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            System.Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

            System.Console.WriteLine("Elapsed Time to scan for changes = " + stopwatch.Elapsed);

            long xprog = 0;
            long currProg = 0;

            if (syncDirection == AldaVio.ES.Common.SyncDirection.This_and_That || syncDirection == AldaVio.ES.Common.SyncDirection.ToThis)
            {
                 // Rows are only marked here; the database deletes happen in the saves at the end.
                 // Each MarkAsDeleted also adds a tombstone to the row's owning collection, so the
                 // deletion is recorded on that side too.
                 for(int i=ThisDeleteList.Count-1; i>=0; i--)
                {
                    if (this.SyncProgress != null) this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ThisDeleteList.Count - 1, (int)currProg, "Deleting Items in This"));

                    ThisDeleteList[i].MarkAsDeleted();
                    currProg++;
                }
            }

            currProg = 0;

            if (syncDirection == AldaVio.ES.Common.SyncDirection.This_and_That || syncDirection == AldaVio.ES.Common.SyncDirection.ToThat)
            {
                for (int i = ThatDeleteList.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null) this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ThatDeleteList.Count - 1, (int)currProg, "Deleting Items in That"));

                    ThatDeleteList[i].MarkAsDeleted();
                    currProg++;
                }
            }

            xprog = 0;

            if (syncDirection == AldaVio.ES.Common.SyncDirection.This_and_That || syncDirection == AldaVio.ES.Common.SyncDirection.ToThis)
            {
                //INSERT
                foreach (Groups currThat in AddToThisList)
                {
                    if (this.SyncProgress != null) this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(AddToThisList.Count, (int)xprog++, "Adding Items in This"));

                    // New rows are created in the receiving collection and filled column by
                    // column, GroupGUID included, so the key matches on both sides. A column
                    // missing from the target's metadata is skipped.
                    Groups NewRow = this.AddNew();
                    foreach (esColumnMetadata col in currThat.es.Meta.Columns)
                    {
                        if (NewRow.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            NewRow.SetColumn(col.PropertyName, currThat.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == AldaVio.ES.Common.SyncDirection.This_and_That || syncDirection == AldaVio.ES.Common.SyncDirection.ToThat)
            {
                xprog = 0;
                foreach (Groups currThat in AddToThatList)
                {
                    if (this.SyncProgress != null) this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(AddToThatList.Count, (int)xprog++, "Adding Items in That"));
                    // Rows from This are added to IncomingCollection with the same column copy.
                    Groups NewRow = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in currThat.es.Meta.Columns)
                    {
                        if (NewRow.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            NewRow.SetColumn(col.PropertyName, currThat.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == AldaVio.ES.Common.SyncDirection.This_and_That || syncDirection == AldaVio.ES.Common.SyncDirection.ToThis)
            {
                xprog = 0;
                //REPLACE
                foreach (Groups currThat in ReplaceInThisList)
                {
                    if (this.SyncProgress != null) this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ReplaceInThisList.Count, (int)xprog++, "Replacing Items in This"));
                    // The key was present in both dictionaries, so a matching row exists here.
                    // Primary key columns are skipped, so only the non-key columns are
                    // overwritten.
                    Groups NewRow = this.FindByPrimaryKey(currThat.GroupGUID.Value);
                    foreach (esColumnMetadata col in currThat.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                        {
                            if (NewRow.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            {
                                NewRow.SetColumn(col.PropertyName, currThat.GetColumn(col.PropertyName));
                            }
                        }
                    }
                }
            }

            if (syncDirection == AldaVio.ES.Common.SyncDirection.This_and_That || syncDirection == AldaVio.ES.Common.SyncDirection.ToThat)
            {
                xprog = 0;
                //REPLACE
                foreach (Groups currThat in ReplaceInThatList)
                {
                    if (this.SyncProgress != null) this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ReplaceInThatList.Count, (int)xprog++, "Replacing Items in That"));
                    // Same non-key column copy into IncomingCollection's matching row.
                    Groups NewRow = IncomingCollection.FindByPrimaryKey(currThat.GroupGUID.Value);
                    foreach (esColumnMetadata col in currThat.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                        {
                            if (NewRow.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            {
                                NewRow.SetColumn(col.PropertyName, currThat.GetColumn(col.PropertyName));
                            }
                        }
                    }
                }
            }

            xprog = 0;
            // Conflict copies are added to the given conflict collection and saved at once; when
            // that collection is null, the conflicts are only counted.
            if (conflictHereCollection != null)
            {
                foreach (Groups prop in ConflictsThis)
                {
                    if (this.SyncProgress != null) this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ConflictsThis.Count, (int)xprog++, "Updating Conflicts Tables"));
                    Groups NewRow = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in prop.es.Meta.Columns)
                    {
                        if (NewRow.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            NewRow.SetColumn(col.PropertyName, prop.GetColumn(col.PropertyName));
                        }
                    }
                }
                conflictHereCollection.Save();
            }

            xprog = 0;
            if (conflictThereCollection != null)
            {
                foreach (Groups prop in ConflictsThat)
                {
                    if (this.SyncProgress != null) this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ConflictsThat.Count, (int)xprog++, "Updating Conflicts Tables"));
                    Groups NewRow = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in prop.es.Meta.Columns)
                    {
                        if (NewRow.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            NewRow.SetColumn(col.PropertyName, prop.GetColumn(col.PropertyName));
                        }
                    }
                }
                conflictThereCollection.Save();
            }

            // The flag is set on both collections so Save keeps the copied timestamps. Each side
            // is saved only if it has changes, and Save writes its tombstones first. The flags are
            // cleared afterwards so that normal saves stamp times again.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            stopwatch.Stop();

            System.Console.WriteLine("Elapsed Time = " + stopwatch.Elapsed);

            if (this.SyncProgress != null) this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(10, 0, "Done"));

            // When This ends up empty, the incoming collection's count is reported instead.
            stats.FinalRecordCount = this.Count == 0 ? IncomingCollection.Count : this.Count;
            stats.ElapsedTime = stopwatch.Elapsed;
            return stats;
        }

		public override void Save()
		{
            // Tombstones are saved before the rows. Any exception from that save is caught and
            // dropped, so the row save still runs.
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                
            }
			// Outside a sync, each modified or dirty row gets ModifiedOn set to the local time,
			// and each added row also gets CreatedOn. This is the same clock MarkAsDeleted uses
			// for DeletedDate, which Sync compares against ModifiedOn.
			if (!this.isSyncSave)
			{
                foreach (Groups myObject in this)
                {
                    if (myObject.es.IsModified)
                    {
                        myObject.ModifiedOn = DateTime.Now;
                    }
                    if (myObject.es.IsDirty)
                    {
                        myObject.ModifiedOn = DateTime.Now;
                    }
                    if (myObject.es.IsAdded)
                    {
                        myObject.CreatedOn = DateTime.Now;
                    }
                }
            }
			base.Save();
		}


        public override bool LoadAll()
        {
            // Pending tombstones are discarded before the rows reload, so deletions not yet saved
            // lose their tombstones.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Tombstones are rolled back together with the rows, so a rejected delete leaves no
            // tombstone behind.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        public Dictionary<Guid, Groups> GetDictionary()
        {
            // Reloads from the database first, then maps each row by GroupGUID. Dictionary.Add
            // throws on a repeated key, and .Value throws on a null key.
            this.LoadAll();
            Dictionary<Guid, Groups> dic = new Dictionary<Guid, Groups>();
            foreach (Groups ent in this)
            {
                dic.Add(ent.GroupGUID.Value, ent);
            } return dic;
        }

        public Groups FindByPrimaryKey (System.Guid groupGUID)
		{
			// Scans the loaded rows; returns null when none matches and throws if more than one
			// row has the key.
			return this.SingleOrDefault(e => e.GroupGUID == groupGUID);
		}

		/// <summary> 
		/// Provides an alternative way to cast the entity. 
		/// </summary>
		/// <param name="coll">A DAL <i>GroupsCollection</i> object. </param>
		/// <returns>A proxy version of the <i>GroupsCollection</i> object. </returns>
		public static implicit operator GroupsCollectionProxyStub(GroupsCollection coll)
		{
			// Lets a GroupsCollection be used wherever a GroupsCollectionProxyStub is expected by
			// wrapping it in a new stub.
			return new GroupsCollectionProxyStub(coll);
		}

		// WCF ----------------------------------------
		/// <summary>
		/// Our WCF DataContract is the Packet itself.
		/// </summary>
		
		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(AldaVio.ProjectFile.DAL.Groups))]
		public class GroupsCollectionWCFPacket :  esCollectionWCFPacket<GroupsCollection>
		{
			/// <summary>
			/// The two conversions make a collection and its WCF packet interchangeable: unwrapping
			/// returns the packet's Collection, and wrapping stores the collection in a new packet.
			/// </summary>
			public static implicit operator GroupsCollection(GroupsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator GroupsCollectionWCFPacket(GroupsCollection collection)
			{
				return new GroupsCollectionWCFPacket(){Collection = collection};
			}
		}	
	}
}
