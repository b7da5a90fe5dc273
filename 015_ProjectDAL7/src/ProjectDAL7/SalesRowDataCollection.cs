/*
 * Holds the loaded SalesRowData rows and reconciles them with a second collection of the same
 * type. Sync reads both sides through GetDictionary and their tombstone collections. It sorts each
 * row into delete, add, replace and conflict lists, then applies the lists that the sync direction
 * allows and saves. Deletions are recorded as tombstone rows in a companion collection that is
 * created on first use and shares this collection's connection. Save writes those tombstones
 * before the rows, and LoadAll and RejectChanges discard their unsaved changes. The isSyncSave
 * flag is set only around the saves inside Sync, so Save does not restamp timestamps copied from
 * the other side.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Collections;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("SalesRowDataCollection")]
	public class SalesRowDataCollection : esSalesRowDataCollection, IEnumerable<SalesRowData>, IEnumerable
	{
		public SalesRowDataCollection()
		{
		}

		/// <summary>
		/// Only the element's Name is copied onto this collection's connection.
		/// </summary>
		public SalesRowDataCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}		
		public event DALSyncProgressHandler SyncProgress;

		/// <summary>
		/// Created by GetTombstonesCollection on its first call and reused afterwards, so every
		/// caller works on the same pending tombstones.
		/// </summary>
		private SalesRowDataTombstonesCollection tombstonesCollection;
		/// <summary>
		/// Returns the cached tombstone collection, creating it on the first call and giving it
		/// this collection's connection object, so tombstones and rows go through the same
		/// connection.
		/// </summary>
		public SalesRowDataTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new SalesRowDataTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}

		/// <summary>
		/// True only while Sync saves both collections; Save checks it to leave ModifiedOn and
		/// CreatedOn as they were copied from the other side.
		/// </summary>
		bool isSyncSave;
		public bool IsSyncSave
		{
			get
			{
				return this.isSyncSave;
			}
			set
			{
				isSyncSave = value;
			}
		}

        /// <summary>
        /// Compares this collection (here) with IncomingCollection (there), matching rows by
        /// SalesRowGUID and choosing between copies by ModifiedOn. ProjectToFile applies deletes,
        /// adds and updates to this collection, FileToProject applies them to IncomingCollection,
        /// and Bidirectional applies them to both. Conflict rows are copied to any non-null
        /// conflict collection whatever the direction.
        /// </summary>
        public SyncStats Sync(SalesRowDataCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, SalesRowDataCollection conflictHereCollection, SalesRowDataCollection conflictThereCollection)	
        {

			Stopwatch sw = new Stopwatch();
			sw.Start();

			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;

			// A null IncomingCollection throws before any work. Under Let_User_Decide, a missing
			// conflict collection on either side returns empty stats without loading or saving
			// anything.
			if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.Let_User_Decide) return stats;
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.Let_User_Decide) return stats;

            if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));

            List<SalesRowData> thisDeleteList = new List<SalesRowData>();
            List<SalesRowData> thatDeleteList = new List<SalesRowData>();

            List<SalesRowData> addToThisList = new List<SalesRowData>();
            List<SalesRowData> addToThatList = new List<SalesRowData>();

            List<SalesRowData> replaceInThisList = new List<SalesRowData>();
            List<SalesRowData> replaceInThatList = new List<SalesRowData>();
        
            List<SalesRowData> conflictsThis = new List<SalesRowData>();
            List<SalesRowData> conflictsThat = new List<SalesRowData>();

			// Each call reloads its collection through LoadAll, which also discards unsaved
			// tombstone changes. A duplicate SalesRowGUID makes Dictionary.Add throw, and a null
			// key fails the cast.
			Dictionary<Guid, SalesRowData> thisDict = this.GetDictionary();
			Dictionary<Guid, SalesRowData> thatDict = IncomingCollection.GetDictionary();

			SalesRowDataTombstonesCollection thisTombstones = this.GetTombstonesCollection();
			SalesRowDataTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();

			// Tombstones from both stores are read in full, so a row deleted on either side is
			// queued for deletion on both sides.
			thisTombstones.LoadAll();
			thatTombstones.LoadAll();

			// Each tombstone whose key still exists on a side queues that row for deletion and
			// drops it from that side's dictionary, so the add and replace passes below never see
			// it. A row edited after the deletion is still deleted but also listed as a conflict:
			// DeletedDate 09:00 with ModifiedOn 09:30 puts the row in both lists.
			foreach (SalesRowDataTombstones tomb in thisTombstones)
			{
				if (tomb.DeletedPK != null)
				{
					if (thisDict.ContainsKey((Guid)tomb.DeletedPK))
					{
						if ((DateTime)thisDict[(Guid)tomb.DeletedPK].ModifiedOn > (DateTime)tomb.DeletedDate)
							conflictsThis.Add(thisDict[(Guid)tomb.DeletedPK]);

						thisDeleteList.Add(thisDict[(Guid)tomb.DeletedPK]);
						thisDict.Remove((Guid)tomb.DeletedPK);
					}
					if (thatDict.ContainsKey((Guid)tomb.DeletedPK))
					{
						if ((DateTime)thatDict[(Guid)tomb.DeletedPK].ModifiedOn > (DateTime)tomb.DeletedDate)
							conflictsThat.Add(thatDict[(Guid)tomb.DeletedPK]);

						thatDeleteList.Add(thatDict[(Guid)tomb.DeletedPK]);
						thatDict.Remove((Guid)tomb.DeletedPK);
					}
				}
			}
			// Same handling for the incoming side's tombstones. A key tombstoned on both sides was
			// already removed from the dictionaries in the first pass, so it is queued only once.
			foreach (SalesRowDataTombstones tomb in thatTombstones)
			{
				if (tomb.DeletedPK != null)
				{
					if (thisDict.ContainsKey((Guid)tomb.DeletedPK))
					{
						if ((DateTime)thisDict[(Guid)tomb.DeletedPK].ModifiedOn > (DateTime)tomb.DeletedDate)
							conflictsThis.Add(thisDict[(Guid)tomb.DeletedPK]);

						thisDeleteList.Add(thisDict[(Guid)tomb.DeletedPK]);
						thisDict.Remove((Guid)tomb.DeletedPK);
					}
					if (thatDict.ContainsKey((Guid)tomb.DeletedPK))
					{
						if ((DateTime)thatDict[(Guid)tomb.DeletedPK].ModifiedOn > (DateTime)tomb.DeletedDate)
							conflictsThat.Add(thatDict[(Guid)tomb.DeletedPK]);

						thatDeleteList.Add(thatDict[(Guid)tomb.DeletedPK]);
						thatDict.Remove((Guid)tomb.DeletedPK);
					}
				}

			}
            // Keys found only in this collection are queued to be added to IncomingCollection.
            // Keys on both sides overwrite the incoming row only when this copy is newer. The pass
            // over thatDict below mirrors this.
            foreach (var row in thisDict)
            {
                if (!thatDict.ContainsKey(row.Key))
                {
					addToThatList.Add(row.Value);
                }
                if (thatDict.ContainsKey(row.Key))
                {
                    if ((DateTime)row.Value.ModifiedOn > (DateTime)thatDict[row.Key].ModifiedOn)
                    {
                        // Differences of one second or less are ignored. ModifiedOn 10:00:01.5
                        // against 10:00:00.8 is 0.7 s and changes nothing, while 10:00:03 against
                        // 10:00:00.8 is 2.2 s and queues the replace.
                        if (((DateTime)row.Value.ModifiedOn - (DateTime)thatDict[row.Key].ModifiedOn).TotalSeconds > 1)
                            replaceInThatList.Add(thisDict[row.Key]);
                    }
                }
            }
            foreach (var row in thatDict)
            {
                if (!thisDict.ContainsKey(row.Key))
                {
                    addToThisList.Add(row.Value); 
                }
                if (thisDict.ContainsKey(row.Key))
                {
                    if ((DateTime)row.Value.ModifiedOn > (DateTime)thisDict[row.Key].ModifiedOn)
                    {
                        if (((DateTime)row.Value.ModifiedOn - (DateTime)thisDict[row.Key].ModifiedOn).TotalSeconds>1)  
                            replaceInThisList.Add(thatDict[row.Key]);
                    }
                }
            }

			stats.CollectionName = this.es.Destination;

			// Here counters describe changes to this collection and There counters describe
			// changes to IncomingCollection; counters for a side the direction does not touch are
			// left unset.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ProjectToFile)
			{
				stats.RecordsAddedHere = addToThisList.Count;
				stats.RecordsConflictingHere = conflictsThis.Count;
				stats.RecordsDeletedHere = thisDeleteList.Count;
				stats.RecordsUpdatedHere = replaceInThisList.Count;
			}
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.FileToProject)
			{
				stats.RecordsAddedThere = addToThatList.Count;
				stats.RecordsConflictingThere = conflictsThat.Count;
				stats.RecordsDeletedThere = thatDeleteList.Count;
				stats.RecordsUpdatedThere = replaceInThatList.Count;
			}
			stats.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + addToThisList.Count);
			Console.WriteLine("AddToThatList = " + addToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + conflictsThis.Count);
			Console.WriteLine("ConflictsThat = " + conflictsThat.Count);
			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

			int i = 0;
			int j = 0;

            
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ProjectToFile)
            {
                // The list is walked from last to first while j counts up for the progress report.
                // MarkAsDeleted only flags each row; the delete reaches the store at the Save near
                // the end.
                for (int cnt = thisDeleteList.Count - 1; cnt >= 0; cnt--)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(thisDeleteList.Count - 1, j, "Deleting Items in This"));

                    thisDeleteList[cnt].MarkAsDeleted();
                    j++;
                }
            }
            
			j = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.FileToProject)
            {
                for (int cnt = thatDeleteList.Count - 1; cnt >= 0; cnt--)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(thatDeleteList.Count - 1, j, "Deleting Items in That"));

                    thatDeleteList[cnt].MarkAsDeleted();
                    j++;
                }
            }

            i = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ProjectToFile)
            {
                foreach (SalesRowData pd in addToThisList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, i++, "Adding Items in This"));
                    // New rows are built column by column, matching on PropertyName and skipping
                    // columns the target lacks. The primary key is copied too, so the added row
                    // keeps the same SalesRowGUID on both sides.
                    SalesRowData target = this.AddNew();
                    foreach (esColumnMetadata cm in pd.es.Meta.Columns)
                    {
                        if (target.es.Meta.Columns.FindByColumnName(cm.PropertyName) != null)
                        {
                            target.SetColumn(cm.PropertyName, pd.GetColumn(cm.PropertyName));
                        }
                    }
                }
            }
            
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.FileToProject)
            {
                i = 0;
                foreach (SalesRowData pd in addToThatList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, i++, "Adding Items in That"));

                    SalesRowData target = IncomingCollection.AddNew();
                    foreach (esColumnMetadata cm in pd.es.Meta.Columns)
                    {
                        if (target.es.Meta.Columns.FindByColumnName(cm.PropertyName) != null)
                        {
                            target.SetColumn(cm.PropertyName, pd.GetColumn(cm.PropertyName));
                        }
                    }
                }
            }
            
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ProjectToFile)
            {
                i = 0;
                foreach (SalesRowData pd in replaceInThisList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, i++, "Replacing Items in This"));

                    // The target exists because replace candidates come only from keys present in
                    // both dictionaries. Primary-key columns are skipped, so only data values are
                    // overwritten.
                    SalesRowData target = this.FindByPrimaryKey((Guid)pd.SalesRowGUID);
                    foreach (esColumnMetadata cm in pd.es.Meta.Columns)
                    {
                        if (!cm.IsInPrimaryKey && target.es.Meta.Columns.FindByColumnName(cm.PropertyName) != null)
                        {
                            target.SetColumn(cm.PropertyName, pd.GetColumn(cm.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.FileToProject)
            {
                i = 0;
                foreach (SalesRowData pd in replaceInThatList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, i++, "Replacing Items in That"));

                    SalesRowData target = IncomingCollection.FindByPrimaryKey((Guid)pd.SalesRowGUID);
                    foreach (esColumnMetadata cm in pd.es.Meta.Columns)
                    {
                        if (!cm.IsInPrimaryKey && target.es.Meta.Columns.FindByColumnName(cm.PropertyName) != null)
                        {
                            target.SetColumn(cm.PropertyName, pd.GetColumn(cm.PropertyName));
                        }
                    }
                }
            }

            i = 0;
            // Conflict rows are copied as new rows into the supplied collection, which is saved
            // right away, before the two main collections.
            if(conflictHereCollection != null)
            {
                foreach (SalesRowData pd in conflictsThis)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(conflictsThis.Count, i++, "Updating Conflicts Tables"));

                    SalesRowData target = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata cm in pd.es.Meta.Columns)
                    {
                        if (target.es.Meta.Columns.FindByColumnName(cm.PropertyName) != null)
                        {
                            target.SetColumn(cm.PropertyName, pd.GetColumn(cm.PropertyName));
                        }
                    }
                }
                conflictHereCollection.Save();
            }

            i = 0;
            if(conflictThereCollection != null)
            {
                foreach (SalesRowData pd in conflictsThat)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(conflictsThat.Count, i++, "Updating Conflicts Tables"));

                    SalesRowData target = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata cm in pd.es.Meta.Columns)
                    {
                        if (target.es.Meta.Columns.FindByColumnName(cm.PropertyName) != null)
                        {
                            target.SetColumn(cm.PropertyName, pd.GetColumn(cm.PropertyName));
                        }
                    }
                }
                conflictThereCollection.Save();
            }

			// Raising isSyncSave on both collections stops Save from writing DateTime.Now over
			// ModifiedOn and CreatedOn values copied from the other side. Each side is saved only
			// if it has pending changes.
			isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			if(this.IsDirty)
				this.Save();
			if(IncomingCollection.IsDirty)
				IncomingCollection.Save();
			isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			sw.Stop();
			Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
            if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			// Reports this collection's count, or the incoming collection's count when this one is
			// empty.
			stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = sw.Elapsed;

			return stats;
		}

		/// <summary>
		/// Saves pending tombstones first, then the rows. Outside Sync, each modified or dirty row
		/// gets ModifiedOn set to the local time, and each added row also gets CreatedOn; Sync
		/// later compares these stamps.
		/// </summary>
		public override void Save()
		{
			try
			{
				// Any exception from saving tombstones is swallowed, so the row save below runs
				// even when the tombstones were not written.
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{ }

			if (!isSyncSave)
			{
				foreach (SalesRowData data in this)
				{
					if (data.es.IsModified)
						data.ModifiedOn = DateTime.Now;

					if (data.es.IsDirty)
						data.ModifiedOn = DateTime.Now;

					if (data.es.IsAdded)
						data.CreatedOn = DateTime.Now;
				}
			}
			base.Save();
		}

		/// <summary>
		/// Pending tombstone changes are rejected before the rows are reloaded, so tombstones added
		/// since the last save are dropped.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Rejects the tombstone collection's pending changes together with those of the rows.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Always reloads the collection through LoadAll, then keys each row by its SalesRowGUID.
		/// </summary>
		public Dictionary<Guid, SalesRowData> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, SalesRowData> dictionary = new Dictionary<Guid, SalesRowData>();
			foreach (SalesRowData data in this)
			{
				dictionary.Add((Guid)data.SalesRowGUID, data);
			}
			return dictionary;
		}

		/// <summary>
		/// Linear scan of the rows in memory; returns null when no row matches and throws if more
		/// than one row has the key.
		/// </summary>
		public SalesRowData FindByPrimaryKey(Guid salesRowGUID)
		{
			return this.Where(e => e.SalesRowGUID == salesRowGUID).SingleOrDefault();
		}

		/// <summary>
		/// Lets the collection be passed wherever a SalesRowDataCollectionProxyStub is expected by
		/// wrapping it in a new stub.
		/// </summary>
		public static implicit operator SalesRowDataCollectionProxyStub(SalesRowDataCollection coll)
		{
			return new SalesRowDataCollectionProxyStub(coll);
		}

		/// <summary>
		/// Data contract packet carrying a whole collection, with implicit conversions both ways so
		/// either form can be passed where the other is expected.
		/// </summary>
		[DataContract]
		[KnownType(typeof(SalesRowData))]
		public class SalesRowDataCollectionWCFPacket : esCollectionWCFPacket<SalesRowDataCollection>
		{
			public static implicit operator SalesRowDataCollection(SalesRowDataCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator SalesRowDataCollectionWCFPacket(SalesRowDataCollection collection)
			{
				return new SalesRowDataCollectionWCFPacket { Collection = collection };
			}
		}				
	}
}
