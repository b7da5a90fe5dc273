/*
 * Synchronizes two collections of project input rows, each backed by its own connection, and keeps
 * a tombstone table of deletions alongside the rows. Sync loads both sides into dictionaries keyed
 * by InputGUID and removes rows named by either side's tombstones. It sorts the rest into adds and
 * replaces by comparing ModifiedOn, applies those lists according to the sync direction, and
 * copies conflicting rows into optional conflict collections. Both sides are saved with IsSyncSave
 * raised, so the Save override does not restamp the timestamps it copied. The lazily created
 * tombstone collection is shared by Save, LoadAll and RejectChanges, which keep it in step with
 * the rows.
 */
using System;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Linq;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("ProjectInputsCollection")]
	[CollectionDataContract]
	[DebuggerDisplay("Count = {Count}")]
	public class ProjectInputsCollection : esProjectInputsCollection, IEnumerable<ProjectInputs>
	{
        #region Private Declaration

        /// <summary>
        /// Created on first use by GetTombstonesCollection and reused afterwards, so deletions,
        /// reloads and saves all act on the same tombstone rows.
        /// </summary>
        private ProjectInputsTombstonesCollection tombstonesCollection;
        /// <summary>
        /// True only while Sync saves both sides; Save reads it to leave ModifiedOn and CreatedOn
        /// as they were copied from the other side.
        /// </summary>
        private bool isSyncSave;

        #endregion

        public ProjectInputsCollection() : base() { }
        public ProjectInputsCollection(esConnectionElement conn)
        {
            // Only the name of the supplied connection element is copied onto this collection's
            // connection.
            this.es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Raised with a total, a position and a message during each phase and item of Sync, and
        /// once more with a fixed total of 10 when it finishes.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        public ProjectInputsTombstonesCollection GetTombstonesCollection()
        {
            // The tombstone collection shares this collection's Connection object, so tombstones
            // are read from and written to the same place as the rows they describe.
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new ProjectInputsTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }

            return this.tombstonesCollection;
        }

        public bool IsSyncSave
        {
            get
            {
                return this.isSyncSave;
            }
            set
            {
                this.isSyncSave = value;
            }
        }

        #region Sync

        /// <summary>
        /// Returns counts of the planned changes; for a side that the chosen direction does not
        /// touch, the add, delete, update and conflict counts are not assigned.
        /// </summary>
        public SyncStats Sync
        (
            ProjectInputsCollection IncomingCollection,
            SyncDirection syncDirection,
            ConflictDirective conflictDirective,
            ProjectInputsCollection conflictHereCollection,
            ProjectInputsCollection conflictThereCollection
        )
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            SyncStats stats = new SyncStats();

            stats.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // With ApplyChangeHere and either conflict collection missing, Sync returns stats that
            // carry only the collection name and has changed nothing.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.ApplyChangeHere)
            {
                return stats;
            }

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.ApplyChangeHere)
            {
                return stats;
            }

            if (this.SyncProgress != null)
            {
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }


            List<ProjectInputs> thisDeleteList = new List<ProjectInputs>();
            List<ProjectInputs> thatDeleteList = new List<ProjectInputs>();

            List<ProjectInputs> addToThisList = new List<ProjectInputs>();
            List<ProjectInputs> addToThatList = new List<ProjectInputs>();

            List<ProjectInputs> replaceinThisList = new List<ProjectInputs>();
            List<ProjectInputs> replaceInThatList = new List<ProjectInputs>();

            List<ProjectInputs> conflictsWithThisList = new List<ProjectInputs>();
            List<ProjectInputs> conflictsWithThatList = new List<ProjectInputs>();

            // GetDictionary reloads each collection from its connection before indexing it, so the
            // comparison works on the stored rows of both sides.
            Dictionary<Guid, ProjectInputs> thisDictionary = this.GetDictionary();
            Dictionary<Guid, ProjectInputs> thatDictionary = IncomingCollection.GetDictionary();

            ProjectInputsTombstonesCollection thisTombstones = this.GetTombstonesCollection();
            ProjectInputsTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();

            // Both sides' tombstones are loaded, so a deletion recorded on either side is applied
            // to both.
            thisTombstones.LoadAll();
            thatTombstones.LoadAll();

            // A tombstoned row that is still present is queued for deletion and dropped from the
            // dictionary, so the later passes neither add it back nor compare it. If it was
            // modified after the deletion time it is also listed as a conflict but still deleted;
            // a row modified at 10:05 with a tombstone dated 10:00 lands in both lists.
            foreach (ProjectInputsTombstones item in thisTombstones)
            {
                if (item.DeletedPK.HasValue && thisDictionary.ContainsKey(item.DeletedPK.Value))
                {
                    if (thisDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                    {
                        conflictsWithThisList.Add(thisDictionary[item.DeletedPK.Value]);
                    }
                    thisDeleteList.Add(thisDictionary[item.DeletedPK.Value]);
                    thisDictionary.Remove(item.DeletedPK.Value);
                }
                if (item.DeletedPK.HasValue && thatDictionary.ContainsKey(item.DeletedPK.Value))
                {
                    if (thatDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                    {
                        conflictsWithThatList.Add(thatDictionary[item.DeletedPK.Value]);
                    }
                    thatDeleteList.Add(thatDictionary[item.DeletedPK.Value]);
                    thatDictionary.Remove(item.DeletedPK.Value);
                }
            }

            // The incoming side's tombstones get the same treatment; a key already removed by the
            // first loop is no longer in either dictionary, so it is not queued twice.
            foreach (ProjectInputsTombstones item in thatTombstones)
            {
                if (item.DeletedPK.HasValue && thisDictionary.ContainsKey(item.DeletedPK.Value))
                {
                    if (thisDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                    {
                        conflictsWithThisList.Add(thisDictionary[item.DeletedPK.Value]);
                    }
                    thisDeleteList.Add(thisDictionary[item.DeletedPK.Value]);
                    thisDictionary.Remove(item.DeletedPK.Value);
                }
                if (item.DeletedPK.HasValue && thatDictionary.ContainsKey(item.DeletedPK.Value))
                {
                    if (thatDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                    {
                        conflictsWithThatList.Add(thatDictionary[item.DeletedPK.Value]);
                    }
                    thatDeleteList.Add(thatDictionary[item.DeletedPK.Value]);
                    thatDictionary.Remove(item.DeletedPK.Value);
                }

            }

            // Keys found only here are added there. Keys on both sides are replaced there only
            // when this side's ModifiedOn is later by more than one second: 10:00:05 here against
            // 10:00:03 there gives 2 seconds and a replace, while a 0.5 second gap gives nothing.
            // A null ModifiedOn on either side makes the comparison false, so no replace is
            // queued.
            foreach (KeyValuePair<Guid, ProjectInputs> kvp in thisDictionary) // this record has an adds, conflicts, or updates
            {
                if (!thatDictionary.ContainsKey(kvp.Key))
                {
                    addToThatList.Add(kvp.Value);
                }
                if (thatDictionary.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > thatDictionary[kvp.Key].ModifiedOn)
                    {
                        if ((kvp.Value.ModifiedOn.Value - thatDictionary[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)
                        {
                            replaceInThatList.Add(thisDictionary[kvp.Key]);
                        }
                    }
                }
            }

            // Mirror of the previous loop, filling the lists applied to this collection; a later
            // ModifiedOn can hold on only one side, so a key is never queued for replacing on both
            // sides.
            foreach (KeyValuePair<Guid, ProjectInputs> kvp in thatDictionary)
            {
                if (!thisDictionary.ContainsKey(kvp.Key))
                {
                    addToThisList.Add(kvp.Value);
                }
                if (thisDictionary.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > thisDictionary[kvp.Key].ModifiedOn)
                    {
                        if ((kvp.Value.ModifiedOn.Value - thisDictionary[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)
                        {
                            replaceinThisList.Add(thatDictionary[kvp.Key]);
                        }
                    }
                }
            }

            stats.CollectionName = this.es.Destination;

            // MergeReplication applies changes to both sides, OneWayMergeFromThatToHere only to
            // this collection and TwoWayMerge only to the incoming one; the counts follow the same
            // split.
            if (syncDirection == SyncDirection.MergeReplication || syncDirection == SyncDirection.OneWayMergeFromThatToHere)
            {
                stats.RecordsAddedHere = addToThisList.Count;
                stats.RecordsConflictingHere = conflictsWithThisList.Count;
                stats.RecordsDeletedHere = thisDeleteList.Count;
                stats.RecordsUpdatedHere = replaceinThisList.Count;
            }
            if (syncDirection == SyncDirection.MergeReplication || syncDirection == SyncDirection.TwoWayMerge)
            {
                stats.RecordsAddedThere = addToThatList.Count;
                stats.RecordsConflictingThere = conflictsWithThatList.Count;
                stats.RecordsDeletedThere = thatDeleteList.Count;
                stats.RecordsUpdatedThere = replaceInThatList.Count;
            }
            stats.SyncDirection = syncDirection;

            // The list sizes and the scan time are written to the console on every run.
            System.Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count.ToString());
            System.Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count.ToString());
            System.Console.WriteLine("AddToThisList = " + addToThisList.Count.ToString());
            System.Console.WriteLine("AddToThatList = " + addToThatList.Count.ToString());
            System.Console.WriteLine("ReplaceinThisList = " + replaceinThisList.Count.ToString());
            System.Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count.ToString());
            System.Console.WriteLine("ConflictsThis = " + conflictsWithThisList.Count.ToString());
            System.Console.WriteLine("ConflictsThat = " + conflictsWithThatList.Count.ToString());
            System.Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());


            int x = 0;
            int progress = 0;

            #region Deletes
            if (syncDirection == SyncDirection.MergeReplication || syncDirection == SyncDirection.OneWayMergeFromThatToHere)
            {
                // Items are only marked as deleted here; the rows are removed when each side is
                // saved at the end of Sync. The reported total is Count - 1 while the position
                // counts up from 0.
                for (int i = thisDeleteList.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(thisDeleteList.Count - 1, progress, "Deleting Items in This"));
                    }
                    thisDeleteList[i].MarkAsDeleted();
                    progress++;
                }
            }

            progress = 0;
            if (syncDirection == SyncDirection.MergeReplication || syncDirection == SyncDirection.TwoWayMerge)
            {
                for (int i = thatDeleteList.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(thatDeleteList.Count - 1, progress, "Deleting Items in That"));
                    }
                    thatDeleteList[i].MarkAsDeleted();

                    progress++;
                }
            }

            #endregion

            #region Adds
            x = 0;
            if (syncDirection == SyncDirection.MergeReplication || syncDirection == SyncDirection.OneWayMergeFromThatToHere)
            {
                foreach (ProjectInputs item in addToThisList)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, x++, "Adding Items in This"));
                    }
                    // Every column is copied, primary key included, so the new row keeps the
                    // InputGUID of its source and matches it on the next Sync.
                    ProjectInputs newItem = this.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        newItem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }

                }
            }

            if (syncDirection == SyncDirection.MergeReplication || syncDirection == SyncDirection.TwoWayMerge)
            {
                x = 0;
                foreach (ProjectInputs item in addToThatList)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, x++, "Adding Items in That"));
                    }
                    ProjectInputs newItem = IncomingCollection.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        newItem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }

                }
            }
            #endregion

            #region Replaces
            if (syncDirection == SyncDirection.MergeReplication || syncDirection == SyncDirection.OneWayMergeFromThatToHere)
            {
                x = 0;
                foreach (ProjectInputs incomingItem in replaceinThisList)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(replaceinThisList.Count, x++, "Replacing Items in This"));
                    }

                    // The cast needs a non-null InputGUID; the key is looked up on the target
                    // side, which holds it because only keys present on both sides reach the
                    // replace lists.
                    Guid pk = (Guid)incomingItem.InputGUID;
                    ProjectInputs thisItem = this.FindByPrimaryKey(pk);

                    // Primary key columns are skipped, so the target row keeps its identity while
                    // every other value, ModifiedOn included, takes the newer side's value.
                    foreach (esColumnMetadata col in incomingItem.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                        {
                            thisItem.SetColumn(col.PropertyName, incomingItem.GetColumn(col.PropertyName));
                        }
                    }

                }
            }

            if (syncDirection == SyncDirection.MergeReplication || syncDirection == SyncDirection.TwoWayMerge)
            {
                x = 0;
                foreach (ProjectInputs incomingItem in replaceInThatList)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, x++, "Replacing Items in That"));
                    }

                    Guid pk = (Guid)incomingItem.InputGUID;
                    ProjectInputs thatItem = IncomingCollection.FindByPrimaryKey(pk);

                    foreach (esColumnMetadata col in incomingItem.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                        {
                            thatItem.SetColumn(col.PropertyName, incomingItem.GetColumn(col.PropertyName));
                        }
                    }
                }
            }
            #endregion

            #region Conflicts
            x = 0;
            // Conflicts are copied whatever the sync direction, and each conflict collection is
            // saved at once, before either side is saved.
            if (conflictHereCollection != null)
            {
                foreach (ProjectInputs item in conflictsWithThisList)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(conflictsWithThisList.Count, x++, "Updating Conflicts Tables"));
                    }

                    ProjectInputs newitem = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        newitem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }

                }

                conflictHereCollection.Save();
            }

            x = 0;
            if (conflictThereCollection != null)
            {
                foreach (ProjectInputs item in conflictsWithThatList)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(conflictsWithThatList.Count, x++, "Updating Conflicts Tables"));
                    }

                    ProjectInputs newitem = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        newitem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }

                }

                conflictThereCollection.Save();
            }
            #endregion

            // With the flag raised, Save keeps the copied ModifiedOn and CreatedOn values;
            // restamping them would make every synced row look newer than its source on the next
            // comparison.
            this.IsSyncSave = true;
            IncomingCollection.IsSyncSave = true;

            // Each side is saved only when it holds changes, and that save also commits the
            // deletions marked above.
            if (this.IsDirty)
            {
                this.Save();
            }
            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }

            // The flag is lowered again so that ordinary saves restamp timestamps as before.
            this.IsSyncSave = false;
            IncomingCollection.IsSyncSave = false;

            sw.Stop();
            System.Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
            if (this.SyncProgress != null)
            {
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            }

            // When this side is empty the incoming side's count is reported instead; for example,
            // 0 here and 40 there gives 40.
            stats.FinalRecordCount = this.Count == 0 ? IncomingCollection.Count: this.Count;
            stats.ElapsedTime = sw.Elapsed;

            return stats;
        }

        /// <summary>
        /// Tombstones are saved before the rows; an exception from that save is caught, and the row
        /// save still goes ahead.
        /// </summary>
        public override void Save()
        {
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception ex)
            {

            }

            // Outside a sync save, modified or dirty rows get ModifiedOn set to the local time,
            // and added rows get CreatedOn.
            if (!this.isSyncSave)
            {
                foreach (ProjectInputs item in this)
                {
                    if (item.es.IsModified)
                    {
                        item.ModifiedOn = DateTime.Now;
                    }
                    if (item.es.IsDirty)
                    {
                        item.ModifiedOn = DateTime.Now;
                    }
                    if (item.es.IsAdded)
                    {
                        item.CreatedOn = DateTime.Now;
                    }
                }
            }

            base.Save();
        }

        public override bool LoadAll()
        {
            // Pending tombstones are rejected before the rows are reloaded, so unsaved deletion
            // records are dropped together with the reload.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Tombstones are rolled back along with the rows, so the two stay in step.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }
        #endregion

        #region Utility Methods
        /// <summary>
        /// Reloads the collection first, then indexes every row by InputGUID; a null InputGUID
        /// makes the cast throw, and a repeated key makes Add throw.
        /// </summary>
        public Dictionary<Guid, ProjectInputs> GetDictionary()
        {
            this.LoadAll();
            Dictionary<Guid, ProjectInputs> dict = new Dictionary<Guid, ProjectInputs>();
            foreach (ProjectInputs item in this)
            {
                dict.Add((Guid)item.InputGUID, item);
            }
            return dict;
        }

        public ProjectInputs FindByPrimaryKey(Guid inputGUID)
        {
            // SingleOrDefault returns null when no row matches and throws if more than one does.
            return this.SingleOrDefault(e => e.InputGUID == inputGUID);
        }

        #endregion

        #region Proxy Stub
        /// <summary>
        /// Lets a collection be passed wherever its proxy stub type is expected, by wrapping it in
        /// a new stub.
        /// </summary>
        public static implicit operator ProjectInputsCollectionProxyStub(ProjectInputsCollection coll)
        {
            return new ProjectInputsCollectionProxyStub(coll);
        }
        #endregion

        #region WCF CollectionPacket
        /// <summary>
        /// Wraps the collection for WCF transfer, with implicit conversions in both directions so
        /// callers can pass either form.
        /// </summary>
        [DataContract]
        [KnownType(typeof(ProjectInputs))]
        public class ProjectInputsCollectionWCFPacket : esCollectionWCFPacket<ProjectInputsCollection>
        {
			public static implicit operator ProjectInputsCollection(ProjectInputsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator ProjectInputsCollectionWCFPacket(ProjectInputsCollection collection)
			{
				return new ProjectInputsCollectionWCFPacket { Collection = collection };
			}
        }
        #endregion
	}
}
