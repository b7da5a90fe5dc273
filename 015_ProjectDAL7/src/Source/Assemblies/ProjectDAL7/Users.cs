/*
 * Extends the generated Users entity and collection with deletion tracking through tombstones and
 * a two-way sync between two Users collections. Deleting a Users row that belongs to a
 * UsersCollection queues a tombstone in that collection's tombstone collection, which is created
 * on first use. The collection's Save writes tombstones before the rows, and it stamps ModifiedOn
 * and CreatedOn unless a sync save is in progress. Sync loads both sides into dictionaries keyed
 * by GUID and applies tombstones from both sides. It then compares ModifiedOn to decide adds,
 * replacements and conflicts, and copies columns by property name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
	/// Users entity with a delete that leaves a tombstone, a parent group loaded on demand, and
	/// static helpers that delete by key.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
    [KnownType(typeof(Users))]
    [DataContract]
	[XmlType("Users")]
	public class Users : esUsers
	{	
		public Users() 
		{ 
		}

        #region  OVERRIDE DELETE BEHAVIOR
        /// <summary>
        /// Before the base delete runs, and only if the row belongs to a UsersCollection, adds a
        /// tombstone to that collection recording the deleted UserGUID, the local time of deletion
        /// and a fresh Id. Sync compares DeletedDate against ModifiedOn to flag rows that were
        /// edited after they were deleted.
        /// </summary>
        public override void MarkAsDeleted()
        {
            var c = (UsersCollection)this.GetCollection();
            if (c != null)
            {
                UsersTombstones t = c.GetTombstonesCollection().AddNew();
                t.DeletedDate = DateTime.Now;
                t.DeletedPK = this.UserGUID;
                t.Id = Guid.NewGuid();
            }

            base.MarkAsDeleted();
        }
        #endregion

        /// <summary>
        /// Only re-exposes the base debugger view; RootHidden makes the debugger show its items
        /// directly instead of nesting them under Debug.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        public override esEntity CreateInstance()
		{
			return new Users();
		}
		
		#region Housekeeper methods
		/// <summary>
		/// Deletes by key without reading the row first: it builds an entity holding only UserGUID,
		/// accepts it as unchanged so MarkAsDeleted treats it as an existing row, then saves the
		/// delete.
		/// </summary>
		public static void Delete(System.Guid userGUID)
		{
			Users entity = new Users();
			entity.UserGUID = userGUID;
			entity.AcceptChanges(); // Reset the RowState
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same as the single-argument Delete, except that the SQL access type is passed on to
		/// Save.
		/// </summary>
		public static void Delete(System.Guid userGUID, esSqlAccessType sqlAccessType)
		{
			Users entity = new Users();
			entity.UserGUID = userGUID;
			entity.AcceptChanges(); // Reset the RowState
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
		
		/// <summary>
		/// Lets a Users entity be used where a UsersProxyStub is expected, by wrapping it.
		/// </summary>
		public static implicit operator UsersProxyStub(Users entity)
		{
			return new UsersProxyStub(entity);
		}

		#region Foreign Keys

		/// <summary>
		/// Parent group found by matching Groups.GroupGUID against this row's GroupID; it is loaded
		/// on first access and cached in _UpToGroupsByGroupID.
		/// </summary>
		[XmlIgnore]
		public Groups UpToGroupsByGroupID
		{
			get
			{
				// With lazy loading disabled the getter returns null, even if a group was already
				// cached or assigned.
				if(es.IsLazyLoadDisabled) return null;
                
				if(this._UpToGroupsByGroupID == null)
				{
					// A null GroupID leaves the cache empty, so each later access checks again and
					// returns null until a GroupID is set.
					if (this.GroupID.HasValue)
					{
						this._UpToGroupsByGroupID = new Groups();
						// The group is loaded over the same named connection as this row. It is
						// also registered for pre-save so that ApplyPreSaveKeys can copy its key
						// back.
						this._UpToGroupsByGroupID.es.Connection.Name = this.es.Connection.Name;
						this.SetPreSave("UpToGroupsByGroupID", this._UpToGroupsByGroupID);
						this._UpToGroupsByGroupID.Query.Where(this._UpToGroupsByGroupID.Query.GroupGUID == this.GroupID);
						this._UpToGroupsByGroupID.Query.Load();
					}
				}
				return this._UpToGroupsByGroupID;
			}
			
			set
			{
				// Drops any earlier pre-save registration before the new value is stored, so only
				// the current group stays registered.
				this.RemovePreSave("UpToGroupsByGroupID");
				
				// Computed before the fields change, so the notification fires only when a
				// different object is assigned. Reassigning the same group still resets GroupID
				// from it but raises nothing.
				bool performDelayedPropertyChanged = !object.ReferenceEquals(this._UpToGroupsByGroupID, value);
				
				// Assigning null detaches the group and clears the foreign key.
				if(value == null)
				{
					this.GroupID = null;
					this._UpToGroupsByGroupID = null;
				}
				else
				{
					this.GroupID = value.GroupGUID;
					this._UpToGroupsByGroupID = value;
					this.SetPreSave("UpToGroupsByGroupID", this._UpToGroupsByGroupID);
				}
				
				if(performDelayedPropertyChanged)
				{
					OnPropertyChanged("UpToGroupsByGroupID");
				}
			}
		}
		#endregion

		/// <summary>
		/// Before a row that is not deleted is saved, copies the key of any assigned group into
		/// GroupID, so a group whose GroupGUID was set after assignment is still linked.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{	
			if(!this.es.IsDeleted)
			{				
				if(this._UpToGroupsByGroupID != null)
				{
					this.GroupID = this._UpToGroupsByGroupID.GroupGUID;
				}
			}			
		}
	}

	/// <summary>
	/// Users collection that keeps a separate collection of tombstones for deleted rows and can
	/// sync itself with another UsersCollection.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
    [CollectionDataContract]
    [XmlType("UsersCollection")]
    public class UsersCollection : esUsersCollection, IEnumerable<Users>
	{   
        #region Tombstones management

        /// <summary>
        /// Null until GetTombstonesCollection first runs.
        /// </summary>
        private UsersTombstonesCollection tombstonesCollection;

        /// <summary>
        /// Creates the tombstone collection on the first call and gives it this collection's
        /// connection, so tombstones are loaded and saved against the same database as the rows.
        /// </summary>
        public UsersTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new UsersTombstonesCollection();
                tombstonesCollection.es.Connection = es.Connection;
            }

            return tombstonesCollection;
        }
        #endregion
        
        #region Constructors
		public UsersCollection() 
		{ 
		}

        /// <summary>
        /// Copies only the connection name from the supplied element.
        /// </summary>
        public UsersCollection(EntitySpaces.Interfaces.esConnectionElement conn)
        {
            this.es.Connection.Name = conn.Name;
        }
		#endregion

        #region Sync State
        /// <summary>
        /// True only while Sync is saving; it tells Save not to overwrite ModifiedOn and CreatedOn
        /// on rows that were copied from the other side.
        /// </summary>
        private bool isSyncSave = false;
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }
        #endregion

        #region SYNC
        /// <summary>
        /// Reconciles this collection (here) with IncomingCollection (there) and returns counts and
        /// the elapsed time. Tombstones from either side delete matching rows on both sides, and
        /// rows found on only one side are copied to the other. A row present on both sides is
        /// overwritten by the copy whose ModifiedOn is more than one second newer. syncDirection
        /// limits which side is changed, while conflict rows are copied to any conflict collection
        /// that is supplied.
        /// </summary>
        public AldaVio.ES.Common.SyncStats Sync(UsersCollection IncomingCollection,
                AldaVio.ES.Common.SyncDirection syncDirection,
                AldaVio.ES.Common.ConflictDirective conflictDirective,
                UsersCollection conflictHereCollection,
                UsersCollection conflictThereCollection)
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            AldaVio.ES.Common.SyncStats ret = new AldaVio.ES.Common.SyncStats();
            ret.CollectionName = this.es.Destination;
            if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");

            // When the directive is PrioritizeHere and a conflict collection is missing, returns
            // stats that carry only the collection name, without loading or changing either side.
            if (
                    (conflictHereCollection == null
                                && conflictDirective == AldaVio.ES.Common.ConflictDirective.PrioritizeHere)
                    ||
                    (conflictThereCollection == null
                                && conflictDirective
                                        == AldaVio.ES.Common.ConflictDirective.PrioritizeHere)
               )
            {
                // Cannot do sync without adequate conflict resolution
                return ret;
            }

            if (this.SyncProgress != null)
                SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));

            // Work lists are filled during the scan and applied afterwards; "This" means this
            // collection and "That" means IncomingCollection.
            List<Users> ThisDeleteList = new List<Users>();
            List<Users> ThatDeleteList = new List<Users>();
            List<Users> AddToThisList = new List<Users>();
            List<Users> AddToThatList = new List<Users>();
            List<Users> ReplaceInThisList = new List<Users>();
            List<Users> ReplaceInThatList = new List<Users>();
            List<Users> ConflictsThis = new List<Users>();
            List<Users> ConflictsThat = new List<Users>();

            // GetDictionary reloads each collection and keys its rows by UserGUID. Tombstoned rows
            // are removed from these dictionaries below, so the later comparison sees only the
            // surviving rows.
            Dictionary<System.Guid, Users> myDic = this.GetDictionary();
            Dictionary<System.Guid, Users> thereDic = IncomingCollection.GetDictionary();

            UsersTombstonesCollection myTombstones = this.GetTombstonesCollection();
            UsersTombstonesCollection hisTombstones
                    = IncomingCollection.GetTombstonesCollection();

            // Tombstones from both sides are loaded, so a delete recorded on either side removes
            // the row on both.
            myTombstones.LoadAll();
            hisTombstones.LoadAll();

            // For each local tombstone, a matching row on either side is queued for deletion and
            // removed from its dictionary. If that row's ModifiedOn is later than DeletedDate it
            // is also queued as a conflict, but it is still deleted: a row edited at t+5s and
            // tombstoned at t+2s goes into both ConflictsThis and ThisDeleteList.
            foreach (UsersTombstones t in myTombstones)
            {
                if (t.DeletedPK.HasValue && myDic.ContainsKey(t.DeletedPK.Value))
                {
                    if (myDic[t.DeletedPK.Value].ModifiedOn
                                > t.DeletedDate)
                    {
                        ConflictsThis.Add(myDic[t.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(myDic[t.DeletedPK.Value]);
                    myDic.Remove(t.DeletedPK.Value);
                }

                if (t.DeletedPK.HasValue && thereDic.ContainsKey(t.DeletedPK.Value))
                {
                    if (thereDic[t.DeletedPK.Value].ModifiedOn
                                > t.DeletedDate)
                    {
                        ConflictsThat.Add(thereDic[t.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(thereDic[t.DeletedPK.Value]);
                    thereDic.Remove(t.DeletedPK.Value);
                }
            }

            // Same handling for the incoming side's tombstones. A key already removed by a local
            // tombstone is not found again, so a row deleted on both sides is queued only once.
            foreach (UsersTombstones t in hisTombstones)
            {
                if (t.DeletedPK.HasValue && myDic.ContainsKey(t.DeletedPK.Value))
                {
                    if (myDic[t.DeletedPK.Value].ModifiedOn
                                > t.DeletedDate)
                    {
                        ConflictsThis.Add(myDic[t.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(myDic[t.DeletedPK.Value]);
                    myDic.Remove(t.DeletedPK.Value);
                }

                if (t.DeletedPK.HasValue && thereDic.ContainsKey(t.DeletedPK.Value))
                {
                    if (thereDic[t.DeletedPK.Value].ModifiedOn
                                > t.DeletedDate)
                    {
                        ConflictsThat.Add(thereDic[t.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(thereDic[t.DeletedPK.Value]);
                    thereDic.Remove(t.DeletedPK.Value);
                }
            }

            // Rows found only here are queued to be added there. A row on both sides goes to
            // ReplaceInThatList only when its ModifiedOn here is more than one second newer: 1.5 s
            // newer is replaced, while 0.8 s newer or an equal time is left alone.
            foreach (KeyValuePair<System.Guid, Users> kvp in myDic)
            {
                if (!thereDic.ContainsKey(kvp.Key))
                {
                    AddToThatList.Add(kvp.Value);
                }
                if (thereDic.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > thereDic[kvp.Key].ModifiedOn)
                    {
                        TimeSpan ts = (TimeSpan)(kvp.Value.ModifiedOn
                                                    - thereDic[kvp.Key].ModifiedOn);

                        if (ts.TotalSeconds > 1)
                        {
                            ReplaceInThatList.Add(myDic[kvp.Key]);
                        }
                    }
                }
            }

            // Mirror of the previous loop for rows from there. Since only the newer side wins, a
            // key lands in at most one of the two replace lists.
            foreach (KeyValuePair<System.Guid, Users> kvp in thereDic)
            {
                if (!myDic.ContainsKey(kvp.Key))
                {
                    AddToThisList.Add(kvp.Value);
                }
                if (myDic.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > myDic[kvp.Key].ModifiedOn)
                    {
                        TimeSpan ts = (TimeSpan)(kvp.Value.ModifiedOn
                                                    - myDic[kvp.Key].ModifiedOn);

                        if (ts.TotalSeconds > 1)
                        {
                            ReplaceInThisList.Add(thereDic[kvp.Key]);
                        }
                    }
                }
            }

            ret.CollectionName = this.es.Destination;
            // Counts are filled only for the sides the direction allows, and the other side keeps
            // its default values, even though the scan above covered both sides.
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional
                    || syncDirection == AldaVio.ES.Common.SyncDirection.Here)
            {
                ret.RecordsAddedHere = AddToThisList.Count;
                ret.RecordsConflictingHere = ConflictsThis.Count;
                ret.RecordsDeletedHere = ThisDeleteList.Count;
                ret.RecordsUpdatedHere = ReplaceInThisList.Count;
            }
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional
                    || syncDirection == AldaVio.ES.Common.SyncDirection.There)
            {
                ret.RecordsAddedThere = AddToThatList.Count;
                ret.RecordsConflictingThere = ConflictsThat.Count;
                ret.RecordsDeletedThere = ThatDeleteList.Count;
                ret.RecordsUpdatedThere = ReplaceInThatList.Count;
            }
            ret.SyncDirection = syncDirection;
            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed);
            int i = 0;
            int x = 0;

            // Reverse Order to delete here
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional
                  || syncDirection == AldaVio.ES.Common.SyncDirection.Here)
            {
                // Walks ThisDeleteList from the end; the progress total is Count - 1 while x
                // counts up from 0.
                for (i = (ThisDeleteList.Count - 1); i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                        SyncProgress(this,
                                new AldaVio.ES.Common.DALProgressEventArgs(
                                            ThisDeleteList.Count - 1, x,
                                                "Deleting Items in This"));
                    // Through the override above, this also queues a tombstone when the row
                    // belongs to a UsersCollection.
                    ThisDeleteList[i].MarkAsDeleted();
                    x++;
                }
            }
            x = 0;
            // Reverse Order to delete there
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional
                    || syncDirection == AldaVio.ES.Common.SyncDirection.There)
            {
                for (i = (ThatDeleteList.Count - 1); i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                        SyncProgress(this,
                                new AldaVio.ES.Common.DALProgressEventArgs(
                                            ThatDeleteList.Count - 1, x,
                                                "Deleting Items in That"));
                    ThatDeleteList[i].MarkAsDeleted();
                    x++;
                }
            }

            // Add Section Here
            x = 0;
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional
                    || syncDirection == AldaVio.ES.Common.SyncDirection.Here)
            {
                foreach (Users Src in AddToThisList)
                {
                    if (this.SyncProgress != null)
                        SyncProgress(this,
                                new AldaVio.ES.Common.DALProgressEventArgs(
                                        AddToThisList.Count, x++, "Adding Items in This"));
                    // The new row takes every column whose property name also exists in the target
                    // metadata, primary key included, so it keeps the source row's UserGUID.
                    Users Target = this.AddNew();
                    foreach (esColumnMetadata colMeta in Src.es.Meta.Columns)
                    {
                        if (Target.es.Meta.Columns.FindByColumnName(colMeta.PropertyName)
                                != null)
                        {
                            Target.SetColumn(colMeta.PropertyName,
                                            Src.GetColumn(colMeta.PropertyName));
                        }
                    }
                }
            }
            // Add Section There
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional
                    || syncDirection == AldaVio.ES.Common.SyncDirection.There)
            {
                x = 0;
                foreach (Users Src in AddToThatList)
                {
                    if (this.SyncProgress != null)
                        SyncProgress(this,
                                new AldaVio.ES.Common.DALProgressEventArgs(
                                        AddToThatList.Count, x++, "Adding Items in That"));
                    Users Target = IncomingCollection.AddNew();
                    foreach (esColumnMetadata colMeta in Src.es.Meta.Columns)
                    {
                        if (Target.es.Meta.Columns.FindByColumnName(colMeta.PropertyName)
                                != null)
                        {
                            Target.SetColumn(colMeta.PropertyName,
                                            Src.GetColumn(colMeta.PropertyName));
                        }
                    }
                }
            }

            // Replace Section Here
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional
                    || syncDirection == AldaVio.ES.Common.SyncDirection.Here)
            {
                x = 0;
                foreach (Users Src in ReplaceInThisList)
                {
                    if (this.SyncProgress != null)
                        SyncProgress(this,
                                new AldaVio.ES.Common.DALProgressEventArgs(
                                        ReplaceInThisList.Count, x++,
                                                "Replacing Items in This"));
                    // The key comes from a row present on both sides, so the lookup finds a
                    // target; SingleOrDefault throws if the collection holds that key twice.
                    Users Target = this.FindByPrimaryKey(Src.UserGUID.Value);
                    foreach (esColumnMetadata colMeta in Src.es.Meta.Columns)
                    {
                        // Primary key columns are skipped, and every other column the target knows
                        // is overwritten with the source value.
                        if (!colMeta.IsInPrimaryKey
                                && Target.es.Meta.Columns.FindByColumnName(
                                                colMeta.PropertyName) != null)
                        {
                            Target.SetColumn(colMeta.PropertyName,
                                             Src.GetColumn(colMeta.PropertyName));
                        }
                    }
                }
            }
            // Replace Section There
            if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional
                    || syncDirection == AldaVio.ES.Common.SyncDirection.There)
            {
                x = 0;
                foreach (Users Src in ReplaceInThatList)
                {
                    if (this.SyncProgress != null)
                        SyncProgress(this,
                                new AldaVio.ES.Common.DALProgressEventArgs(
                                        ReplaceInThatList.Count, x++,
                                            "Replacing Items in That"));
                    Users Target =
                            IncomingCollection.FindByPrimaryKey(Src.UserGUID.Value);
                    foreach (esColumnMetadata colMeta in Src.es.Meta.Columns)
                    {
                        if (!colMeta.IsInPrimaryKey
                                && Target.es.Meta.Columns.FindByColumnName(
                                        colMeta.PropertyName) != null)
                        {
                            Target.SetColumn(colMeta.PropertyName,
                                             Src.GetColumn(colMeta.PropertyName));
                        }
                    }
                }
            }

            x = 0;
            // Replace conflict records here
            if (conflictHereCollection != null)
            {
                foreach (Users Src in ConflictsThis)
                {
                    if (this.SyncProgress != null)
                        SyncProgress(this,
                                new AldaVio.ES.Common.DALProgressEventArgs(
                                        ConflictsThis.Count, x++,
                                            "Updating Conflicts Tables"));
                    // Copies include the key, so each conflict row keeps the UserGUID of the row
                    // that was deleted.
                    Users Target = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata colMeta in Src.es.Meta.Columns)
                    {
                        if (Target.es.Meta.Columns.FindByColumnName(colMeta.PropertyName)
                                != null)
                        {
                            Target.SetColumn(colMeta.PropertyName,
                                             Src.GetColumn(colMeta.PropertyName));
                        }
                    }
                }
                conflictHereCollection.Save();
            }

            x = 0;
            // Replace conflict records there
            if (conflictThereCollection != null)
            {
                foreach (Users Src in ConflictsThat)
                {
                    if (this.SyncProgress != null)
                        SyncProgress(this,
                                new AldaVio.ES.Common.DALProgressEventArgs(
                                        ConflictsThis.Count, x++,
                                            "Updating Conflicts Tables"));
                    Users Target = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata colMeta in Src.es.Meta.Columns)
                    {
                        if (Target.es.Meta.Columns.FindByColumnName(colMeta.PropertyName)
                                != null)
                        {
                            Target.SetColumn(colMeta.PropertyName,
                                             Src.GetColumn(colMeta.PropertyName));
                        }
                    }
                }
                conflictThereCollection.Save();
            }
            // Marks both collections as sync saves so that Save keeps the ModifiedOn and CreatedOn
            // values just copied. Otherwise the copied rows would be stamped with the current time
            // and would look newer on the next sync.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Each side is saved only if it has pending changes, and each Save writes its
            // tombstones before its rows.
            if (this.IsDirty)
                this.Save();
            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();

            Console.WriteLine("Elapsed Time = " + sw.Elapsed);
            if (this.SyncProgress != null)
                SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(10, 0,
                                        "Done"));

            // Reports this collection's count, or the incoming count when this one is empty.
            ret.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
            ret.ElapsedTime = sw.Elapsed;
            return ret;
        }

        #endregion
        /// <summary>
        /// Raised with a total, a position and a message at each stage of Sync; every raise first
        /// checks for subscribers.
        /// </summary>
        public event AldaVio.ES.Common.DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// Saves pending tombstones first and ignores any exception from that step. It then stamps
        /// times on changed rows unless a sync save is running, and finally saves the rows.
        /// </summary>
        public override void Save()
        {
            // Save Tombstones first if there are any
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception) {}

            if (!isSyncSave)
            {
                foreach (Users u in this)
                {
                    // Rows that are modified or dirty get ModifiedOn set to the local time, and
                    // added rows get CreatedOn.
                    if (u.es.IsModified)
                        u.ModifiedOn = DateTime.Now;
                    if (u.es.IsDirty)
                        u.ModifiedOn = DateTime.Now;
                    if (u.es.IsAdded)
                        u.CreatedOn = DateTime.Now;
                }
            }

            base.Save();
        }

        /// <summary>
        /// Discards unsaved tombstones before reloading, so a delete that was marked but never
        /// saved leaves no tombstone behind.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Rejects pending tombstones together with the row changes, so the two stay in step.
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        #region    FindByPrimaryKey

        /// <summary>
        /// Gets a single record by their Primary Key
        /// </summary>
        /// <returns><see cref="Users"/></returns>
        public Users FindByPrimaryKey(System.Guid userGUID)
        {
            // Returns null when no row has the key and throws if more than one does.
            return this.SingleOrDefault(e => e.UserGUID == userGUID);
        }

        #endregion

        #region GetDictionary

        /// <summary>
        /// Reloads through LoadAll, which also discards unsaved tombstones, then keys the rows by
        /// UserGUID. Dictionary.Add throws on a repeated key, and a row with a null UserGUID throws
        /// on .Value.
        /// </summary>
        public Dictionary<System.Guid, Users> GetDictionary()
        {
            this.LoadAll();
            Dictionary<System.Guid, Users> toReturn = new Dictionary<System.Guid, Users>();

            foreach (Users u in this)
            {
                toReturn.Add(u.UserGUID.Value, u);
            }

            return toReturn;
        }
        #endregion

        /// <summary>
        /// Wraps the collection in a UsersCollectionProxyStub through an implicit conversion.
        /// </summary>
        public static implicit operator UsersCollectionProxyStub(UsersCollection coll)
		{
			return new UsersCollectionProxyStub(coll);
		}

		#region COLLECTION PACKET FOR WCF TRANSFER
		/// <summary>
		/// Wrapper for WCF transfer that simply holds the collection; its implicit casts let a
		/// packet and a UsersCollection stand in for each other.
		/// </summary>
		[DataContract]
		[KnownType(typeof(Users))]
		
		public class UsersCollectionWCFPacket : esCollectionWCFPacket<UsersCollection>
		{
			public static implicit operator UsersCollection(UsersCollection.UsersCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator UsersCollection.UsersCollectionWCFPacket(UsersCollection collection)
			{
				return new UsersCollection.UsersCollectionWCFPacket {Collection = collection};
			}      
		}		
		#endregion
	}
}
