/*
 * Holds AccountInfo rows together with a lazily created tombstone collection that shares their
 * connection and records deletions. Sync reconciles this collection with an incoming one. It
 * reloads both sides and both tombstone sets, drops tombstoned keys from each side, and sorts the
 * remaining keys into add and replace lists. It then applies these lists in the chosen direction
 * and copies conflicting rows into optional conflict collections. IsSyncSave is raised around the
 * final saves so that Save keeps timestamps copied from the other side. LoadAll and RejectChanges
 * throw away pending tombstones.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Diagnostics;

using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;
using System.Linq;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("AccountInfoCollection")]
	[CollectionDataContractAttribute]
	public class AccountInfoCollection : esAccountInfoCollection, IEnumerable<AccountInfo>
	{
		/// <summary>
		/// Contains all the tombstones for this collection
		/// </summary>
		private AccountInfoTombstonesCollection tombstonesCollection;

		public AccountInfoCollection() : base()
		{}

		public AccountInfoCollection(esConnectionElement conn)
		{
			// Only the connection name is taken from the element; the tombstone collection created
			// later shares this collection's connection object.
			this.es.Connection.Name = conn.Name;
		}


		/// <summary>
		/// Returns the tombstones for this collection
		/// </summary>
		/// <returns></returns>
		public AccountInfoTombstonesCollection GetTombstonesCollection()
		{
			// The tombstone collection is built on first use and given this collection's
			// connection, so tombstones go to the same database. Every later call returns that
			// same instance.
			if (tombstonesCollection == null)
			{
				this.tombstonesCollection = new AccountInfoTombstonesCollection();
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}

		/// <summary>
		/// Sets whether this collection is in the middle of a synchronization save
		/// </summary>
		private bool isSyncSave = false;

		/// <summary>
		/// Sets and gets the isSyncSave flag.
		/// </summary>
		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}

		/// <summary>
		/// Raised with a total, a current count and a message as Sync moves through its phases and
		/// rows.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;


		/// <summary>
		/// Returns counts for what it added, replaced, deleted and flagged as conflicts on each
		/// side, plus the final row count and elapsed time. Both collections are reloaded from
		/// storage, then changed and saved. conflictDirective is read only by the early-return
		/// checks below.
		/// </summary>
		public ES.Common.SyncStats Sync(
		AccountInfoCollection IncomingCollection,
		ES.Common.SyncDirection syncDirection,
		ES.Common.ConflictDirective conflictDirective,
		AccountInfoCollection conflictHereCollection,
		AccountInfoCollection conflictThereCollection)
		{

			// Just for nerds
			System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
			watch.Start();

			// Setup our repsonses here
			SyncStats response = new ES.Common.SyncStats();
			// Set before validation, so even an early return carries the collection name.
			response.CollectionName = this.es.Destination;

			#region Validate arguments. Throw exceptions on those that don't make sense.

			// A null incoming collection fails at once, before anything is loaded.
			if (IncomingCollection == null)
				throw new System.NullReferenceException("IncomingCollection cannot be null");

			// With the Ignore directive, a missing conflict collection on either side ends Sync
			// immediately. The response then holds only the collection name, and nothing is loaded
			// or changed.
			if (conflictHereCollection == null && conflictDirective == ES.Common.ConflictDirective.Ignore)
				return response;

			if (conflictThereCollection == null && conflictDirective == ES.Common.ConflictDirective.Ignore)
				return response;

			#endregion

			// Report the start of the process
			if (SyncProgress != null)
				SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));

			// These are the "work lists".
			List<AccountInfo> ThisDeleteList = new List<AccountInfo>();
			List<AccountInfo> ThatDeleteList = new List<AccountInfo>();
			List<AccountInfo> AddToThisList = new List<AccountInfo>();
			List<AccountInfo> AddToThatList = new List<AccountInfo>();
			List<AccountInfo> ReplaceInThisList = new List<AccountInfo>();
			List<AccountInfo> ReplaceInThatList = new List<AccountInfo>();
			// A conflict row is one that a tombstone deletes although its ModifiedOn is later than
			// the tombstone's DeletedDate. Such a row is still queued for deletion.
			List<AccountInfo> ConflictHereList = new List<AccountInfo>();
			List<AccountInfo> ConflictThereList = new List<AccountInfo>();

			// Building the Dictionary automatically loads the entire collections
			Dictionary<Guid, AccountInfo> thisDictionary = this.GetDictionary();
			// GetDictionary calls LoadAll, which discards pending tombstones and reloads every
			// row. A null or duplicate AccountInfoGUID on either side throws here.
			Dictionary<Guid, AccountInfo> thatDictionary = IncomingCollection.GetDictionary();

			// Get the tombstones
			AccountInfoTombstonesCollection thisTombstones = this.GetTombstonesCollection();
			AccountInfoTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();

			// Load all rows
			thisTombstones.LoadAll();
			thatTombstones.LoadAll();

			// Each tombstone with a key removes that key from both dictionaries and queues the row
			// for deletion on any side that still has it. Removing the key keeps the row out of
			// the add and replace passes. Example: a tombstone at 10:00 for key K meets a
			// there-row K modified at 10:05, so K goes to ConflictThereList and ThatDeleteList. A
			// null ModifiedOn makes the lifted comparison false, so there is no conflict.
			foreach (AccountInfoTombstones tombstone in thisTombstones)
			{
				if (tombstone.DeletedPK.HasValue)
				{
					if (thisDictionary.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (thisDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							ConflictHereList.Add(thisDictionary[tombstone.DeletedPK.Value]);
						}
						ThisDeleteList.Add(thisDictionary[tombstone.DeletedPK.Value]);
						thisDictionary.Remove(tombstone.DeletedPK.Value);
					}

					if (thatDictionary.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (thatDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							ConflictThereList.Add(thatDictionary[tombstone.DeletedPK.Value]);
						}
						ThatDeleteList.Add(thatDictionary[tombstone.DeletedPK.Value]);
						thatDictionary.Remove(tombstone.DeletedPK.Value);
					}
				}
			}

			// The same pass runs for the incoming tombstones. A key already removed by the first
			// pass is not found again, so each row is queued at most once per side.
			foreach (AccountInfoTombstones tombstone in thatTombstones)
			{
				if (tombstone.DeletedPK.HasValue)
				{
					if (thisDictionary.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (thisDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							ConflictHereList.Add(thisDictionary[tombstone.DeletedPK.Value]);
						}
						ThisDeleteList.Add(thisDictionary[tombstone.DeletedPK.Value]);
						thisDictionary.Remove(tombstone.DeletedPK.Value);
					}

					if (thatDictionary.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (thatDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							ConflictThereList.Add(thatDictionary[tombstone.DeletedPK.Value]);
						}
						ThatDeleteList.Add(thatDictionary[tombstone.DeletedPK.Value]);
						thatDictionary.Remove(tombstone.DeletedPK.Value);
					}
				}
			}

			// A key missing on the other side is queued to be added there. A key present on both
			// sides is queued to replace the other row only if this ModifiedOn is more than one
			// second later. Example: 10:00:02 against 10:00:00 replaces; 10:00:00.5 against
			// 10:00:00 does not. If either ModifiedOn is null the lifted comparison is false, so
			// .Value is never reached.
			foreach (KeyValuePair<Guid, AccountInfo> thisKeyAndValue in thisDictionary)
			{
				if (!thatDictionary.ContainsKey(thisKeyAndValue.Key))
				{
					AddToThatList.Add(thisKeyAndValue.Value);
				}

				if (thatDictionary.ContainsKey(thisKeyAndValue.Key))
				{
					if (thisKeyAndValue.Value.ModifiedOn > thatDictionary[thisKeyAndValue.Key].ModifiedOn)
					{
						if (thisKeyAndValue.Value.ModifiedOn.Value - thatDictionary[thisKeyAndValue.Key].ModifiedOn.Value > TimeSpan.FromSeconds(1))
						{ ReplaceInThatList.Add(thisDictionary[thisKeyAndValue.Key]); }
					}
				}
			}

			// Mirror of the pass above for the incoming side. A row can be later on only one side,
			// so each key lands in at most one replace list.
			foreach (KeyValuePair<Guid, AccountInfo> thatKeyAndValue in thatDictionary)
			{
				if (!thisDictionary.ContainsKey(thatKeyAndValue.Key))
				{
					AddToThisList.Add(thatKeyAndValue.Value);
				}

				if (thisDictionary.ContainsKey(thatKeyAndValue.Key))
				{
					if (thatKeyAndValue.Value.ModifiedOn > thisDictionary[thatKeyAndValue.Key].ModifiedOn)
					{
						if (thatKeyAndValue.Value.ModifiedOn.Value - thisDictionary[thatKeyAndValue.Key].ModifiedOn.Value > TimeSpan.FromSeconds(1))
						{ ReplaceInThisList.Add(thatDictionary[thatKeyAndValue.Key]); }
					}
				}
			}

			#region Update response with summary information
			response.CollectionName = this.es.Destination;

			// Counts are filled only for a direction that is applied, so a one-way sync leaves the
			// other side's counts at their defaults.
			if (syncDirection == ES.Common.SyncDirection.Both ||
				syncDirection == ES.Common.SyncDirection.ToThisFromThat)
			{
				response.RecordsAddedHere = AddToThisList.Count;
				response.RecordsConflictingHere = ConflictHereList.Count;
				response.RecordsDeletedHere = ThisDeleteList.Count;
				response.RecordsUpdatedHere = ReplaceInThisList.Count;
			}

			if (syncDirection == ES.Common.SyncDirection.Both ||
				syncDirection == ES.Common.SyncDirection.ToThatFromThis)
			{
				response.RecordsAddedThere = AddToThatList.Count;
				response.RecordsConflictingThere = ConflictThereList.Count;
				response.RecordsDeletedThere = ThatDeleteList.Count;
				response.RecordsUpdatedThere = ReplaceInThatList.Count;
			}

			response.SyncDirection = syncDirection;
			#endregion

			System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			System.Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
			System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			System.Console.WriteLine("ConflictsThis = " + ConflictHereList.Count);
			System.Console.WriteLine("ConflictsThat = " + ConflictThereList.Count);
			System.Console.WriteLine("Elapsed Time to scan for changes = " + watch.Elapsed);

			#region Finally we get to the real work!

			int count = 0;

			int i;
			// Deletes run first, walking each list from its end. MarkAsDeleted on a row that is in
			// a collection adds a fresh tombstone to that collection, and the final Save writes
			// it.
			if (syncDirection == ES.Common.SyncDirection.Both ||
				syncDirection == ES.Common.SyncDirection.ToThisFromThat)
			{
				count = 0;
				for (i = ThisDeleteList.Count - 1; i >= 0; i--)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, count, "Deleting Items in This"));
					ThisDeleteList[i].MarkAsDeleted();
					count++;

				}
			}

			count = 0;
			if (syncDirection == ES.Common.SyncDirection.Both ||
				syncDirection == ES.Common.SyncDirection.ToThatFromThis)
			{
				for (i = ThatDeleteList.Count - 1; i >= 0; i--)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, count, "Deleting Items in This"));
					ThatDeleteList[i].MarkAsDeleted();
					count++;

				}
			}

			count = 0;
			if (syncDirection == ES.Common.SyncDirection.Both ||
				syncDirection == ES.Common.SyncDirection.ToThisFromThat)
			{

				foreach (AccountInfo thatRow in AddToThisList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, count++, "Adding Items in This"));
					// The new row is filled by property name, copying each source column that also
					// exists in this row's metadata. This includes the primary key and ModifiedOn,
					// so the copy keeps the source's identity and timestamp.
					AccountInfo newRow = this.AddNew();
					foreach (esColumnMetadata column in thatRow.es.Meta.Columns)
					{
						if (newRow.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
							newRow.SetColumn(column.PropertyName, thatRow.GetColumn(column.PropertyName));
					}
				}
			}

			if (syncDirection == ES.Common.SyncDirection.Both ||
				syncDirection == ES.Common.SyncDirection.ToThatFromThis)
			{
				count = 0;
				foreach (AccountInfo thisRow in AddToThatList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, count++, "Adding Items in That"));
					// Mirror of the add above: rows only here are copied, key and timestamps
					// included, into the incoming collection.
					AccountInfo newRow = IncomingCollection.AddNew();
					foreach (esColumnMetadata column in thisRow.es.Meta.Columns)
					{
						if (newRow.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
							newRow.SetColumn(column.PropertyName, thisRow.GetColumn(column.PropertyName));
					}
				}
			}
			count = 0;
			if (syncDirection == ES.Common.SyncDirection.Both ||
				syncDirection == ES.Common.SyncDirection.ToThisFromThat)
			{

				foreach (AccountInfo thatRow in ReplaceInThisList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, count++, "Replacing Items in This"));
					// The target is looked up by key in this collection. The replace list holds
					// only keys present on both sides after tombstones were applied. Each non-key
					// column present in the target is then overwritten with the incoming value.
					AccountInfo newRow = this.FindByPrimaryKey(thatRow.AccountInfoGUID.Value);
					foreach (esColumnMetadata column in thatRow.es.Meta.Columns)
					{
						// Don't replace the primary key
						if (!column.IsInPrimaryKey && newRow.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
							newRow.SetColumn(column.PropertyName, thatRow.GetColumn(column.PropertyName));
					}
				}
			}

			if (syncDirection == ES.Common.SyncDirection.Both ||
				syncDirection == ES.Common.SyncDirection.ToThatFromThis)
			{
				count = 0;
				foreach (AccountInfo thisRow in ReplaceInThatList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, count++, "Replacing Items in That"));
					// Mirror of the replace above: non-key columns of newer local rows overwrite
					// the matching incoming rows.
					AccountInfo newRow = IncomingCollection.FindByPrimaryKey(thisRow.AccountInfoGUID.Value);
					foreach (esColumnMetadata column in thisRow.es.Meta.Columns)
					{
						// Don't replace the primary key
						if (!column.IsInPrimaryKey && newRow.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
							newRow.SetColumn(column.PropertyName, thisRow.GetColumn(column.PropertyName));
					}
				}
			}

			count = 0;
			// Conflict rows are copied whole into the supplied conflict collection, which is saved
			// at once, before either main collection. A null conflict collection means its
			// conflicts are counted but not stored.
			if (conflictHereCollection != null)
			{
				foreach (AccountInfo row in ConflictHereList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ConflictHereList.Count, count++, "Updating Conflicts Tables"));
					AccountInfo newRow = conflictHereCollection.AddNew();
					foreach (esColumnMetadata column in row.es.Meta.Columns)
					{
						if (newRow.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
							newRow.SetColumn(column.PropertyName, row.GetColumn(column.PropertyName));
					}
				}
				conflictHereCollection.Save();
			}

			count = 0;
			if (conflictThereCollection != null)
			{
				foreach (AccountInfo row in ConflictThereList)
				{
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ConflictThereList.Count, count++, "Updating Conflicts Tables"));
					AccountInfo newRow = conflictThereCollection.AddNew();
					foreach (esColumnMetadata column in row.es.Meta.Columns)
					{
						if (newRow.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
							newRow.SetColumn(column.PropertyName, row.GetColumn(column.PropertyName));
					}
				}
				conflictThereCollection.Save();
			}

			// IsSyncSave is raised on both collections so the overridden Save does not restamp
			// ModifiedOn and CreatedOn on copied rows. Each side is saved only if it has pending
			// changes.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			if (this.IsDirty) this.Save();
			if (IncomingCollection.IsDirty) IncomingCollection.Save();

			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			// Some results for the nerdy
			watch.Stop();
			System.Console.WriteLine("Elapsed Time = " + watch.Elapsed);
			#endregion

			// Last bit of recording progress   
			if (SyncProgress != null)
				SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

			// Uses this collection's count, or the incoming count when this one is empty.
			response.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;

			response.ElapsedTime = watch.Elapsed;

			return response;
		}

		/// <summary>
		/// Overriden so we can set the ModifiedOn Column
		/// </summary>
		public override void Save()
		{
			// Tombstones are saved first, and any exception from that save is caught and dropped,
			// so the rows are still saved afterwards.
			try
			{
				this.GetTombstonesCollection().Save();
			}
			catch(Exception)
			{ }

			// Outside a sync save, each modified or dirty row gets ModifiedOn set to the current
			// local time, and each added row gets CreatedOn set as well.
			if (!isSyncSave)
			{
				foreach (AccountInfo row in this)
				{
					if (row.es.IsModified) row.ModifiedOn = DateTime.Now;
					if (row.es.IsDirty) row.ModifiedOn = DateTime.Now;
					if (row.es.IsAdded) row.CreatedOn = DateTime.Now;
				}
			}
			base.Save();
		}

		/// <summary>
		/// Overriden so we can set clear Tombstones.
		/// </summary>
		public override bool LoadAll()
		{
			// Pending tombstones are dropped before reloading, so deletions that were marked but
			// never saved are forgotten.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Overriden so we can set clear Tombstones
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}


		/// <summary>
		/// Reloads the whole collection, then keys each row by AccountInfoGUID. A null key throws
		/// InvalidOperationException from .Value, and a duplicate key throws ArgumentException from
		/// Add.
		/// </summary>
		public Dictionary<Guid, AccountInfo> GetDictionary()
		{
			this.LoadAll();

			Dictionary<Guid, AccountInfo> dictionary = new Dictionary<Guid, AccountInfo>();

			foreach (AccountInfo accountInfo in this)
			{
				dictionary.Add(accountInfo.AccountInfoGUID.Value, accountInfo);
			}
			return dictionary;
		}

		public AccountInfo FindByPrimaryKey(System.Guid accountInfoGUID)
		{
			// Does a linear search over the loaded rows. It returns null when nothing matches and
			// throws InvalidOperationException if several rows share the key.
			return this.SingleOrDefault(e => e.AccountInfoGUID == accountInfoGUID);
		}




		#region Explicit Casting
		/// <summary>
		/// Lets the collection be used wherever an AccountInfoCollectionProxyStub is expected; each
		/// conversion builds a new stub.
		/// </summary>
		static public implicit operator AccountInfoCollectionProxyStub(AccountInfoCollection coll)
		{
			return new AccountInfoCollectionProxyStub(coll);
		}
		#endregion
		
		#region WCF Collection Wrapper

		[DataContract]
		[KnownType(typeof(AldaVio.ProjectFile.DAL.AccountInfo))]
		public class AccountInfoCollectionWCFPacket : esCollectionWCFPacket<AccountInfoCollection>
		{
            /// <summary>
            /// Unwraps a packet back to the collection it carries.
            /// </summary>
            public static implicit operator AccountInfoCollection(AccountInfoCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			/// <summary>
			/// Wraps a collection in a new packet, so a collection can be returned wherever a
			/// packet is expected.
			/// </summary>
			public static implicit operator AccountInfoCollectionWCFPacket(AccountInfoCollection collection)
			{
				return new AccountInfoCollectionWCFPacket {Collection = collection};
			}
		}

		#endregion			
	}
}
