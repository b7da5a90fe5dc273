/*
 * Extends the UnassignedCables collection with two-way synchronization against another collection
 * of the same table, change stamping on save, and raw SQL helpers that delete, count and insert
 * rows. Sync reads both sides into dictionaries keyed by CableGUID and applies the deletions
 * recorded in both sides' tombstone tables. It then compares the remaining rows to decide adds and
 * replacements in each direction, copies columns, and saves. The per-collection isSyncSave flag
 * ties Sync to Save: while it is set, Save skips stamping ModifiedOn and CreatedOn, so copied rows
 * keep their source timestamps. A lazily created tombstone collection shares this collection's
 * connection and is saved, reloaded and reverted together with it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using AldaVio.ES.Common;
using System.Diagnostics;
using EntitySpaces.Core;
using System.Data.SqlClient;
using System.Xml.Linq;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("UnassignedCablesCollection")]
	public class UnassignedCablesCollection : esUnassignedCablesCollection, IEnumerable<UnassignedCables>
	{
		/// <summary>
		/// Created on the first call to GetTombstonesCollection and reused after that, so Save,
		/// LoadAll and RejectChanges all act on the same tombstone instance.
		/// </summary>
		private UnassignedCablesTombstonesCollection tombstonesCollection;

		/// <summary>
		/// Raised with a total, a current index and a message at the start of Sync, for each row in
		/// each delete, add, replace and conflict loop, and once at the end.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;

		public UnassignedCablesCollection() { }
		
		/// <summary>
		/// Only the name is taken from the connection element.
		/// </summary>
		public UnassignedCablesCollection(esConnectionElement conn)
        {
            es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Sync sets this on both collections around their final Save so that Save leaves
        /// timestamps as they were copied, then resets it to false.
        /// </summary>
        private bool isSyncSave;

        /// <summary>
        /// The tombstone collection is given this collection's es.Connection object, so it reads
        /// and writes the tombstone table through the same connection settings. The connection is
        /// assigned only when the instance is first created.
        /// </summary>
        public UnassignedCablesTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new UnassignedCablesTombstonesCollection();
                tombstonesCollection.es.Connection = es.Connection;
            }

            return tombstonesCollection;
        }

        /// <summary>
        /// Public view of the same flag that Sync sets. Setting it to true before Save stops the
        /// ModifiedOn and CreatedOn stamping.
        /// </summary>
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

        /// <summary>
        /// Synchronizes this collection with another collection
        /// </summary>
        /// <param name="IncomingCollection">the collection you are syncing to</param>
        /// <param name="syncDirection">are you pulling, pushing, or doing both?</param>
        /// <param name="conflictDirective">are you Keeping this, Keeping that, or neither for conflicts?</param>
        /// <param name="conflictHereCollection">a pseudoColleciton to hold records that are in conflict; to be saved later</param>
        /// <param name="conflictThereCollection">a pseudoColleciton to hold records that are in conflict; to be saved later</param>
        /// <returns>SyncStats Object with a summary on the properties of the Sync</returns>
        public SyncStats Sync(UnassignedCablesCollection IncomingCollection, AldaVio.ES.Common.SyncDirection syncDirection, AldaVio.ES.Common.ConflictDirective conflictDirective, UnassignedCablesCollection conflictHereCollection, UnassignedCablesCollection conflictThereCollection)
        {
            // Times the whole run. The elapsed time is printed after the scan and again at the
            // end, and it is stored in stats.ElapsedTime.
            Stopwatch s = new Stopwatch();
            s.Start();
            SyncStats stats = new SyncStats();

            stats.CollectionName = this.es.Destination;

            // This check runs before anything is loaded, so a null incoming collection fails with
            // no side effects.
            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // With NoConflicts and a missing conflict collection on either side, the method
            // returns the empty stats at once: nothing is compared, changed or saved.
            if (conflictHereCollection == null && conflictDirective == AldaVio.ES.Common.ConflictDirective.NoConflicts)
                return stats;

            if (conflictThereCollection == null && conflictDirective == AldaVio.ES.Common.ConflictDirective.NoConflicts)
                return stats;

            if (this.SyncProgress != null)
            {
                // The total here is this.Count before GetDictionary reloads the rows.
                this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }

            // Let's build some lists of work
            List<UnassignedCables> toDeleteList = new List<UnassignedCables>(); // this to remove
            List<UnassignedCables> otherDeleteList = new List<UnassignedCables>(); // that to remove

            List<UnassignedCables> toAddList = new List<UnassignedCables>(); // thats to this
            List<UnassignedCables> otherAddList = new List<UnassignedCables>(); // this to that

            List<UnassignedCables> toReplaceList = new List<UnassignedCables>(); // thats to this
            List<UnassignedCables> otherReplaceList = new List<UnassignedCables>(); // this to that

            // Rows that a tombstone deletes even though they were modified after the deletion
            // date. They are still deleted, and copies go to the conflict collections in step 6.
            List<UnassignedCables> collectionConflictsList = new List<UnassignedCables>(); // conflicts
            List<UnassignedCables> incomingCollectionConflictsList = new List<UnassignedCables>(); // conflicts

            // GetDictionary reloads each side with LoadAll before building the lookup, so the
            // comparison works on rows read now from each side's connection. A row with a null
            // CableGUID or a repeated CableGUID makes this throw.
            Dictionary<Guid, UnassignedCables> primaryKeyHereLookup = this.GetDictionary();
            Dictionary<Guid, UnassignedCables> primaryKeyThereLookup = IncomingCollection.GetDictionary();

            #region Stage 1: Tombstones
            UnassignedCablesTombstonesCollection tombstoneHereCollection = this.GetTombstonesCollection();
            UnassignedCablesTombstonesCollection tombstoneThereCollection = IncomingCollection.GetTombstonesCollection();

            // Both tombstone tables are read in full. A tombstone from either side deletes the row
            // on both sides, so each loop below checks both lookups.
            tombstoneHereCollection.LoadAll();
            tombstoneThereCollection.LoadAll();

            // A tombstone whose DeletedPK is null is skipped. Example: this row K has ModifiedOn
            // 10:05 and the tombstone has DeletedDate 10:00, so K is listed as a conflict and
            // still put in toDeleteList. If either date is null, no conflict is recorded.
            foreach (UnassignedCablesTombstones tombstone in tombstoneHereCollection) // iterate the tombstone
            {
                if (tombstone.DeletedPK.HasValue &&
                    primaryKeyHereLookup.ContainsKey(tombstone.DeletedPK.Value)) // if this has the deletion
                {
                    if (primaryKeyHereLookup[tombstone.DeletedPK.Value].ModifiedOn.HasValue &&
                        tombstone.DeletedDate.HasValue &&
                        primaryKeyHereLookup[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        // If this is more recent then the deletion
                        collectionConflictsList.Add(primaryKeyHereLookup[tombstone.DeletedPK.Value]);
                    }
                    toDeleteList.Add(primaryKeyHereLookup[tombstone.DeletedPK.Value]); // if this has the PK then I want to delete it
                    primaryKeyHereLookup.Remove(tombstone.DeletedPK.Value); // Since this will be deleted remove it so it's not processed
                }

                if (tombstone.DeletedPK.HasValue &&
                    primaryKeyThereLookup.ContainsKey(tombstone.DeletedPK.Value)) // If that is being deleted
                {
                    if (primaryKeyThereLookup[tombstone.DeletedPK.Value].ModifiedOn.HasValue &&
                        tombstone.DeletedDate.HasValue &&
                        primaryKeyThereLookup[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        // If this is more recent then the deletion
                        incomingCollectionConflictsList.Add(primaryKeyThereLookup[tombstone.DeletedPK.Value]);
                    }

                    otherDeleteList.Add(primaryKeyThereLookup[tombstone.DeletedPK.Value]);
                    primaryKeyThereLookup.Remove(tombstone.DeletedPK.Value); // Since this will be deleted remove it so it's not processed
                }
            }

            // This vs That
            foreach (UnassignedCablesTombstones tombstone in tombstoneThereCollection) // iterate the tombstone
            {
                // Same checks as the loop above, for tombstones recorded on the incoming side.
                // Rows already removed by this side's tombstones are no longer in the lookups, so
                // they are not listed twice.
                if (tombstone.DeletedPK.HasValue && primaryKeyHereLookup.ContainsKey(tombstone.DeletedPK.Value)) // if this has the PK
                {
                    if (primaryKeyHereLookup[tombstone.DeletedPK.Value].ModifiedOn.HasValue &&
                        tombstone.DeletedDate.HasValue &&
                        primaryKeyHereLookup[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        // If this is more recent then the deletion
                        collectionConflictsList.Add(primaryKeyHereLookup[tombstone.DeletedPK.Value]);
                    }
                    toDeleteList.Add(primaryKeyHereLookup[tombstone.DeletedPK.Value]); // if this has the PK then I want to delete it
                    primaryKeyHereLookup.Remove(tombstone.DeletedPK.Value); // Since this will be deleted remove it so it's not processed
                }

                if (tombstone.DeletedPK.HasValue && primaryKeyThereLookup.ContainsKey(tombstone.DeletedPK.Value)) // If that is being deleted
                {
                    if (primaryKeyThereLookup[tombstone.DeletedPK.Value].ModifiedOn.HasValue &&
                        tombstone.DeletedDate.HasValue &&
                        primaryKeyThereLookup[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        // If this is more recent then the deletion
                        incomingCollectionConflictsList.Add(primaryKeyThereLookup[tombstone.DeletedPK.Value]);
                    }

                    otherDeleteList.Add(primaryKeyThereLookup[tombstone.DeletedPK.Value]);
                    primaryKeyThereLookup.Remove(tombstone.DeletedPK.Value); // Since this will be deleted remove it so it's not processed
                }
            }
            #endregion

            #region Step 2: Find what is new on each side that wasn't deleted
            // Only rows that survived stage 1 remain in the lookups, so a row deleted by a
            // tombstone is never re-added to the other side here.
            foreach (var kvpHere in primaryKeyHereLookup) // these are left to add
            {
                if (!primaryKeyThereLookup.ContainsKey(kvpHere.Key)) // If that doesn't have Here add that one
                {
                    otherAddList.Add(kvpHere.Value); // Add This to that
                }

                if (primaryKeyThereLookup.ContainsKey(kvpHere.Key)) // Both have the same key
                {
                    // This is a lifted comparison on nullable dates: if either ModifiedOn is null
                    // the test is false and the row is left alone.
                    if (kvpHere.Value.ModifiedOn > primaryKeyThereLookup[kvpHere.Key].ModifiedOn)
                    {
                        TimeSpan diff = kvpHere.Value.ModifiedOn.Value - primaryKeyThereLookup[kvpHere.Key].ModifiedOn.Value;
                        // Gaps of one second or less count as equal. Example: here 10:00:02.5
                        // against there 10:00:00 gives 2.5 seconds, so there is replaced; a gap of
                        // 0.8 seconds changes nothing.
                        if (diff.TotalSeconds > 1)
                        {
                            // If this is more recent then That, replace That with this
                            otherReplaceList.Add(primaryKeyHereLookup[kvpHere.Key]);
                        }
                    }
                }
            }

            // Mirror of the loop above. A key present on both sides lands in at most one replace
            // list, because only the newer side passes the strictly-greater test.
            foreach (var kvpThere in primaryKeyThereLookup) // these are left to add
            {
                if (!primaryKeyHereLookup.ContainsKey(kvpThere.Key)) // If this doesn't have that add that one
                {
                    toAddList.Add(kvpThere.Value); // Add That to This
                }

                if (primaryKeyHereLookup.ContainsKey(kvpThere.Key)) // Both have the same key
                {
                    if (kvpThere.Value.ModifiedOn > primaryKeyHereLookup[kvpThere.Key].ModifiedOn)
                    {
                        TimeSpan diff = kvpThere.Value.ModifiedOn.Value - primaryKeyHereLookup[kvpThere.Key].ModifiedOn.Value;
                        if (diff.TotalSeconds > 1)
                        {
                            // If That is more recent then this, replace this with That
                            toReplaceList.Add(primaryKeyThereLookup[kvpThere.Key]);
                        }
                    }
                }
            }
            #endregion

            #region Let's build some stats and get ready to sync
            stats.CollectionName = this.es.Destination;

            // Counts are recorded only for the directions that will run, so a push-only sync
            // leaves the Here counts at their SyncStats defaults.
            if (syncDirection == AldaVio.ES.Common.SyncDirection.PushAndPull || syncDirection == AldaVio.ES.Common.SyncDirection.PullInformationInto)
            {
                stats.RecordsAddedHere = toAddList.Count;
                stats.RecordsConflictingHere = collectionConflictsList.Count;
                stats.RecordsDeletedHere = toDeleteList.Count;
                stats.RecordsUpdatedHere = toReplaceList.Count;
            }

            if (syncDirection == AldaVio.ES.Common.SyncDirection.PushAndPull || syncDirection == AldaVio.ES.Common.SyncDirection.PushInformationOutOf)
            {
                stats.RecordsAddedThere = otherAddList.Count;
                stats.RecordsConflictingThere = incomingCollectionConflictsList.Count;
                stats.RecordsDeletedThere = otherDeleteList.Count;
                stats.RecordsUpdatedThere = otherReplaceList.Count;
            }

            stats.SyncDirection = syncDirection;

            // A summary of the planned work is written to the console whatever the direction,
            // before any change is made.
            System.Console.WriteLine("ThisDeleteList = " + toDeleteList.Count);
            System.Console.WriteLine("ThatDeleteList = " + otherDeleteList.Count);

            System.Console.WriteLine("AddToThisList = " + toAddList.Count);
            System.Console.WriteLine("AddToThatList = " + otherAddList.Count);

            System.Console.WriteLine("ReplaceinThisList = " + toReplaceList.Count);
            System.Console.WriteLine("ReplaceInThatList = " + otherReplaceList.Count);

            System.Console.WriteLine("ConflictsThis = " + collectionConflictsList.Count);
            System.Console.WriteLine("ConflictsThat = " + incomingCollectionConflictsList.Count);       
            
            System.Console.WriteLine("Elapsed Time to scan for changes = " + s.Elapsed);
            #endregion

            #region Step 3: Execute Deletes
            // i and j are progress counters passed to SyncProgress; they do not index the lists.
            int i = 0;
            int j = 0;

            if (syncDirection == AldaVio.ES.Common.SyncDirection.PushAndPull || syncDirection == AldaVio.ES.Common.SyncDirection.PullInformationInto)
            {
                // Walks the list backwards. MarkAsDeleted only flags each row; the deletions reach
                // the database when the owning collection is saved in the final step.
                for (int ct = toDeleteList.Count - 1; ct >= 0; ct--)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(toDeleteList.Count - 1, j, "Deleting Items in This"));
                    }

                    toDeleteList[ct].MarkAsDeleted();
                    j++;
                }
            }

            j = 0;

            // Rows in otherDeleteList belong to IncomingCollection, so their deletion is written
            // by IncomingCollection.Save at the end.
            if (syncDirection == AldaVio.ES.Common.SyncDirection.PushAndPull || syncDirection == AldaVio.ES.Common.SyncDirection.PushInformationOutOf)
            {
                for (int ct = otherDeleteList.Count - 1; ct >= 0; ct--)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(otherDeleteList.Count - 1, j, "Deleting Items in That"));
                    }

                    otherDeleteList[ct].MarkAsDeleted();
                    j++;
                }
            }
            #endregion

            #region Step 4: Add New Records
            i = 0;

            if (syncDirection == AldaVio.ES.Common.SyncDirection.PushAndPull || syncDirection == AldaVio.ES.Common.SyncDirection.PullInformationInto)
            {
                foreach (UnassignedCables current in toAddList) // add all the data to this from that
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(toAddList.Count, i++, "Adding Items in This"));
                    }
                    // AddNew creates an empty row in this collection. Each source column whose
                    // property name also exists in the target metadata is copied, primary key
                    // included, so the new row keeps its source's CableGUID and both sides match
                    // on the next sync.
                    UnassignedCables nRow = this.AddNew();
                    foreach (esColumnMetadata col in current.es.Meta.Columns)
                    {
                        if (nRow.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            nRow.SetColumn(col.PropertyName, current.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == AldaVio.ES.Common.SyncDirection.PushAndPull || syncDirection == AldaVio.ES.Common.SyncDirection.PushInformationOutOf)
            {
                i = 0;

                foreach (UnassignedCables current in otherAddList) // add all the data to that
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(otherAddList.Count, i++, "Adding Items in That"));
                    }
                    // Same copy in the other direction, adding the rows to IncomingCollection.
                    UnassignedCables nRow = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in current.es.Meta.Columns)
                    {
                        if (nRow.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            nRow.SetColumn(col.PropertyName, current.GetColumn(col.PropertyName));
                    }
                }
            }

            #endregion

            #region Step 5: Replace existing records
            if (syncDirection == AldaVio.ES.Common.SyncDirection.PushAndPull || syncDirection == AldaVio.ES.Common.SyncDirection.PullInformationInto)
            {
                i = 0;

                foreach (UnassignedCables current in toReplaceList) // update this
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(toReplaceList.Count, i++, "Replacing Items in This"));
                    }

                    // The key came from this side's lookup, so the row is loaded here.
                    // FindByPrimaryKey searches the loaded rows with SingleOrDefault.
                    UnassignedCables nRow = this.FindByPrimaryKey(current.CableGUID.Value);

                    foreach (esColumnMetadata col in current.es.Meta.Columns)
                    {
                        // Primary key columns are skipped so the found row keeps its key. Every
                        // other matching column, ModifiedOn included, takes the newer side's
                        // value.
                        if (!col.IsInPrimaryKey && nRow.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            nRow.SetColumn(col.PropertyName, current.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == AldaVio.ES.Common.SyncDirection.PushAndPull || syncDirection == AldaVio.ES.Common.SyncDirection.PushInformationOutOf)
            {
                i = 0;

                foreach (UnassignedCables current in otherReplaceList) // update that
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(otherReplaceList.Count, i++, "Replacing Items in That"));
                    }

                    // Same update in the other direction, with the target row found in
                    // IncomingCollection.
                    UnassignedCables nRow = IncomingCollection.FindByPrimaryKey(current.CableGUID.Value);

                    foreach (esColumnMetadata col in current.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey && nRow.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            nRow.SetColumn(col.PropertyName, current.GetColumn(col.PropertyName));
                    }
                }
            }
            #endregion

            #region Step 6: Save Conflicts
            i = 0;

            // Conflict copies are written whenever a conflict collection is supplied, whatever the
            // sync direction. Each conflict collection is saved right away rather than in the
            // final step.
            if (conflictHereCollection != null)
            {
                foreach (UnassignedCables current in collectionConflictsList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(collectionConflictsList.Count, i++, "Updating Conflicts Tables"));

                    // The copy includes the primary key, so the conflict row keeps the CableGUID
                    // of the deleted row. This collection's own isSyncSave is false, so its Save
                    // stamps the added copies with the current time.
                    UnassignedCables nRow = conflictHereCollection.AddNew();

                    foreach (esColumnMetadata col in current.es.Meta.Columns)
                    {
                        if (nRow.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            nRow.SetColumn(col.PropertyName, current.GetColumn(col.PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }

            i = 0;

            if (conflictThereCollection != null)
            {
                // Same copying for the conflicts found on the incoming side.
                foreach (UnassignedCables current in incomingCollectionConflictsList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(incomingCollectionConflictsList.Count, i++, "Updating Conflicts Tables"));

                    UnassignedCables nRow = conflictThereCollection.AddNew();

                    foreach (esColumnMetadata col in current.es.Meta.Columns)
                    {
                        if (nRow.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            nRow.SetColumn(col.PropertyName, current.GetColumn(col.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }
            #endregion

            #region Final Step
            // Raised on both sides so the overridden Save does not overwrite the copied ModifiedOn
            // values with the current time. A fresh stamp would make every synced row look newer
            // than its source, and it would be sent back on the next sync.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // Each side is saved only if it holds pending deletes, adds or updates.
            if(this.IsDirty)
                this.Save();

            if(IncomingCollection.IsDirty)
                IncomingCollection.Save();

            // Reset so that later ordinary saves stamp timestamps again. If either Save throws,
            // these lines are not reached and the flags stay set.
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            s.Stop();
            #endregion

            System.Console.WriteLine("Elapsed Time = " + s.Elapsed);

            if (this.SyncProgress != null)
            {
                // The final event passes fixed values of 10 and 0 rather than list counts.
                this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(10, 0, "Done"));
            }

            // Falls back to the incoming collection's count only when this collection has no rows.
            // For example, this 0 and incoming 12 reports 12.
            stats.FinalRecordCount = (this.Count == 0) ? IncomingCollection.Count : this.Count;
            stats.ElapsedTime = s.Elapsed;

            return stats;
        }

        /// <summary>
        /// Saves the tombstones first; any exception from that save is caught and dropped, so the
        /// entity rows are saved either way. Outside a sync, every modified or dirty row gets
        /// ModifiedOn set to now and every added row gets CreatedOn set to now before the base save
        /// writes them.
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

            if (!isSyncSave)
            {
                foreach (UnassignedCables obj in this)
                {
                    if (obj.es.IsModified)
                        obj.ModifiedOn = DateTime.Now;

                    if (obj.es.IsDirty)
                        obj.ModifiedOn = DateTime.Now;

                    if (obj.es.IsAdded)
                        obj.CreatedOn = DateTime.Now;
                }
            }

            base.Save();
        }

        public override bool LoadAll()
        {
            // Pending tombstone changes are rejected before the rows are reloaded, so no tombstone
            // edits are left waiting across a reload.
            this.GetTombstonesCollection().RejectChanges();

            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Reverts the tombstone collection along with this one, so neither keeps pending
            // changes that the other has dropped.
            this.GetTombstonesCollection().RejectChanges();

            base.RejectChanges();
        }

        /// <summary>
        /// Calls LoadAll first, so the rows are reloaded before keys are gathered. CableGUID.Value
        /// throws if a row has a null key, and Dictionary.Add throws on a repeated key.
        /// </summary>
        public Dictionary<Guid, UnassignedCables> GetDictionary()
        {
            this.LoadAll();

            Dictionary<Guid, UnassignedCables> returnDic = new Dictionary<Guid, UnassignedCables>();

            foreach (UnassignedCables c in this)
            {
                returnDic.Add(c.CableGUID.Value, c);
            }

            return returnDic;
        }

        /// <summary>
        /// Searches only the rows already in memory, through LINQ, with no database query. Returns
        /// null when no row matches and throws if more than one row has the key.
        /// </summary>
        public UnassignedCables FindByPrimaryKey( Guid cableGUID)
        {
            return this.SingleOrDefault(e => e.CableGUID == cableGUID);
        }

        /// <summary>
        /// Each conversion wraps this collection in a new proxy stub.
        /// </summary>
        public static implicit operator UnassignedCablesCollectionProxyStub(UnassignedCablesCollection coll) { return new UnassignedCablesCollectionProxyStub(coll); }

  
        /// <summary>
        /// Carries a collection through WCF. The two implicit conversions unwrap a packet to its
        /// Collection and wrap a collection in a new packet.
        /// </summary>
        [DataContract]
        [KnownType(typeof(UnassignedCables))]
        public class UnassignedCablesCollectionWCFPacket : esCollectionWCFPacket<UnassignedCablesCollection>
        {
            public static implicit operator UnassignedCablesCollection(UnassignedCablesCollection.UnassignedCablesCollectionWCFPacket packet)
            {
                return packet.Collection;
            }

            public static implicit operator UnassignedCablesCollectionWCFPacket(UnassignedCablesCollection collection)
            {
                return new UnassignedCablesCollectionWCFPacket() { Collection = collection };
            }
        }
		    
        /// <summary>
        /// Deletes a unassigned cable with a specific drawing
        /// </summary>
        /// <param name="drawingGUID">The drawing</param>
        /// <returns>The number of rows deleted</returns>
        public int DeleteUnassignedCableByDrawing(System.Guid drawingGUID)
        {
            esParameters parms = new esParameters();

            parms.Add("drawingGUID", drawingGUID);

            // Schema prefix: a schema of dbo gives dbo.UnassignedCables, while an empty or null
            // schema gives the bare table name. The drawing GUID is passed as a parameter, not
            // written into the SQL text.
            string schemaString = String.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";

            string sqlText = String.Empty;
            // end of schema wiring
            
            sqlText = String.Format("delete from {0}UnassignedCables Where FKDrawing = @drawingGUID", schemaString);    

            // Runs directly against the database and returns the affected row count. This method
            // does not touch rows already loaded in the collection.
            return this.ExecuteNonQuery(esQueryType.Text, sqlText, parms);
        }

        /// <summary>
        /// Deletes all unassigned cables
        /// </summary>
        public int DeleteAllUnassignedCables()
        {
            // Same schema prefix as above. With no WHERE clause, every row in the table is removed
            // and the count is returned.
            string schemaString = String.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";

            string sqlText = String.Empty;
            // end of schema wiring

            sqlText = String.Format("delete from {0}UnassignedCables", schemaString);    

            return this.ExecuteNonQuery(esQueryType.Text, sqlText);
        }

        /// <summary>
        /// Counts all unassigned cables
        /// </summary>
        public int ExecCountAll()
        {
            string schemaString = String.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";

            string sqlText = String.Empty;
            // end of schema wiring

            sqlText = String.Format("select count(*) from {0}UnassignedCables", schemaString);    

            // ExecuteScalar returns an object, so the count is unboxed with a direct int cast,
            // which needs the provider to return an int value.
            return (int)this.ExecuteScalar(esQueryType.Text, sqlText);
        }

        /// <summary>
        /// Deletes an unassigned cable by drawing and handle
        /// </summary>
        /// <param name="drawingGUID">drawingGUID</param>
        /// <param name="handleString">handleString</param>
        /// <returns></returns>
        public int DeleteUnassignedCable(System.Guid drawingGUID, string handleString)
        {
            esParameters parms = new esParameters();

            parms.Add("drawingGUID", drawingGUID);
            // Both filters must match: only rows of that drawing whose Handle equals handleString
            // are removed.
            parms.Add("handleString", handleString);

            string schemaString = String.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";

            string sqlText = String.Empty;
            // end of schema wiring

            sqlText = String.Format("delete from {0}UnassignedCables Where FKDrawing = @drawingGUID AND Handle = @handleString", schemaString);    

            return this.ExecuteNonQuery(esQueryType.Text, sqlText, parms);
        }

        /// <summary>
        /// Insert Unassigned Cable
        /// </summary>
        /// <param name="drawingGUId">drawingGUId</param>
        /// <param name="srcSys">srcSys</param>
        /// <param name="srcConn">srcConn</param>
        /// <param name="srcLoc">srcLoc</param>
        /// <param name="srcPin">srcPin</param>
        /// <param name="destSys">destSys</param>
        /// <param name="destConn">destConn</param>
        /// <param name="destLoc">destLoc</param>
        /// <param name="destPin">destPin</param>
        /// <param name="sigType">sigType</param>
        /// <param name="figureHandle">figureHandle</param>
        /// <returns></returns>
        public int InsertUnassignedCable(System.Guid drawingGUId, string srcSys, string srcLoc, string srcPin, string srcConn, string sigType, string destSys, string destLoc, string destPin, string destConn, string figureHandle)
        {
            
            esParameters parms = new esParameters();
            // Columns not listed in the INSERT, such as ModifiedOn and CreatedOn, are not set,
            // because this insert bypasses the stamping in Save.
            string schemaString = String.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";

            // end of schema wiring
            
            
            
            string sqlText = string.Format("INSERT INTO {0}UnassignedCables (CableGUID, Handle, SRCSys, DestSys, SRCPin, DestPin, SRCSysLoc, DestSysLoc, SRCConn, DestConn, SignalType, FKDrawing) VALUES (@CableGUID, @Handle, @SRCSys, @DestSys, @SRCPin, @DestPin, @SRCLoc, @DestLoc, @SRCConn, @DestConn, @SignalType,  @FKDrawing)", schemaString);

            // A new CableGUID is made on every call and is not returned; the caller receives only
            // the affected row count.
            System.Guid guid = Guid.NewGuid();

            parms.Add("CableGUID", guid);
            parms.Add("Handle", figureHandle);
            parms.Add("FKDrawing", drawingGUId);
            parms.Add("SRCSys", srcSys);
            parms.Add("SRCPin", srcPin);
            parms.Add("SRCConn", srcConn);
            // The srcLoc and destLoc arguments fill the SRCSysLoc and DestSysLoc columns through
            // the @SRCLoc and @DestLoc parameters.
            parms.Add("SRCLoc", srcLoc);
            parms.Add("SignalType", sigType);
            parms.Add("DestSys", destSys);
            parms.Add("DestLoc", destLoc);
            parms.Add("DestPin", destPin);
            parms.Add("DestConn", destConn);

            return this.ExecuteNonQuery(esQueryType.Text, sqlText, parms);
        }
	}
}
