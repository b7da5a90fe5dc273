/*
 * Holds the LockCables rows and reconciles them with another collection of the same table. Sync
 * takes a Guid-keyed dictionary from each side and applies both sides' tombstones (deletion
 * records) to both dictionaries. It then sorts the remaining keys into add and replace lists for
 * each side, applies them as the sync direction allows, copies conflicts out and saves both
 * collections. Save, LoadAll and RejectChanges each also act on the lazily created tombstone
 * collection. Save stamps ModifiedOn and CreatedOn unless IsSyncSave is set, and Sync sets that
 * flag around its own saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, System.Diagnostics.DebuggerDisplay("Count = {Count}"), System.Xml.Serialization.XmlType("LockCablesCollection")]
	[System.Runtime.Serialization.CollectionDataContract]
	public class LockCablesCollection : esLockCablesCollection, System.Collections.Generic.IEnumerable<LockCables>
	{
		/// <summary>
		/// Created on the first call to GetTombstonesCollection and reused afterwards, so Sync,
		/// Save, LoadAll and RejectChanges all work on the same instance.
		/// </summary>
		private LockCablesTombstonesCollection tombstonesCollection;
		/// <summary>
		/// True only while Sync saves both collections; it makes Save leave ModifiedOn and
		/// CreatedOn as they were copied from the other side.
		/// </summary>
		private bool isSyncSave;

        /// <summary>
        /// Raised by Sync with a total, a running index and a stage message while it scans and
        /// applies changes.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;
		public LockCablesCollection()
		{
		}
		
		/// <summary>
		/// Only the connection name is taken from the given element.
		/// </summary>
		public LockCablesCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		/// <summary>
		/// Creates the tombstone collection on first call and gives it this collection's
		/// connection; later calls return that same instance.
		/// </summary>
		public LockCablesTombstonesCollection GetTombstonesCollection()
		{
			if (null == tombstonesCollection)
			{
				tombstonesCollection = new LockCablesTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}

		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}

		/// <summary> Syncs two collections together... </summary>
		/// <param name="IncomingCollection"> Collection to sync with or incoming collection </param>
		/// <param name="syncDirection"> Sync direction </param>
		/// <param name="conflictDirective"> Conflic directive </param>
		/// <param name="conflictHereCollection"> Conflict here collection </param>
		/// <param name="conflictThereCollection"> Conflict there collection </param>
		/// <returns> The sync stats. </returns>
		public SyncStats Sync(LockCablesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, LockCablesCollection conflictHereCollection, LockCablesCollection conflictThereCollection)
		{
			// One stopwatch times both the scan, whose time is logged before changes are applied,
			// and the whole run, which is reported in ElapsedTime.
			System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
			stopWatch.Start();

			// output variables
			SyncStats syncStats = new SyncStats();
			syncStats.CollectionName = this.es.Destination;
			// The incoming collection is checked after the stats object exists but before anything
			// is loaded or changed.
			if (null == IncomingCollection)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// With ConflictDirective.None, a missing conflict collection on either side ends the
			// sync at once and returns stats that hold only the collection name; for example,
			// Sync(other, BiDirectional, None, null, there) changes nothing.
			if ((null == conflictHereCollection) && (conflictDirective == ConflictDirective.None))
				return syncStats;

			if ((null == conflictThereCollection) && (conflictDirective == ConflictDirective.None))
				return syncStats;
			
			if (null != this.SyncProgress)
				this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
			
			// delete
				List<LockCables> thisDeleteList = new List<LockCables>();
			    List<LockCables> thatDeleteList = new List<LockCables>();
				
			// add & update
				List<LockCables> addToThisList = new List<LockCables>();
			    List<LockCables> addToThatList = new List<LockCables>();
			    List<LockCables> replaceInThisList = new List<LockCables>();
			    List<LockCables> replaceInThatList = new List<LockCables>();

			// conflict
				List<LockCables> conflictsThis = new List<LockCables>();
			    List<LockCables> conflictsThat = new List<LockCables>();
			
			// all Rows in This
				Dictionary<Guid, LockCables> thisCollcationDictionary = this.GetDictionary();
			// all rows in That
				Dictionary<Guid, LockCables> thatCollectionDictionary = IncomingCollection.GetDictionary();

				LockCablesTombstonesCollection thisTombstonesCollection = this.GetTombstonesCollection();
				LockCablesTombstonesCollection thatTombstonesCollection = IncomingCollection.GetTombstonesCollection();
				// Both sides' tombstones are loaded fresh, and deletions recorded by either side
				// are applied to both dictionaries below, whatever the sync direction.
				thisTombstonesCollection.LoadAll();
				thatTombstonesCollection.LoadAll();
				
			// every tombstone in This
				foreach (LockCablesTombstones thisItem in thisTombstonesCollection)
				{
					// Tombstones without a key are skipped. If a tombstone's key is in a
					// dictionary, that row is queued for deletion on its side and removed from the
					// dictionary, so the add and replace passes never see it. If the row's
					// ModifiedOn is later than DeletedDate, the row is also recorded as a conflict
					// but is still deleted. A null on either side makes the lifted > false, so no
					// conflict is recorded.
					if (thisItem.DeletedPK.HasValue)
					{
						if (thisCollcationDictionary.ContainsKey(thisItem.DeletedPK.Value))
						{
							if (thisCollcationDictionary[thisItem.DeletedPK.Value].ModifiedOn > thisItem.DeletedDate)
							{
								conflictsThis.Add(thisCollcationDictionary[thisItem.DeletedPK.Value]);
							}

							thisDeleteList.Add(thisCollcationDictionary[thisItem.DeletedPK.Value]);
							thisCollcationDictionary.Remove(thisItem.DeletedPK.Value);
						}

						if (thatCollectionDictionary.ContainsKey(thisItem.DeletedPK.Value))
						{
							if (thatCollectionDictionary[thisItem.DeletedPK.Value].ModifiedOn > thisItem.DeletedDate)
							{
								conflictsThat.Add(thatCollectionDictionary[thisItem.DeletedPK.Value]);
							}

							thatDeleteList.Add(thatCollectionDictionary[thisItem.DeletedPK.Value]);
							thatCollectionDictionary.Remove(thisItem.DeletedPK.Value);
						}
					}
				}

			// every tombstone in that
				foreach (LockCablesTombstones thatItem in thatTombstonesCollection)
				{
					// Follows the same rules for the incoming side's tombstones; a key already
					// removed by this side's tombstone is not found again, so it is not queued
					// twice.
					if (thatItem.DeletedPK.HasValue)
					{
						if (thisCollcationDictionary.ContainsKey(thatItem.DeletedPK.Value))
						{
							if (thisCollcationDictionary[thatItem.DeletedPK.Value].ModifiedOn > thatItem.DeletedDate)
							{
								conflictsThis.Add(thisCollcationDictionary[thatItem.DeletedPK.Value]);
							}

							thisDeleteList.Add(thisCollcationDictionary[thatItem.DeletedPK.Value]);
							thisCollcationDictionary.Remove(thatItem.DeletedPK.Value);
						}

						if (thatCollectionDictionary.ContainsKey(thatItem.DeletedPK.Value))
						{
							if (thatCollectionDictionary[thatItem.DeletedPK.Value].ModifiedOn > thatItem.DeletedDate)
							{
								conflictsThat.Add(thatCollectionDictionary[thatItem.DeletedPK.Value]);
							}

							thatDeleteList.Add(thatCollectionDictionary[thatItem.DeletedPK.Value]);
							thatCollectionDictionary.Remove(thatItem.DeletedPK.Value);
						}
					}
				}

			// all remaining data in this
				foreach (var set in thisCollcationDictionary)
				{
					// A key found only here is queued to be added there.
					if (!thatCollectionDictionary.ContainsKey(set.Key))
					{
						addToThatList.Add(set.Value);
					}

					if (thatCollectionDictionary.ContainsKey(set.Key))
					{
						// For a key on both sides, the row here replaces the one there only when
						// it is newer by more than one second: a 1.5 s difference queues it, a 0.8
						// s difference does not. If either ModifiedOn is null, the comparison is
						// false, nothing is replaced and .Value is never reached.
						if (set.Value.ModifiedOn > thatCollectionDictionary[set.Key].ModifiedOn)
						{
							if ((set.Value.ModifiedOn.Value - thatCollectionDictionary[set.Key].ModifiedOn.Value).TotalSeconds > 1)
							{
								replaceInThatList.Add(thisCollcationDictionary[set.Key]);
							}
						}					
					}
				}

			// all remaining data in that
				foreach (var set in thatCollectionDictionary)
				{
					// Mirrors the loop above: keys found only there are queued to be added here,
					// and rows there that are newer by more than one second queue a replace here.
					if (!thisCollcationDictionary.ContainsKey(set.Key))
					{
						addToThisList.Add(set.Value);
					}

					if (thisCollcationDictionary.ContainsKey(set.Key))
					{
						if (set.Value.ModifiedOn > thisCollcationDictionary[set.Key].ModifiedOn)
						{
							if ((set.Value.ModifiedOn.Value - thisCollcationDictionary[set.Key].ModifiedOn.Value).TotalSeconds > 1)
							{
								replaceInThisList.Add(thatCollectionDictionary[set.Key]);
							}
						}
					}
				}

				syncStats.CollectionName = this.es.Destination;
				// Stats are filled only for the sides the direction writes to; for ThisToThat the
				// Here fields are left unset.
				if ((syncDirection == SyncDirection.BiDirectional) || (syncDirection == SyncDirection.ThatToThis))
				{
					syncStats.RecordsAddedHere = addToThisList.Count;
					syncStats.RecordsConflictingHere = conflictsThis.Count;
					syncStats.RecordsDeletedHere = thisDeleteList.Count;
					syncStats.RecordsUpdatedHere = replaceInThisList.Count;
				}

				if ((syncDirection == SyncDirection.BiDirectional) || (syncDirection == SyncDirection.ThisToThat))
				{
					syncStats.RecordsAddedThere = addToThatList.Count;
					syncStats.RecordsConflictingThere = conflictsThat.Count;
					syncStats.RecordsDeletedThere = thatDeleteList.Count;
					syncStats.RecordsUpdatedThere = replaceInThatList.Count;
				}

				syncStats.SyncDirection = syncDirection;

				// The queued counts and the scan time are written to the console before any change
				// is applied.
				Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
				Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);
				Console.WriteLine("AddToThisList = " + addToThisList.Count);
				Console.WriteLine("AddToThatList = " + addToThatList.Count);
				Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
				Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
				Console.WriteLine("ConflictsThis = " + conflictsThis.Count);
				Console.WriteLine("ConflictsThat = " + conflictsThat.Count);
				Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed);

				var i = 0;
				var n = 0;
				if ((syncDirection == SyncDirection.BiDirectional) || (syncDirection == SyncDirection.ThatToThis))
				{
					// Rows are marked deleted in place, from the last queued row to the first;
					// they leave the database when the collections are saved at the end.
					for (int z = thisDeleteList.Count - 1; z >= 0; z--)
					{
						if (this.SyncProgress != null)
							this.SyncProgress(this, new DALProgressEventArgs(thisDeleteList.Count - 1, n, "Deleting Items in This"));

						thisDeleteList[z].MarkAsDeleted();
						n++;
					}
				}

				n = 0;
				if ((syncDirection == SyncDirection.BiDirectional) || (syncDirection == SyncDirection.ThisToThat))
				{
					for (int z = thatDeleteList.Count - 1; z >= 0; z--)
					{
						if (this.SyncProgress != null)
							this.SyncProgress(this, new DALProgressEventArgs(thatDeleteList.Count - 1, n, "Deleting Items in That"));

						thatDeleteList[z].MarkAsDeleted();
						n++;
					}
				}
				
				i = 0;
				if ((syncDirection == SyncDirection.BiDirectional) || (syncDirection == SyncDirection.ThatToThis))
				{
					foreach (LockCables item in addToThisList)
					{
						if (this.SyncProgress != null)
							this.SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, i++, "Adding Items in This"));

						// Adds copy every column by property name, the key included, so the new
						// row keeps its source's key and ModifiedOn.
						LockCables x = this.AddNew();
						foreach (esColumnMetadata col in item.es.Meta.Columns)
						{
							x.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}

				if ((syncDirection == SyncDirection.BiDirectional) || (syncDirection == SyncDirection.ThisToThat))
				{
					i = 0;
					foreach (LockCables item in addToThatList)
					{
						if (this.SyncProgress != null)
							this.SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, i++, "Adding Items in That"));

						// Rows are added to the incoming collection the same way, copying every
						// column.
						LockCables x = IncomingCollection.AddNew();
						foreach (esColumnMetadata col in item.es.Meta.Columns)
						{
							x.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}

				if ((syncDirection == SyncDirection.BiDirectional) || (syncDirection == SyncDirection.ThatToThis))
				{
					i = 0;
					foreach (LockCables item in replaceInThisList)
					{
						if (this.SyncProgress != null)
							this.SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, i++, "Replacing Items in This"));

						// The target row is found by LockID, not by the dictionary's Guid key, and
						// only non-key columns are overwritten.
						LockCables x = this.FindByPrimaryKey((int)item.LockID);
						foreach (esColumnMetadata col in item.es.Meta.Columns)
						{
							if (col.IsInPrimaryKey == false) x.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}

				if ((syncDirection == SyncDirection.BiDirectional) || (syncDirection == SyncDirection.ThisToThat))
				{
					i = 0;
					foreach (LockCables item in replaceInThatList)
					{
						if (this.SyncProgress != null)
							this.SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, i++, "Replacing Items in That"));

						// The incoming side is updated the same way, matched by LockID with
						// non-key columns only.
						LockCables x = IncomingCollection.FindByPrimaryKey((int)item.LockID);
						foreach (esColumnMetadata col in item.es.Meta.Columns)
						{
							if (col.IsInPrimaryKey == false) x.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}

				i = 0;
				// Conflicting rows are copied into the given conflict collections and saved
				// straight away, whatever the sync direction and conflict directive; a null
				// collection skips that side.
				if (conflictHereCollection != null)
				{
					foreach (LockCables item in conflictsThis)
					{
						if (this.SyncProgress != null)
							this.SyncProgress(this, new DALProgressEventArgs(conflictsThis.Count, i++, "Updating Conflicts Tables"));

						LockCables x = conflictHereCollection.AddNew();
						foreach (esColumnMetadata col in item.es.Meta.Columns)
							x.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
					}
					conflictHereCollection.Save();
				}

				i = 0;
				if (conflictThereCollection != null)
				{
					foreach (LockCables item in conflictsThat)
					{
						if (this.SyncProgress != null)
							this.SyncProgress(this, new DALProgressEventArgs(conflictsThat.Count, i++, "Updating Conflicts Tables"));

						LockCables x = conflictThereCollection.AddNew();
						foreach (esColumnMetadata col in item.es.Meta.Columns)
							x.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
					}
					conflictThereCollection.Save();
				}

				// The flag stops the Save override from restamping ModifiedOn and CreatedOn, so
				// copied rows keep their source's timestamps and the next sync's one-second
				// comparison does not see them as newer.
				this.isSyncSave = true;
				IncomingCollection.isSyncSave = true;
				// A collection is saved only when it has pending changes; its tombstone collection
				// is saved first.
				if (this.IsDirty)
					this.Save();
				if (IncomingCollection.IsDirty)
					IncomingCollection.Save();
				this.isSyncSave = false;
				IncomingCollection.isSyncSave = false;

				stopWatch.Stop();
				Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed);
				
				if (this.SyncProgress != null)
					this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
				// Reports this collection's row count, or the incoming one's when this side is
				// empty: 0 here and 12 there reports 12.
				syncStats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
				syncStats.ElapsedTime = stopWatch.Elapsed;
				return syncStats;
		}

		/// <summary>
		/// Saves the tombstone collection before the rows. Outside a sync save, each modified or
		/// dirty row gets ModifiedOn set to local now and each added row gets CreatedOn set to
		/// local now; these are the times Sync later compares.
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
	
			if (!this.isSyncSave)
			{
				foreach (LockCables x in this)
				{
					if (x.es.IsModified)
					{
						x.ModifiedOn = System.DateTime.Now;
					}
					if (x.es.IsDirty)
					{
						x.ModifiedOn = System.DateTime.Now;
					}
					if (x.es.IsAdded)
					{
						x.CreatedOn = System.DateTime.Now;
					}
				}
			}
			base.Save();
		}

		/// <summary>
		/// Pending tombstone changes are discarded before the rows are reloaded.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Tombstone changes are rejected along with row changes.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads this collection through the LoadAll override, which also discards pending
		/// tombstone changes, before returning the Guid-keyed dictionary that Sync works from.
		/// </summary>
		public Dictionary<System.Guid, LockCables> GetDictionary()
		{
			this.LoadAll();
			Dictionary<System.Guid, LockCables> dictionaryEx = new Dictionary<Guid, LockCables>();
			foreach (var x in this)
				{	
				}
			return dictionaryEx;
		}

		/// <summary>
		/// SingleOrDefault over the loaded rows returns null when no row has the LockID and throws
		/// when more than one does.
		/// </summary>
		public LockCables FindByPrimaryKey(int lockID)
		{
			return this.SingleOrDefault(e => e.LockID == lockID);
		}

		/// <summary>
		/// Lets a collection be passed wherever its proxy stub type is expected.
		/// </summary>
		public static implicit operator AldaVio.ProjectFile.DAL.LockCablesCollectionProxyStub(LockCablesCollection coll)
        {
            return new AldaVio.ProjectFile.DAL.LockCablesCollectionProxyStub(coll);
        }

		/// <summary>
		/// Packet type for WCF transfer; the two implicit conversions wrap a collection into a
		/// packet and unwrap it, so either can be passed where the other is expected.
		/// </summary>
		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(AldaVio.ProjectFile.DAL.LockCables))]
		public class LockCablesCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<AldaVio.ProjectFile.DAL.LockCablesCollection>
		{
			public static implicit operator AldaVio.ProjectFile.DAL.LockCablesCollection(LockCablesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator AldaVio.ProjectFile.DAL.LockCablesCollection.LockCablesCollectionWCFPacket(LockCablesCollection collection)
			{
				return new AldaVio.ProjectFile.DAL.LockCablesCollection.LockCablesCollectionWCFPacket { Collection = collection };
			}
		}
	}
}
