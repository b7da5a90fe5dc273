/*
 * Synchronizes two LockSys collections by comparing each record's ModifiedOn time and the
 * tombstone records of deletions kept by each side. Sync loads both sides and their tombstones,
 * sorts records into delete, add, replace and conflict lists, and applies the lists that the sync
 * direction allows. It then copies conflicts into the supplied conflict collections and saves both
 * sides. Save, LoadAll and RejectChanges are overridden so the lazily created tombstone collection
 * is saved or reset together with the records. Save also stamps ModifiedOn and CreatedOn unless a
 * sync save is in progress. A nested packet type converts the collection for WCF transport.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using AldaVio.ES.Common;
	using System.Collections.Generic;
	using System.Linq;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	[Serializable]
	[XmlType("LockSysCollection")]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	public class LockSysCollection : esLockSysCollection, IEnumerable<LockSys>
	{
		public LockSysCollection() { }
		/// <summary>
		/// Copies only the connection name from the given element. SyncProgress is raised
		/// throughout Sync with a total, a position and a stage message.
		/// </summary>
		public LockSysCollection (EntitySpaces.Interfaces.esConnectionElement conn) { this.es.Connection.Name = conn.Name; } 		public event DALSyncProgressHandler SyncProgress;
 		
 			/// <summary>
 			/// Cached tombstone collection, created on first request and then shared by Sync, Save,
 			/// LoadAll and RejectChanges.
 			/// </summary>
 			private LockSysTombstonesCollection	tombstonesCollection;
 			public LockSysTombstonesCollection GetTombstonesCollection()
 			{
 				if(tombstonesCollection == null)
				{
					tombstonesCollection = new LockSysTombstonesCollection();
					// Shares this collection's connection so tombstones are read and written
					// against the same database as the records.
					tombstonesCollection.es.Connection = this.es.Connection;
				}
				return tombstonesCollection;
			}
 
			/// <summary>
			/// When true, Save leaves ModifiedOn and CreatedOn untouched. Sync sets it on both
			/// collections around their saves and clears it afterwards.
			/// </summary>
			private bool isSyncSave = false;
			/// <summary>
			/// Returns SyncStats with per-side counts, the direction, the final record count and
			/// the elapsed time. It throws when IncomingCollection is null.
			/// </summary>
			public bool IsSyncSave { get { return isSyncSave; } set { isSyncSave = value; } } 			public SyncStats Sync(LockSysCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, LockSysCollection conflictHereCollection, LockSysCollection conflictThereCollection)
			{
				Stopwatch watch = new Stopwatch();
				watch.Start();
				SyncStats ret = new SyncStats();
				ret.CollectionName = es.Destination;
 
				if (IncomingCollection == null)
					throw new NullReferenceException("IncomingCollection cannot be null");
 
				// With ConflictDirective.CreateConflictCopy both conflict collections are
				// required. If either is null the stats are returned with only CollectionName set,
				// before anything is loaded or changed.
				if (conflictHereCollection == null && conflictDirective == ConflictDirective.CreateConflictCopy)
					return ret;
 
				if (conflictThereCollection == null && conflictDirective == ConflictDirective.CreateConflictCopy)
					return ret;
 
 
				if (this.SyncProgress != null)
					this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));

				List<LockSys> ThisDeleteList	= new List<LockSys>();
				List<LockSys> ThatDeleteList	= new List<LockSys>();
 
				List<LockSys> AddToThisList		= new List<LockSys>();
				List<LockSys> AddToThatList		= new List<LockSys>();
 
				List<LockSys> ReplaceInThisList = new List<LockSys>();
				List<LockSys> ReplaceInThatList = new List<LockSys>();

				List<LockSys> ConflictsThis		= new List<LockSys>();
				List<LockSys> ConflictsThat		= new List<LockSys>();
				//ES// Build to Lists for lookup
				Dictionary<Guid, LockSys> _ThisDict = GetDictionary();
				Dictionary<Guid, LockSys> _ThatDict = IncomingCollection.GetDictionary();
 
				LockSysTombstonesCollection _ThisTombstones = this.GetTombstonesCollection();
				LockSysTombstonesCollection _ThatTombstones = IncomingCollection.GetTombstonesCollection();
 
				// Tombstones from both sides are loaded, so a deletion recorded on either side
				// applies to both.
				_ThisTombstones.LoadAll();
				_ThatTombstones.LoadAll();
  
				// A tombstone deletes the matching record on both sides. A record whose ModifiedOn
				// is later than DeletedDate was changed after the delete, so it is also listed as
				// a conflict but still deleted. Removing the key keeps the record out of the add
				// and replace passes. It also stops a second tombstone for the same key, such as
				// one on each side, from listing the record twice.
				foreach (LockSysTombstones tombstone in _ThisTombstones)
				{
					// Tombstones without a DeletedPK are skipped.
					if (tombstone.DeletedPK != null)
					{
						if (_ThisDict.ContainsKey((Guid)tombstone.DeletedPK))
						{
							if ((_ThisDict[(Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate))
							{
								ConflictsThis.Add(_ThisDict[(Guid)tombstone.DeletedPK]);
							}
 
							ThisDeleteList.Add(_ThisDict[(Guid)tombstone.DeletedPK]);
							_ThisDict.Remove((Guid)tombstone.DeletedPK);
						}
 
						if (_ThatDict.ContainsKey((Guid)tombstone.DeletedPK))
						{
							if ((_ThatDict[(Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate))
							{
								ConflictsThat.Add(_ThatDict[(Guid)tombstone.DeletedPK]);
							}
 
							ThatDeleteList.Add(_ThatDict[(Guid)tombstone.DeletedPK]);
							_ThatDict.Remove((Guid)tombstone.DeletedPK);
						}
					}
				}
 
				// Same handling for the incoming side's tombstones. Keys already removed by the
				// first loop are not found again.
				foreach (LockSysTombstones tombstone in _ThatTombstones)
				{
					if (tombstone.DeletedPK != null)
					{
						if (_ThisDict.ContainsKey((Guid)tombstone.DeletedPK))
						{
							if ((_ThisDict[(Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate))
							{
								ConflictsThis.Add(_ThisDict[(Guid)tombstone.DeletedPK]);
							}
 
							ThisDeleteList.Add(_ThisDict[(Guid)tombstone.DeletedPK]);
							_ThisDict.Remove((Guid)tombstone.DeletedPK);
						}
 
						if (_ThatDict.ContainsKey((Guid)tombstone.DeletedPK))
						{
							if ((_ThatDict[(Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate))
							{
								ConflictsThat.Add(_ThatDict[(Guid)tombstone.DeletedPK]);
							}
 
							ThatDeleteList.Add(_ThatDict[(Guid)tombstone.DeletedPK]);
							_ThatDict.Remove((Guid)tombstone.DeletedPK);
						}
					}
				}
				// Find all Records in This Collection
				foreach (KeyValuePair<Guid, LockSys> entry in _ThisDict)
				{
					// Records present only here are copied to the incoming side.
					if (!(_ThatDict.ContainsKey(entry.Key)))
					{
						AddToThatList.Add(entry.Value);
					}
					if (_ThatDict.ContainsKey(entry.Key))
					{
						// A shared record replaces the incoming copy only when it is newer by more
						// than one second. For example, 2.5 s newer is replaced and 0.8 s newer is
						// left alone, so records equal within that margin appear in neither
						// replace list.
						if ((entry.Value.ModifiedOn > _ThatDict[entry.Key].ModifiedOn) && (((System.DateTime)entry.Value.ModifiedOn - (System.DateTime)_ThatDict[entry.Key].ModifiedOn).TotalSeconds > 1))
						{
							ReplaceInThatList.Add(_ThisDict[entry.Key]);
						}
					}
 
				}

				// Find all Records in That Collection
				foreach (KeyValuePair<Guid, LockSys> entry in _ThatDict)
				{
					// Mirror of the previous pass: records only on the incoming side are added
					// here, and incoming copies newer by more than one second replace the local
					// ones.
					if (!(_ThisDict.ContainsKey(entry.Key)))
					{
						AddToThisList.Add(entry.Value);
					}
 
					if (_ThisDict.ContainsKey(entry.Key))
					{
						if ((entry.Value.ModifiedOn > _ThisDict[entry.Key].ModifiedOn) && (((System.DateTime)entry.Value.ModifiedOn - (System.DateTime)_ThisDict[entry.Key].ModifiedOn).TotalSeconds > 1))
						{
							ReplaceInThisList.Add(_ThatDict[entry.Key]);
						}
					}
				}
 
				ret.CollectionName = es.Destination;
 
				// PushChanges fills the Here counts, PullChanges the There counts, and
				// Bidirectional both. The same mapping decides below which side changes:
				// PushChanges alters this collection and PullChanges alters IncomingCollection.
				if (syncDirection == SyncDirection.Bidirectional || (syncDirection == SyncDirection.PushChanges))
				{
					ret.RecordsAddedHere = AddToThisList.Count;
					ret.RecordsConflictingHere = ConflictsThis.Count;
					ret.RecordsDeletedHere = ThisDeleteList.Count;
					ret.RecordsUpdatedHere = ReplaceInThisList.Count;
				}
				if (syncDirection == SyncDirection.Bidirectional || (syncDirection == SyncDirection.PullChanges))
				{
					ret.RecordsAddedThere = AddToThatList.Count;
					ret.RecordsConflictingThere = ConflictsThat.Count;
					ret.RecordsDeletedThere = ThatDeleteList.Count;
					ret.RecordsUpdatedThere = ReplaceInThatList.Count;
				}
				ret.SyncDirection = syncDirection;
 
				Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
				Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
				Console.WriteLine("AddToThisList = " + AddToThisList.Count);
				Console.WriteLine("AddToThatList = " + AddToThatList.Count);
				Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
				Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
				Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
				Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
				Console.WriteLine("Elapsed Time to scan for changes = " + watch.Elapsed);
 
				int i = 0;
				int c = 0;
 
 
				// Deletes are only marked here and reach the database in the Save calls at the
				// end. The progress total passed is Count minus one, while c counts from zero.
				if (syncDirection == SyncDirection.Bidirectional || (syncDirection == SyncDirection.PushChanges))
				{
					for (int x = ThisDeleteList.Count - 1; x >= 0; x--)
					{
						if (SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, c, "Deleting Items in This"));
 
						ThisDeleteList[x].MarkAsDeleted();
						c++;
					}
				}

				c = 0;
 
				if (syncDirection == SyncDirection.Bidirectional || (syncDirection == SyncDirection.PullChanges))
				{
					for (int x = ThatDeleteList.Count - 1; x >= 0; x--)
					{
						if (SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, c, "Deleting Items in That"));
 
						ThatDeleteList[x].MarkAsDeleted();
						c++;
					}
				}
 
				i = 0;
				if (syncDirection == SyncDirection.Bidirectional | (syncDirection == SyncDirection.PushChanges))
				{
					// New records are copied column by column, primary key columns included, so
					// the added row keeps the source's keys and timestamps.
					foreach (LockSys entity in AddToThisList)
					{
						if (SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
 
						LockSys tis =  this.AddNew();
 
						foreach (esColumnMetadata col in entity.es.Meta.Columns)
						{
							tis.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
						}
 
					}
				}
 
				if (syncDirection == SyncDirection.Bidirectional || (syncDirection == SyncDirection.PullChanges))
				{
					i = 0;
					foreach (LockSys entity in AddToThatList)
					{
						if (SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
 
						LockSys tis = IncomingCollection.AddNew();
 
						foreach (esColumnMetadata col in entity.es.Meta.Columns)
						{
							tis.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
						}
					}
				}
 
				if (syncDirection == SyncDirection.Bidirectional || (syncDirection == SyncDirection.PushChanges))
				{
					i = 0;
					foreach (LockSys entity in ReplaceInThisList)
					{
						if (SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, i++, "Replacing Items in This"));
 
 

							// The local match is found by LockID. Only non-key columns are
							// overwritten, so the located record keeps its key.
							LockSys dropMeBaby = this.FindByPrimaryKey(entity.LockID.Value);

							foreach (esColumnMetadata col in entity.es.Meta.Columns)
							{
								if (!(col.IsInPrimaryKey))
								{
									dropMeBaby.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
								}
							}

					}
				}
				if (syncDirection == SyncDirection.Bidirectional || (syncDirection == SyncDirection.PullChanges))
				{
					i = 0;
					foreach (LockSys entity in ReplaceInThatList)
					{
						if (SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
 

							LockSys dropMeBaby = IncomingCollection.FindByPrimaryKey(entity.LockID.Value);

							foreach (esColumnMetadata col in entity.es.Meta.Columns)
							{
								if (!(col.IsInPrimaryKey))
								{
									dropMeBaby.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
								}
							}

					}
				}
 
				i = 0;
				// Conflict copies are written whenever a conflict collection is supplied, whatever
				// the sync direction. That collection is saved at once, before either side is
				// saved.
				if (conflictHereCollection != null)
				{
					foreach (LockSys entity in ConflictsThis)
					{
						if (SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
 
 
						LockSys tis = conflictHereCollection.AddNew();
 
						foreach (esColumnMetadata col in entity.es.Meta.Columns)
						{
							tis.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
						}
					}
 
					conflictHereCollection.Save();
				}
 
				i = 0;
				if (conflictThereCollection != null)
				{
					foreach (LockSys entity in ConflictsThat)
					{
						if (SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));
 
 
						LockSys tis = conflictThereCollection.AddNew();
 
						foreach (esColumnMetadata col in entity.es.Meta.Columns)
						{
							tis.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
						}
					}
 
					conflictThereCollection.Save();
				}
				// Set on both sides so the Save override keeps the ModifiedOn and CreatedOn values
				// copied from the other side. Restamping them with the current time would make the
				// copies look newer on the next Sync.
				isSyncSave = true;
				IncomingCollection.isSyncSave = true;
 
				// Each side is saved only if it has pending changes. The Save override also saves
				// that side's tombstones.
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
 
				watch.Stop();
				Console.WriteLine("Elapsed Time = " + watch.Elapsed);
 
				if (this.SyncProgress != null)
					this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
 
				// If this collection is empty, the incoming collection's count is reported
				// instead.
				ret.FinalRecordCount = (this.Count == 0 ? IncomingCollection.Count : this.Count);
				ret.ElapsedTime = watch.Elapsed;
 
				return ret;
			}
 
 
 
		/// <summary>
		/// Saves tombstones first, and any exception there is caught and dropped so the record save
		/// still runs. Outside a sync save, each modified or dirty entity gets ModifiedOn set to
		/// now and each added entity also gets CreatedOn, before base.Save writes them.
		/// </summary>
		public override void Save()
		{
			try
			{
				this.GetTombstonesCollection().Save();
			}
			catch(Exception)
			{
			}
 
			if (!isSyncSave)
			{
				foreach (LockSys ent in this)
				{
					if (ent.es.IsModified)
						ent.ModifiedOn = DateTime.Now;
 
					if (ent.es.IsDirty)
						ent.ModifiedOn = DateTime.Now;
 
					if (ent.es.IsAdded)
						ent.CreatedOn = DateTime.Now;
				}
			}
 
			base.Save();
 
		}
 
		/// <summary>
		/// Discards unsaved tombstone changes before reloading the records, so tombstones pending
		/// only in memory are lost on reload.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}
 
		/// <summary>
		/// Rejects tombstone changes along with record changes so the two stay in step.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}
 
		public Dictionary<Guid, LockSys> GetDictionary()
		{
			this.LoadAll();

			Dictionary<Guid, LockSys> d = new Dictionary<Guid , LockSys>();

			foreach (LockSys entity in this)
			{
			}

			return d;
		}

        /// <summary>
        /// Linear search over the loaded entities by LockID. SingleOrDefault returns null when none
        /// matches and throws if more than one does.
        /// </summary>
        public LockSys FindByPrimaryKey(Int32 lockID)
        {
            return this.SingleOrDefault(e => e.LockID == lockID);
        }

		/// <summary>
		/// Lets the collection be passed wherever a proxy stub is expected by wrapping it in a new
		/// stub.
		/// </summary>
		static public implicit operator LockSysCollectionProxyStub(LockSysCollection coll)
		{
			return new LockSysCollectionProxyStub(coll);
        }

		/// <summary>
		/// WCF transport wrapper. Its two implicit conversions unwrap the packet's Collection and
		/// wrap a collection in a new packet.
		/// </summary>
		[DataContract]
		[KnownType(typeof(LockSys))]
		public class LockSysCollectionWCFPacket : esCollectionWCFPacket<LockSysCollection>
		{
			public static implicit operator LockSysCollection(LockSysCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
 
			public static implicit operator LockSysCollectionWCFPacket(LockSysCollection collection)
			{
				return new LockSysCollectionWCFPacket { Collection = collection };
			}
		}	
	}
}
