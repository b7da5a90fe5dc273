/*
 * Reconciles two collections of ProjectRevisions rows by comparing rows keyed on PrjRevGUID, then
 * applying deletions, additions and updates to either side. Sync loads both sides through
 * GetDictionary and loads both tombstone collections. It sorts every key into delete, add, update
 * and conflict lists, applies only the lists the SyncDirection allows, and saves. Tombstones live
 * in a companion collection that is created on first use, shares this collection's connection, and
 * is saved, reloaded and rolled back together with the rows. The isSyncSave flag, set around the
 * final saves in Sync, stops Save from restamping ModifiedOn and CreatedOn on rows copied from the
 * other side.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using System.Data.SqlClient;

using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;


namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Collection of ProjectRevisions entities that adds tombstone tracking and two-way
    /// synchronisation to the base collection. The attributes let it be serialised for remoting,
    /// data contracts and XML.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [CollectionDataContract]
    [XmlType("ProjectRevisionsCollection")]        
    public class ProjectRevisionsCollection : esProjectRevisionsCollection, IEnumerable<ProjectRevisions>
    {
        /// <summary>
        /// Created on first use by GetTombstonesCollection; holds this collection's deletion
        /// records and is saved before the rows in Save.
        /// </summary>
        ProjectRevisionsTombstonesCollection tombstonesCollection;

        /// <summary>
        /// Set to true only while Sync saves both collections, so that Save keeps the timestamps
        /// copied from the other side.
        /// </summary>
        bool isSyncSave = false;

        public ProjectRevisionsCollection()
        {
        }

        /// <summary>
        /// Only the connection name is taken from the element, so the collection resolves its
        /// connection by that name.
        /// </summary>
        public ProjectRevisionsCollection(esConnectionElement conn)
        {
            this.es.Connection.Name = conn.Name;
        }
            
        /// <summary>
        /// Raised during Sync with a total, a position and a phase text. Handlers are optional, and
        /// every raise checks for null first.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// Creates the tombstone collection on the first call and reuses it afterwards. It is given
        /// this collection's connection, so tombstones are read and written in the same database as
        /// the rows.
        /// </summary>
        public ProjectRevisionsTombstonesCollection GetTombstonesCollection()
        {
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new ProjectRevisionsTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }

            return this.tombstonesCollection;
        }

        /// <summary>
        /// Public access to the flag; Sync sets the field directly on both collections.
        /// </summary>
        public bool IsSyncSave
        {
            get { return this.isSyncSave; }
            set { this.isSyncSave = value; }
        }


        #region Sync
        /// <summary>
        /// Returns counts of the planned changes, counting only the sides that syncDirection
        /// allows. Conflict rows are still written whenever a conflict collection is passed. Both
        /// this collection and IncomingCollection are reloaded, changed and saved by this method.
        /// </summary>
        public SyncStats Sync(ProjectRevisionsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, ProjectRevisionsCollection conflictHereCollection, ProjectRevisionsCollection conflictThereCollection)
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            SyncStats stats = new SyncStats();
            stats.CollectionName = es.Destination;

            // The incoming side is required because its rows, its tombstones and its Save are all
            // used below.
            if (IncomingCollection == null)
            {
                throw new System.NullReferenceException("IncomingCollection cannot be null");
            }

            // With a zero directive and either conflict collection missing, nothing is compared or
            // changed, and the empty stats are returned. With a non-zero directive, a missing
            // conflict collection only skips writing that side's conflicts.
            if (conflictHereCollection == null && conflictDirective == 0)
            {
                return stats;
            }

            if (conflictThereCollection == null && conflictDirective == 0)
            {
                return stats;
            }

            if (this.SyncProgress != null)
            {
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }

            // This lists change this collection and That lists change IncomingCollection. The
            // conflict lists hold rows that were edited after their deletion date.
            List<ProjectRevisions> deleteThisList = new List<ProjectRevisions>();
            List<ProjectRevisions> deleteThatList = new List<ProjectRevisions>();
            List<ProjectRevisions> addToThisList = new List<ProjectRevisions>();
            List<ProjectRevisions> addToThatList = new List<ProjectRevisions>();
            List<ProjectRevisions> updateThisList = new List<ProjectRevisions>();
            List<ProjectRevisions> updateThatList = new List<ProjectRevisions>();

            List<ProjectRevisions> conflictsHereList = new List<ProjectRevisions>();
            List<ProjectRevisions> conflictsThereList = new List<ProjectRevisions>();

            // Both calls reload their collection through LoadAll and key every row by PrjRevGUID.
            // Keys removed from these dictionaries by the tombstone passes are left out of the add
            // and update passes.
            Dictionary<System.Guid, ProjectRevisions> thisCollectionHash = this.GetDictionary();
            Dictionary<System.Guid, ProjectRevisions> thatCollectionHash = IncomingCollection.GetDictionary();

            ProjectRevisionsTombstonesCollection thisTombstonesCollection = this.GetTombstonesCollection();
            ProjectRevisionsTombstonesCollection thatTombstonesCollection = IncomingCollection.GetTombstonesCollection();

            // Loaded after the dictionaries because GetDictionary's LoadAll rejects pending
            // tombstone changes. The tombstones from both databases are then applied to both
            // sides.
            thisTombstonesCollection.LoadAll();
            thatTombstonesCollection.LoadAll();

            // A tombstone deletes the row on whichever side still has it. If that row's ModifiedOn
            // is later than DeletedDate, for example an edit at 10:05 after a deletion at 10:00,
            // the row is also recorded as a conflict, but it is still deleted.
            foreach (ProjectRevisionsTombstones item in thisTombstonesCollection)
            {
                if (item.DeletedPK != null)
                {
                    if (thisCollectionHash.ContainsKey(item.DeletedPK.Value))
                    {
                        if (thisCollectionHash[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        {
                            conflictsHereList.Add(thisCollectionHash[item.DeletedPK.Value]);
                        }

                        deleteThisList.Add(thisCollectionHash[item.DeletedPK.Value]);
                        // Removing the key stops the row from being added or updated below. A
                        // second tombstone for the same key, from either side, then finds nothing
                        // and adds no duplicate delete.
                        thisCollectionHash.Remove(item.DeletedPK.Value);
                    }

                    if (thatCollectionHash.ContainsKey(item.DeletedPK.Value))
                    {
                        if (thatCollectionHash[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        {
                            conflictsThereList.Add(thatCollectionHash[item.DeletedPK.Value]);
                        }

                        deleteThatList.Add(thatCollectionHash[item.DeletedPK.Value]);
                        thatCollectionHash.Remove(item.DeletedPK.Value);
                    }
                }
            }

            // Same handling for tombstones from the incoming database, so a deletion made on
            // either side reaches both.
            foreach (ProjectRevisionsTombstones item in thatTombstonesCollection)
            {
                if (item.DeletedPK != null)
                {
                    if (thisCollectionHash.ContainsKey(item.DeletedPK.Value))
                    {
                        if (thisCollectionHash[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        {
                            conflictsHereList.Add(thisCollectionHash[item.DeletedPK.Value]);
                        }

                        deleteThisList.Add(thisCollectionHash[item.DeletedPK.Value]);
                        thisCollectionHash.Remove(item.DeletedPK.Value);
                    }

                    if (thatCollectionHash.ContainsKey(item.DeletedPK.Value))
                    {
                        if (thatCollectionHash[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        {
                            conflictsThereList.Add(thatCollectionHash[item.DeletedPK.Value]);
                        }

                        deleteThatList.Add(thatCollectionHash[item.DeletedPK.Value]);
                        thatCollectionHash.Remove(item.DeletedPK.Value);
                    }
                }
            }

            // Keys found only here are copied to the other side. Keys found on both sides go to
            // the update list of the side holding the older ModifiedOn.
            foreach (KeyValuePair<System.Guid, ProjectRevisions> item in thisCollectionHash)
            {
                if (!thatCollectionHash.ContainsKey(item.Key))
                {
                    addToThatList.Add(item.Value);
                }

                if (thatCollectionHash.ContainsKey(item.Key))
                {
                    // If either ModifiedOn is null, the lifted comparison is false, so such rows
                    // are never updated. This check also keeps the .Value reads below from meeting
                    // a null.
                    if (item.Value.ModifiedOn > thatCollectionHash[item.Key].ModifiedOn)
                    {
                        TimeSpan span = item.Value.ModifiedOn.Value - thatCollectionHash[item.Key].ModifiedOn.Value;
                        // A gap of one second or less counts as equal. For example, 10:00:05.0
                        // against 10:00:04.4 updates nothing, while 10:00:07.0 against 10:00:04.4,
                        // a 2.6 second gap, updates the other side.
                        if (span.TotalSeconds > 1)
                        {
                            updateThatList.Add(thisCollectionHash[item.Key]);
                        }
                    }
                }
            }

            // Mirror pass: keys found only in the incoming collection are added here, and incoming
            // rows newer by more than a second replace the rows here.
            foreach (KeyValuePair<System.Guid, ProjectRevisions> item in thatCollectionHash)
            {
                if (!thisCollectionHash.ContainsKey(item.Key))
                {
                    addToThisList.Add(item.Value);
                }

                if (thisCollectionHash.ContainsKey(item.Key))
                {
                    if (item.Value.ModifiedOn > thisCollectionHash[item.Key].ModifiedOn)
                    {
                        TimeSpan span = item.Value.ModifiedOn.Value - thisCollectionHash[item.Key].ModifiedOn.Value;
                        if (span.TotalSeconds > 1)
                        {
                            updateThisList.Add(thatCollectionHash[item.Key]);
                        }
                    }
                }
            }

            stats.CollectionName = es.Destination;

            // Counts are filled only for the sides that syncDirection lets change; the other
            // side's fields keep their defaults.
            if ((syncDirection == SyncDirection.All) || (syncDirection == SyncDirection.ThisChanges))
            {
                stats.RecordsAddedHere = addToThisList.Count;
                stats.RecordsConflictingHere = conflictsHereList.Count;
                stats.RecordsDeletedHere = deleteThisList.Count;
                stats.RecordsUpdatedHere = updateThisList.Count;
            }

            if ((syncDirection == SyncDirection.All) || (syncDirection == SyncDirection.ThatChanges))
            {
                stats.RecordsAddedThere = addToThatList.Count;
                stats.RecordsConflictingThere = conflictsThereList.Count;
                stats.RecordsDeletedThere = deleteThatList.Count;
                stats.RecordsUpdatedThere = updateThatList.Count;
            }

            stats.SyncDirection = syncDirection;

            // Writes the planned change counts and the scan time to the console, whether or not
            // anything is applied.
            System.Console.WriteLine("ThisDeleteList = " + deleteThisList.Count.ToString());
            System.Console.WriteLine("ThatDeleteList = " + deleteThatList.Count.ToString());
            System.Console.WriteLine("AddToThisList = " + addToThisList.Count.ToString());
            System.Console.WriteLine("AddToThatList = " + addToThatList.Count.ToString());
            System.Console.WriteLine("ReplaceinThisList = " + updateThisList.Count.ToString());
            System.Console.WriteLine("ReplaceInThatList = " + updateThatList.Count.ToString());
            System.Console.WriteLine("ConflictsThis = " + conflictsHereList.Count.ToString());
            System.Console.WriteLine("ConflictsThat = " + conflictsThereList.Count.ToString());
            System.Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

            int count = 0; 
            int progCounter = 0;

            if ((syncDirection == SyncDirection.All) || (syncDirection == SyncDirection.ThisChanges))
            {
                // Entities are only marked here, so the deletes reach the database in the later
                // Save. progCounter counts up from zero while i counts down.
                for (int i = deleteThisList.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(deleteThisList.Count - 1, progCounter, "Deleting Items in This"));
                    }
                    deleteThisList[i].MarkAsDeleted();
                    progCounter++;
                }
            }

            progCounter = 0;
            if ((syncDirection == SyncDirection.All) || (syncDirection == SyncDirection.ThatChanges))
            {
                for (int i = deleteThatList.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(deleteThatList.Count - 1, progCounter, "Deleting Items in That"));
                    }
                    deleteThatList[i].MarkAsDeleted();
                    progCounter++;
                }
            }
            
            count = 0; 
            if ((syncDirection == SyncDirection.All) || (syncDirection == SyncDirection.ThisChanges))
            {
                foreach (ProjectRevisions item in addToThisList)
                {
                    if(this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, count++, "Adding Items in This"));
                    }

                    // AddNew creates the entity inside this collection. Every column whose
                    // property name also exists on the new entity is copied, including the key, so
                    // the row keeps the same PrjRevGUID on both sides.
                    var newItemForThis = this.AddNew();
                    foreach (esColumnMetadata column in item.es.Meta.Columns)
                    {
                        if (newItemForThis.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            newItemForThis.SetColumn(column.PropertyName, item.GetColumn(column.PropertyName));
                        }
                    }
                }
            }

            // Same column copy into IncomingCollection, for rows that exist only here.
            if ((syncDirection == SyncDirection.All) || (syncDirection == SyncDirection.ThatChanges))
            {
                count = 0;
                foreach (ProjectRevisions item in addToThatList)
                {
                    if(this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, count++, "Adding Items in That"));
                    }

                    var newItemForThat = IncomingCollection.AddNew();
                    foreach (esColumnMetadata column in item.es.Meta.Columns)
                    {
                        if (newItemForThat.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            newItemForThat.SetColumn(column.PropertyName, item.GetColumn(column.PropertyName));
                        }
                    }
                }
            }

            if ((syncDirection == SyncDirection.All) || (syncDirection == SyncDirection.ThisChanges))
            {
                count = 0;
                foreach (ProjectRevisions item in updateThisList)
                {
                    if(this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(updateThisList.Count, count++, "Replacing Items in This"));
                    }

                    // The row exists here because its key was in both dictionaries when the update
                    // list was built.
                    ProjectRevisions itemInThis = this.FindByPrimaryKey(item.PrjRevGUID.Value);

                    foreach (esColumnMetadata column in item.es.Meta.Columns)
                    {
                        // Key columns are skipped, so only the non-key columns of the existing row
                        // are overwritten.
                        if (!column.IsInPrimaryKey && (itemInThis.es.Meta.Columns.FindByColumnName(column.PropertyName) != null))
                        {
                            itemInThis.SetColumn(column.PropertyName, item.GetColumn(column.PropertyName));
                        }
                    }
                }
            }

            if ((syncDirection == SyncDirection.All) || (syncDirection == SyncDirection.ThatChanges))
            {
                count = 0;
                foreach (ProjectRevisions item in updateThatList)
                {
                    if(this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(updateThatList.Count, count++, "Replacing Items in That"));
                    }

                    ProjectRevisions itemInThat = IncomingCollection.FindByPrimaryKey(item.PrjRevGUID.Value);

                    foreach (esColumnMetadata column in item.es.Meta.Columns)
                    {
                        if (!column.IsInPrimaryKey && (itemInThat.es.Meta.Columns.FindByColumnName(column.PropertyName) != null))
                        {
                            itemInThat.SetColumn(column.PropertyName, item.GetColumn(column.PropertyName));
                        }
                    }
                }
            }

            count = 0;
            // Conflict rows are copied whatever syncDirection is. Each conflict collection is
            // saved at once, separately from the main saves below.
            if (conflictHereCollection != null)
            {
                foreach (ProjectRevisions item in conflictsHereList)
                {
                    if(this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(conflictsHereList.Count, count++, "Updating Conflicts Tables"));
                    }

                    ProjectRevisions newItemForConflicts = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata column in item.es.Meta.Columns)
                    {
                        if (newItemForConflicts.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            newItemForConflicts.SetColumn(column.PropertyName, item.GetColumn(column.PropertyName));
                        }
                    }
                }
                conflictHereCollection.Save();
            }
            count = 0;
            if(conflictThereCollection != null)
            {
                foreach (ProjectRevisions item in conflictsThereList)
                {
                    if(this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(conflictsThereList.Count, count++, "Updating Conflicts Tables"));
                    }

                    var newItemForConflicts = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata column in item.es.Meta.Columns)
                    {
                        if (newItemForConflicts.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            newItemForConflicts.SetColumn(column.PropertyName, item.GetColumn(column.PropertyName));
                        }
                    }
                }
                conflictThereCollection.Save();
            }

            // With the flag set, Save leaves ModifiedOn and CreatedOn as they were copied.
            // Restamping them with the local clock would make the copied rows look newer than
            // their source, and the next Sync would send them back.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Each side is saved only if rows were marked, added or changed; Save also writes that
            // side's tombstone collection first.
            if (this.IsDirty)
            {
                this.Save();
            }
            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }
            // Reset so that later ordinary saves stamp timestamps again.
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();
            System.Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

            if (this.SyncProgress != null)
            {
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            }

            // Reports this collection's count, or the incoming count when this one is empty after
            // the sync.
            stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = sw.Elapsed;

            return stats;
        }
        #endregion Sync

        /// <summary>
        /// Saves the tombstones first, stamps timestamps unless a sync save is running, then saves
        /// the rows through the base collection.
        /// </summary>
        public override void Save()
        {
            
            // Any exception from the tombstone save is caught and discarded, so the rows are still
            // saved when the tombstones are not.
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch(Exception)
            {
            }

            if (!this.isSyncSave)
            {
                foreach (ProjectRevisions item in this)
                {
                    // Modified or dirty rows get the local time as ModifiedOn, which Sync later
                    // compares against the other side and against tombstone DeletedDate. Added
                    // rows also get CreatedOn.
                    if (item.es.IsModified)
                    {
                        item.ModifiedOn = System.DateTime.Now;
                    }
                    if (item.es.IsDirty)
                    {
                        item.ModifiedOn = System.DateTime.Now;
                    }

                    if (item.es.IsAdded)
                    {
                        item.CreatedOn = System.DateTime.Now;
                    }
                }
            }
            
            
            base.Save();
        }

        /// <summary>
        /// Pending tombstones are discarded before the rows are reloaded. Sync then loads the
        /// stored tombstones itself.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Pending tombstones are rolled back together with the rows.
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads all rows first, so the dictionary reflects the database rather than unsaved
        /// state. Dictionary.Add throws on a duplicate key, and Value throws if a row has no
        /// PrjRevGUID.
        /// </summary>
        public Dictionary<System.Guid, ProjectRevisions> GetDictionary()
        {
            this.LoadAll();

            System.Collections.Generic.Dictionary<System.Guid, ProjectRevisions> dict = new System.Collections.Generic.Dictionary<System.Guid, ProjectRevisions>();

            foreach (ProjectRevisions item in this)
            {
                dict.Add(item.PrjRevGUID.Value, item);
            }

            return dict;
        }
        
        /// <summary>
        /// Returns the ProjectRevisions with the provided primary key value,
        /// or null if there is none; throws if there is more than one.
        /// </summary>
        public ProjectRevisions FindByPrimaryKey(System.Guid prjRevGUID)
        {
            return this.SingleOrDefault(e =>
            e.PrjRevGUID == prjRevGUID);
        }

        /// <summary>
        /// Lets a collection be passed where a proxy stub is expected by wrapping it in a new stub.
        /// </summary>
        static public implicit operator ProjectRevisionsCollectionProxyStub(ProjectRevisionsCollection coll)
        {
		    return new ProjectRevisionsCollectionProxyStub(coll);
        }
        
        /// <summary>
        /// Transport wrapper for WCF. Its two implicit conversions let the collection and its
        /// packet stand in for each other by wrapping or unwrapping the Collection property.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        [System.Runtime.Serialization.KnownType(typeof(ProjectRevisions))]
        public class ProjectRevisionsCollectionWCFPacket : esCollectionWCFPacket<ProjectRevisionsCollection>
        {
		    public static implicit operator ProjectRevisionsCollection(ProjectRevisionsCollectionWCFPacket packet)
		    {
		        return packet.Collection;
		    }
		
		    public static implicit operator ProjectRevisionsCollectionWCFPacket(ProjectRevisionsCollection collection)
		    {
		        return new ProjectRevisionsCollectionWCFPacket { Collection = collection };
		    }
        }

    }
}
