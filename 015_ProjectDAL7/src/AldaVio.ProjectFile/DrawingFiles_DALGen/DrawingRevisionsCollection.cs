/*
 * Collection of drawing revision rows that tracks deletions as tombstones and synchronizes with
 * another collection of the same type. Sync reloads both sides and their tombstones and keys every
 * row by DwgRevGUID. It sorts rows into deleted, one-sided, newer and conflicting lists. It then
 * applies deletes, adds and column copies to this collection, the incoming one or both, as the
 * SyncDirection allows. Finally it copies conflicts into the given conflict collections and saves.
 * Save stores the lazily created tombstones first and stamps ModifiedOn and CreatedOn unless
 * IsSyncSave is set, which Sync does around its own saves.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using AldaVio.ES.Common;
using ES_Common = AldaVio.ES.Common;
#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[CollectionDataContract]
	[XmlType("DrawingRevisionsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class DrawingRevisionsCollection : esDrawingRevisionsCollection, IEnumerable<DrawingRevisions>
	{
		public DrawingRevisionsCollection()
		{

		}
		
		/// <summary>
		/// Takes the connection name from conn, and the tombstone collection created later shares
		/// this connection.
		/// </summary>
		public DrawingRevisionsCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		/// <summary>
		/// Raised with a total, a position and a message at each step of Sync. Every raise is
		/// guarded by a null check.
		/// </summary>
		public event ES_Common.DALSyncProgressHandler SyncProgress;

		/// <summary>
		/// Created on first use and then reused with this collection's connection object, so
		/// tombstones added by MarkAsDeleted and those loaded by Sync are the same instance.
		/// </summary>
		DrawingRevisionsTombstonesCollection tombstonesCollection;
		public DrawingRevisionsTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new DrawingRevisionsTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}
				
			return tombstonesCollection;
		}

		/// <summary>
		/// True only while Sync saves both collections. It keeps Save from restamping the
		/// timestamps copied from the other side.
		/// </summary>
		bool isSyncSave = false;
		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}

		/// <summary>
		/// Import writes to this collection, Export to IncomingCollection, and Equalize to both.
		/// Conflict copying and the final saves run for every direction. Rows match by DwgRevGUID.
		/// </summary>
		public ES_Common.SyncStats Sync(DrawingRevisionsCollection IncomingCollection, ES_Common.SyncDirection syncDirection, ES_Common.ConflictDirective conflictDirective, DrawingRevisionsCollection conflictHereCollection, DrawingRevisionsCollection conflictThereCollection)
		{
			Stopwatch sw = new Stopwatch();
			sw.Start();

			ES_Common.SyncStats stats = new ES_Common.SyncStats();
			
			stats.CollectionName = this.es.Destination;
			if (IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// With PreferHere and either conflict collection null, the method returns before
			// loading anything, and stats holds only CollectionName.
			if (conflictHereCollection == null && conflictDirective == ES_Common.ConflictDirective.PreferHere)
				return stats;

			if (conflictThereCollection == null && conflictDirective == ES_Common.ConflictDirective.PreferHere)
				return stats;

			if (this.SyncProgress != null)
				this.SyncProgress(this, new ES_Common.DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));

			List<DrawingRevisions> ThisDeletedList = new List<DrawingRevisions>();
			List<DrawingRevisions> ThatDeletedList = new List<DrawingRevisions>();

			List<DrawingRevisions> ThisNotInThatList = new List<DrawingRevisions>();
			List<DrawingRevisions> ThatNotInThisList = new List<DrawingRevisions>();

			List<DrawingRevisions> ThisEditedAfterThatList = new List<DrawingRevisions>();
			List<DrawingRevisions> ThatEditedAfterThisList = new List<DrawingRevisions>();

			List<DrawingRevisions> ConflictingListThis = new List<DrawingRevisions>();
			List<DrawingRevisions> ConflictingListThat = new List<DrawingRevisions>();

			// GetDictionary calls the overridden LoadAll on each side, which reloads the rows and
			// drops unsaved tombstones.
			Dictionary<Guid, DrawingRevisions> ThisDict = this.GetDictionary();
			Dictionary<Guid, DrawingRevisions> ThatDict = IncomingCollection.GetDictionary();

			
			
			DrawingRevisionsTombstonesCollection thisTombstones = this.GetTombstonesCollection();
			DrawingRevisionsTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();
        	
			// Only tombstones in the database take part, since pending ones were rejected by the
			// reload above.
			thisTombstones.LoadAll();
			thatTombstones.LoadAll();


			// A tombstone from either side removes its key from both dictionaries, so the row is
			// deleted everywhere and never counted as new. A row edited after the deletion time is
			// also listed as a conflict but is still deleted. For example, a tombstone at 10:00
			// and ModifiedOn at 10:05 put the row in both lists.
			foreach (DrawingRevisionsTombstones tomb in thisTombstones)
			{
				if (tomb.DeletedPK != null)
				{
					if (ThisDict.ContainsKey(tomb.DeletedPK.Value))
					{
						if (ThisDict[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							ConflictingListThis.Add(ThisDict[tomb.DeletedPK.Value]);
						}

						ThisDeletedList.Add(ThisDict[tomb.DeletedPK.Value]);
						// Removing the key stops the second loop from listing the row again when
						// both sides hold a tombstone for it.
						ThisDict.Remove(tomb.DeletedPK.Value);
					}
				
					if (ThatDict.ContainsKey(tomb.DeletedPK.Value))
					{
						if (ThatDict[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							ConflictingListThat.Add(ThatDict[tomb.DeletedPK.Value]);							
						}

						ThatDeletedList.Add(ThatDict[tomb.DeletedPK.Value]);
						ThatDict.Remove(tomb.DeletedPK.Value);
					}
				}
				
			}

			foreach (DrawingRevisionsTombstones tomb in thatTombstones)
			{
				if (tomb.DeletedPK != null)
				{
					if (ThisDict.ContainsKey(tomb.DeletedPK.Value))
					{
						if (ThisDict[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							ConflictingListThis.Add(ThisDict[tomb.DeletedPK.Value]);
						}

						ThisDeletedList.Add(ThisDict[tomb.DeletedPK.Value]);
						ThisDict.Remove(tomb.DeletedPK.Value);
					}
				
					if (ThatDict.ContainsKey(tomb.DeletedPK.Value))
					{
						if (ThatDict[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							ConflictingListThat.Add(ThatDict[tomb.DeletedPK.Value]);
						}

						ThatDeletedList.Add(ThatDict[tomb.DeletedPK.Value]);
						ThatDict.Remove(tomb.DeletedPK.Value);
					}
				}
				
			}

			// A row found only here goes to ThatNotInThisList for adding to IncomingCollection. A
			// row on both sides counts as newer here only when its ModifiedOn leads by more than
			// one second. For example, 10:00:02 against 10:00:00.5 qualifies, while 10:00:01 does
			// not. A null ModifiedOn makes the lifted comparison false, so the row is skipped.
			foreach (KeyValuePair<Guid, DrawingRevisions> thisItem in ThisDict)
			{
				if (!ThatDict.ContainsKey(thisItem.Key))
				{
					ThatNotInThisList.Add(thisItem.Value);
				}

				if (ThatDict.ContainsKey(thisItem.Key))
				{
					if (thisItem.Value.ModifiedOn > ThatDict[thisItem.Key].ModifiedOn)
					{
						if ((thisItem.Value.ModifiedOn.Value - ThatDict[thisItem.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							ThisEditedAfterThatList.Add(ThisDict[thisItem.Key]);
						}
					}
				}
			}

			// This is the mirror pass: incoming-only rows go to ThisNotInThatList for adding here,
			// and newer incoming rows are listed to overwrite this side.
			foreach (KeyValuePair<Guid, DrawingRevisions> thatItem in ThatDict)
			{
				if (!ThisDict.ContainsKey(thatItem.Key))
				{
					ThisNotInThatList.Add(thatItem.Value);
				}

				if (ThisDict.ContainsKey(thatItem.Key))
				{
					if (thatItem.Value.ModifiedOn > ThisDict[thatItem.Key].ModifiedOn)
					{
						if ((thatItem.Value.ModifiedOn.Value - ThisDict[thatItem.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							ThatEditedAfterThisList.Add(ThatDict[thatItem.Key]);
						}
					}
				}
			}

			stats.CollectionName = this.es.Destination;
			// Counts are filled only for the side this direction writes to, and the others keep
			// their defaults.
			if (syncDirection == ES_Common.SyncDirection.Equalize || syncDirection == ES_Common.SyncDirection.Import)
			{
				stats.RecordsAddedHere = ThisNotInThatList.Count;
				stats.RecordsConflictingHere = ConflictingListThis.Count;
				stats.RecordsDeletedHere = ThisDeletedList.Count;
				stats.RecordsUpdatedHere = ThatEditedAfterThisList.Count;
			}

			if (syncDirection == ES_Common.SyncDirection.Equalize || syncDirection == ES_Common.SyncDirection.Export)
			{
				stats.RecordsAddedThere = ThatNotInThisList.Count;
				stats.RecordsConflictingThere = ConflictingListThat.Count;
				stats.RecordsDeletedThere = ThatDeletedList.Count;
				stats.RecordsUpdatedThere = ThisEditedAfterThatList.Count;
			}

			stats.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + ThisDeletedList.Count);
			Console.WriteLine("ThatDeleteList = " + ThatDeletedList.Count);

			Console.WriteLine("AddToThisList = " + ThisNotInThatList.Count);
			Console.WriteLine("AddToThatList = " + ThatNotInThisList.Count);

			Console.WriteLine("ReplaceinThisList = " + ThatEditedAfterThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ThisEditedAfterThatList.Count);

			Console.WriteLine("ConflictsThis = " + ConflictingListThis.Count);
			Console.WriteLine("ConflictsThat = " + ConflictingListThat.Count);

			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed);

			int count = 0;
			int count2 = 0;

			if (syncDirection == ES_Common.SyncDirection.Equalize || syncDirection == ES_Common.SyncDirection.Import)  //any Deleted item in thatTombstone is deleted here (This)
			{
				// MarkAsDeleted on each listed row also adds a tombstone to the row's own
				// collection, and the save at the end stores it.
				for (int i = ThisDeletedList.Count - 1; i >= 0; i--)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new ES_Common.DALProgressEventArgs(ThisDeletedList.Count - 1, count2, "Deleting Items in This"));

					ThisDeletedList[i].MarkAsDeleted();
					count2++;
				}
			}

			count2 = 0;
			if (syncDirection == ES_Common.SyncDirection.Equalize || syncDirection == ES_Common.SyncDirection.Export)  //any Deleted item in thisTombstone is deleted there (That)
			{
				for (int i = ThatDeletedList.Count - 1; i >= 0; i--)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new ES_Common.DALProgressEventArgs(ThatDeletedList.Count - 1, count2, "Deleting Items in That"));

					ThatDeletedList[i].MarkAsDeleted();
					count2++;
				}
			}

			count = 0;
			if (syncDirection == ES_Common.SyncDirection.Equalize || syncDirection == ES_Common.SyncDirection.Import)  //any Not in there added here (This)
			{
				foreach (DrawingRevisions itemToAdd in ThisNotInThatList)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new ES_Common.DALProgressEventArgs(ThisNotInThatList.Count, count++, "Adding Items in This"));

					// Copies every column the target's metadata also has, including the key and
					// timestamps, so the new row keeps the same DwgRevGUID.
					DrawingRevisions thisnew = this.AddNew();
					// Copy columns
					foreach (esColumnMetadata col in itemToAdd.es.Meta.Columns)
						if (thisnew.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							thisnew.SetColumn(col.PropertyName, itemToAdd.GetColumn(col.PropertyName));
				}
			}
			
			if (syncDirection == ES_Common.SyncDirection.Equalize || syncDirection == ES_Common.SyncDirection.Export)//any Not in there added there (That)
			{
				count = 0;
				foreach (DrawingRevisions itemToAdd in ThatNotInThisList)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new ES_Common.DALProgressEventArgs(ThatNotInThisList.Count, count++, "Adding Items in That"));


					DrawingRevisions thatnew = IncomingCollection.AddNew();
					// Copy columns
					foreach (esColumnMetadata col in itemToAdd.es.Meta.Columns)
						if (thatnew.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							thatnew.SetColumn(col.PropertyName, itemToAdd.GetColumn(col.PropertyName));
				}
			}
				
			if (syncDirection == ES_Common.SyncDirection.Equalize || syncDirection == ES_Common.SyncDirection.Import)  //any edited here (This)
			{
				count = 0;
				foreach (DrawingRevisions itemToAdd in ThatEditedAfterThisList)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new ES_Common.DALProgressEventArgs(ThatEditedAfterThisList.Count, count++, "Replacing Items in This"));

					// The key was in both dictionaries, so the row exists here. Key columns are
					// skipped, so only data columns are overwritten.
					DrawingRevisions rows = this.FindByPrimaryKey(itemToAdd.DwgRevGUID.Value);
					foreach (esColumnMetadata col in itemToAdd.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey && rows.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							rows.SetColumn(col.PropertyName, itemToAdd.GetColumn(col.PropertyName));
					}
				}
			}

			if (syncDirection == ES_Common.SyncDirection.Equalize || syncDirection == ES_Common.SyncDirection.Export)  //any edited in this added there (That)
			{
				count = 0;
				foreach (DrawingRevisions itemToAdd in ThisEditedAfterThatList)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new ES_Common.DALProgressEventArgs(ThisEditedAfterThatList.Count, count++, "Replacing Items in That"));

					DrawingRevisions rows = IncomingCollection.FindByPrimaryKey(itemToAdd.DwgRevGUID.Value);
					foreach (esColumnMetadata col in itemToAdd.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey && rows.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							rows.SetColumn(col.PropertyName, itemToAdd.GetColumn(col.PropertyName));
					}
				}
			}

			count = 0;
			// Each conflict list is copied with its key columns and saved at once, whatever the
			// direction. A null collection skips its list.
			if (conflictHereCollection != null) // copy list to conflict collection
			{
				foreach (DrawingRevisions itemToAdd in ConflictingListThis)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new ES_Common.DALProgressEventArgs(ConflictingListThis.Count, count++, "Updating Conflicts Tables"));

					DrawingRevisions rows = conflictHereCollection.AddNew();
					foreach (esColumnMetadata col in itemToAdd.es.Meta.Columns)
					{
						if (rows.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							rows.SetColumn(col.PropertyName, itemToAdd.GetColumn(col.PropertyName));
					}
				}
				conflictHereCollection.Save();
			}

			count = 0;
			if (conflictThereCollection != null) // copy list to conflict collection
			{
				foreach (DrawingRevisions itemToAdd in ConflictingListThat)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new ES_Common.DALProgressEventArgs(ConflictingListThat.Count, count++, "Updating Conflicts Tables"));
                    
					DrawingRevisions rows = conflictThereCollection.AddNew();
					foreach (esColumnMetadata col in itemToAdd.es.Meta.Columns)
					{
						if (rows.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							rows.SetColumn(col.PropertyName, itemToAdd.GetColumn(col.PropertyName));
					}
				}
				conflictThereCollection.Save();
			}

			// Without the flag, Save would stamp copied rows with the current time, and the next
			// Sync would see them as fresh edits. Each side is saved only if dirty.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			if (this.IsDirty)
				this.Save();
			if (IncomingCollection.IsDirty)
				IncomingCollection.Save();
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			sw.Stop();
			Console.WriteLine("Elapsed Time = " + sw.Elapsed);

			if (this.SyncProgress != null)
				this.SyncProgress(this, new ES_Common.DALProgressEventArgs(10, 0, "Done"));

			// Reports this collection's count, or the incoming count when this one is empty.
			stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = sw.Elapsed;
			return stats;
		}

		/// <summary>
		/// Tombstones are saved before the rows. Outside Sync, modified or dirty rows get
		/// ModifiedOn set to now, and added rows also get CreatedOn.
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
			if (!isSyncSave)
            {
                foreach (DrawingRevisions e in this)
                {
                    if (e.es.IsModified)
                        e.ModifiedOn = DateTime.Now;

                    if (e.es.IsDirty)
                        e.ModifiedOn = DateTime.Now;

                    if (e.es.IsAdded)
                        e.CreatedOn = DateTime.Now;
                }
            }

			base.Save();
		}

		/// <summary>
		/// Pending tombstones are discarded before the rows are reloaded.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Keeps tombstones in step with rows, so undoing row changes also drops tombstones not yet
		/// saved.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}


		/// <summary>
		/// Reloads from the database first. Dictionary.Add throws on a duplicate key, and .Value
		/// throws on a null DwgRevGUID.
		/// </summary>
		public Dictionary<Guid, DrawingRevisions> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, DrawingRevisions> dict = new Dictionary<Guid, DrawingRevisions>();

			foreach (var item in this)
			{
				dict.Add(item.DwgRevGUID.Value, item);
			}
			
			return dict;
		}

		/// <summary>
		/// Scans linearly and returns null when the key is absent. SingleOrDefault throws if the
		/// key appears twice.
		/// </summary>
		public DrawingRevisions FindByPrimaryKey(Guid dwgRevGUID)
		{
			return this.SingleOrDefault( e => e.DwgRevGUID == dwgRevGUID);
		}
		
		// WCF Proxy Stub
        public static implicit operator DrawingRevisionsCollectionProxyStub(DrawingRevisionsCollection coll)
        {
            return new DrawingRevisionsCollectionProxyStub(coll);
        }

		// WCF Collection Packet
		[DataContract]
		[KnownType(typeof(DrawingRevisions))]
		public class DrawingRevisionsCollectionWCFPacket : esCollectionWCFPacket<DrawingRevisionsCollection>
        {
			// WCF Collection Packet Operator Overloads

			public static implicit operator DrawingRevisionsCollection(DrawingRevisionsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			/// <summary>
			/// Wraps a collection for WCF transfer, and the operator above unwraps it.
			/// </summary>
			public static implicit operator DrawingRevisionsCollectionWCFPacket(DrawingRevisionsCollection collection)
			{
				return new DrawingRevisionsCollectionWCFPacket() { Collection = collection };
			}
        } 

	}
}
