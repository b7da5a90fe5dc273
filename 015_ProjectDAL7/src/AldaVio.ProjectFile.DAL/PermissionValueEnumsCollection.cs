/*
 * Keeps two PermissionValueEnums collections in step with a two-way merge. Sync reloads both sides
 * in full through GetDictionary and applies tombstones from either side as deletes on both sides.
 * It then sorts the remaining rows into adds and replacements by Id and ModifiedOn, and applies
 * them according to SyncDirection. Rows deleted despite a later edit are copied to the conflict
 * collections. Both sides are then saved with IsSyncSave set, so Save leaves their timestamps
 * alone; outside a sync, Save writes the lazily created tombstones collection first and stamps the
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Diagnostics;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("PermissionValueEnumsCollection")]
	public class PermissionValueEnumsCollection : esPermissionValueEnumsCollection
	{
        /// <summary>
        /// Created on first use by GetTombstonesCollection and shared by Save, LoadAll and
        /// RejectChanges; it uses the same connection object as this collection.
        /// </summary>
        private PermissionValueEnumsTombstonesCollection tombstonesCollection;
        /// <summary>
        /// Raised throughout Sync with a total, a position and a stage message; only handlers on
        /// the collection Sync is called on fire, not those on the incoming one.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;
        /// <summary>
        /// While true, Save skips stamping ModifiedOn and CreatedOn; Sync sets it on both
        /// collections around its final saves and clears it afterwards.
        /// </summary>
        private bool isSyncSave;

		public PermissionValueEnumsCollection()
		{
		}

        /// <summary>
        /// Only the connection name is taken from the element; the rest of the connection stays as
        /// the base class set it up.
        /// </summary>
        public PermissionValueEnumsCollection(esConnectionElement conn)
        {
            this.es.Connection.Name = conn.Name;
        }

        #region Helper Methods
        /// <summary>
        /// The first call builds the tombstones collection on this collection's connection object,
        /// and later calls return that same instance, so pending tombstone changes persist between
        /// calls.
        /// </summary>
        public PermissionValueEnumsTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new PermissionValueEnumsTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        }

        public bool IsSyncSave
        {
            get
            {
                return isSyncSave;
            }
            set
            {
                isSyncSave = value;
            }
        }
        #endregion
        #region Sync Collection
        /// <summary>
        /// Returns the counts it planned for each enabled direction, plus the final record count
        /// and the elapsed time. Both collections are reloaded from the database first, so unsaved
        /// in-memory changes on either side are lost before the comparison.
        /// </summary>
        public SyncStats Sync(
            PermissionValueEnumsCollection IncomingCollection,
            SyncDirection syncDirection,
            ConflictDirective conflictDirective,
            PermissionValueEnumsCollection conflictHereCollection,
            PermissionValueEnumsCollection conflictThereCollection)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;

            // The incoming collection is required whatever the direction, because its rows and
            // tombstones are always read.
            if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");
            // Under Nullify, a missing conflict collection ends the sync before anything is
            // loaded, and the returned stats have only CollectionName set. Under other directives,
            // a null conflict collection only skips the conflict copy further down.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.Nullify) return stats;
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.Nullify) return stats;

            if (SyncProgress != null) SyncProgress.Invoke(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));

            List<PermissionValueEnums> ThisDeleteList = new List<PermissionValueEnums>();
            List<PermissionValueEnums> ThatDeleteList = new List<PermissionValueEnums>();
            List<PermissionValueEnums> AddToThisList = new List<PermissionValueEnums>();
            List<PermissionValueEnums> AddToThatList = new List<PermissionValueEnums>();
            List<PermissionValueEnums> ReplaceinThisList = new List<PermissionValueEnums>();
            List<PermissionValueEnums> ReplaceInThatList = new List<PermissionValueEnums>();
            List<PermissionValueEnums> ConflictsThis = new List<PermissionValueEnums>();
            List<PermissionValueEnums> ConflictsThat = new List<PermissionValueEnums>();

            // GetDictionary calls LoadAll, so both sides are read fresh and keyed by Id; removing
            // a key below takes that row out of the add and replace passes.
            Dictionary<Guid, PermissionValueEnums> ThisDictionary = this.GetDictionary();
            Dictionary<Guid, PermissionValueEnums> ThatDictionary = IncomingCollection.GetDictionary();

            PermissionValueEnumsTombstonesCollection ThisTombstones = this.GetTombstonesCollection();
            PermissionValueEnumsTombstonesCollection ThatTombstones = IncomingCollection.GetTombstonesCollection();
            ThisTombstones.LoadAll();
            ThatTombstones.LoadAll();

            // Each tombstone with a DeletedPK marks the matching row for deletion on both sides.
            // If that row's ModifiedOn is later than DeletedDate, the row is also listed as a
            // conflict but is still deleted: a row edited at 10:05 with a tombstone dated 10:00
            // gives one conflict and one delete. When either date is null the comparison is false,
            // so no conflict is recorded.
            foreach (PermissionValueEnumsTombstones tomb in ThisTombstones)
            {
                if (tomb.DeletedPK != null)
                {
                    if (ThisDictionary.ContainsKey((Guid)tomb.DeletedPK))
                    {
                        if (ThisDictionary[(Guid)tomb.DeletedPK].ModifiedOn > tomb.DeletedDate)
                        {
                            ConflictsThis.Add(ThisDictionary[(Guid)tomb.DeletedPK]);
                        }
                        ThisDeleteList.Add(ThisDictionary[(Guid)tomb.DeletedPK]);
                        ThisDictionary.Remove((Guid)tomb.DeletedPK);
                    }
                    if (ThatDictionary.ContainsKey((Guid)tomb.DeletedPK))
                    {
                        if (ThatDictionary[(Guid)tomb.DeletedPK].ModifiedOn > tomb.DeletedDate)
                        {
                            ConflictsThat.Add(ThatDictionary[(Guid)tomb.DeletedPK]);
                        }
                        ThatDeleteList.Add(ThatDictionary[(Guid)tomb.DeletedPK]);
                        ThatDictionary.Remove((Guid)tomb.DeletedPK);
                    }
                }
            }

            // Same pass for the incoming tombstones; a row already removed by a local tombstone is
            // no longer in either dictionary, so it is not listed twice.
            foreach (PermissionValueEnumsTombstones tomb in ThatTombstones)
            {
                if (tomb.DeletedPK != null)
                {
                    if (ThisDictionary.ContainsKey((Guid)tomb.DeletedPK))
                    {
                        if (ThisDictionary[(Guid)tomb.DeletedPK].ModifiedOn > tomb.DeletedDate)
                        {
                            ConflictsThis.Add(ThisDictionary[(Guid)tomb.DeletedPK]);
                        }
                        ThisDeleteList.Add(ThisDictionary[(Guid)tomb.DeletedPK]);
                        ThisDictionary.Remove((Guid)tomb.DeletedPK);
                    }
                    if (ThatDictionary.ContainsKey((Guid)tomb.DeletedPK))
                    {
                        if (ThatDictionary[(Guid)tomb.DeletedPK].ModifiedOn > tomb.DeletedDate)
                        {
                            ConflictsThat.Add(ThatDictionary[(Guid)tomb.DeletedPK]);
                        }
                        ThatDeleteList.Add(ThatDictionary[(Guid)tomb.DeletedPK]);
                        ThatDictionary.Remove((Guid)tomb.DeletedPK);
                    }
                }
            }

            // Rows found only here are copied there; rows on both sides go to the replace list
            // only when this side's copy is newer by more than one second.
            foreach (KeyValuePair<Guid, PermissionValueEnums> pair in ThisDictionary)
            {
                if (!ThatDictionary.ContainsKey(pair.Key))
                {
                    AddToThatList.Add(pair.Value);
                }
                if (ThatDictionary.ContainsKey(pair.Key))
                {
                    if (pair.Value.ModifiedOn > ThatDictionary[pair.Key].ModifiedOn)
                    {
                        // The one-second margin skips small gaps: 10:00:02.5 against 10:00:01 is
                        // 1.5 s and replaces, while a gap of exactly 1 s does not. A null
                        // ModifiedOn on either side fails the check above, so that row is left
                        // alone.
                        if (((DateTime)pair.Value.ModifiedOn - (DateTime)ThatDictionary[pair.Key].ModifiedOn).TotalSeconds > 1)
                        {
                            ReplaceInThatList.Add(ThisDictionary[pair.Key]);
                        }
                    }
                }
            }

            // Mirror of the pass above: rows found only in the incoming collection are added here,
            // and newer incoming rows replace local ones.
            foreach (KeyValuePair<Guid, PermissionValueEnums> pair in ThatDictionary)
            {
                if (!ThisDictionary.ContainsKey(pair.Key))
                {
                    AddToThisList.Add(pair.Value);
                }
                if (ThisDictionary.ContainsKey(pair.Key))
                {
                    if (pair.Value.ModifiedOn > ThisDictionary[pair.Key].ModifiedOn)
                    {
                        if (((DateTime)pair.Value.ModifiedOn - (DateTime)ThisDictionary[pair.Key].ModifiedOn).TotalSeconds > 1)
                        {
                            ReplaceinThisList.Add(ThatDictionary[pair.Key]);
                        }
                    }
                }
            }

            stats.CollectionName = this.es.Destination;
            // Stats for a side are filled only when that side is written, though all the lists are
            // built whatever the direction.
            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.LocalOnly))
            {
                stats.RecordsAddedHere = AddToThisList.Count;
                stats.RecordsConflictingHere = ConflictsThis.Count;
                stats.RecordsDeletedHere = ThisDeleteList.Count;
                stats.RecordsUpdatedHere = ReplaceinThisList.Count;
            }

            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.IncomingOnly))
            {
                stats.RecordsAddedThere = AddToThatList.Count;
                stats.RecordsConflictingThere = ConflictsThat.Count;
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
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed);

            int counter = 0;
            int progress;

            //From local here's how I do the updates
            progress = 0;
            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.LocalOnly))
            {
                // Deletes only mark rows; nothing leaves the database until the Save calls near
                // the end.
                for (int i = ThisDeleteList.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null) SyncProgress.Invoke(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, progress, "Deleting Items in This"));

                    ThisDeleteList[i].MarkAsDeleted();
                    progress++;
                }
            }

            progress = 0;
            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.IncomingOnly))
            {
                for (int i = ThatDeleteList.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null) SyncProgress.Invoke(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, progress, "Deleting Items in That"));

                    ThatDeleteList[i].MarkAsDeleted();
                    progress++;
                }
            }


            counter = 0;

            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.LocalOnly))
            {
                foreach (PermissionValueEnums pk in AddToThisList)
                {
                    if (SyncProgress != null) SyncProgress.Invoke(this, new DALProgressEventArgs(AddToThisList.Count, counter++, "Adding Items in This"));

                    // Added rows copy every column, primary key included, so the new row keeps its
                    // source's Id and later syncs pair the two rows.
                    PermissionValueEnums pn_cld = this.AddNew();

                    foreach (esColumnMetadata col in pk.es.Meta.Columns)
                    {
                        pn_cld.SetColumn(col.PropertyName, pk.GetColumn(col.PropertyName));
                    }
                }
            }


            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.IncomingOnly))
            {
                counter = 0;
                foreach (PermissionValueEnums pk in AddToThatList)
                {

                    if (SyncProgress != null) SyncProgress.Invoke(this, new DALProgressEventArgs(AddToThatList.Count, counter++, "Adding Items in That"));

                    // Same column-for-column copy into the incoming collection, Id included.
                    PermissionValueEnums pn_cld = IncomingCollection.AddNew();

                    foreach (esColumnMetadata col in pk.es.Meta.Columns)
                    {
                        pn_cld.SetColumn(col.PropertyName, pk.GetColumn(col.PropertyName));
                    }
                }
            }

            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.LocalOnly))
            {
                counter = 0;
                foreach (PermissionValueEnums pk in ReplaceinThisList)
                {
                    if (SyncProgress != null) SyncProgress.Invoke(this, new DALProgressEventArgs(ReplaceinThisList.Count, counter++, "Replacing Items in This"));

                    // The target row exists here because it was in both dictionaries. Key columns
                    // are skipped so the Id is never rewritten, and only the other columns take
                    // the newer values.
                    PermissionValueEnums pn_cld = this.FindByPrimaryKey((Guid)pk.Id);
                    foreach (esColumnMetadata col in pk.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                        {
                            pn_cld.SetColumn(col.PropertyName, pk.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.IncomingOnly))
            {
                counter = 0;
                foreach (PermissionValueEnums pk in ReplaceInThatList)
                {
                    if (SyncProgress != null) SyncProgress.Invoke(this, new DALProgressEventArgs(ReplaceInThatList.Count, counter++, "Replacing Items in That"));

                    // Same non-key copy onto the matching incoming row found by Id.
                    PermissionValueEnums pn_cld = IncomingCollection.FindByPrimaryKey((Guid)pk.Id);
                    foreach (esColumnMetadata col in pk.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                        {
                            pn_cld.SetColumn(col.PropertyName, pk.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            // Conflict copies are written whatever the direction whenever a conflict collection is
            // given. Each conflict collection is saved at once, before the two synced collections.
            counter = 0;
            if (conflictHereCollection != null)
            {
                foreach (PermissionValueEnums pk in ConflictsThis)
                {
                    if (SyncProgress != null) SyncProgress.Invoke(this, new DALProgressEventArgs(ConflictsThis.Count, counter++, "Updating Conflicts Tables"));
                    {
                        PermissionValueEnums pn_cld = conflictHereCollection.AddNew();
                        foreach (esColumnMetadata col in pk.es.Meta.Columns)
                        {
                            pn_cld.SetColumn(col.PropertyName, pk.GetColumn(col.PropertyName));
                        }
                    }
                }
                conflictHereCollection.Save();
            }

            counter = 0;
            if (conflictThereCollection != null)
            {
                foreach (PermissionValueEnums pk in ConflictsThat)
                {
                    if (SyncProgress != null) SyncProgress.Invoke(this, new DALProgressEventArgs(ConflictsThat.Count, counter++, "Updating Conflicts Tables"));
                    {
                        PermissionValueEnums pn_cld = conflictThereCollection.AddNew();
                        foreach (esColumnMetadata col in pk.es.Meta.Columns)
                        {
                            pn_cld.SetColumn(col.PropertyName, pk.GetColumn(col.PropertyName));
                        }
                    }
                }
                conflictThereCollection.Save();
            }

            // With IsSyncSave set, Save keeps the ModifiedOn and CreatedOn values copied from the
            // other side rather than stamping the current time. A fresh stamp would make the
            // copies newer than their sources at the next comparison.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Each side is saved only when it has pending changes; Save also writes that side's
            // tombstones collection first.
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();
            Console.WriteLine("Elapsed Time = " + sw.Elapsed);
            if (SyncProgress != null) SyncProgress.Invoke(this, new DALProgressEventArgs(10, 0, "Done"));
            // Uses this collection's count, falling back to the incoming count when this one is
            // empty: 0 here and 12 there reports 12.
            stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = sw.Elapsed;
            return stats;
        }
        #endregion

        /// <summary>
        /// Tombstones are saved first, and any exception from that save is caught and dropped, so
        /// the rows are still saved.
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
            // Outside a sync save, rows are stamped with the local DateTime.Now: modified or dirty
            // rows get ModifiedOn and added rows get CreatedOn, so an added row that is also dirty
            // gets both.
            if (!this.isSyncSave)
            {
                foreach (PermissionValueEnums item in this)
                {
                    if (item.es.IsModified) item.ModifiedOn = DateTime.Now;
                    if (item.es.IsDirty) item.ModifiedOn = DateTime.Now;
                    if (item.es.IsAdded) item.CreatedOn = DateTime.Now;
                }
            }
            base.Save();
        }

        /// <summary>
        /// Pending tombstone changes are discarded before the rows are reloaded, so unsaved
        /// tombstones do not outlive the reload.
        /// </summary>
        public override bool LoadAll()
        {
            GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Undoes pending tombstone changes together with the row changes.
        /// </summary>
        public override void RejectChanges()
        {
            GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads the whole collection from the database before building the map, so calling it
        /// discards unsaved changes. A duplicate Id makes Dictionary.Add throw.
        /// </summary>
        public Dictionary<Guid, PermissionValueEnums> GetDictionary()
        {
            LoadAll();
            Dictionary<Guid, PermissionValueEnums> dict = new Dictionary<Guid, PermissionValueEnums>();
            foreach (PermissionValueEnums pk in this)
            {
                dict.Add((Guid)pk.Id, pk);
            }
            return dict;
        }

        /// <summary>
        /// Searches only rows already in memory and returns null when none matches; SingleOrDefault
        /// throws if more than one row has the Id.
        /// </summary>
        public PermissionValueEnums FindByPrimaryKey(Guid id)
        {
            return this.SingleOrDefault(e => e.Id == id);
        }

        /// <summary>
        /// Each conversion creates a new PermissionValueEnumsCollectionProxyStub around the
        /// collection.
        /// </summary>
        public static implicit operator PermissionValueEnumsCollectionProxyStub(PermissionValueEnumsCollection coll)
        {
            return new PermissionValueEnumsCollectionProxyStub(coll);
        }

		/// <summary>
		/// Converting a collection to this packet wraps it, and converting back returns the wrapped
		/// Collection, so either can be passed where the other is expected.
		/// </summary>
		[DataContract, KnownType(typeof(PermissionValueEnums))]
	    public class PermissionValueEnumsCollectionWCFPacket : esCollectionWCFPacket<PermissionValueEnumsCollection>
		{
			public static implicit operator PermissionValueEnumsCollection(PermissionValueEnumsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator PermissionValueEnumsCollectionWCFPacket(PermissionValueEnumsCollection collection)
			{
				return new PermissionValueEnumsCollectionWCFPacket { Collection = collection };
			}
		}
	}
}
