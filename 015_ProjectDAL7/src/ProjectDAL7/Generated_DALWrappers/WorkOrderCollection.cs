/*
 * Reconciles two WorkOrder collections, one local and one incoming, using per-side tombstone
 * tables so that each side ends up with the other's additions, newer edits and deletions. Sync
 * first loads both sides into GUID-keyed dictionaries and removes every tombstoned key from them.
 * It then sorts the remaining keys into add and replace lists and applies those lists according to
 * the sync direction. Conflicts are copied into the caller's conflict collections, and both sides
 * are saved with isSyncSave set. The Save, LoadAll and RejectChanges overrides keep the tombstone
 * collection in step with the main collection and stamp audit dates on ordinary saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Runtime.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("WorkOrderCollection")]
	public class WorkOrderCollection : esWorkOrderCollection
	{
		/// <summary>
		/// Created lazily by GetTombstonesCollection and shares this collection's connection, so
		/// tombstones are read and written through the same database as the work orders.
		/// </summary>
		private WorkOrderTombstonesCollection tombstonesCollection;
		/// <summary>
		/// True only while Sync saves both sides, so that Save keeps the ModifiedOn values copied
		/// from the other side instead of stamping the current time. Stamping them would make every
		/// synced record look newer on the next comparison.
		/// </summary>
		private bool isSyncSave = false;

		public WorkOrderCollection()
		{
		}

		/// <summary>
		/// Only the connection name is copied from the element, and the rest of the connection
		/// settings stay at their defaults.
		/// </summary>
		public WorkOrderCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		public event DALSyncProgressHandler SyncProgress;

		/// <summary>
		/// Returns the same instance on every call, so tombstones that MarkAsDeleted adds here are
		/// the ones Save later writes.
		/// </summary>
		public WorkOrderTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new WorkOrderTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}

			return tombstonesCollection;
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

		/// <summary>
		/// Returns a SyncStats whose "Here" counts describe this collection and whose "There"
		/// counts describe IncomingCollection; counts are filled only for the directions selected.
		/// Both collections are reloaded through GetDictionary, so their contents are replaced by
		/// what the database holds.
		/// </summary>
		public SyncStats Sync(WorkOrderCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, WorkOrderCollection conflictHereCollection, WorkOrderCollection conflictThereCollection)
		{
			Stopwatch watch = new Stopwatch();
			watch.Start();
			
			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;

			#region Error Checking
			if (IncomingCollection == null)
			{
				throw new NullReferenceException("IncomingCollection cannot be null");
			}

			// Under ConflictsHere, a missing conflict collection makes the method return the
			// still-empty stats before anything is loaded or changed.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.ConflictsHere)
			{
				return stats;
			}

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.ConflictsHere)
			{
				return stats;
			}
			#endregion

			if (this.SyncProgress != null)
			{
				this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
			}

			#region Create Sync Data Structures and Register Tombstones
			List<WorkOrder> thisDeleteList = new List<WorkOrder>();
			List<WorkOrder> thatDeleteList = new List<WorkOrder>();

			List<WorkOrder> addToThisList = new List<WorkOrder>();
			List<WorkOrder> addToThatList = new List<WorkOrder>();

			List<WorkOrder> replaceInThisList = new List<WorkOrder>();
			List<WorkOrder> replaceInThatList = new List<WorkOrder>();

			List<WorkOrder> conflictsThis = new List<WorkOrder>();
			List<WorkOrder> conflictsThat = new List<WorkOrder>();

			// Lets create some dictionaries all keyed on the PrimaryKey of the two collections so we can quickly find stuff
			Dictionary<Guid, WorkOrder> thisDictionary = this.GetDictionary();
			Dictionary<Guid, WorkOrder> thatDictionary = IncomingCollection.GetDictionary();

			// Get our tombstones			
			WorkOrderTombstonesCollection thisCollectionTombstones = this.GetTombstonesCollection();
			WorkOrderTombstonesCollection thatCollectionTombstones = IncomingCollection.GetTombstonesCollection();

			// LoadAll on a tombstone collection discards any unsaved tombstones it was holding
			// before reading the stored ones.
			thisCollectionTombstones.LoadAll();
			thatCollectionTombstones.LoadAll();

			// Each tombstone from either side is applied to both dictionaries, so a deletion made
			// on one side removes the record from both. A record edited after its deletion date is
			// still deleted but is also logged as a conflict. Removing the key here keeps the
			// deleted record out of the add and replace passes below.
			foreach (WorkOrderTombstones tombstone in thisCollectionTombstones)
			{
				if (tombstone.DeletedPK != null && thisDictionary.ContainsKey(tombstone.DeletedPK.Value))
				{
					if (thisDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
					{
						conflictsThis.Add(thisDictionary[tombstone.DeletedPK.Value]);
					}

					thisDeleteList.Add(thisDictionary[tombstone.DeletedPK.Value]);
					thisDictionary.Remove(tombstone.DeletedPK.Value);
				}

				if (tombstone.DeletedPK != null && thatDictionary.ContainsKey(tombstone.DeletedPK.Value))
				{
					if (thatDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
					{
						conflictsThat.Add(thatDictionary[tombstone.DeletedPK.Value]);
					}

					thatDeleteList.Add(thatDictionary[tombstone.DeletedPK.Value]);
					thatDictionary.Remove(tombstone.DeletedPK.Value);
				}
			}

			// Runs the same checks as the loop above; a key already removed there is no longer
			// found, so it is not listed twice.
			foreach (WorkOrderTombstones tombstone in thatCollectionTombstones)
			{
				if (tombstone.DeletedPK != null && thisDictionary.ContainsKey(tombstone.DeletedPK.Value))
				{
					if (thisDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
					{
						conflictsThis.Add(thisDictionary[tombstone.DeletedPK.Value]);
					}

					thisDeleteList.Add(thisDictionary[tombstone.DeletedPK.Value]);
					thisDictionary.Remove(tombstone.DeletedPK.Value);
				}

				if (tombstone.DeletedPK != null && thatDictionary.ContainsKey(tombstone.DeletedPK.Value))
				{
					if (thatDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
					{
						conflictsThat.Add(thatDictionary[tombstone.DeletedPK.Value]);
					}

					thatDeleteList.Add(thatDictionary[tombstone.DeletedPK.Value]);
					thatDictionary.Remove(tombstone.DeletedPK.Value);
				}
			}
			#endregion

			#region Find Deletions, Additions, and Modified records
			// Keys present only here go into addToThatList. Keys on both sides are queued for
			// replacement there only when this copy is newer.
			foreach (KeyValuePair<Guid, WorkOrder> kvpair in thisDictionary)
			{
				// Lets see if their collection doesn't contain this item
				if (thatDictionary.ContainsKey(kvpair.Key) == false)
				{
					addToThatList.Add(kvpair.Value);
				}

				// Now lets look on items that do live in both collections
				if (thatDictionary.ContainsKey(kvpair.Key) == true)
				{
					if (kvpair.Value.ModifiedOn > thatDictionary[kvpair.Key].ModifiedOn)
					{
						// Differences of one second or less are ignored, so timestamps that differ
						// only slightly in precision do not cause updates. For example, 10:00:02.5
						// against 10:00:01.0 gives 1.5 s, so the record is replaced; 10:00:01.8
						// against 10:00:01.0 gives 0.8 s, so it is skipped.
						if ((kvpair.Value.ModifiedOn.Value - thatDictionary[kvpair.Key].ModifiedOn.Value).TotalSeconds > 1)
							replaceInThatList.Add(thisDictionary[kvpair.Key]);
					}
				}
			}

			// Mirrors the pass above from the incoming side, filling addToThisList and
			// replaceInThisList.
			foreach (KeyValuePair<Guid, WorkOrder> kvpair in thatDictionary)
			{
				// Lets see if their collection doesn't contain this item
				if (thisDictionary.ContainsKey(kvpair.Key) == false)
				{
					addToThisList.Add(kvpair.Value);
				}

				// Now lets look on items that do live in both collections
				if (thisDictionary.ContainsKey(kvpair.Key) == true)
				{
					if (kvpair.Value.ModifiedOn > thisDictionary[kvpair.Key].ModifiedOn)
					{
						if ((kvpair.Value.ModifiedOn.Value - thisDictionary[kvpair.Key].ModifiedOn.Value).TotalSeconds > 1)
							replaceInThisList.Add(thatDictionary[kvpair.Key]);
					}
				}
			}
			#endregion

			stats.CollectionName = this.es.Destination;
			
			if (syncDirection == SyncDirection.Get || syncDirection == SyncDirection.Both)
			{
				stats.RecordsAddedHere = addToThisList.Count;
				stats.RecordsConflictingHere = conflictsThis.Count;
				stats.RecordsDeletedHere = thisDeleteList.Count;
				stats.RecordsUpdatedHere = replaceInThisList.Count;
			}

			if (syncDirection == SyncDirection.Send || syncDirection == SyncDirection.Both)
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
			Console.WriteLine("Elapsed Time to scan for changes = " + watch.Elapsed.ToString());	
 
			int recordCounter = 0;
			int recordCounter2 = 0;

			#region DELETE Operations
			// This Collection Deletions
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Get)
			{
				// The reported total is Count - 1 while the counter runs from 0, so the last event
				// shows the counter equal to that total.
				for (int i = thisDeleteList.Count - 1; i >= 0; i--)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(thisDeleteList.Count - 1, recordCounter2, "Deleting Items in This"));
					}

					// Only marks each record as deleted; the deletes are written by the Save calls
					// at the end of the method.
					thisDeleteList[i].MarkAsDeleted();
					recordCounter2++;
				}
			}

			// Incoming Collection Deletions
			recordCounter2 = 0;
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Send)
			{
				for (int i = thatDeleteList.Count - 1; i >= 0; i--)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(thatDeleteList.Count - 1, recordCounter2, "Deleting Items in That"));
					}

					thatDeleteList[i].MarkAsDeleted();
					recordCounter2++;
				}
			}
			#endregion

			#region ADD Operations
			// Here Adding
			recordCounter = 0;
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Get)
			{
				foreach (WorkOrder item in addToThisList)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, recordCounter++, "Adding Items in This"));
					}

					// Every column whose property name also exists on the new record is copied,
					// including the primary key. The added record therefore keeps the same
					// WorkOrderGUID as its source.
					WorkOrder NewRecord = this.AddNew();
    
					foreach (esColumnMetadata metadata in item.es.Meta.Columns)
					{
						if (NewRecord.es.Meta.Columns.FindByColumnName(metadata.PropertyName) != null)
						{
							NewRecord.SetColumn(metadata.PropertyName, item.GetColumn(metadata.PropertyName));
						}
					}
				}
			}

			// There Adding
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Send)
			{
				recordCounter = 0;
				foreach (WorkOrder item in addToThatList)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, recordCounter++, "Adding Items in That"));
					}

					// Same copy as above, but the new record is added to IncomingCollection.
					WorkOrder NewRecord = IncomingCollection.AddNew();
    
					foreach (esColumnMetadata metadata in item.es.Meta.Columns)
					{
						if (NewRecord.es.Meta.Columns.FindByColumnName(metadata.PropertyName) != null)
						{
							NewRecord.SetColumn(metadata.PropertyName, item.GetColumn(metadata.PropertyName));
						}
					}
				}
			}
			#endregion

			#region Update Operations
			// Here 
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Get)
			{
				recordCounter = 0;
				foreach (WorkOrder item in replaceInThisList)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, recordCounter++, "Replacing Items in This"));
					}


					Guid WorkOrderGUID = item.WorkOrderGUID.Value;
					// The key came from both dictionaries, so the record is expected to be present
					// here.
					WorkOrder RecordToUpdate = this.FindByPrimaryKey(WorkOrderGUID);

    
					foreach (esColumnMetadata metadata in item.es.Meta.Columns)
					{
						// Primary-key columns are skipped, so the existing record keeps its
						// identity and only its data columns are overwritten, ModifiedOn included.
						if (!metadata.IsInPrimaryKey)
						{
							if (RecordToUpdate.es.Meta.Columns.FindByColumnName(metadata.PropertyName) != null)
							{
								RecordToUpdate.SetColumn(metadata.PropertyName, item.GetColumn(metadata.PropertyName));
							}
						}
					}
				}
			}

			// There Updating
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Send)
			{
				recordCounter = 0;
				foreach (WorkOrder item in replaceInThatList)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, recordCounter++, "Replacing Items in That"));
					}


					Guid WorkOrderGUID = item.WorkOrderGUID.Value;
					WorkOrder RecordToUpdate = IncomingCollection.FindByPrimaryKey(WorkOrderGUID);
    
					foreach (esColumnMetadata metadata in item.es.Meta.Columns)
					{
						if (!metadata.IsInPrimaryKey)
						{
							if (RecordToUpdate.es.Meta.Columns.FindByColumnName(metadata.PropertyName) != null)
							{
								RecordToUpdate.SetColumn(metadata.PropertyName, item.GetColumn(metadata.PropertyName));
							}
						}
					}
				}
			}
			#endregion

			#region Handle Updating Conflict Tables
			// Save the conflicts here
			recordCounter = 0;
			// Conflict rows are copied in full and saved right away, before either main collection
			// is saved.
			if (conflictHereCollection != null)
			{			
				foreach (WorkOrder item in conflictsThis)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(conflictsThis.Count, recordCounter++, "Updating Conflicts Tables"));
					}

					
					WorkOrder NewRecord = conflictHereCollection.AddNew();
    
					foreach (esColumnMetadata metadata in item.es.Meta.Columns)
					{
						if (NewRecord.es.Meta.Columns.FindByColumnName(metadata.PropertyName) != null)
						{
							NewRecord.SetColumn(metadata.PropertyName, item.GetColumn(metadata.PropertyName));
						}
					}
				}

				conflictHereCollection.Save();
			}

			// Save the conflicts there
			recordCounter = 0;
			if (conflictThereCollection != null)
			{			
				foreach (WorkOrder item in conflictsThat)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(conflictsThat.Count, recordCounter++, "Updating Conflicts Tables"));
					} 

					
					WorkOrder NewRecord = conflictThereCollection.AddNew();
    
					foreach (esColumnMetadata metadata in item.es.Meta.Columns)
					{
						if (NewRecord.es.Meta.Columns.FindByColumnName(metadata.PropertyName) != null)
						{
							NewRecord.SetColumn(metadata.PropertyName, item.GetColumn(metadata.PropertyName));
						}
					}
				}

				conflictThereCollection.Save();
			}
			#endregion

			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			// Each side is saved only if the earlier steps left it dirty; isSyncSave is set
			// beforehand so the copied ModifiedOn values survive the save.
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

			watch.Stop();

			Console.WriteLine("Elapsed Time = " + watch.Elapsed.ToString());		

			if (this.SyncProgress != null)
			{
				this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			}

			// If this collection is empty after the sync, the incoming count is reported instead.
			stats.FinalRecordCount = this.Count == 0 ? IncomingCollection.Count : this.Count;
			stats.ElapsedTime = watch.Elapsed;

			return stats;
		}

		/// <summary>
		/// Tombstones are saved first, and any exception from that save is swallowed, so the work
		/// order save still runs.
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

			// Outside a sync, modified or dirty records get ModifiedOn set to the current local
			// time, and added records also get CreatedOn.
			if (!isSyncSave)
			{
				foreach (var rec in this)
				{
					if (rec.es.IsModified)
					{
						rec.ModifiedOn = DateTime.Now;
					}

					if (rec.es.IsDirty)
					{
						rec.ModifiedOn = DateTime.Now;
					}

					if (rec.es.IsAdded)
					{
						rec.CreatedOn = DateTime.Now;
					}
				}			
			}
	
			base.Save();
		}

		/// <summary>
		/// Pending tombstones are discarded before the reload, so they do not survive into the
		/// freshly loaded data.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads the collection before building the map. Dictionary.Add throws on a duplicate
		/// WorkOrderGUID, and .Value throws on a record whose WorkOrderGUID is null.
		/// </summary>
		public Dictionary<Guid, WorkOrder> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, WorkOrder> dict = new Dictionary<Guid, WorkOrder>();

			foreach (var record in this)
			{
				dict.Add(record.WorkOrderGUID.Value, record);
			}

			return dict;
		}

		public WorkOrder FindByPrimaryKey(Guid workOrderGUID)
		{
			// Returns null when no record matches and throws if more than one record has the GUID.
			return this.SingleOrDefault(e => e.WorkOrderGUID == workOrderGUID);
		}

        #region esDefault

		/// <summary>
		/// Wraps the collection in its proxy stub whenever a WorkOrderCollection is used where a
		/// WorkOrderCollectionProxyStub is expected.
		/// </summary>
		public static implicit operator WorkOrderCollectionProxyStub(WorkOrderCollection coll)
		{
			return new WorkOrderCollectionProxyStub(coll);
		}

		[DataContract]
		[KnownType(typeof(AldaVio.ProjectFile.DAL.WorkOrder))]
		public class WorkOrderCollectionWCFPacket : esCollectionWCFPacket<WorkOrderCollection>
		{
			public static implicit operator WorkOrderCollection(WorkOrderCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator WorkOrderCollectionWCFPacket(WorkOrderCollection collection)
			{
				return new WorkOrderCollectionWCFPacket { Collection = collection };
			}
		}
        #endregion
	}
}
