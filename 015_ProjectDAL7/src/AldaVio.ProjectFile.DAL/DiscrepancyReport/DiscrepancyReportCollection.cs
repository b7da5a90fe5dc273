/*
 * Extends the generated discrepancy report collection with two-way sync against another collection
 * of the same type, timestamping on save, a raw SQL purge and count, and WCF wrapping. Sync loads
 * both sides through GetDictionary, keyed by DiscrepGUID. It applies both sides' tombstones first,
 * so deleted rows drop out of later passes, then finds rows missing on one side and rows newer by
 * over a second. It then marks deletes, copies adds and updates column by column, writes conflicts
 * to the optional conflict collections, and saves both sides with isSyncSave set so Save leaves
 * the copied timestamps alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
	/// Enumerates as DiscrepancyReport items, which GetDictionary, Save and FindByPrimaryKey rely
	/// on.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
    [CollectionDataContract]
    [XmlType("DiscrepancyReportCollection")]
    public class DiscrepancyReportCollection : esDiscrepancyReportCollection, IEnumerable<DiscrepancyReport>		
	{

        /// <summary>
        /// Read only through GetTombstonesCollection, which creates it on first use; LoadAll,
        /// RejectChanges, Save and Sync all reach it through that accessor.
        /// </summary>
        private DiscrepancyReportTombstonesCollection tombstonesCollection;

        public DiscrepancyReportCollection()
        {
        }

        public DiscrepancyReportCollection(EntitySpaces.Interfaces.esConnectionElement conn)
        {
            // The connection is picked by name; nothing else from the element is kept.
            es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Raised at the start of Sync, once per item in each delete, add, replace and conflict
        /// loop, and once with "Done" at the end, always with this collection as sender.
        /// </summary>
        public event AldaVio.ES.Common.DALSyncProgressHandler SyncProgress;
        /// <summary>
        /// Builds the tombstones collection once per instance and gives it this collection's
        /// connection, so tombstones are read and saved on the same database as the rows.
        /// </summary>
        public DiscrepancyReportTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new DiscrepancyReportTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }

            return tombstonesCollection;
        }

        /// <summary>
        /// While true, Save skips stamping ModifiedOn and CreatedOn; Sync sets it on both
        /// collections around their saves and clears it afterwards.
        /// </summary>
        private bool isSyncSave = false;
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }
        /// <summary>
        /// Reconciles this collection with IncomingCollection in memory and then saves both.
        /// syncDirection decides which side receives deletes, adds and updates, and only the
        /// matching Here or There counts are filled in the returned stats.
        /// </summary>
        public AldaVio.ES.Common.SyncStats Sync(DiscrepancyReportCollection IncomingCollection, AldaVio.ES.Common.SyncDirection syncDirection, AldaVio.ES.Common.ConflictDirective conflictDirective, DiscrepancyReportCollection conflictHereCollection, DiscrepancyReportCollection conflictThereCollection)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            AldaVio.ES.Common.SyncStats results = new AldaVio.ES.Common.SyncStats();
            results.CollectionName = es.Destination;
            // A null incoming collection throws before anything is loaded or any progress event is
            // raised.
            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }
            // When conflictDirective is 0 and either conflict collection is null, the stats come
            // back with only CollectionName set and neither side is loaded or changed.
            if (conflictHereCollection == null && conflictDirective == 0)
            {
                return results;
            }
            if (conflictThereCollection == null && conflictDirective == 0)
            {
                return results;
            }

            if (SyncProgress != null)
                SyncProgress(this, new ES.Common.DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));

            // The scan fills these lists for each side, and nothing is changed until all scanning
            // has finished.
            List<DiscrepancyReport> thisDeleteList = new List<DiscrepancyReport>();
            List<DiscrepancyReport> thatDeleteList = new List<DiscrepancyReport>();
            List<DiscrepancyReport> addToThisList = new List<DiscrepancyReport>();
            List<DiscrepancyReport> addToThatList = new List<DiscrepancyReport>();
            List<DiscrepancyReport> replaceinThisList = new List<DiscrepancyReport>();
            List<DiscrepancyReport> replaceInThatList = new List<DiscrepancyReport>();
            List<DiscrepancyReport> conflictsThis = new List<DiscrepancyReport>();
            List<DiscrepancyReport> conflictsThat = new List<DiscrepancyReport>();

            // GetDictionary goes through this class's LoadAll, which rejects pending tombstone
            // changes, so the tombstones are loaded only after both dictionaries are built. A null
            // or duplicate DiscrepGUID on either side throws here.
            Dictionary<Guid, DiscrepancyReport> thisDictionary = this.GetDictionary();
            Dictionary<Guid, DiscrepancyReport> thatDictionary = IncomingCollection.GetDictionary();


            DiscrepancyReportTombstonesCollection TombsThisAll = this.GetTombstonesCollection();
            DiscrepancyReportTombstonesCollection TombsThatAll = IncomingCollection.GetTombstonesCollection();

            TombsThisAll.LoadAll();
            TombsThatAll.LoadAll();

            int counter;
            int deleteCounter;
            // Check the TOMBS first
            foreach (DiscrepancyReportTombstones tomb in TombsThisAll)
            {
                // Easy Case - There is a Tomb the Other Collection Knows Hits
                if (tomb.DeletedPK != null)
                {
                    // To delete case
                    if (thisDictionary.ContainsKey(tomb.DeletedPK.Value))
                    {
                        // A row edited after its tomb's DeletedDate is still deleted but is also
                        // listed as a conflict; for example, ModifiedOn 10:05 against DeletedDate
                        // 10:00 puts the row in both lists.
                        if (thisDictionary[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                        {
                            conflictsThis.Add(thisDictionary[tomb.DeletedPK.Value]);
                        }
                        thisDeleteList.Add(thisDictionary[tomb.DeletedPK.Value]);
                        // Removing the key keeps the row out of the add and replace passes and
                        // stops a later tomb with the same key from listing it again.
                        thisDictionary.Remove(tomb.DeletedPK.Value);
                    }

                    //Conflict (The Other Collection has a deleted Item that has been updated since it was deleted
                    if (thatDictionary.ContainsKey(tomb.DeletedPK.Value))
                    {
                        if (thatDictionary[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                        {
                            conflictsThat.Add(thatDictionary[tomb.DeletedPK.Value]);
                        }
                        thatDeleteList.Add(thatDictionary[tomb.DeletedPK.Value]);
                        thatDictionary.Remove(tomb.DeletedPK.Value);
                    }
                }
            }

            // Now Check the Other collections Tombs
            foreach (DiscrepancyReportTombstones tomb in TombsThatAll)
            {
                // Easy Case - There is a Tomb the Other Collection Knows Hits
                if (tomb.DeletedPK != null)
                {
                    // To delete case
                    if (thisDictionary.ContainsKey(tomb.DeletedPK.Value))
                    {
                        // Tombs from the incoming side follow the same rules, so a deletion
                        // recorded on either side removes the row from both sides wherever it
                        // still exists.
                        if (thisDictionary[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                        {
                            conflictsThis.Add(thisDictionary[tomb.DeletedPK.Value]);
                        }
                        thisDeleteList.Add(thisDictionary[tomb.DeletedPK.Value]);
                        thisDictionary.Remove(tomb.DeletedPK.Value);
                    }

                    //Conflict (The Other Collection has a deleted Item that has been updated since it was deleted
                    if (thatDictionary.ContainsKey(tomb.DeletedPK.Value))
                    {
                        if (thatDictionary[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                        {
                            conflictsThat.Add(thatDictionary[tomb.DeletedPK.Value]);
                        }
                        thatDeleteList.Add(thatDictionary[tomb.DeletedPK.Value]);
                        thatDictionary.Remove(tomb.DeletedPK.Value);
                    }
                }
            }

            // Rows left on this side are added to the other side when it lacks them, or replace
            // the other side's copy when this one is newer.
            foreach (KeyValuePair<Guid, DiscrepancyReport> kvp in thisDictionary)
            {
                // Easy Case - There is a Record in this collection that wasn't found in the Other Collection
                if (!thatDictionary.ContainsKey(kvp.Key))
                {
                    addToThatList.Add(kvp.Value);
                }


                // Medium Case - Records are in both this and the other collections with different dates.  We will take the most recent
                if (thatDictionary.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > thatDictionary[kvp.Key].ModifiedOn)
                    {
                        // ModifiedOn is nullable; the lifted comparison above is false when either
                        // value is null, so .Value is only read when both are set.
                        TimeSpan t = kvp.Value.ModifiedOn.Value - thatDictionary[kvp.Key].ModifiedOn.Value;
                        // Gaps of one second or less are ignored: 10:00:02.0 against 10:00:00.5 is
                        // 1.5 s and replaces, while 10:00:00.8 against 10:00:00.0 is 0.8 s and
                        // leaves both rows as they are.
                        if (t.TotalSeconds > 1)
                            replaceInThatList.Add(thisDictionary[kvp.Key]);
                    }
                }
            }

            // Mirror pass for the incoming side, filling addToThisList and replaceinThisList under
            // the same one-second rule.
            foreach (KeyValuePair<Guid, DiscrepancyReport> kvp in thatDictionary)
            {
                // Easy Case - There is a Record in this collection that wasn't found in the Other Collection
                if (!thisDictionary.ContainsKey(kvp.Key))
                {
                    addToThisList.Add(kvp.Value);
                }


                // Medium Case - Records are in both this and the other collections with different dates.  We will take the most recent
                if (thisDictionary.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > thisDictionary[kvp.Key].ModifiedOn)
                    {
                        TimeSpan t = kvp.Value.ModifiedOn.Value - thisDictionary[kvp.Key].ModifiedOn.Value;
                        if (t.TotalSeconds > 1)
                            replaceinThisList.Add(thatDictionary[kvp.Key]);
                    }
                }
            }

            results.CollectionName = es.Destination;
            // Counts are filled only for the sides syncDirection lets change; the other side's
            // counts keep their defaults.
            if (syncDirection == ES.Common.SyncDirection.DoBoth || syncDirection == ES.Common.SyncDirection.ThisPullFromThat)
            {
                results.RecordsAddedHere = addToThisList.Count;
                results.RecordsConflictingHere = conflictsThis.Count;
                results.RecordsDeletedHere = thisDeleteList.Count;
                results.RecordsUpdatedHere = replaceinThisList.Count;
            }
            if (syncDirection == ES.Common.SyncDirection.DoBoth || syncDirection == ES.Common.SyncDirection.ThatPullFromThis)
            {
                results.RecordsAddedThere = addToThatList.Count;
                results.RecordsConflictingThere = conflictsThat.Count;
                results.RecordsDeletedThere = thatDeleteList.Count;
                results.RecordsUpdatedThere = replaceInThatList.Count;
            }

            results.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count.ToString());
            Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count.ToString());
            Console.WriteLine("AddToThisList = " + addToThisList.Count.ToString());
            Console.WriteLine("AddToThatList = " + addToThatList.Count.ToString());
            Console.WriteLine("ReplaceinThisList = " + replaceinThisList.Count.ToString());
            Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count.ToString());
            Console.WriteLine("ConflictsThis = " + conflictsThis.Count.ToString());
            Console.WriteLine("ConflictsThat = " + conflictsThat.Count.ToString());

            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());
            counter = 0;
            deleteCounter = 0;

            if (syncDirection == ES.Common.SyncDirection.DoBoth || syncDirection == ES.Common.SyncDirection.ThisPullFromThat)
            {
                // Rows are only marked here and are actually deleted when each collection is saved
                // at the end; the progress total passed is Count - 1.
                for (int i = thisDeleteList.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new ES.Common.DALProgressEventArgs(thisDeleteList.Count - 1, deleteCounter, "Deleting Items in This"));

                    thisDeleteList[i].MarkAsDeleted();
                    deleteCounter++;
                }
            }
            deleteCounter = 0;
            if (syncDirection == ES.Common.SyncDirection.DoBoth || syncDirection == ES.Common.SyncDirection.ThatPullFromThis)
            {
                for (int i = thatDeleteList.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new ES.Common.DALProgressEventArgs(thatDeleteList.Count - 1, deleteCounter, "Deleting Items in That"));

                    thatDeleteList[i].MarkAsDeleted();
                    deleteCounter++;
                }
            }
            counter = 0;
            if (syncDirection == ES.Common.SyncDirection.DoBoth || syncDirection == ES.Common.SyncDirection.ThisPullFromThat)
            {
                foreach (DiscrepancyReport current in addToThisList)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new ES.Common.DALProgressEventArgs(addToThisList.Count, counter++, "Adding Items in This"));

                    // Every column that the new row also has is copied by property name, primary
                    // key and ModifiedOn included, so the added row keeps its source's DiscrepGUID
                    // and timestamps.
                    DiscrepancyReport toAdd = this.AddNew();

                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in current.es.Meta.Columns)
                    {
                        if (toAdd.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            toAdd.SetColumn(col.PropertyName, current.GetColumn(col.PropertyName));
                        }
                    }
                }
            }
            if (syncDirection == ES.Common.SyncDirection.DoBoth || syncDirection == ES.Common.SyncDirection.ThatPullFromThis)
            {
                counter = 0;
                foreach (DiscrepancyReport current in addToThatList)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new ES.Common.DALProgressEventArgs(addToThatList.Count, counter++, "Adding Items in That"));

                    // Adds to the incoming collection use the same column copy.
                    DiscrepancyReport toAdd = IncomingCollection.AddNew();

                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in current.es.Meta.Columns)
                    {
                        if (toAdd.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            toAdd.SetColumn(col.PropertyName, current.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == ES.Common.SyncDirection.DoBoth || syncDirection == ES.Common.SyncDirection.ThisPullFromThat)
            {
                counter = 0;
                foreach (DiscrepancyReport current in replaceinThisList)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new ES.Common.DALProgressEventArgs(replaceinThisList.Count, counter++, "Replacing Items in This"));

                    // The row exists because the scan found this key on both sides; primary key
                    // columns are skipped, so only non-key values are overwritten.
                    DiscrepancyReport toUpdate = this.FindByPrimaryKey(current.DiscrepGUID.Value);
                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in current.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey && toUpdate.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            toUpdate.SetColumn(col.PropertyName, current.GetColumn(col.PropertyName));
                        }
                    }
                }
            }
            if (syncDirection == ES.Common.SyncDirection.DoBoth || syncDirection == ES.Common.SyncDirection.ThatPullFromThis)
            {
                counter = 0;
                foreach (DiscrepancyReport current in replaceInThatList)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new ES.Common.DALProgressEventArgs(replaceInThatList.Count, counter++, "Replacing Items in That"));

                    // Same update as above, applied to the incoming collection's copy.
                    DiscrepancyReport toUpdate = IncomingCollection.FindByPrimaryKey(current.DiscrepGUID.Value);
                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in current.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey && toUpdate.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            toUpdate.SetColumn(col.PropertyName, current.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            counter = 0;
            // Conflicts are copied and saved whenever a conflict collection is given, whatever
            // syncDirection says, and each conflict collection is saved before either side.
            if (conflictHereCollection != null)
            {
                foreach (DiscrepancyReport current in conflictsThis)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new ES.Common.DALProgressEventArgs(conflictsThis.Count, counter++, "Updating Conflicts Tables"));

                    DiscrepancyReport toAdd = conflictHereCollection.AddNew();

                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in current.es.Meta.Columns)
                    {
                        if (toAdd.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            toAdd.SetColumn(col.PropertyName, current.GetColumn(col.PropertyName));
                        }
                    }
                }
                conflictHereCollection.Save();
            }

            counter = 0;
            if (conflictThereCollection != null)
            {
                foreach (DiscrepancyReport current in conflictsThat)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new ES.Common.DALProgressEventArgs(conflictsThat.Count, counter++, "Updating Conflicts Tables"));

                    DiscrepancyReport toAdd = conflictThereCollection.AddNew();

                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in current.es.Meta.Columns)
                    {
                        if (toAdd.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                        {
                            toAdd.SetColumn(col.PropertyName, current.GetColumn(col.PropertyName));
                        }
                    }
                }

                conflictThereCollection.Save();
            }

            // With both flags set, Save keeps the copied ModifiedOn and CreatedOn values; stamping
            // the current time instead would make every synced row look newly edited on the next
            // Sync.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Each side is saved only when it has pending changes, and the marked deletes, adds
            // and updates all reach the database here.
            if (this.IsDirty)
                this.Save();

            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            // The flags are cleared only after both saves return, so an exception from Save leaves
            // them set.
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();
            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

            // The final event passes fixed counts of 10 and 0.
            if (SyncProgress != null)
                SyncProgress(this, new ES.Common.DALProgressEventArgs(10, 0, "Done"));

            // Falls back to the incoming count only when this collection is empty; for example, 0
            // here and 42 there gives 42.
            results.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            results.ElapsedTime = sw.Elapsed;
            return results;
        }
     
        /// <summary>
        /// Saves pending tombstone changes first and discards any exception from that, then stamps
        /// timestamps unless a sync save is running, then saves the rows.
        /// </summary>
        public override void Save()
        {
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            { }
            // Modified or dirty rows get ModifiedOn set to local time now, and added rows get
            // CreatedOn. DateTime.Now is read for each assignment, so values within one Save can
            // differ slightly.
            if (!isSyncSave)
            {
                // Foreach Item
                foreach (DiscrepancyReport item in this)
                {
                    // Is Modified Update ModifiedOn
                    if (item.es.IsModified)
                        item.ModifiedOn = DateTime.Now;
                    // Is Dirty Update ModifiedOn
                    if (item.es.IsDirty)
                        item.ModifiedOn = DateTime.Now;
                    // Is Added Update CreatedOn
                    if (item.es.IsAdded)
                        item.CreatedOn = DateTime.Now;
                }
            }
            base.Save();
        }

        public override bool LoadAll()
        {
            // Pending tombstone changes are discarded before the rows reload.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Tombstone changes are rejected together with the row changes.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }
        /// <summary>
        /// Reloads the collection, then indexes it by DiscrepGUID. A null DiscrepGUID throws
        /// InvalidOperationException and a duplicate throws ArgumentException. Sync uses this to
        /// get a fresh load of each side.
        /// </summary>
        public Dictionary<Guid, DiscrepancyReport> GetDictionary()
        {
            this.LoadAll();
            Dictionary<Guid, DiscrepancyReport> result = new Dictionary<Guid, DiscrepancyReport>();

            foreach (DiscrepancyReport item in this)
            {
                result.Add(item.DiscrepGUID.Value, item);
            }

            return result;
        }

        /// <summary>
        /// Gets the DiscrepancyReport whose DiscrepGUID field's value equals the parameter's value. </summary>
        /// <param name="discrepGUID"> The value of the DiscrepGUID field to search for. </param>
        /// <returns> A DiscrepancyReport object whose DiscrepGUID field's value equals the parameter's value. If nothing was found, returns null. </returns>
        public DiscrepancyReport FindByPrimaryKey(Guid discrepGUID)
        {
            // Searches only the loaded rows, and SingleOrDefault throws if more than one of them
            // has the key.
            return this.SingleOrDefault(e => e.DiscrepGUID == discrepGUID);
        }
        /// <summary>
        /// The implicit conversion lets the collection be passed wherever the proxy stub type is
        /// expected.
        /// </summary>
        public static implicit operator DiscrepancyReportCollectionProxyStub(DiscrepancyReportCollection coll)
        {
            return new DiscrepancyReportCollectionProxyStub(coll);
        }

		/// <summary>
		/// Deletes all rows in the database using: delete from {0}DiscrepancyReport.
		/// </summary>
		/// <returns></returns>
		public int Purge()
		{
			// When a schema is set, it prefixes the table with a dot: schema dbo gives delete from
			// dbo.DiscrepancyReport, and no schema gives delete from DiscrepancyReport. Nothing in
			// this method changes loaded rows or writes tombstones.
			string strSql = String.Format("delete from {0}DiscrepancyReport", base.es.Connection.Schema + (String.IsNullOrEmpty(base.es.Connection.Schema) ? "" : ".") );

			int rowsAffected = base.ExecuteNonQuery(esQueryType.Text, strSql);

			return rowsAffected;
		}
		
		public int GetTotalCount()
		{
			// Counts rows in the database table rather than in the loaded collection, using the
			// same schema prefix as Purge.
			string strSql = String.Format("Select  Count(*) FROM {0}DiscrepancyReport", base.es.Connection.Schema + (String.IsNullOrEmpty(base.es.Connection.Schema) ? "" : ".") );
			
            object result = base.ExecuteScalar(EntitySpaces.DynamicQuery.esQueryType.Text, strSql);

            // Convert.ToInt32 accepts whatever numeric type the provider returns and throws
            // OverflowException past int range.
            return Convert.ToInt32(result);
		}

		/// <summary>
		/// Wraps the collection for WCF; the two implicit conversions, through the Collection
		/// property, let callers pass either the packet or the collection.
		/// </summary>
		[DataContract, KnownType(typeof(DiscrepancyReport))]
		public class DiscrepancyReportCollectionWCFPacket : esCollectionWCFPacket<DiscrepancyReportCollection>
		{
			public static implicit operator DiscrepancyReportCollection(DiscrepancyReportCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator DiscrepancyReportCollectionWCFPacket(DiscrepancyReportCollection collection)
			{
				return new DiscrepancyReportCollectionWCFPacket {Collection = collection};
			}
		}		

	}
}
