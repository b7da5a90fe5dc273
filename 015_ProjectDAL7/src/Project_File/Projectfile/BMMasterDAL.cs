/*
 * Reconciles two BOMMaster collections, "this" and an incoming one, by GUID primary key, using
 * each side's tombstone rows (deleted keys with deletion dates) and each row's ModifiedOn time.
 * Sync loads both tables and both tombstone sets and first settles deletions. It then sorts the
 * remaining rows into adds and updates for each side and copies column values across by property
 * name. It saves both sides with the isSyncSave flag raised, so the copied timestamps are kept.
 * Save, LoadAll and RejectChanges also act on the lazily created tombstone collection, so
 * tombstones are saved before, and discarded with, the entity rows.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	[System.Runtime.Serialization.CollectionDataContractAttribute]
	[System.Xml.Serialization.XmlType("BOMMasterCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class BOMMasterCollection : esBOMMasterCollection, System.Collections.Generic.IEnumerable<BOMMaster>
	{
		/// <summary>
		/// Created on first call to GetTombstonesCollection and reused afterwards, so every
		/// tombstone added during deletes is held here until Save.
		/// </summary>
		BOMMasterTombstonesCollection tombstonesCollection;

		/// <summary>
		/// Raised during Sync with a total, a current index and a stage label; it is checked for
		/// null before each raise, so having no subscriber is allowed.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;

		public BOMMasterCollection() { }

		public BOMMasterCollection(EntitySpaces.Interfaces.esConnectionElement conn)
		{
			es.Connection.Name = conn.Name;
		}

		public BOMMasterTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new BOMMasterTombstonesCollection();
				// The tombstone collection shares this collection's connection object, so its rows
				// are read from and written to the same database as the BOMMaster rows.
				tombstonesCollection.es.Connection = es.Connection;
			}

			return tombstonesCollection;
		}

		/// <summary>
		/// While true, Save leaves ModifiedOn and CreatedOn untouched; Sync sets it on both
		/// collections around its own saves.
		/// </summary>
		bool isSyncSave = false;

		public bool IsSyncSave
		{
			get { return this.isSyncSave; }
			set { this.isSyncSave = value; }
		}

		/// <summary>
		/// Returns counts of what was added, updated, deleted and found conflicting on each side;
		/// "Here" means this collection and "There" means IncomingCollection. Changes are applied
		/// and saved within this call.
		/// </summary>
		public SyncStats Sync(BOMMasterCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, BOMMasterCollection conflictHereCollection, BOMMasterCollection conflictThereCollection)
		{
			System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
			stopWatch.Start();

			SyncStats stats = new SyncStats();
			stats.CollectionName = es.Destination;

			if (IncomingCollection == null)
			{
				throw new NullReferenceException("IncomingCollection cannot be null");
			}

			// With PreserveConflicts and a missing conflict collection, Sync returns stats holding
			// only the collection name and changes nothing.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.PreserveConflicts)
			{
				return stats;
			}

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.PreserveConflicts)
			{
				return stats;
			}

			if (SyncProgress != null)
			{
				SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
			}

			List<AldaVio.ProjectFile.DAL.BOMMaster> ThisDeleteList = new List<AldaVio.ProjectFile.DAL.BOMMaster>();
			List<AldaVio.ProjectFile.DAL.BOMMaster> ThatDeleteList = new List<AldaVio.ProjectFile.DAL.BOMMaster>();
			List<AldaVio.ProjectFile.DAL.BOMMaster> AddToThisList = new List<AldaVio.ProjectFile.DAL.BOMMaster>();
			List<AldaVio.ProjectFile.DAL.BOMMaster> AddToThatList = new List<AldaVio.ProjectFile.DAL.BOMMaster>();
			List<AldaVio.ProjectFile.DAL.BOMMaster> UpdateThisList = new List<AldaVio.ProjectFile.DAL.BOMMaster>();
			List<AldaVio.ProjectFile.DAL.BOMMaster> UpdateThatList = new List<AldaVio.ProjectFile.DAL.BOMMaster>();
			List<AldaVio.ProjectFile.DAL.BOMMaster> ConflictsThisList = new List<AldaVio.ProjectFile.DAL.BOMMaster>();
			List<AldaVio.ProjectFile.DAL.BOMMaster> ConflictsThatList = new List<AldaVio.ProjectFile.DAL.BOMMaster>();

			// GetDictionary calls LoadAll on each collection, so any unsaved in-memory rows on
			// either side are replaced by the stored rows before comparison.
			Dictionary<System.Guid, AldaVio.ProjectFile.DAL.BOMMaster> ThisDictionary = GetDictionary();
			Dictionary<System.Guid, AldaVio.ProjectFile.DAL.BOMMaster> ThatDictionary = IncomingCollection.GetDictionary();

			AldaVio.ProjectFile.DAL.BOMMasterTombstonesCollection ThisTombstonesCollection = GetTombstonesCollection();
			AldaVio.ProjectFile.DAL.BOMMasterTombstonesCollection ThatTombstonesCollection = IncomingCollection.GetTombstonesCollection();

			// LoadAll on a tombstone collection loads every stored deletion record for that table.
			ThisTombstonesCollection.LoadAll();
			ThatTombstonesCollection.LoadAll();

			// A tombstone on this side deletes the matching row from both sides, so a deletion
			// made here is carried over to the incoming side as well.
			foreach (AldaVio.ProjectFile.DAL.BOMMasterTombstones tomb in ThisTombstonesCollection)
			{
				if (tomb.DeletedPK != null)
				{
					{
						if (ThisDictionary.ContainsKey(tomb.DeletedPK ?? new System.Guid()))
						{
							// A row edited after it was deleted is still deleted but is also
							// recorded as a conflict; for example, a row modified at 10:05 with a
							// tombstone dated 10:00 goes into both the conflict list and the
							// delete list.
							if (ThisDictionary[tomb.DeletedPK ?? new System.Guid()].ModifiedOn > tomb.DeletedDate)
							{
								ConflictsThisList.Add(ThisDictionary[tomb.DeletedPK ?? new System.Guid()]);
							}
							ThisDeleteList.Add(ThisDictionary[tomb.DeletedPK ?? new System.Guid()]);
							// Removing the key keeps the deleted row out of the later add and
							// update passes; if both sides hold a tombstone for the same key, the
							// second pass no longer finds it.
							ThisDictionary.Remove(tomb.DeletedPK ?? new System.Guid());

						}
						if (ThatDictionary.ContainsKey(tomb.DeletedPK ?? new System.Guid()))
						{
							if (ThatDictionary[tomb.DeletedPK ?? new System.Guid()].ModifiedOn > tomb.DeletedDate)
							{
								ConflictsThatList.Add(ThatDictionary[tomb.DeletedPK ?? new System.Guid()]);
							}
							ThatDeleteList.Add(ThatDictionary[tomb.DeletedPK ?? new System.Guid()]);
							ThatDictionary.Remove(tomb.DeletedPK ?? new System.Guid());
						}
					}
				}
			}

			// Same handling for the incoming side's tombstones, so a deletion made there also
			// removes the row here.
			foreach (BOMMasterTombstones tomb in ThatTombstonesCollection)
			{
				if (tomb.DeletedPK != null)
				{
					{
						if (ThisDictionary.ContainsKey(tomb.DeletedPK ?? new System.Guid()))
						{
							if (ThisDictionary[tomb.DeletedPK ?? new System.Guid()].ModifiedOn > tomb.DeletedDate)
							{
								ConflictsThisList.Add(ThisDictionary[tomb.DeletedPK ?? new System.Guid()]);
							}
							ThisDeleteList.Add(ThisDictionary[tomb.DeletedPK ?? new System.Guid()]);
							ThisDictionary.Remove(tomb.DeletedPK ?? new System.Guid());
						}
						if (ThatDictionary.ContainsKey(tomb.DeletedPK ?? new System.Guid()))
						{
							if (ThatDictionary[tomb.DeletedPK ?? new System.Guid()].ModifiedOn > tomb.DeletedDate)
							{
								ConflictsThatList.Add(ThatDictionary[tomb.DeletedPK ?? new System.Guid()]);
							}
							ThatDeleteList.Add(ThatDictionary[tomb.DeletedPK ?? new System.Guid()]);
							ThatDictionary.Remove(tomb.DeletedPK ?? new System.Guid());
						}
					}
				}
			}

			// A key found only here is added there; a key on both sides is copied there only when
			// this side is newer.
			foreach (var item in ThisDictionary)
			{
				if (!ThatDictionary.ContainsKey(item.Key))
				{
					AddToThatList.Add(item.Value);
				}

				if (ThatDictionary.ContainsKey(item.Key))
				{
					// Comparing two nullable DateTime values with > yields false when either is
					// null, so a row missing ModifiedOn on either side is never updated.
					if (item.Value.ModifiedOn > ThatDictionary[item.Key].ModifiedOn)
					{
						// The newer copy must lead by more than one second; for example, 10:00:02
						// against 10:00:00.5 gives 1.5 s and is copied, while a 0.8 s gap is
						// treated as equal.
						if (((item.Value.ModifiedOn ?? new DateTime(1900, 01, 01)) - (ThatDictionary[item.Key].ModifiedOn ?? new DateTime(1900, 01, 01))).TotalSeconds > 1)
						{
							UpdateThatList.Add(ThisDictionary[item.Key]);
						}
					}
				}
			}

			// Mirror of the previous pass: keys found only on the incoming side are added here,
			// and newer incoming rows replace rows here.
			foreach (var item in ThatDictionary)
			{
				if (!ThisDictionary.ContainsKey(item.Key))
				{
					AddToThisList.Add(item.Value);
				}

				if (ThisDictionary.ContainsKey(item.Key))
				{
					if (item.Value.ModifiedOn > ThisDictionary[item.Key].ModifiedOn)
					{
						if (((item.Value.ModifiedOn ?? new DateTime(1900, 01, 01)) - (ThisDictionary[item.Key].ModifiedOn ?? new DateTime(1900, 01, 01))).TotalSeconds > 1)
						{
							UpdateThisList.Add(ThatDictionary[item.Key]);
						}
					}
				}
			}

			stats.CollectionName = es.Destination;

			// Counts are filled in only for the sides that the direction allows to change; the
			// other side's counts stay at their defaults.
			if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.Here)
			{
				stats.RecordsAddedHere = AddToThisList.Count;
				stats.RecordsConflictingHere = ConflictsThisList.Count;
				stats.RecordsDeletedHere = ThisDeleteList.Count;
				stats.RecordsUpdatedHere = UpdateThisList.Count;
			}

			if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.There)
			{
				stats.RecordsAddedThere = AddToThatList.Count;
				stats.RecordsConflictingThere = ConflictsThatList.Count;
				stats.RecordsDeletedThere = ThatDeleteList.Count;
				stats.RecordsUpdatedThere = UpdateThatList.Count;
			}

			stats.SyncDirection = syncDirection;

			{
				System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count.ToString());
				System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count.ToString());
				System.Console.WriteLine("AddToThisList = " + AddToThisList.Count.ToString());
				System.Console.WriteLine("AddToThatList = " + AddToThatList.Count.ToString());
				System.Console.WriteLine("ReplaceinThisList = " + UpdateThisList.Count.ToString());
				System.Console.WriteLine("ReplaceInThatList = " + UpdateThatList.Count.ToString());
				System.Console.WriteLine("ConflictsThis = " + ConflictsThisList.Count.ToString());
				System.Console.WriteLine("ConflictsThat = " + ConflictsThatList.Count.ToString());
				System.Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed.ToString());

				//time to update all the records with changes
				int cnt = 0;
				int max = 0;

				if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.Here)
				{
					// The delete loops walk backwards and only mark rows; the rows are removed
					// from storage when the collection is saved.
					for (int i = ThisDeleteList.Count - 1; i >= 0; i--)
					{
						if (SyncProgress != null)
						{
							SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, max, "Deleting Items in This"));
						}
						ThisDeleteList[i].MarkAsDeleted();
						max++;
					}
				}

				max = 0;
				if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.There)
				{
					for (int i = ThatDeleteList.Count - 1; i >= 0; i--)
					{
						if (SyncProgress != null)
						{
							SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, max, "Deleting Items in That"));
						}
						ThatDeleteList[i].MarkAsDeleted();
						max++;
					}
				}
				cnt = 0;

				if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.Here)
				{
					foreach (var entity in AddToThisList)
					{
						if (SyncProgress != null)
						{
							SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, cnt++, "Adding Items in This"));
						}

						// Adds create a new row and copy each column by property name, including
						// the primary key, so the new row keeps the same GUID as its source.
						var saveEntity = this.AddNew();

						foreach (esColumnMetadata col in entity.es.Meta.Columns)
						{
							// Columns that the destination's metadata lacks are skipped rather
							// than failing.
							if (saveEntity.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							{
								saveEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
							}
						}
					}
				}
				if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.There)
				{
					cnt = 0;
					foreach (var entity in AddToThatList)
					{
						if (SyncProgress != null)
						{
							SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, cnt++, "Adding Items in That"));
						}


						var saveEntity = IncomingCollection.AddNew();

						foreach (esColumnMetadata col in entity.es.Meta.Columns)
						{
							if (saveEntity.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							{
								saveEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
							}
						}
					}
				}

				if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.Here)
				{
					cnt = 0;
					foreach (var entity in UpdateThisList)
					{
						if (SyncProgress != null)
						{
							SyncProgress(this, new DALProgressEventArgs(UpdateThisList.Count, cnt++, "Replacing Items in This"));
						}

						// The entity came from the incoming side under a key that is also in this
						// side's dictionary, so the lookup finds the loaded row here.
						var updateEntity = this.FindByPrimaryKey(entity.BomMasterGUID.Value);

						foreach (esColumnMetadata col in entity.es.Meta.Columns)
						{
							// Primary key columns are left alone so the row keeps its identity;
							// all other matching columns, ModifiedOn included, are overwritten.
							if (!col.IsInPrimaryKey && updateEntity.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							{
								updateEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
							}
						}
					}
				}

				if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.There)
				{
					cnt = 0;
					foreach (var entity in UpdateThatList)
					{
						if (SyncProgress != null)
						{
							SyncProgress(this, new DALProgressEventArgs(UpdateThatList.Count, cnt++, "Replacing Items in That"));
						}

						var updateEntity = IncomingCollection.FindByPrimaryKey(entity.BomMasterGUID.Value);

						foreach (esColumnMetadata col in entity.es.Meta.Columns)
						{
							if (!col.IsInPrimaryKey && updateEntity.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							{
								updateEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
							}
						}
					}
				}

				cnt = 0;
				// Conflict rows are copied into whichever conflict collections were supplied,
				// whatever the sync direction, and each such collection is saved at once.
				if (conflictHereCollection != null)
				{
					foreach (var entity in ConflictsThisList)
					{
						if (SyncProgress != null)
						{
							SyncProgress(this, new DALProgressEventArgs(ConflictsThisList.Count, cnt++, "Updating Conflicts Tables"));
						}
						var newConflictEntity = conflictHereCollection.AddNew();

						foreach (esColumnMetadata col in entity.es.Meta.Columns)
						{
							if (newConflictEntity.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							{
								newConflictEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
							}
						}
					}

					conflictHereCollection.Save();
				}

				cnt = 0;
				if (conflictThereCollection != null)
				{
					foreach (var entity in ConflictsThatList)
					{
						if (SyncProgress != null)
						{
							SyncProgress(this, new DALProgressEventArgs(ConflictsThatList.Count, cnt++, "Updating Conflicts Tables"));
						}

						var newConflictEntity = conflictThereCollection.AddNew();

						foreach (esColumnMetadata col in entity.es.Meta.Columns)
						{
							if (newConflictEntity.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							{
								newConflictEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
							}
						}
					}

					conflictThereCollection.Save();
				}

				// Raising the flag stops Save from stamping ModifiedOn with the current time;
				// otherwise every synced row would look newer than its source on the next sync.
				isSyncSave = true;
				IncomingCollection.isSyncSave = true;

				// This side is saved before the incoming side, and each is saved only if it holds
				// pending changes.
				if (this.IsDirty)
				{
					this.Save();
				}

				if (IncomingCollection.IsDirty)
				{
					IncomingCollection.Save();
				}

				isSyncSave = false;
				IncomingCollection.isSyncSave = false;

				stopWatch.Stop();
				System.Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed.ToString());

				if (SyncProgress != null)
				{
					SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
				}

				// If this side ends up empty, the incoming side's count is reported instead.
				stats.FinalRecordCount = this.Count == 0 ? IncomingCollection.Count : this.Count;
				stats.ElapsedTime = stopWatch.Elapsed;
				return stats;
			}
		}


		/// <summary>
		///     Saves the esBOMMasterCollection to the database.
		/// </summary>
		public override void Save()
		{
			try
			{
				// Tombstones are saved before the entity rows, and any exception from that save is
				// caught so the entity rows are still saved.
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
			}

			// Outside a sync, added rows get CreatedOn and modified or dirty rows get ModifiedOn
			// set to the current local time just before saving.
			if (!isSyncSave)
			{
				foreach (AldaVio.ProjectFile.DAL.BOMMaster entity in this)
				{
					if (entity.es.IsModified)
					{
						entity.ModifiedOn = DateTime.Now;
					}

					if (entity.es.IsDirty)
					{
						entity.ModifiedOn = DateTime.Now;
					}
					if (entity.es.IsAdded)
					{
						entity.CreatedOn = DateTime.Now;
					}
				}
			}

			base.Save();
		}

		public override bool LoadAll()
		{
			// Discarding pending tombstones first keeps deletion records in step with the entity
			// rows that the reload restores.
			this.GetTombstonesCollection().RejectChanges();
			return (base.LoadAll()); ;
		}

		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		public Dictionary<System.Guid, AldaVio.ProjectFile.DAL.BOMMaster> GetDictionary()
		{
			// Reloads from storage before building the map; Dictionary.Add throws if two rows
			// share a GUID, and .Value throws if a row's BomMasterGUID is null.
			this.LoadAll();
			Dictionary<System.Guid, AldaVio.ProjectFile.DAL.BOMMaster> myDictionary = new Dictionary<System.Guid, BOMMaster>();

			foreach (AldaVio.ProjectFile.DAL.BOMMaster obj in this)
			{
				myDictionary.Add(obj.BomMasterGUID.Value, obj);
			}

			return myDictionary;
		}

		public AldaVio.ProjectFile.DAL.BOMMaster FindByPrimaryKey(System.Guid bomMasterGUID)
		{
			// Searches only the rows already in memory; it returns null when no row matches and
			// throws if more than one does.
			return this.SingleOrDefault(e => e.BomMasterGUID == bomMasterGUID);
		}




		/// <summary>
		///  Enables serialization of the collection.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute]
		[System.Runtime.Serialization.KnownType(typeof(BOMMaster))]
		public class BOMMasterCollectionWCFPacket : esCollectionWCFPacket<BOMMasterCollection>
		{
			/// <summary>
			/// Casts the WCF Packet instance to the true BOMMasterCollection
			///  instance contained in the Collection property.
			/// </summary>
			public static implicit operator BOMMasterCollection(BOMMasterCollection.BOMMasterCollectionWCFPacket packet)
			{
				// Unwraps the collection carried by the packet.
				return packet.Collection;
			}

			/// <summary>
			/// Casts the BOMMasterCollection to a new BOMMasterCollectionWCFPacket instance.
			/// </summary>
			public static implicit operator BOMMasterCollection.BOMMasterCollectionWCFPacket(BOMMasterCollection collection)
			{
				return new BOMMasterCollectionWCFPacket { Collection = collection };
			}
		}

		/// <summary>
		///   Converts a collection to a new collection proxy stub for XML serialization.
		/// </summary>
		public static implicit operator BOMMasterCollectionProxyStub(BOMMasterCollection coll)
		{
			return new BOMMasterCollectionProxyStub(coll);
		}
	}
}
