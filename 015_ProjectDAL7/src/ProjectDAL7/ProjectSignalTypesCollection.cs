/*
 * Keeps two ProjectSignalTypes collections in step by matching rows on SignalTypeGUID. It uses
 * tombstone rows (a deleted key plus a deletion time) and ModifiedOn stamps to decide what to
 * delete, add or overwrite on each side. Sync reloads both sides through GetDictionary and applies
 * tombstone deletions first, so deleted keys drop out of the later add and replace passes. It then
 * copies column values across by property name and saves both sides. The isSyncSave flag is set
 * only around Sync's final saves and tells the Save override not to restamp ModifiedOn and
 * CreatedOn, so copied timestamps survive. The tombstone collection is built on first use, shares
 * this collection's connection, is saved with it, and is cleared on reload or rollback.
 */
namespace AldaVio.ProjectFile.DAL {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;
    using AldaVio.ES.Common;
    
    [Serializable()]
	[XmlType("ProjectSignalTypesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
    public class ProjectSignalTypesCollection : esProjectSignalTypesCollection
    {
         /// <summary>
         /// Created on first use by GetTombstonesCollection and then kept. Tombstones added to it
         /// stay pending until Save writes them or LoadAll or RejectChanges discards them.
         /// </summary>
         private ProjectSignalTypesTombstonesCollection tombstonesCollection;
         /// <summary>
         /// True only while Sync saves both sides. While it is set, Save leaves the timestamp
         /// columns exactly as they were copied.
         /// </summary>
         private bool isSyncSave;

         public ProjectSignalTypesCollection()
         {

         }

		/// <summary>
		/// Takes only the connection name from the element; no other setting on it is copied to
		/// this collection.
		/// </summary>
		public ProjectSignalTypesCollection(esConnectionElement conn)
		{
		    this.es.Connection.Name = conn.Name;                     
		}

	    public event DALSyncProgressHandler SyncProgress;
		#region Sync Routine

        /// <summary>
        /// The tombstone collection is given this collection's connection object, so tombstones are
        /// read and written through the same connection as the rows they describe.
        /// </summary>
        public ProjectSignalTypesTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new ProjectSignalTypesTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }

            return tombstonesCollection; 
        }

        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

        /// <summary>
        /// Merges this collection and IncomingCollection in both directions. Both sides are
        /// reloaded and every tombstone on either side is applied to both. Rows present on only one
        /// side are then added to the other, and rows whose ModifiedOn is more than one second
        /// newer overwrite the older copy. syncDirection limits which side is changed and which
        /// stats are filled, though the lists for both sides are always built. A row modified after
        /// its tombstone's DeletedDate is still deleted, and a copy goes to the matching conflict
        /// collection when that collection is supplied.
        /// </summary>
        public SyncStats Sync(ProjectSignalTypesCollection IncomingCollection, SyncDirection syncDirection,
                              ConflictDirective conflictDirective, ProjectSignalTypesCollection conflictHereCollection,
                              ProjectSignalTypesCollection conflictThereCollection)
        {
            System.Diagnostics.Stopwatch myStopwatch = new System.Diagnostics.Stopwatch();
            myStopwatch.Start();
            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;

            // A null incoming collection throws before anything is loaded or changed.
            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }
            // Under DoAsConflctSettingsIndicate both conflict collections must be supplied. If
            // either is null, the method returns stats holding only the collection name and
            // changes nothing.
            if (conflictHereCollection==null && conflictDirective == ConflictDirective.DoAsConflctSettingsIndicate)
            {
                // User has not indicated how to address conflicting data.
                return stats;
            }
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.DoAsConflctSettingsIndicate)
            {
                // User has not indicated how to address conflicting data.
                return stats;
            }
            if (SyncProgress != null)
            {
                SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }
            // Every list is filled during the scan whatever the direction; syncDirection is
            // checked only when stats are filled and when actions are applied.
            List<ProjectSignalTypes> ThisDeleteList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> ThatDeleteList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> AddToThisList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> AddToThatList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> ReplaceinThisList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> ReplaceInThatList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> ConflictsThisList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> ConflictsThatList = new List<ProjectSignalTypes>();

            // GetDictionary calls LoadAll, which reloads the rows and discards any tombstones
            // still pending in memory, so the comparison runs against stored data. A row with a
            // null SignalTypeGUID, or two rows with the same key, makes this call throw.
            Dictionary<Guid, ProjectSignalTypes> ThisCollectionDictionary = GetDictionary();
            Dictionary<Guid, ProjectSignalTypes> ThatCollectionDictionary = IncomingCollection.GetDictionary();
            ProjectSignalTypesTombstonesCollection ThisTombstonesCollection = this.GetTombstonesCollection();
            ProjectSignalTypesTombstonesCollection ThatTombstonesCollection = IncomingCollection.GetTombstonesCollection();
            // Both tombstone tables are read so that a delete made on either side reaches both
            // sides.
            ThisTombstonesCollection.LoadAll();
            ThatTombstonesCollection.LoadAll();
            foreach (ProjectSignalTypesTombstones ThisTomb in ThisTombstonesCollection)
            {
                // A tombstone without a DeletedPK is skipped entirely.
                if (ThisTomb.DeletedPK != null)
                {
                    if (ThisCollectionDictionary.ContainsKey(ThisTomb.DeletedPK.Value))
                    {
                        // This is a lifted comparison on nullable dates, so a null ModifiedOn or
                        // DeletedDate gives false and no conflict is recorded. Example: a row
                        // deleted at 10:00 and edited at 10:05 is recorded as a conflict, yet it
                        // is still queued for deletion.
                        if (
                            ThisCollectionDictionary[ThisTomb.DeletedPK.Value].ModifiedOn >
                            ThisTomb.DeletedDate)
                        {
                            ConflictsThisList.Add(
                                ThisCollectionDictionary[ThisTomb.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(ThisCollectionDictionary[ThisTomb.DeletedPK.Value]);
                        // Removing the key keeps the deleted row out of the add and replace passes
                        // below, so it is not copied back from the other side. It also stops the
                        // second tombstone loop from queuing the same row again.
                        ThisCollectionDictionary.Remove(ThisTomb.DeletedPK.Value);
                    }
                    if (ThatCollectionDictionary.ContainsKey(ThisTomb.DeletedPK.Value))
                    {

                        if (
                            ThatCollectionDictionary[ThisTomb.DeletedPK.Value].ModifiedOn >
                            ThisTomb.DeletedDate)
                        {
                            ConflictsThatList.Add(
                                ThatCollectionDictionary[ThisTomb.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(ThatCollectionDictionary[ThisTomb.DeletedPK.Value]);
                        ThatCollectionDictionary.Remove(ThisTomb.DeletedPK.Value);
                    }

                }

            }
            // Same rules as the loop above, driven by the incoming side's tombstones. Keys already
            // removed by the first loop are not found again, so each row is queued at most once.
            foreach (ProjectSignalTypesTombstones ThatTomb in ThatTombstonesCollection)
            {
                if (ThatTomb.DeletedPK != null)
                {
                    if (ThisCollectionDictionary.ContainsKey(ThatTomb.DeletedPK.Value))
                    {
                        if (ThisCollectionDictionary[ThatTomb.DeletedPK.Value].ModifiedOn >
                            ThatTomb.DeletedDate)
                        {
                            ConflictsThisList.Add(
                                ThisCollectionDictionary[ThatTomb.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(ThisCollectionDictionary[ThatTomb.DeletedPK.Value]);
                        ThisCollectionDictionary.Remove(ThatTomb.DeletedPK.Value);
                    }

                    if (ThatCollectionDictionary.ContainsKey(ThatTomb.DeletedPK.Value))
                    {

                        if (
                            ThatCollectionDictionary[ThatTomb.DeletedPK.Value].ModifiedOn >
                            ThatTomb.DeletedDate)
                        {
                            ConflictsThatList.Add(
                                ThatCollectionDictionary[ThatTomb.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(ThatCollectionDictionary[ThatTomb.DeletedPK.Value]);
                        ThatCollectionDictionary.Remove(ThatTomb.DeletedPK.Value);
                        
                    }

                }

            }
            // A row found only here is queued for adding there. A row on both sides is queued for
            // replacing there only when this copy is newer.
            foreach (KeyValuePair<Guid, ProjectSignalTypes> item in ThisCollectionDictionary)
            {
                if (ThatCollectionDictionary.ContainsKey(item.Key) == false)
                {
                    AddToThatList.Add(item.Value);
                }
                if (ThatCollectionDictionary.ContainsKey(item.Key))
                {
                    // If either ModifiedOn is null the comparison is false, so the .Value reads
                    // below run only when both dates exist.
                    if (item.Value.ModifiedOn > ThatCollectionDictionary[item.Key].ModifiedOn)
                    {

                        // Differences of one second or less are ignored. Example: 10:00:01.5 here
                        // against 10:00:00.8 there is 0.7 s, so nothing is replaced. 10:00:03
                        // against 10:00:01 is 2 s, so the row here replaces the one there.
                        if ((item.Value.ModifiedOn.Value - ThatCollectionDictionary[item.Key].ModifiedOn.Value).TotalSeconds > 1)
                        {
                        ReplaceInThatList.Add(ThisCollectionDictionary[item.Key]);
                        }

                    }
                }
            }

            // Mirror of the previous loop for incoming rows: missing ones are added here, and ones
            // more than a second newer replace the copy here.
            foreach (KeyValuePair<Guid, ProjectSignalTypes> item in ThatCollectionDictionary)
            {
                if (ThisCollectionDictionary.ContainsKey(item.Key) == false)
                {
                    AddToThisList.Add(item.Value);
                }
                if (ThisCollectionDictionary.ContainsKey(item.Key))
                {
                    if (item.Value.ModifiedOn > ThisCollectionDictionary[item.Key].ModifiedOn)
                    {
                        if ((item.Value.ModifiedOn.Value - ThisCollectionDictionary[item.Key].ModifiedOn.Value).TotalSeconds > 1)
                        {
                        ReplaceinThisList.Add(ThatCollectionDictionary[item.Key]);
                        }        
                    }
                }
            }

            stats.CollectionName = this.es.Destination;
            // Stats for this side are filled only when changes are applied here; otherwise those
            // fields are left unset.
            if (syncDirection == SyncDirection.BothWays || syncDirection == SyncDirection.ThatToThis)
            {
                stats.RecordsAddedHere = AddToThisList.Count;
                stats.RecordsConflictingHere = ConflictsThisList.Count;
                stats.RecordsDeletedHere = ThisDeleteList.Count;
                stats.RecordsUpdatedHere = ReplaceinThisList.Count;
            }
            if (syncDirection == SyncDirection.BothWays || syncDirection == SyncDirection.ThisToThat)
            {
                stats.RecordsAddedThere = AddToThatList.Count;
                stats.RecordsConflictingThere = ConflictsThatList.Count;
                stats.RecordsDeletedThere = ThatDeleteList.Count;
                 stats.RecordsUpdatedThere = ReplaceInThatList.Count;


            }
            stats.SyncDirection = syncDirection;
            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThisList.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThatList.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + myStopwatch.Elapsed);

            // Ok now we do the actions 


            int cnt = 0;
            int cnt2 = 0;
            // Deletes First
            if (syncDirection == SyncDirection.BothWays || syncDirection == SyncDirection.ThatToThis)
            {
                // Deletes run before adds and replaces. Rows are only marked here, and nothing
                // reaches storage until the Save calls at the end.
                for (int i = ThisDeleteList.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress.Invoke(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, cnt2++, "Deleting Items in This"));
                    }
                    ThisDeleteList[i].MarkAsDeleted();

                }
            }

            cnt2 = 0;
            if (syncDirection == SyncDirection.BothWays || syncDirection == SyncDirection.ThisToThat)
            {
                for (int i = ThatDeleteList.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress.Invoke(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, cnt2++, "Deleting Items in That"));
                    }

                    ThatDeleteList[i].MarkAsDeleted();

                }
            }
            cnt = 0;
            if (syncDirection == SyncDirection.BothWays || syncDirection == SyncDirection.ThatToThis)
            {
                foreach (ProjectSignalTypes Project in AddToThisList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress.Invoke(this, new DALProgressEventArgs(AddToThisList.Count, cnt++, "Adding Items in This"));
                    }

                    // AddNew puts the row into this collection. Every column whose property name
                    // exists here is copied, primary key included, so the new row keeps the
                    // incoming SignalTypeGUID and ModifiedOn. Columns missing here are skipped.
                    ProjectSignalTypes project = this.AddNew();
                    foreach (esColumnMetadata column in Project.es.Meta.Columns)
                    {
                        // if this (destination) has the column, then add the from the incoming collection - it's ok to add null values
                        if (project.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            project.SetColumn(column.PropertyName, Project.GetColumn(column.PropertyName));
                        }
                    }

                }

            }
            if (syncDirection == SyncDirection.BothWays || syncDirection == SyncDirection.ThisToThat)
            {
                cnt = 0;
                foreach (ProjectSignalTypes Project in AddToThatList)
                {

                    if (SyncProgress != null)
                    {
                        SyncProgress.Invoke(this,
                                            new DALProgressEventArgs(AddToThatList.Count, cnt++, "Adding Items in That"));
                    }
                    // Same column-by-column copy, this time into the incoming collection, so the
                    // new row there keeps this side's key and timestamps.
                    ProjectSignalTypes project = IncomingCollection.AddNew();
                    foreach (esColumnMetadata column in Project.es.Meta.Columns)
                    {
                        // if this (destination) has the column, then add the from the incoming collection - it's ok to add null values
                        if (project.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            project.SetColumn(column.PropertyName, Project.GetColumn(column.PropertyName));
                        }
                    }

                }
            }

            if (syncDirection == SyncDirection.BothWays || syncDirection == SyncDirection.ThatToThis)
            {
                cnt = 0;
                foreach (ProjectSignalTypes Project in ReplaceinThisList)
                {
                    // Find the corresponding item and update it with incoming

                    if (SyncProgress != null)
                    {
                        SyncProgress.Invoke(this,
                                            new DALProgressEventArgs(ReplaceinThisList.Count, cnt++,
                                                                     "Replacing Items in This"));
                    }
                    // The key came from ThisCollectionDictionary, so the row is already loaded
                    // here. Only non-key columns are overwritten, which keeps the key and takes
                    // the newer ModifiedOn from the incoming row.
                    ProjectSignalTypes project = this.FindByPrimaryKey(Project.SignalTypeGUID.Value);
                    foreach (esColumnMetadata column in Project.es.Meta.Columns)
                    {
                        if (column.IsInPrimaryKey == false)
                        {
                            // if this (destination) has the column, then add the from the incoming collection - it's ok to add null values
                            if (project.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                            {
                                project.SetColumn(column.PropertyName, Project.GetColumn(column.PropertyName));
                            }
                        }

                    }

                }

            }
            if (syncDirection == SyncDirection.BothWays || syncDirection == SyncDirection.ThisToThat)
            {
                cnt = 0;
                foreach (ProjectSignalTypes Project in ReplaceInThatList)
                {
                    // Find the corresponding item and update it with incoming

                    if (SyncProgress != null)
                    {
                        SyncProgress.Invoke(this,
                                            new DALProgressEventArgs(ReplaceInThatList.Count, cnt++,
                                                                     "Replacing Items in That"));
                    }
                    // The target is found in the incoming collection's loaded rows. Only non-key
                    // columns are overwritten with this side's newer values.
                    ProjectSignalTypes project = IncomingCollection.FindByPrimaryKey(Project.SignalTypeGUID.Value);
                    foreach (esColumnMetadata column in Project.es.Meta.Columns)
                    {
                        if (column.IsInPrimaryKey == false)
                        {
                            // if this (destination) has the column, then add the from the incoming collection - it's ok to add null values
                            if (project.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                            {
                                project.SetColumn(column.PropertyName, Project.GetColumn(column.PropertyName));
                            }
                        }

                    }
                }

            }

            // Now add the conflict collections

            cnt = 0;
            // Conflict rows are copied in full, key included, and the conflict collection is saved
            // right away, before either main side is saved. Without a conflict collection the
            // conflicts are only counted in the stats.
            if (conflictHereCollection != null)
            {
                foreach (ProjectSignalTypes Project in ConflictsThisList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress.Invoke(this,
                                            new DALProgressEventArgs(ConflictsThisList.Count, cnt++,
                                                                     "Updating Conflicts Tables"));
                    }
                    ProjectSignalTypes project = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata column in Project.es.Meta.Columns)
                    {

                            // if this (destination) has the column, then add the from the incoming collection - it's ok to add null values
                            if (project.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                            {
                                project.SetColumn(column.PropertyName, Project.GetColumn(column.PropertyName));
                            }

                    }

                }
                conflictHereCollection.Save();
            }
            cnt = 0;
            if (conflictThereCollection != null)
            {
                foreach (ProjectSignalTypes Project in ConflictsThatList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress.Invoke(this,
                                            new DALProgressEventArgs(ConflictsThisList.Count, cnt++,
                                                                     "Updating Conflicts Tables"));
                    }
                    ProjectSignalTypes project = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata column in Project.es.Meta.Columns)
                    {

                        // if this (destination) has the column, then add the from the incoming collection - it's ok to add null values
                        if (project.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            project.SetColumn(column.PropertyName, Project.GetColumn(column.PropertyName));
                        }

                    }
                }
                conflictThereCollection.Save();
            }


            // With the flag set, Save keeps the copied ModifiedOn and CreatedOn values. Restamping
            // them would make every synced row look newer and trigger replaces on the next run.
            // The flag is set on both sides because each Save reads its own field.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Each side is saved only when something changed. Save also writes that side's pending
            // tombstones.
            if (this.IsDirty)
            {
                this.Save();
            }
            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            myStopwatch.Stop();
            Console.WriteLine("Elapsed Time = " + myStopwatch.Elapsed);
            if (SyncProgress != null)
            {
                SyncProgress.Invoke(this, new DALProgressEventArgs(10, 0, "Done"));
            }

            // Reports this side's count, or the incoming count when this side is empty. Example: 0
            // rows here and 7 there gives 7.
            stats.FinalRecordCount = (this.Count >0 ) ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = myStopwatch.Elapsed;



            return stats;
        }
		
		#endregion

        /// <summary>
        /// Saves the esCollection to the database. 
        /// Management of the entity's state and state of the entity's fields
        /// is handled for you.
        /// </summary>
        public override void Save()
        {
            // Tombstones are written before the rows. An exception from that save is swallowed, so
            // the rows are still saved.
            try
            {
                GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                // ignored
            }

            // Outside a sync save, each modified or dirty row gets ModifiedOn set to the current
            // local time and each added row gets CreatedOn. These are the stamps Sync compares on
            // its next run.
            if (!isSyncSave)
            {
                foreach (ProjectSignalTypes entity in this)
                {
                    if (entity.es.IsModified)
                    {
                        entity.ModifiedOn = DateTime.Now;
                    }
                    if (entity.es.IsDirty)
                    {
                        entity.ModifiedOn = DateTime.Now;
                    }
                    if (entity.es.IsAdded)
                    {
                        entity.CreatedOn = DateTime.Now;
                    }

                }
            }
            base.Save();
        }
        public override bool LoadAll()
        {
            // Pending tombstones are discarded before reloading, because the rows they referred to
            // are read back from storage.
            GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override  void RejectChanges()
        {
                     // Drops any pending tombstones along with the row changes, so no tombstone is
                     // saved for deletes that were undone.
                     GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads the collection from storage first, then keys each row by SignalTypeGUID.
        /// Dictionary.Add throws on a duplicate key, and .Value throws on a null key.
        /// </summary>
        public Dictionary<Guid, ProjectSignalTypes> GetDictionary()
        {
            LoadAll();
            
            Dictionary<Guid, ProjectSignalTypes> returnCollection = new Dictionary<Guid, ProjectSignalTypes>();
            foreach (ProjectSignalTypes Project in this)
            {
                returnCollection.Add(Project.SignalTypeGUID.Value, Project);
            }
            return returnCollection;
        }

		/// <summary>
		/// Gets an instace of <see cref="ProjectSignalTypes"/> by primary key.
		/// </summary>
		/// <param name="signalTypeGUID">A <see cref="System.Guid"/> instance containing the value for the primary key.</param>
		/// <returns>An instance of <see cref="ProjectSignalTypes"/>. If not found, the return value is <c>null</c>.</returns>
		public ProjectSignalTypes FindByPrimaryKey(Guid signalTypeGUID)
		{
			// SingleOrDefault returns null when no row matches and throws when more than one row
			// does.
			return System.Linq.Enumerable.SingleOrDefault(this, e => e.SignalTypeGUID == signalTypeGUID);
		}

		/// <summary>
		/// Retrieves all the <see cref="ProjectSignalTypes"/> objects and
		/// sets the <see cref="ProjectSignalTypesCollection"/> as a proxy object
		/// used for smart transport.
		/// </summary>
        public static implicit operator ProjectSignalTypesCollectionProxyStub(ProjectSignalTypesCollection coll)
        {
            return new ProjectSignalTypesCollectionProxyStub(coll);
        }

        #region FindBy..

        /// <summary>
        /// Matches Type without regard to case by lowering both strings, and the first match in
        /// collection order wins. An empty collection or empty search text returns null, and rows
        /// with an empty Type never match.
        /// </summary>
        public ProjectSignalTypes FindBySignalTypeString(string s)
        {
            if (this.Count == 0)
            {
                return null;
            }
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }
            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (ProjectSignalTypes projectSignalType in this)
            {
                if (!string.IsNullOrEmpty(projectSignalType.Type) && !String.IsNullOrEmpty(s) && projectSignalType.Type.ToLower() == s.ToLower())
                {
                    return projectSignalType;
                }
            }
            return null;
        }
        #endregion

        #region Misc Methods
        public string GetSignalTypePrefix(string sigType)
        {
            if (string.IsNullOrEmpty(sigType))
            {
                return null;
            }
            // When a schema is set, the table name gets a "schema." prefix; for example, dbo gives
            // dbo.ProjectSignalTypes. A connection whose name contains VISTA drops the prefix.
            string schemaString = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";
            if (this.es.Connection.Name.Contains("VISTA"))
            {
                schemaString = string.Empty;
            }
            // The type value is passed as a parameter, so only the schema text is formatted into
            // the SQL string.
            string sql = string.Format("Select  CableNoPrefix FROM {0}ProjectSignalTypes WHERE Type = @sigType", schemaString);
            esParameters eParameters = new esParameters();
            eParameters.Add("sigType", string.IsNullOrEmpty(sigType) ? (object)(string.Empty) : sigType);
            esQueryType qt = esQueryType.Text;
            // A null result, meaning no matching row, returns null. Any other value is returned as
            // its string form, and a database null becomes an empty string through ToString.
            object sigPrefix = this.ExecuteScalar(qt, sql, eParameters);
            if (sigPrefix == null)
            {
                return null;
            }
            return sigPrefix.ToString();

        }
        #endregion

		#region Utility Classes
		[DataContract]
		[KnownType( typeof(ProjectSignalTypes))]
		public class ProjectSignalTypesCollectionWCFPacket : esCollectionWCFPacket<ProjectSignalTypesCollection>
		{
			/// <summary>
			/// Converting between the packet and the collection only wraps or unwraps the same
			/// collection instance.
			/// </summary>
			public static implicit operator ProjectSignalTypesCollection(ProjectSignalTypesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator ProjectSignalTypesCollectionWCFPacket(ProjectSignalTypesCollection collection)
			{
				return new ProjectSignalTypesCollectionWCFPacket { Collection = collection };
			}
		}
#endregion
    }
}
