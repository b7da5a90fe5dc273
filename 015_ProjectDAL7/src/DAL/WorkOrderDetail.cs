/*
 * Extends the work order detail collection with two-way sync against an incoming collection, and
 * with save hooks that stamp audit dates. Sync loads both sides into dictionaries keyed by GUID
 * and applies the tombstones from both sides to remove deleted rows. It then sorts the remaining
 * rows into adds, replacements and conflicts and applies them in the chosen direction. Each
 * collection owns a tombstone collection, created on first use on the same connection, which Save,
 * LoadAll and RejectChanges handle together with the rows. The private isSyncSave flag is raised
 * around the final saves so that Save leaves the copied timestamps alone.
 */
using System;
using System.Collections.Generic;
using AldaVio.ES.Common;
using System.Linq;
using System.Diagnostics;
using EntitySpaces.Core;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{		
	public partial class WorkOrderDetailCollection
	{
		/// <summary>
		/// Created on first request by GetTombstonesCollection and null until then.
		/// </summary>
		private WorkOrderDetailTombstonesCollection tombstonesCollection;

		/// <summary>
		/// While true, Save skips stamping CreatedOn and ModifiedOn; Sync sets it on both
		/// collections around their final saves.
		/// </summary>
		private bool isSyncSave;

		/// <summary>
		/// Raised by Sync with a total, a current position and a stage message as it works through
		/// each phase.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;

		/// <summary>
		/// Returns this collection's single tombstone collection, creating it on the first call and
		/// giving it this collection's connection object so that tombstones are read and saved
		/// through the same connection.
		/// </summary>
		public WorkOrderDetailTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new WorkOrderDetailTombstonesCollection();
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}

			return tombstonesCollection;
		}

		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}

		/// <summary>
		/// Compares this collection with IncomingCollection and applies deletes, adds and updates
		/// in the given direction. Conflicts go to the two conflict collections when they are
		/// supplied. Both sides are then saved and the counts are returned.
		/// </summary>
		public SyncStats Sync(WorkOrderDetailCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective,
							  WorkOrderDetailCollection conflictHereCollection, WorkOrderDetailCollection conflictThereCollection)
		{
			var syncStopWatch = new Stopwatch();
			syncStopWatch.Start();
			var stats = new SyncStats();
			stats.CollectionName = this.es.Destination;

			// A null incoming collection throws before anything is loaded or any event is raised.
			if (IncomingCollection == null)
			{
				throw new NullReferenceException("IncomingCollection cannot be null");
			}

			// With ConflictDirective.Neither, a missing conflict collection on either side ends
			// the sync at once and returns stats with only CollectionName set.
			if (conflictHereCollection == null && conflictDirective==ConflictDirective.Neither)
			{
				return stats;
			}

			if (conflictThereCollection == null && conflictDirective==ConflictDirective.Neither)
			{
				return stats;
			}

			if (SyncProgress != null)
			{
				SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
			}

			var ThisDeleteList = new List<WorkOrderDetail>();
			var ThatDeleteList = new List<WorkOrderDetail>();
			var AddToThisList = new List<WorkOrderDetail>();
			var AddToThatList = new List<WorkOrderDetail>();
			var ReplaceInThisList = new List<WorkOrderDetail>();
			var ReplaceInThatList = new List<WorkOrderDetail>();
			var ConflictsThis = new List<WorkOrderDetail>();
			var ConflictsThat = new List<WorkOrderDetail>();

			// Each GetDictionary call reloads its collection and keys every row by WorkDetGUID;
			// these dictionaries are trimmed as deletions are found, so the later loops see only
			// the rows that survive.
			var thisDict = this.GetDictionary();
			var thatDict = IncomingCollection.GetDictionary();

			var thisTomb = this.GetTombstonesCollection();
			var thatTomb = IncomingCollection.GetTombstonesCollection();

			// Both tombstone tables are loaded so that a deletion recorded on either side is
			// applied to both sides.
			thisTomb.LoadAll();
			thatTomb.LoadAll();

			// For each deleted key, the row is queued for deletion on whichever side still has it.
			// If that row's ModifiedOn is later than the tombstone's DeletedDate, the row is also
			// recorded as a conflict, but it is deleted all the same. Removing the key keeps the
			// row out of the add and replace passes.
			foreach (WorkOrderDetailTombstones Tomb in thisTomb)
			{
				if (Tomb.DeletedPK.HasValue)
				{
					if (thisDict.ContainsKey(Tomb.DeletedPK.Value))
					{
						if (thisDict[Tomb.DeletedPK.Value].ModifiedOn > Tomb.DeletedDate)
						{
							ConflictsThis.Add(thisDict[Tomb.DeletedPK.Value]);
						}

						ThisDeleteList.Add(thisDict[Tomb.DeletedPK.Value]);
						thisDict.Remove(Tomb.DeletedPK.Value);
					}

					if (thatDict.ContainsKey(Tomb.DeletedPK.Value))
					{
						if (thatDict[Tomb.DeletedPK.Value].ModifiedOn > Tomb.DeletedDate)
						{
							ConflictsThat.Add(thatDict[Tomb.DeletedPK.Value]);
						}

						ThatDeleteList.Add(thatDict[Tomb.DeletedPK.Value]);
						thatDict.Remove(Tomb.DeletedPK.Value);
					}
				}
			}


			// Same handling for the incoming side's tombstones; a key already removed by the loop
			// above no longer matches, so a row deleted on both sides is queued only once.
			foreach (WorkOrderDetailTombstones Tomb in thatTomb)
			{
				if (Tomb.DeletedPK.HasValue)
				{
					if (thisDict.ContainsKey(Tomb.DeletedPK.Value))
					{
						if (thisDict[Tomb.DeletedPK.Value].ModifiedOn > Tomb.DeletedDate)
						{
							ConflictsThis.Add(thisDict[Tomb.DeletedPK.Value]);
						}

						ThisDeleteList.Add(thisDict[Tomb.DeletedPK.Value]);
						thisDict.Remove(Tomb.DeletedPK.Value);
					}

					if (thatDict.ContainsKey(Tomb.DeletedPK.Value))
					{
						if (thatDict[Tomb.DeletedPK.Value].ModifiedOn > Tomb.DeletedDate)
						{
							ConflictsThat.Add(thatDict[Tomb.DeletedPK.Value]);
						}

						ThatDeleteList.Add(thatDict[Tomb.DeletedPK.Value]);
						thatDict.Remove(Tomb.DeletedPK.Value);
					}
				}
			}

			// Rows found only here are queued to be added there. A row on both sides is replaced
			// there only when this copy is newer by more than one second. Example: here 10:00:03
			// and there 10:00:01 give 2 seconds and a replace; a gap of 0.5 seconds, or equal
			// times, leaves the row alone.
			foreach (KeyValuePair<Guid, WorkOrderDetail> kvp in thisDict)
			{
				if (!thatDict.ContainsKey(kvp.Key))
				{
					AddToThatList.Add(kvp.Value);
				}

				if (thatDict.ContainsKey(kvp.Key))
				{
					// The lifted > is false when either ModifiedOn is null, so the .Value reads
					// below run only when both dates are present.
					if (kvp.Value.ModifiedOn > thatDict[kvp.Key].ModifiedOn)
					{
						if ((kvp.Value.ModifiedOn.Value - thatDict[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							ReplaceInThatList.Add(thisDict[kvp.Key]);
						}
					}
				}
			}

			// Mirror of the loop above for rows from the incoming side, filling AddToThisList and
			// ReplaceInThisList.
			foreach (KeyValuePair<Guid, WorkOrderDetail> kvp in thatDict)
			{
				if (!thisDict.ContainsKey(kvp.Key))
				{
					AddToThisList.Add(kvp.Value);
				}

				if (thisDict.ContainsKey(kvp.Key))
				{
					if (kvp.Value.ModifiedOn > thisDict[kvp.Key].ModifiedOn)
					{
						if ((kvp.Value.ModifiedOn.Value - thisDict[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							ReplaceInThisList.Add(thatDict[kvp.Key]);
						}
					}
				}
			}

			stats.CollectionName = this.es.Destination;
			// Counts are reported only for the directions that will be applied; the other side's
			// fields keep their defaults.
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ThisFromThat)
			{
				stats.RecordsAddedHere = AddToThisList.Count;
				stats.RecordsConflictingHere = ConflictsThis.Count;
				stats.RecordsDeletedHere = ThisDeleteList.Count;
				stats.RecordsUpdatedHere = ReplaceInThisList.Count;
			}

			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ThatFromThis)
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
			Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
			Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
			Console.WriteLine("Elapsed Time to scan for changes = " + syncStopWatch.Elapsed);

			int totalCount = 0;

			// Deletions only mark the rows; nothing is removed from storage until the saves at the
			// end of the method.
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ThisFromThat)
			{
				for (var i = ThisDeleteList.Count - 1; i >= 0; i--)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, totalCount, "Deleting Items in This"));
					}

					ThisDeleteList[i].MarkAsDeleted();
					totalCount++;
				}
			}
			totalCount = 0;

			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ThatFromThis)
			{
				for (var i = ThatDeleteList.Count - 1; i >= 0; i--)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, totalCount, "Deleting Items in That"));
					}

					ThatDeleteList[i].MarkAsDeleted();
					totalCount++;
				}
			}

			totalCount = 0;

			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ThisFromThat)
			{
				foreach (var AddRec in AddToThisList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, totalCount++, "Adding Items in This"));
					}

					// A new row copies every column whose property name also exists on the target,
					// including the key, so the added row keeps the same WorkDetGUID as its
					// source.
					var newRec = this.AddNew();
					foreach (var mt in AddRec.es.Meta.Columns)
					{
						if (newRec.es.Meta.Columns.FindByColumnName(mt.PropertyName) != null)
						{
							newRec.SetColumn(mt.PropertyName, AddRec.GetColumn(mt.PropertyName));
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ThatFromThis)
			{
				totalCount = 0;

				foreach (var AddRec in AddToThatList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, totalCount++, "Adding Items in That"));
					}

					var newRec = IncomingCollection.AddNew();
					foreach (var mt in AddRec.es.Meta.Columns)
					{
						if (newRec.es.Meta.Columns.FindByColumnName(mt.PropertyName) != null)
						{
							newRec.SetColumn(mt.PropertyName, AddRec.GetColumn(mt.PropertyName));
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ThisFromThat)
			{
				totalCount = 0;

				foreach (var UpdateRec in ReplaceInThisList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, totalCount++, "Replacing Items in This"));
					}

					// The existing row is found by GUID, and the primary key columns are skipped,
					// so only non-key columns present on both rows are overwritten.
					var currRec = FindByPrimaryKey(UpdateRec.WorkDetGUID.Value);
					foreach (var mt in UpdateRec.es.Meta.Columns)
					{
						if (!mt.IsInPrimaryKey && currRec.es.Meta.Columns.FindByColumnName(mt.PropertyName) != null)
						{
							currRec.SetColumn(mt.PropertyName, UpdateRec.GetColumn(mt.PropertyName));
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ThatFromThis)
			{
				totalCount = 0;
				foreach (var UpdateRec in ReplaceInThatList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, totalCount++, "Replacing Items in That"));
					}

					var currRec = IncomingCollection.FindByPrimaryKey(UpdateRec.WorkDetGUID.Value);
					foreach (var mt in UpdateRec.es.Meta.Columns)
					{
						if (!mt.IsInPrimaryKey && currRec.es.Meta.Columns.FindByColumnName(mt.PropertyName) != null)
						{
							currRec.SetColumn(mt.PropertyName, UpdateRec.GetColumn(mt.PropertyName));
						}
					}
				}
			}

			totalCount = 0;
			// Conflict rows are copied into the supplied conflict collections and saved straight
			// away, whatever the sync direction.
			if (conflictHereCollection != null)
			{
				foreach (var ConflictRec in ConflictsThis)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, totalCount++, "Updating Conflicts Tables"));
					}

					var newRec = conflictHereCollection.AddNew();
					foreach (var mt in ConflictRec.es.Meta.Columns)
					{
						if (newRec.es.Meta.Columns.FindByColumnName(mt.PropertyName) != null)
						{
							newRec.SetColumn(mt.PropertyName, ConflictRec.GetColumn(mt.PropertyName));
						}
					}
				}

				conflictHereCollection.Save();
			}

			totalCount = 0;
			if (conflictThereCollection != null)
			{
				foreach (var ConflictRec in ConflictsThat)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, totalCount++, "Updating Conflicts Tables"));
					}
					var newRec = conflictThereCollection.AddNew();
					foreach (var mt in ConflictRec.es.Meta.Columns)
					{
						if (newRec.es.Meta.Columns.FindByColumnName(mt.PropertyName) != null)
						{
							newRec.SetColumn(mt.PropertyName, ConflictRec.GetColumn(mt.PropertyName));
						}
					}
				}

				conflictThereCollection.Save();
			}

			// Raising the flag on both collections makes Save keep the copied dates, so the next
			// sync still compares the source timestamps; the flag is cleared again after the
			// saves.
			isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			// Each side is saved only when it has pending changes, which also writes out the rows
			// marked as deleted above.
			if (IsDirty)
			{
				this.Save();
			}

			if (IncomingCollection.IsDirty)
			{
				IncomingCollection.Save();
			}

			isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			syncStopWatch.Stop();
			Console.WriteLine("Elapsed Time = " + syncStopWatch.Elapsed);

			if (SyncProgress != null)
			{
				SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			}

			// Uses this collection's count, or the incoming count when this one is empty; for
			// example, 0 here and 12 there reports 12.
			stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = syncStopWatch.Elapsed;

			return stats;
		}

		/// <summary>
		/// Saves pending tombstone changes first. Outside a sync save, it then stamps the local
		/// time into ModifiedOn on modified or dirty rows and into CreatedOn on added rows before
		/// the base save writes them.
		/// </summary>
		public override void Save()
		{
			// Any exception from the tombstone save is caught here, so the row save below still
			// runs.
			try
			{
				var tomb = GetTombstonesCollection();
				tomb.Save();
			}
			catch (Exception) { }

			if (!isSyncSave)
			{
				foreach (WorkOrderDetail wp in this)
				{
					if (wp.es.IsModified)
						wp.ModifiedOn = DateTime.Now;
					if (wp.es.IsDirty)
						wp.ModifiedOn = DateTime.Now;
					if (wp.es.IsAdded)
						wp.CreatedOn = DateTime.Now;
				}
			}

			base.Save();
		}

		/// <summary>
		/// Discards pending tombstone changes before the rows are reloaded.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Rolls back tombstone changes together with the row changes.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads the collection and maps each WorkDetGUID to its row; a row with no GUID makes
		/// .Value throw, and a repeated GUID makes Add throw.
		/// </summary>
		public Dictionary<Guid, WorkOrderDetail> GetDictionary()
		{
			this.LoadAll();
			var returnDictionary = new Dictionary<Guid, WorkOrderDetail>();
			foreach (WorkOrderDetail wp in this)
			{
				returnDictionary.Add(wp.WorkDetGUID.Value, wp);
			}

			return returnDictionary;
		}


		/// <summary>
		/// Linear search that returns null when no row matches and throws when more than one does,
		/// as SingleOrDefault does.
		/// </summary>
		public WorkOrderDetail FindByPrimaryKey(Guid workDetGUID)
		{
			return this.SingleOrDefault(e =>
										(e.WorkDetGUID.HasValue &&
										 e.WorkDetGUID == workDetGUID));
		}

		/// <summary>
		/// Lets the collection be passed wherever its proxy stub type is expected, by wrapping it
		/// in a new stub.
		/// </summary>
		public static implicit operator WorkOrderDetailCollectionProxyStub(WorkOrderDetailCollection coll)
		{
			return new WorkOrderDetailCollectionProxyStub(coll);
		}

		/// <summary>
		/// Data-contract packet that carries a collection, with implicit casts in both directions
		/// so a collection and its packet can be used in each other's place.
		/// </summary>
		[DataContract]
		[KnownType(typeof (WorkOrderDetail))]
		public class WorkOrderDetailCollectionWCFPacket : esCollectionWCFPacket<WorkOrderDetailCollection>
		{
			public static implicit operator WorkOrderDetailCollection(WorkOrderDetailCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator WorkOrderDetailCollectionWCFPacket(WorkOrderDetailCollection collection)
			{
				return new WorkOrderDetailCollectionWCFPacket {Collection = collection};
			}

			public WorkOrderDetailCollectionWCFPacket()
			{
			}
		}
	}
}
