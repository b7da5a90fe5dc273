/*
 * Collection of Permissions rows that adds two-way synchronisation with a second collection. Sync
 * reloads both sides and uses every tombstone from either side to pick deletions. It then compares
 * rows by PermGUID and ModifiedOn to pick adds and replacements, applies them, copies conflicting
 * rows to optional conflict collections and saves both sides. Save writes pending tombstones first
 * and stamps CreatedOn and ModifiedOn, except while isSyncSave is set during Sync. LoadAll and
 * RejectChanges also reject pending tombstone changes. GetDictionary and FindByPrimaryKey give
 * lookup by PermGUID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;
using System.Runtime.Serialization;
using System.Linq;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("PermissionsCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]

	public class PermissionsCollection : esPermissionsCollection, IEnumerable<Permissions>
	{
		/// <summary>
		/// Raised throughout Sync with a total, a position and a stage label, and only when a
		/// handler is attached.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;
		/// <summary>
		/// Created on first use by GetTombstonesCollection, sharing this collection's connection.
		/// </summary>
		private PermissionsTombstonesCollection tombstonesCollection;
		/// <summary>
		/// While true, Save leaves ModifiedOn and CreatedOn untouched. Sync sets it on both
		/// collections around its final saves.
		/// </summary>
		private bool isSyncSave = false;
		#region Constructors
		public PermissionsCollection()
		{
		}
		public PermissionsCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		/// <summary>
		/// Lazy, so the same tombstone collection is returned on every call, and the set Sync loads
		/// is the one Save later writes.
		/// </summary>
		public PermissionsTombstonesCollection GetTombstonesCollection()
		{
			if(tombstonesCollection == null)
			{
				tombstonesCollection = new PermissionsTombstonesCollection();
				tombstonesCollection.es.Connection = es.Connection;		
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

		/// <summary>
		/// IncomingCollection is the "that" side and this collection is the "this" side. Both are
		/// reloaded through GetDictionary before comparison, so the comparison works on freshly
		/// loaded rows. Counts in the returned stats are filled only for the sides the direction
		/// covers.
		/// </summary>
		public SyncStats Sync(
			PermissionsCollection IncomingCollection, 
			SyncDirection syncDirection, 
			ConflictDirective conflictDirective, 
			PermissionsCollection conflictHereCollection, 
			PermissionsCollection conflictThereCollection)
		{
			System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
			stopWatch.Start();
			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;

			if(IncomingCollection == null)
			{
				throw new System.NullReferenceException("IncomingCollection cannot be null");
			}
			// With a Manual directive both conflict collections are required. If either is
			// missing, nothing is compared or changed, and the stats come back with only
			// CollectionName set.
			if(conflictHereCollection == null && conflictDirective == ConflictDirective.Manual)
			{
				return stats;
			}

			if(conflictThereCollection == null && conflictDirective == ConflictDirective.Manual)
			{
				return stats;
			}

			if(SyncProgress != null)
			{
				SyncProgress(this, new DALProgressEventArgs(Count, 0, "Beginning Comparison"));
			}

			List<Permissions> ThisDeleteList = new List<Permissions>();
			List<Permissions> ThatDeleteList = new List<Permissions>();
			List<Permissions> AddToThisList = new List<Permissions>();
			List<Permissions> AddToThatList = new List<Permissions>();
			List<Permissions> ReplaceInThisList = new List<Permissions>();
			List<Permissions> ReplaceInThatList = new List<Permissions>();
			List<Permissions> ConflictsThisList = new List<Permissions>();
			List<Permissions> ConflictsThatList = new List<Permissions>();
			
			// Keyed by PermGUID. Tombstones remove the keys they claim, so after the tombstone
			// loops these dictionaries hold only rows that survive.
			Dictionary<Guid, Permissions> thisItems = this.GetDictionary();
			Dictionary<Guid, Permissions> thatItems = IncomingCollection.GetDictionary();

			PermissionsTombstonesCollection thisTombstones = this.GetTombstonesCollection();
			PermissionsTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();
			thisTombstones.LoadAll();
			thatTombstones.LoadAll();

			// Each tombstone applies to both sides, so a key deleted on either side is deleted
			// wherever it still exists. Removing the key means a second tombstone for the same key
			// finds nothing, and the row is listed only once.
			foreach(PermissionsTombstones t in thisTombstones)
			{
				if(t.DeletedPK != null)
				{
					if(thisItems.ContainsKey(t.DeletedPK.Value))
					{
						// A row edited after its deletion time is still deleted, but it is also
						// listed as a conflict. Example: deleted at 10:00 with ModifiedOn 10:05
						// gives conflict plus delete; ModifiedOn 09:55 gives delete only. A null
						// ModifiedOn compares false and never conflicts.
						if(thisItems[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
						{
							ConflictsThisList.Add(thisItems[t.DeletedPK.Value]);
						}
						ThisDeleteList.Add(thisItems[t.DeletedPK.Value]);
						thisItems.Remove(t.DeletedPK.Value);
					}

					if(thatItems.ContainsKey(t.DeletedPK.Value))
					{
						if(thatItems[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
						{
							ConflictsThatList.Add(thatItems[t.DeletedPK.Value]);
						}
						ThatDeleteList.Add(thatItems[t.DeletedPK.Value]);
						thatItems.Remove(t.DeletedPK.Value);
					}
				}

			}
			
			foreach(PermissionsTombstones t in thatTombstones)
			{
				if(t.DeletedPK != null)
				{
					if(thisItems.ContainsKey(t.DeletedPK.Value))
					{
						if(thisItems[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
						{
							ConflictsThisList.Add(thisItems[t.DeletedPK.Value]);
						}
						ThisDeleteList.Add(thisItems[t.DeletedPK.Value]);
						thisItems.Remove(t.DeletedPK.Value);
					}

					if(thatItems.ContainsKey(t.DeletedPK.Value))
					{
						if(thatItems[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
						{
							ConflictsThatList.Add(thatItems[t.DeletedPK.Value]);
						}
						ThatDeleteList.Add(thatItems[t.DeletedPK.Value]);
						thatItems.Remove(t.DeletedPK.Value);
					}
				}	
			}

			// Rows only on this side are added there. Rows on both sides replace the other copy
			// when this side is newer.
			foreach(KeyValuePair<Guid, Permissions> kvp in thisItems)
			{
				if(!thatItems.ContainsKey(kvp.Key))
				{
					AddToThatList.Add(kvp.Value);
				}

				if(thatItems.ContainsKey(kvp.Key))
				{
					if(kvp.Value.ModifiedOn > thatItems[kvp.Key].ModifiedOn)
					{
						TimeSpan s = kvp.Value.ModifiedOn.Value - thatItems[kvp.Key].ModifiedOn.Value;
						// Differences of one second or less count as equal. Example: 12:00:02.5
						// against 12:00:01.0 is 1.5 s, so that side is replaced; 12:00:01.8
						// against 12:00:01.0 is 0.8 s and nothing changes. If either ModifiedOn is
						// null, the comparison above is false and the row is skipped.
						if(s.TotalSeconds > 1 )
						{
						ReplaceInThatList.Add(thisItems[kvp.Key]);
						}
					}
				}
				
			}

			foreach(KeyValuePair<Guid, Permissions> kvp in thatItems)
			{
				if(!thisItems.ContainsKey(kvp.Key))
				{
					AddToThisList.Add(kvp.Value);
				}

				if(thisItems.ContainsKey(kvp.Key))
				{
					if(kvp.Value.ModifiedOn > thisItems[kvp.Key].ModifiedOn)
					{
						TimeSpan s = kvp.Value.ModifiedOn.Value - thisItems[kvp.Key].ModifiedOn.Value;
						if(s.TotalSeconds > 1)
						{
							ReplaceInThisList.Add(thatItems[kvp.Key]);
						}
					}
				}
				
			}

			stats.CollectionName = this.es.Destination;

			// Lists for a side the direction excludes are still built, but they are neither
			// counted nor applied.
			if(syncDirection == SyncDirection.ThisThat || syncDirection == SyncDirection.ThisOnly)
			{
				stats.RecordsAddedHere = AddToThisList.Count;
				stats.RecordsConflictingHere = ConflictsThisList.Count;
				stats.RecordsDeletedHere = ThisDeleteList.Count; 
				stats.RecordsUpdatedHere = ReplaceInThisList.Count;
			
			}
			if(syncDirection == SyncDirection.ThisThat || syncDirection == SyncDirection.ThatOnly)
			{
				stats.RecordsAddedThere = AddToThatList.Count;
				stats.RecordsConflictingThere = ConflictsThatList.Count;
				stats.RecordsDeletedThere = ThatDeleteList.Count;
				stats.RecordsUpdatedThere = ReplaceInThatList.Count;
			}

			stats.SyncDirection = syncDirection;

			System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			System.Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
			System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			System.Console.WriteLine("ConflictsThis = " + ConflictsThisList.Count);
			System.Console.WriteLine("ConflictsThat = " + ConflictsThatList.Count);
			System.Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed);

			int counter;
			int counter2;
			////////////////////////////////////////
			/// 
			///   DELETE SYNC
			///  
			///////////////////////////////////////

			counter = 0;
			counter2 = 0;

			if(syncDirection == SyncDirection.ThisThat || syncDirection == SyncDirection.ThisOnly)
			{
				// This only marks rows as deleted; they are removed by the Save calls at the end.
				for(int i = ThisDeleteList.Count - 1; i >= 0; i--)
				{
					if(this.SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count-1, counter2, "Deleting Items in This"));
					}
					ThisDeleteList[i].MarkAsDeleted();
					counter2++;
				}
			}
			counter2 = 0;

			if(syncDirection == SyncDirection.ThisThat || syncDirection == SyncDirection.ThatOnly)
			{
				for(int i = ThatDeleteList.Count - 1; i >= 0; i--)
				{
					if(this.SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count-1, counter2, "Deleting Items in That"));
					}
					ThatDeleteList[i].MarkAsDeleted();
					counter2++;
				}
			}

			////////////////////////////////////////////
			/// 
			///   ADD SYNC
			///  
			///////////////////////////////////////////

			counter = 0;
			// New rows copy every column whose property name exists in the target metadata,
			// primary key included, so the added row keeps the same PermGUID on both sides.
			if(syncDirection == SyncDirection.ThisThat || syncDirection == SyncDirection.ThisOnly)
			{
				// Load the items INTO This.
				foreach(Permissions fromThatInMySchema in AddToThisList)
				{
					if(this.SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, counter++, "Adding Items in This"));
					}

					Permissions intoThis = this.AddNew();
					foreach(esColumnMetadata colInThis in fromThatInMySchema.es.Meta.Columns)
					{
						if(intoThis.es.Meta.Columns.FindByColumnName(colInThis.PropertyName) != null)
						{
							intoThis.SetColumn(colInThis.PropertyName, fromThatInMySchema.GetColumn(colInThis.PropertyName));
						}
					}
				}
			}
			if(syncDirection == SyncDirection.ThisThat || syncDirection == SyncDirection.ThatOnly)
			{
				counter = 0;
				foreach(Permissions meFromThatSchema in AddToThatList)
				{
					if(this.SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, counter++, "Adding Items in That"));
					}
					Permissions thatEmployee = IncomingCollection.AddNew();
					foreach(esColumnMetadata colInThat in meFromThatSchema.es.Meta.Columns)
					{
						if(thatEmployee.es.Meta.Columns.FindByColumnName(colInThat.PropertyName) != null)
						{
							thatEmployee.SetColumn(colInThat.PropertyName, meFromThatSchema.GetColumn(colInThat.PropertyName));
						}
					}
				}
			}

			/////////////////////////////////////////////
			/// 
			///   UPDATE  SYNC
			///   
			/////////////////////////////////////////////

			if(syncDirection == SyncDirection.ThisThat || syncDirection == SyncDirection.ThisOnly)
			{
				counter = 0;
				foreach(Permissions updateFromThatInMySchema in ReplaceInThisList)
				{
					if(this.SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, counter++, "Replacing Items in This"));
					}

					// The key was in thisItems, so the row is found here. Primary key columns are
					// skipped when copying, which keeps the match intact.
					Permissions intoThis = FindByPrimaryKey(updateFromThatInMySchema.PermGUID.Value);

					foreach(esColumnMetadata colInThis in updateFromThatInMySchema.es.Meta.Columns)
					{
						if(colInThis.IsInPrimaryKey == false)
						{
							if(intoThis.es.Meta.Columns.FindByColumnName(colInThis.PropertyName) != null)
							{
								intoThis.SetColumn(colInThis.PropertyName, updateFromThatInMySchema.GetColumn(colInThis.PropertyName));
							}
						}
					}
				}
			}

			if(syncDirection == SyncDirection.ThisThat || syncDirection == SyncDirection.ThatOnly)
			{
				counter = 0;
				foreach(Permissions updateMeFromThatSchema in ReplaceInThatList)
				{
					if(this.SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, counter++, "Replacing Items in That"));
					}
					Permissions intoThat = IncomingCollection.FindByPrimaryKey(updateMeFromThatSchema.PermGUID.Value);
					foreach(esColumnMetadata colInThat in updateMeFromThatSchema.es.Meta.Columns)
					{
						if(colInThat.IsInPrimaryKey == false )
						{
							if(intoThat.es.Meta.Columns.FindByColumnName(colInThat.PropertyName) != null)
							{
								intoThat.SetColumn(colInThat.PropertyName, updateMeFromThatSchema.GetColumn(colInThat.PropertyName));
							}
						}
					}
				}
			}
			counter = 0;
			// Conflict copies are kept only when a conflict collection is supplied; otherwise they
			// are counted and dropped. Each conflict collection is saved right away, before either
			// side is saved.
			if(conflictHereCollection != null)
			{
				foreach(Permissions c in ConflictsThisList)
				{
					if(this.SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ConflictsThisList.Count, counter++, "Updating Conflicts Tables"));
					}
					Permissions con = conflictHereCollection.AddNew();
					foreach(esColumnMetadata colInThis in c.es.Meta.Columns)
					{
						if(con.es.Meta.Columns.FindByColumnName(colInThis.PropertyName) != null)
						{
							con.SetColumn(colInThis.PropertyName, c.GetColumn(colInThis.PropertyName));
						}
					}
				}
				conflictHereCollection.Save();
			}

			counter = 0;
			if(conflictThereCollection != null)
			{
				foreach(Permissions c in ConflictsThatList)
				{
					if(this.SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ConflictsThatList.Count, counter++, "Updating Conflicts Tables"));
					}
					Permissions con = conflictThereCollection.AddNew();
					foreach(esColumnMetadata colInThis in c.es.Meta.Columns)
					{
						if(con.es.Meta.Columns.FindByColumnName(colInThis.PropertyName) != null)
						{
							con.SetColumn(colInThis.PropertyName, c.GetColumn(colInThis.PropertyName));
						}
					}
				}
				conflictThereCollection.Save();
			}

			// Suppresses stamping in Save, so copied rows keep the ModifiedOn of their source.
			// Restamping would make them newer than the source and trigger replacements on the
			// next Sync.
			isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			if(this.IsDirty)
			{
				this.Save();
			}
			if(IncomingCollection.IsDirty)
			{
				IncomingCollection.Save();
			}
			
			isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			stopWatch.Stop();
			System.Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed);

			if(this.SyncProgress != null)
			{
				SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			}

			// When this side ends up empty, the incoming side's count is reported instead.
			stats.FinalRecordCount = this.Count == 0 ? IncomingCollection.Count : this.Count;
			
			stats.ElapsedTime = stopWatch.Elapsed;
			return stats;
		}
		
		#endregion
		/// <summary>
		/// Tombstones are saved before the rows. Any exception from that save is swallowed, so the
		/// row save still runs.
		/// </summary>
		public override void Save()
		{

			try
			{
				PermissionsTombstonesCollection coll = GetTombstonesCollection();
				coll.Save();
			}
			catch(Exception)
			{
			}
			// Outside a sync, modified or dirty rows get ModifiedOn set to now, and added rows get
			// CreatedOn set to now as well.
			if(!isSyncSave)
			{
				foreach(Permissions p in this)
				{
					if(p.es.IsModified)
					{
						p.ModifiedOn = DateTime.Now;
					}
					if(p.es.IsDirty)
					{
						p.ModifiedOn = DateTime.Now;
					}
					if(p.es.IsAdded)
					{
						p.CreatedOn = DateTime.Now;
					}
				}
			}
			base.Save();
		}

		/// <summary>
		/// Pending tombstone changes are rejected before reloading, so the tombstone set is reset
		/// along with the rows.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll ();
		}

		public override void RejectChanges()
		{
			GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads through LoadAll first. PermGUID.Value throws on a row with no key, and Add
		/// throws on a duplicate PermGUID.
		/// </summary>
		public Dictionary<Guid, Permissions> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, Permissions> dict = new Dictionary<Guid, Permissions>();
			foreach(Permissions item in this)
			{
				dict.Add(item.PermGUID.Value, item);
			}
			return dict;
		}

		public Permissions FindByPrimaryKey(Guid permGUID)
		{
			// Searches the rows in memory, not the database. Returns null when no row has the key,
			// and throws if more than one does.
			return (from e in this where e.PermGUID == permGUID select e).SingleOrDefault();
		}

		public static implicit operator PermissionsCollectionProxyStub(PermissionsCollection coll)
		{
			return new PermissionsCollectionProxyStub(coll);
		}

		/// <summary>
		/// WCF transport wrapper. The implicit conversions put a collection into a packet and take
		/// it back out.
		/// </summary>
		[DataContract]
		[KnownType(typeof(Permissions))]
		public class PermissionsCollectionWCFPacket : esCollectionWCFPacket<PermissionsCollection>
		{
			public static implicit operator PermissionsCollection(PermissionsCollection.PermissionsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator PermissionsCollection.PermissionsCollectionWCFPacket(PermissionsCollection collection)
			{
				return new PermissionsCollection.PermissionsCollectionWCFPacket { Collection = collection };
			}
			
		}
	}
}
