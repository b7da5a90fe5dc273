/*
 * Extends the CableNoFormatDetail collection with two-way synchronisation against another
 * collection of the same type, plus saving that is aware of tombstones. Sync reloads both sides
 * and their tombstone collections and keys the rows by FormatDetailGUID. It then builds lists of
 * deletes, adds, replacements and conflicts, applies them for the chosen SyncDirection, and saves.
 * The isSyncSave flag links Sync and Save: Sync raises it on both collections around their saves,
 * so Save leaves the copied ModifiedOn and CreatedOn values untouched. LoadAll and RejectChanges
 * also discard pending changes in the tombstone collection, which is created on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Collection of CableNoFormatDetail rows that adds sync, tombstone handling and lookup by GUID
	/// on top of esCableNoFormatDetailCollection.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Runtime.Serialization.CollectionDataContract]
	[System.Xml.Serialization.XmlType("CableNoFormatDetailCollection")]
	public class CableNoFormatDetailCollection : esCableNoFormatDetailCollection, IEnumerable<CableNoFormatDetail>
	{
		/// <summary>
		/// Created on the first call to GetTombstonesCollection and reused after that, so Save,
		/// LoadAll, RejectChanges and Sync all act on the same tombstone instance.
		/// </summary>
		private CableNoFormatDetailTombstonesCollection tombstonesCollection;

		public CableNoFormatDetailCollection()
		{
		}

		/// <summary>
		/// Only the connection name is taken from the given element and set on this collection's
		/// connection.
		/// </summary>
		public CableNoFormatDetailCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		/// <summary>
		/// Raised during Sync with a total, a current index and a stage message. Every raise checks
		/// for null first, so handlers are optional.
		/// </summary>
		public event AldaVio.ES.Common.DALSyncProgressHandler SyncProgress;

		/// <summary>
		/// Builds the tombstone collection on the first call and gives it this collection's
		/// connection object, so tombstones are read and saved through the same connection.
		/// </summary>
		public CableNoFormatDetailTombstonesCollection GetTombstonesCollection()
		{
			 if(this.tombstonesCollection == null)
			 {
			 	this.tombstonesCollection = new CableNoFormatDetailTombstonesCollection();
			 	this.tombstonesCollection.es.Connection = this.es.Connection;
			 }

			 return this.tombstonesCollection;
		}

		/// <summary>
		/// When true, Save skips stamping ModifiedOn and CreatedOn. Sync sets it on both
		/// collections just before saving and clears it afterwards.
		/// </summary>
		private bool isSyncSave;
		public bool IsSyncSave { get { return this.isSyncSave; } set { this.isSyncSave = value; } }

		/// <summary>
		/// Compares this collection with IncomingCollection and applies the differences in the
		/// chosen direction, returning the counts of planned work. A row modified after its
		/// tombstone's deletion date is counted as a conflict but is still deleted; copies of such
		/// rows go to the conflict collections when those are given. Both collections are reloaded
		/// through GetDictionary, which calls LoadAll.
		/// </summary>
		public AldaVio.ES.Common.SyncStats Sync(CableNoFormatDetailCollection IncomingCollection, AldaVio.ES.Common.SyncDirection syncDirection,
			AldaVio.ES.Common.ConflictDirective conflictDirective,
			CableNoFormatDetailCollection conflictHereCollection, CableNoFormatDetailCollection conflictThereCollection)
		{
			// Times the whole sync: the elapsed time is printed after the scan and again at the
			// end, and is stored in the stats.
			System.Diagnostics.Stopwatch tt = new System.Diagnostics.Stopwatch();
			tt.Start();
			AldaVio.ES.Common.SyncStats syncStats = new AldaVio.ES.Common.SyncStats();

			syncStats.CollectionName = this.es.Destination;

			if(IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// If no one wins then nothing should be here
			if(conflictHereCollection == null && conflictDirective == AldaVio.ES.Common.ConflictDirective.NoOne)
				return syncStats;

			// If no one wins then nothing should be there
			if(conflictThereCollection == null && conflictDirective == AldaVio.ES.Common.ConflictDirective.NoOne)
				return syncStats;

			if(this.SyncProgress != null)
				this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));

			// Each pair of lists holds planned work for this side (This) and for
			// IncomingCollection (That); nothing is changed until the scans below finish.
			List<CableNoFormatDetail> deleteFromThisList = new List<CableNoFormatDetail>();
			List<CableNoFormatDetail> deleteFromThatList = new List<CableNoFormatDetail>();

			List<CableNoFormatDetail> addToThisList = new List<CableNoFormatDetail>();
			List<CableNoFormatDetail> addToThatList = new List<CableNoFormatDetail>();

			List<CableNoFormatDetail> replaceInThisList = new List<CableNoFormatDetail>();
			List<CableNoFormatDetail> replaceInThatList = new List<CableNoFormatDetail>();

			List<CableNoFormatDetail> conflictsThis = new List<CableNoFormatDetail>();
			List<CableNoFormatDetail> conflictsThat = new List<CableNoFormatDetail>();

			// Both dictionaries are keyed by FormatDetailGUID. Rows matched by a tombstone are
			// removed from them, so the later add and replace scans never see deleted rows.
			Dictionary<Guid, CableNoFormatDetail> thisOne = this.GetDictionary();
			Dictionary<Guid, CableNoFormatDetail> thatOne = IncomingCollection.GetDictionary();

			CableNoFormatDetailTombstonesCollection thisTombstone = this.GetTombstonesCollection();
			CableNoFormatDetailTombstonesCollection thatTombstone = IncomingCollection.GetTombstonesCollection();

			// Called after GetDictionary, whose LoadAll override only rejects pending tombstone
			// changes; these calls read the stored tombstone rows.
			thisTombstone.LoadAll();
			thatTombstone.LoadAll();

			// Mark deleted items for removal
			foreach(CableNoFormatDetailTombstones tombstone in thisTombstone)
			{
				// A tombstone deletes the matching GUID on both sides, whichever side recorded it.
				// Example: a tombstone dated 10:00 for a row last modified here at 10:05 puts that
				// row in conflictsThis and still queues it for deletion here.
				if(tombstone.DeletedPK != null)
				{
					if(thisOne.ContainsKey(tombstone.DeletedPK.Value))
					{
						// Check for a conflict
						if(thisOne[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
							conflictsThis.Add(thisOne[tombstone.DeletedPK.Value]);

						deleteFromThisList.Add(thisOne[tombstone.DeletedPK.Value]);
						thisOne.Remove(tombstone.DeletedPK.Value);
					}

					if(thatOne.ContainsKey(tombstone.DeletedPK.Value))
					{
						// Check for a conflict
						if(thatOne[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
							conflictsThat.Add(thatOne[tombstone.DeletedPK.Value]);

						deleteFromThatList.Add(thatOne[tombstone.DeletedPK.Value]);
						thatOne.Remove(tombstone.DeletedPK.Value);
					}
				}
			}

			// Mark deleted items for removal
			foreach(CableNoFormatDetailTombstones tombstone in thatTombstone)
			{
				// Same marking for tombstones recorded on the incoming side. Matched keys were
				// already removed from the dictionaries, so a GUID tombstoned on both sides is
				// queued at most once per side.
				if(tombstone.DeletedPK != null)
				{
					if(thisOne.ContainsKey(tombstone.DeletedPK.Value))
					{
						// Check for a conflict
						if(thisOne[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
							conflictsThis.Add(thisOne[tombstone.DeletedPK.Value]);

						deleteFromThisList.Add(thisOne[tombstone.DeletedPK.Value]);
						thisOne.Remove(tombstone.DeletedPK.Value);
					}

					if(thatOne.ContainsKey(tombstone.DeletedPK.Value))
					{
						// Check for a conflicts
						if(thatOne[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
							conflictsThat.Add(thatOne[tombstone.DeletedPK.Value]);

						deleteFromThatList.Add(thatOne[tombstone.DeletedPK.Value]);
						thatOne.Remove(tombstone.DeletedPK.Value);
					}
				}
			}

			// A row found only here is queued for adding there. A row found on both sides is
			// queued for replacing there only when this side's ModifiedOn is newer by more than
			// one second. Example: here 10:00:02.5 and there 10:00:01 differ by 1.5 s, so the row
			// is replaced; 10:00:01.8 differs by 0.7 s and is left alone.
			foreach(KeyValuePair<Guid, CableNoFormatDetail> item1 in thisOne)
			{
				if(!thatOne.ContainsKey(item1.Key))
					addToThatList.Add(item1.Value);

				if(thatOne.ContainsKey(item1.Key))
				{
					// The lifted comparison on nullable DateTime is false if either ModifiedOn is
					// null, so such rows are never replaced, and the .Value calls below run only
					// when both values are set.
					if(item1.Value.ModifiedOn > thatOne[item1.Key].ModifiedOn)
					{
						// Check for collisions of less than a second
						if((item1.Value.ModifiedOn.Value - thatOne[item1.Key].ModifiedOn.Value).TotalSeconds > 1)
							replaceInThatList.Add(thisOne[item1.Key]);
					}
				}
			}

			// Mirror of the previous scan for rows coming from IncomingCollection, filling
			// addToThisList and replaceInThisList.
			foreach(KeyValuePair<Guid, CableNoFormatDetail> item2 in thatOne)
			{
				if(!thisOne.ContainsKey(item2.Key))
					addToThisList.Add(item2.Value);

				if(thisOne.ContainsKey(item2.Key))
				{
					if(item2.Value.ModifiedOn > thisOne[item2.Key].ModifiedOn)
					{
						// Check for collisions of less than a second
						if((item2.Value.ModifiedOn.Value - thisOne[item2.Key].ModifiedOn.Value).TotalSeconds > 1)
							replaceInThisList.Add(thatOne[item2.Key]);
					}
				}
			}


			syncStats.CollectionName = this.es.Destination;

			//Calculate Stats
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.ToHere)
			{
				syncStats.RecordsAddedHere = addToThisList.Count;
				syncStats.RecordsConflictingHere = conflictsThis.Count;
				syncStats.RecordsDeletedHere = deleteFromThisList.Count;
				syncStats.RecordsUpdatedHere = replaceInThisList.Count;
			}
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.ToThere)
			{
				syncStats.RecordsAddedThere = addToThatList.Count;
				syncStats.RecordsConflictingThere = conflictsThat.Count;
				syncStats.RecordsDeletedThere = deleteFromThatList.Count;
				syncStats.RecordsUpdatedThere = replaceInThatList.Count;
			}

			syncStats.SyncDirection = syncDirection;

			// Console trace of the planned work, printed before anything is applied.
			Console.WriteLine("ThisDeleteList = " + deleteFromThisList.Count);
			Console.WriteLine("ThatDeleteList = " + deleteFromThatList.Count);
			Console.WriteLine("AddToThisList = " + addToThisList.Count);
			Console.WriteLine("AddToThatList = " + addToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + conflictsThis.Count);
			Console.WriteLine("ConflictsThat = " + conflictsThat.Count);
			Console.WriteLine("Elapsed Time to scan for changes = " + (tt.Elapsed.ToString()));

			int count = 0;

			int deleteProgress = 0;

			// Remove deletes
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.ToHere)
			{
				// Walks the list backwards. MarkAsDeleted only flags each row; the rows are
				// removed when the collection is saved at the end.
				for(int i = deleteFromThisList.Count-1; i >= 0; i--)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(deleteFromThisList.Count-1, deleteProgress, "Deleting Items in This"));

					deleteFromThisList[i].MarkAsDeleted();
					deleteProgress++;
				}
			}

			deleteProgress = 0;
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.ToThere)
			{
				for(int i = deleteFromThatList.Count-1; i >= 0; i--)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(deleteFromThatList.Count-1, deleteProgress, "Deleting Items in That"));

					deleteFromThatList[i].MarkAsDeleted();
					deleteProgress++;
				}
			}

			count = 0;

			// Add Here
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.ToHere)
			{
				foreach(CableNoFormatDetail add1 in addToThisList)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(addToThisList.Count, count++, "Adding Items in This"));

					// Every column is copied except the one named id, FormatDetailGUID included,
					// so both sides share the GUID and match on the next sync. For any column
					// whose name starts with fk, FKCableFormatMaster is copied instead. Columns
					// missing from the target's metadata are skipped.
					CableNoFormatDetail thisRow = this.AddNew();
					foreach(esColumnMetadata cl in add1.es.Meta.Columns)
					{
						if(cl.PropertyName.ToLower() == "id")
							continue;

						if(cl.PropertyName.ToLower().StartsWith("fk"))
						{
							thisRow.FKCableFormatMaster = add1.FKCableFormatMaster;
							continue;
						}

						if(thisRow.es.Meta.Columns.FindByColumnName(cl.PropertyName) != null)
							thisRow.SetColumn(cl.PropertyName, add1.GetColumn(cl.PropertyName));
					}
				}
			}

			// Add There
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.ToThere)
			{
				count = 0;
				foreach(CableNoFormatDetail add1 in addToThatList)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(addToThatList.Count, count++, "Adding Items in That"));

					// Same copy as above, but into a new row of IncomingCollection.
					CableNoFormatDetail thisRow = IncomingCollection.AddNew();
					foreach(esColumnMetadata cl in add1.es.Meta.Columns)
					{
						if(cl.PropertyName.ToLower() == "id")
							continue;

						if(cl.PropertyName.ToLower().StartsWith("fk"))
						{
							thisRow.FKCableFormatMaster = add1.FKCableFormatMaster;
							continue;
						}

						if(thisRow.es.Meta.Columns.FindByColumnName(cl.PropertyName) != null)
							thisRow.SetColumn(cl.PropertyName, add1.GetColumn(cl.PropertyName));
					}
				}
			}

			// Replace Here
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.ToHere)
			{
				count = 0;
				foreach(CableNoFormatDetail replace in replaceInThisList)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(replaceInThisList.Count, count++, "Replacing Items in This"));

					// The row exists because its GUID was in both dictionaries. All columns except
					// id and primary-key columns are overwritten, so the target keeps its own
					// FormatDetailGUID.
					CableNoFormatDetail thisRow = this.FindByPrimaryKey(replace.FormatDetailGUID.Value);
					foreach(esColumnMetadata cl in replace.es.Meta.Columns)
					{
						if(cl.PropertyName.ToLower() == "id")
							continue;
						if(cl.IsInPrimaryKey)
							continue;

						if(thisRow.es.Meta.Columns.FindByColumnName(cl.PropertyName) != null)
							thisRow.SetColumn(cl.PropertyName, replace.GetColumn(cl.PropertyName));
					}
				}
			}

			// Replace There
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.ToThere)
			{
				count = 0;
				foreach(CableNoFormatDetail replace in replaceInThatList)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(replaceInThatList.Count, count++, "Replacing Items in That"));

					// Mirror of the replacement above, writing into the matching row of
					// IncomingCollection.
					CableNoFormatDetail thisRow = IncomingCollection.FindByPrimaryKey(replace.FormatDetailGUID.Value);
					foreach(esColumnMetadata cl in replace.es.Meta.Columns)
					{
						if(cl.PropertyName.ToLower() == "id")
							continue;
						if(cl.IsInPrimaryKey)
							continue;

						if(thisRow.es.Meta.Columns.FindByColumnName(cl.PropertyName) != null)
							thisRow.SetColumn(cl.PropertyName, replace.GetColumn(cl.PropertyName));
					}
				}
			}

			count = 0;
			// A conflict copy takes every column the target also has, key included, and each
			// conflict collection is saved at once, before the two main collections.
			if(conflictHereCollection != null)
			{
				foreach(CableNoFormatDetail conflict1 in conflictsThis)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(conflictsThis.Count, count++, "Updating Conflicts Tables"));

					CableNoFormatDetail thisRow = conflictHereCollection.AddNew();

					foreach(esColumnMetadata cl in conflict1.es.Meta.Columns)
					{
						if(thisRow.es.Meta.Columns.FindByColumnName(cl.PropertyName) != null)
							thisRow.SetColumn(cl.PropertyName, conflict1.GetColumn(cl.PropertyName));
					}
				}
				conflictHereCollection.Save();
			}

			count = 0;
			if(conflictThereCollection != null)
			{
				foreach(CableNoFormatDetail conflict1 in conflictsThat)
				{
					if(this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(conflictsThat.Count, count++, "Updating Conflicts Tables"));

					CableNoFormatDetail thisRow = conflictThereCollection.AddNew();

					foreach(esColumnMetadata cl in conflict1.es.Meta.Columns)
					{
						if(thisRow.es.Meta.Columns.FindByColumnName(cl.PropertyName) != null)
							thisRow.SetColumn(cl.PropertyName, conflict1.GetColumn(cl.PropertyName));
					}
				}
				conflictThereCollection.Save();
			}

			// Set on both collections so their Save overrides keep the copied ModifiedOn values
			// instead of stamping the current time.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			if(this.IsDirty)
				this.Save();
			if(IncomingCollection.IsDirty)
				IncomingCollection.Save();

			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			tt.Stop();
			Console.WriteLine("Elapsed Time = " + (tt.Elapsed.ToString()));

			if(this.SyncProgress != null)
				this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(10, 0, "Done"));

			// Reports this side's count, or the incoming side's count when this side is empty.
			syncStats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
			syncStats.ElapsedTime = tt.Elapsed;

			return syncStats;
		}

		/// <summary>
		/// Wraps the collection for WCF transport; the two implicit conversions let a packet and a
		/// collection be used in place of each other.
		/// </summary>
		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(CableNoFormatDetail))]
		public class CableNoFormatDetailCollectionWCFPacket : esCollectionWCFPacket<CableNoFormatDetailCollection>
		{
			public static implicit operator CableNoFormatDetailCollection(CableNoFormatDetailCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator CableNoFormatDetailCollectionWCFPacket(CableNoFormatDetailCollection collection)
			{
				return new CableNoFormatDetailCollectionWCFPacket { Collection = collection };
			}
		}

		/// <summary>
		/// Saves pending tombstones first and ignores any exception there, then stamps timestamps
		/// unless a sync save is running, then saves the rows.
		/// </summary>
		public override void Save()
		{
			try
			{
				this.GetTombstonesCollection().Save();
			}
			catch(Exception)
			{
				// We don't require all tables to have a tombstone
			}

			if(!this.isSyncSave)
			{
				// A modified or dirty row gets ModifiedOn set to the current time; when both
				// checks are true, the later assignment wins. An added row also gets CreatedOn.
				foreach (CableNoFormatDetail obj in this)
				{
					if (obj.es.IsModified)
					{
						obj.ModifiedOn = DateTime.Now;
					}
					if (obj.es.IsDirty)
					{
						obj.ModifiedOn = DateTime.Now;
					}
					if (obj.es.IsAdded)
					{
						obj.CreatedOn = DateTime.Now;
					}
				}
			}

			base.Save();
		}

		/// <summary>
		/// Drops any pending tombstone changes before the rows are reloaded.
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
	    /// Reloads the collection, then keys each row by FormatDetailGUID. Dictionary.Add throws on
	    /// a duplicate GUID, and .Value throws if a row's GUID is null.
	    /// </summary>
	    public Dictionary<Guid, CableNoFormatDetail> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, CableNoFormatDetail> Collection = new Dictionary<Guid, CableNoFormatDetail>();

			foreach(CableNoFormatDetail item in this)
			{
				Collection.Add(item.FormatDetailGUID.Value, item);
			}

			return Collection;
		}
		/// <summary>
		/// Linear scan over the loaded rows. SingleOrDefault returns null when no row matches and
		/// throws when more than one does.
		/// </summary>
		public CableNoFormatDetail FindByPrimaryKey(System.Guid  formatDetailGUID)
	    {
	        return this.SingleOrDefault(e => e.FormatDetailGUID == formatDetailGUID);
	    }

	    /// <summary>
	    /// Lets the collection be passed where its proxy stub type is expected, by wrapping it in a
	    /// new stub.
	    /// </summary>
	    public static implicit operator CableNoFormatDetailCollectionProxyStub(CableNoFormatDetailCollection coll)
        {
            return new CableNoFormatDetailCollectionProxyStub(coll);
        }

		 /// <summary>
		 /// Runs the given string as a text query through the base loader.
		 /// </summary>
		 public bool Load(string SQL)
		 {
		 	return base.Load(esQueryType.Text, SQL);
		 }
	}
}
