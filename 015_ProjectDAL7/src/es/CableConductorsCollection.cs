/*
 * Extends the generated cable-conductor collection with two-way synchronisation against another
 * collection of the same type, using tombstone rows to carry deletions. Sync loads both sides
 * keyed by PtoPID and removes the rows named by either side's tombstones. It then sorts the rest
 * into adds, replacements and conflicts by comparing ModifiedOn, and applies them according to the
 * sync direction. The Save override stamps ModifiedOn and CreatedOn unless the isSyncSave flag is
 * set, which Sync raises around its own saves so copied timestamps are kept. Tombstones live in a
 * lazily created collection that shares this collection's connection and is saved and discarded
 * along with it.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Linq;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.ES.Common;

#endregion



namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Enumerates as CableConductors rows; the nested WCF packet and the implicit conversions below
	/// let the collection be passed through service calls.
	/// </summary>
	[SerializableAttribute(), DebuggerDisplay("Count = {Count}")]
	[XmlType("CableConductorsCollection")]
	[CollectionDataContract()]
	public class CableConductorsCollection : esCableConductorsCollection, IEnumerable<CableConductors>
	{
        /// <summary>
        /// Raised throughout Sync with a total, a current index and a stage message; every raise is
        /// guarded, so it may be left unsubscribed.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;



        /// <summary>
        /// Created on first use by GetTombstonesCollection; Save, LoadAll, RejectChanges and Sync
        /// all reach it through that method rather than reading the field.
        /// </summary>
        private CableConductorsTombstonesCollection tombstonesCollection;

        public CableConductorsTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new CableConductorsTombstonesCollection();
                // Shares this collection's connection so tombstones are read and written in the
                // same database as the rows; a later change to this collection's connection is not
                // copied.
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        }

        #region Sync Methods
        /// <summary>
        /// While true, Save leaves ModifiedOn and CreatedOn untouched; Sync sets it on both
        /// collections only around its own final saves.
        /// </summary>
        private bool isSyncSave = false;

        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

        public CableConductorsCollection()
        {
        }

        public CableConductorsCollection(esConnectionElement conn)
        {
            // Only the connection name is taken from the element.
            this.es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Merges this collection and IncomingCollection in place and saves both;
        /// conflictHereCollection and conflictThereCollection receive copies of rows that were
        /// edited after a tombstone deleted them. Returns counts for the sides the direction
        /// touches, the final row count and the elapsed time.
        /// </summary>
        public SyncStats Sync(CableConductorsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective,
            CableConductorsCollection conflictHereCollection, CableConductorsCollection conflictThereCollection)
        {
            
            Stopwatch sw = new Stopwatch();
            sw.Start();
            SyncStats status = new SyncStats();
            status.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
            {
                // A null incoming collection is rejected before anything is loaded.
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // With UpdateConflictsTables, a missing conflict table ends the call at once and
            // returns stats with only CollectionName set; nothing is loaded or changed.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.UpdateConflictsTables)
            {
                return status;
            }

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.UpdateConflictsTables)
            {
                return status;
            }

            if (SyncProgress != null)
            {
                SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }

            // Work lists for rows to delete, add and replace on each side, plus conflict rows per
            // side. Every comparison finishes before any list is applied.
            List<CableConductors> ThisDeleteList = new List<CableConductors>();
            List<CableConductors> ThatDeleteList = new List<CableConductors>();
            List<CableConductors> AddToThisList = new List<CableConductors>();
            List<CableConductors> AddToThatList = new List<CableConductors>();
            List<CableConductors> ReplaceinThisList2 = new List<CableConductors>();
            List<CableConductors> ReplaceInThatList2 = new List<CableConductors>();
            List<CableConductors> ConflictsThis = new List<CableConductors>();
            List<CableConductors> ConflictsThat = new List<CableConductors>();

            // Keyed by PtoPID; both calls reload their collection from the database, and a
            // repeated or null PtoPID makes GetDictionary throw.
            Dictionary<Guid, CableConductors> thisDictionary = this.GetDictionary();
            Dictionary<Guid, CableConductors> thatDictionary = IncomingCollection.GetDictionary();
            CableConductorsTombstonesCollection thisDelecteds = GetTombstonesCollection();
            CableConductorsTombstonesCollection thatDelecteds = IncomingCollection.GetTombstonesCollection();
            // Tombstones from both sides are applied to both dictionaries, so a deletion made on
            // either side removes the row from both.
            thisDelecteds.LoadAll();
            thatDelecteds.LoadAll();


            // A tombstone takes the row out of the dictionary as well as listing it for deletion,
            // so the add and replace passes never see it, and the loop over the other side's
            // tombstones finds nothing left for a key already handled here.
            foreach (CableConductorsTombstones item in thisDelecteds)
            {
                if (item.DeletedPK.HasValue)
                {
                    // In ThisDataTable Delete Tombstone
                    if (thisDictionary.ContainsKey(item.DeletedPK.Value))
                    {
                        // Detect Conflicts... gave an In/Out tombstone and still exists
                        if (thisDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        {
                            // The row changed after its deletion date, for example ModifiedOn
                            // 10:05 against DeletedDate 10:00; it is still deleted, but it is also
                            // kept as a conflict. A null ModifiedOn compares false and is never a
                            // conflict.
                            ConflictsThis.Add(thisDictionary[item.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(thisDictionary[item.DeletedPK.Value]);
                        thisDictionary.Remove(item.DeletedPK.Value);
                    }
                    // Detect Conflicts
                    if (thatDictionary.ContainsKey(item.DeletedPK.Value))
                    {
                        if (thatDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        {
                            ConflictsThat.Add(thatDictionary[item.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(thatDictionary[item.DeletedPK.Value]);
                        thatDictionary.Remove(item.DeletedPK.Value);
                    }
                    
                }
            }

            foreach (CableConductorsTombstones item in thatDelecteds)
            {
                if (item.DeletedPK.HasValue)
                {
                    // In ThisDataTable Delete Tombstone
                    if (thisDictionary.ContainsKey(item.DeletedPK.Value))
                    {
                        // Detect Conflicts... gave an In/Out tombstone and still exists
                        if (thisDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        {
                            ConflictsThis.Add(thisDictionary[item.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(thisDictionary[item.DeletedPK.Value]);
                        thisDictionary.Remove(item.DeletedPK.Value);
                    }

                    // Detect Conflicts
                    if (thatDictionary.ContainsKey(item.DeletedPK.Value))
                    {
                        if (thatDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        {
                            ConflictsThat.Add(thatDictionary[item.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(thatDictionary[item.DeletedPK.Value]);
                        thatDictionary.Remove(item.DeletedPK.Value);
                    }
                }
            }

            // Now check for changed records and additions
            foreach (var item in thisDictionary)
            {
                // Find Items in This that are not in That
                if (!thatDictionary.ContainsKey(item.Key))
                {
                    // Present only on this side after tombstone removal, so it will be copied to
                    // the incoming collection.
                    AddToThatList.Add(item.Value);
                }

                if (thatDictionary.ContainsKey(item.Key))
                {
                    // Find items in This that are newer than in That
                    if (item.Value.ModifiedOn > thatDictionary[item.Key].ModifiedOn)
                    {
                        // Value is read only after the lifted comparison above succeeded, which is
                        // false when either ModifiedOn is null.
                        TimeSpan ts = item.Value.ModifiedOn.Value - thatDictionary[item.Key].ModifiedOn.Value;
                        // Differences of one second or less are ignored: 10:00:01.8 against
                        // 10:00:01.0 gives 0.8 s and no replace, while 10:00:04 against 10:00:01
                        // gives 3 s and a replace. Rows that are older here are picked up by the
                        // mirror pass below.
                        if (ts.TotalSeconds > 1.0)
                        {
                            ReplaceInThatList2.Add(thisDictionary[item.Key]);
                        }
                    }
                }
            }

            // Mirror of the previous pass with the two sides swapped.
            foreach (var item in thatDictionary)
            {
                // Add recently added Items in that to This Table
                if (!thisDictionary.ContainsKey(item.Key))
                {
                    AddToThisList.Add(item.Value);
                }

                // Find items in That that are newer than in This
                if (thisDictionary.ContainsKey(item.Key))
                {
                    if (item.Value.ModifiedOn > thisDictionary[item.Key].ModifiedOn)
                    {
                        TimeSpan ts = item.Value.ModifiedOn.Value - thisDictionary[item.Key].ModifiedOn.Value;
                        if (ts.TotalSeconds > 1.0)
                        {
                            ReplaceinThisList2.Add(thatDictionary[item.Key]);
                        }
                    }
                }
            }

            status.CollectionName = this.es.Destination;
            // Counts are filled only for the sides this direction writes to; the other side's
            // fields keep their defaults.
            if (syncDirection == SyncDirection.SyncBidirectional || syncDirection == SyncDirection.SyncToThisCollection)
            {
                status.RecordsAddedHere = AddToThisList.Count;
                status.RecordsConflictingHere = ConflictsThis.Count;
                status.RecordsDeletedHere = ThisDeleteList.Count;
                // Updated from an update to this collection
                status.RecordsUpdatedHere = ReplaceinThisList2.Count;
            }
            if (syncDirection == SyncDirection.SyncBidirectional || syncDirection == SyncDirection.SyncToThatCollection)
            {
                status.RecordsAddedThere = AddToThatList.Count;
                status.RecordsConflictingThere = ConflictsThat.Count;
                status.RecordsDeletedThere = ThatDeleteList.Count;
                // Updated from an update to that collection
                status.RecordsUpdatedThere = ReplaceInThatList2.Count;
            }

            status.SyncDirection = syncDirection;

            // The list sizes and scan time are written to the console as well as being placed in
            // the returned stats.
            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList2.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList2.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed);

            int i = 0;
            int delta = 0;

            // Perform Updates
            if (syncDirection == SyncDirection.SyncBidirectional || syncDirection == SyncDirection.SyncToThisCollection)
            {
                // Walks backwards and only marks each row; the deletes reach the database when the
                // collection is saved at the end. The progress total is Count - 1, so the last
                // report shows delta equal to that total.
                for (int count = ThisDeleteList.Count - 1; count >= 0; count--)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, delta, "Deleting Items in This"));
                    }
                    ThisDeleteList[count].MarkAsDeleted();
                    delta++;
                }
            }
            delta = 0;
            if (syncDirection == SyncDirection.SyncBidirectional || syncDirection == SyncDirection.SyncToThatCollection)
            {
                for (int count = ThatDeleteList.Count - 1; count >= 0; count--)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, delta, "Deleting Items in That"));
                    }
                    ThatDeleteList[count].MarkAsDeleted();
                    delta++;
                }
            }
            i = 0;
            if (syncDirection == SyncDirection.SyncBidirectional || syncDirection == SyncDirection.SyncToThisCollection)
            {
                foreach (CableConductors item in AddToThisList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
                    }
                    // Columns are copied by property name, primary key included, so the new row
                    // keeps the source PtoPID and later syncs match the two rows.
                    CableConductors newItem = AddNew();
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (newItem.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            newItem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                        }
                    }
                }
            }
            if (syncDirection == SyncDirection.SyncBidirectional || syncDirection == SyncDirection.SyncToThatCollection)
            {
                i = 0;
                foreach (CableConductors item in AddToThatList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
                    }
                    // Rows found only on this side become new rows in the incoming collection,
                    // copied the same way.
                    CableConductors newItem = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (newItem.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            newItem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == SyncDirection.SyncBidirectional || syncDirection == SyncDirection.SyncToThisCollection)
            {
                i = 0;
                foreach (CableConductors item in ReplaceinThisList2)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList2.Count, i++, "Replacing Items in This"));
                    }
                    // The target is found by PtoPID with SingleOrDefault, which throws if two rows
                    // share the key; primary-key columns are skipped, so only data columns, the
                    // source ModifiedOn among them, are overwritten.
                    Guid primarykey = item.PtoPID.Value;
                    CableConductors newItem = this.FindByPrimaryKey(primarykey);
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey && newItem.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            newItem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                        }
                    }
                }
            }
            if (syncDirection == SyncDirection.SyncBidirectional || syncDirection == SyncDirection.SyncToThatCollection)
            {
                i = 0;
                foreach (CableConductors item in ReplaceInThatList2)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList2.Count, i++, "Replacing Items in That"));
                    }
                    // Same replace step, applied to the incoming collection's matching row.
                    Guid primarykey = item.PtoPID.Value;
                    CableConductors newItem = IncomingCollection.FindByPrimaryKey(primarykey);
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey && newItem.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            newItem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            // Add Conflicts Rows

            i = 0;
            // Conflict rows are written whenever a conflict table is supplied, whatever the sync
            // direction, and that table is saved here, apart from the main collections.
            if (conflictHereCollection != null)
            {
                foreach (CableConductors item in ConflictsThis)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
                    }
                    CableConductors newItem = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (newItem.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            newItem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                        }
                    }
                }
                conflictHereCollection.Save();
            }
            i = 0;
            if (conflictThereCollection != null)
            {
                foreach (CableConductors item in ConflictsThat)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));
                    }
                    CableConductors newItem = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (newItem.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            newItem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                        }
                    }
                }
                conflictThereCollection.Save();
            }

            // Raising isSyncSave on both sides keeps Save from stamping the current time over the
            // ModifiedOn values copied above; otherwise every copied row would look newer than its
            // source and be copied back on the next sync. The private field is reachable on
            // IncomingCollection because both objects are the same class.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Each side is saved only when it has pending changes; the Save override also saves
            // that side's tombstones.
            if (this.IsDirty)
            {
                this.Save();
            }
            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }
            // Reached only on the normal path; an exception from either Save leaves both flags
            // set.
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();
            Console.WriteLine("Elapsed Time = " + sw.Elapsed);
            // Done!

            if (SyncProgress != null)
            {
                // The final report uses a fixed total of 10 with index 0.
                SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            }

            // Reports this collection's row count, falling back to the incoming count when this
            // side is empty.
            status.FinalRecordCount = (this.Count != 0) ? this.Count : IncomingCollection.Count;
            status.ElapsedTime = sw.Elapsed;

            return status;
        }
        #endregion

        /// <summary>
        /// Saves pending tombstones first, then stamps timestamps unless a sync save is in
        /// progress, then saves the rows.
        /// </summary>
        public override void Save()
        {
            try
            {
                // Any exception from the tombstone save is caught and dropped, so the row save
                // still runs.
                GetTombstonesCollection().Save();
            }
            catch (Exception)
            {

            }

            if (!isSyncSave)
            {
                // Modified or dirty rows get ModifiedOn set to the local time now; newly added
                // rows also get CreatedOn.
                foreach (CableConductors item in this)
                {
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

        public override bool LoadAll()
        {
            // Unsaved tombstones are discarded before the rows are reloaded.
            GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Tombstone changes are rolled back together with the row changes.
            GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads through LoadAll and indexes every row by PtoPID; Dictionary.Add throws on a
        /// repeated key and Value throws on a row with no PtoPID.
        /// </summary>
        public Dictionary<Guid, CableConductors> GetDictionary()
        {
            this.LoadAll();
            Dictionary<Guid, CableConductors> dict = new Dictionary<Guid, CableConductors>();
            foreach (CableConductors item in this)
            {
                dict.Add(item.PtoPID.Value, item);
            }
            return dict;
        }

        public CableConductors FindByPrimaryKey(Guid ptoPID)
        {
            // Scans the loaded rows in memory; returns null when none matches and throws when more
            // than one does.
            return this.SingleOrDefault(e => e.PtoPID == ptoPID);
        }

        /// <summary>
        /// Lets the collection be used wherever its proxy stub type is expected.
        /// </summary>
        public static implicit operator CableConductorsCollectionProxyStub(CableConductorsCollection coll)
        {
            return new CableConductorsCollectionProxyStub(coll);
        }

        #region CableConductorsCollectionWCFPacket class
        /// <summary>
        /// Packet type for service calls; the two implicit conversions let a packet and a
        /// collection stand in for each other.
        /// </summary>
        [DataContract, KnownType(typeof(CableConductors))]
		public class CableConductorsCollectionWCFPacket : esCollectionWCFPacket<CableConductorsCollection>
		{
			public static implicit operator CableConductorsCollection(CableConductorsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator CableConductorsCollectionWCFPacket(CableConductorsCollection collection)
			{
				return new CableConductorsCollectionWCFPacket(){ Collection = collection};
			}
		}
		#endregion
	
    }
	
}
