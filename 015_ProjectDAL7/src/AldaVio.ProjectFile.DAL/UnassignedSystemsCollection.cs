/*
 * Holds UnassignedSystems rows and merges them with a second collection of the same type. Sync
 * reloads both sides through GetDictionary, reads both tombstone sets, and sorts rows into delete,
 * add, replace and conflict lists. It then applies each list for the chosen direction and writes
 * conflicts to the given conflict collections. The IsSyncSave flag stops Save from restamping the
 * timestamps copied during a merge. The lazily created tombstone set shares this collection's
 * connection: it is saved by Save and rejected by LoadAll and RejectChanges. Several helpers
 * instead run SQL directly against the table, and a nested packet type converts the collection for
 * WCF.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
    [CollectionDataContract]
	[XmlType("UnassignedSystemsCollection")]
	[DebuggerDisplay("Count = {Count}")]
    public class UnassignedSystemsCollection : esUnassignedSystemsCollection
    {
		#region Constructors

		public UnassignedSystemsCollection() : base()
		{
		}

		/// <summary>
		/// Only the connection name is copied from the configuration element.
		/// </summary>
		public UnassignedSystemsCollection(esConnectionElement conn) : base()
		{
			this.es.Connection.Name = conn.Name;
		}
		#endregion
		#region Sync's

		/// <summary>
		/// Raised during Sync with a total, a current position and a stage message.
		/// </summary>
		public event AldaVio.ES.Common.DALSyncProgressHandler SyncProgress;
		UnassignedSystemsTombstonesCollection tombstonesCollection;
		/// <summary>
		/// Get the Collection of Deleted Records
		/// </summary>
		public UnassignedSystemsTombstonesCollection GetTombstonesCollection()
		{
			// Created once per collection and kept, so every entity's MarkAsDeleted and this
			// collection's Save and Sync use the same tombstone instance. It shares this
			// collection's connection object.
			if(tombstonesCollection == null)
			{
				tombstonesCollection = new UnassignedSystemsTombstonesCollection();
				tombstonesCollection.es.Connection = es.Connection;
			}
			return tombstonesCollection;
		}
		/// <summary>
		/// When true, Save leaves ModifiedOn and CreatedOn unchanged, so timestamps copied from the
		/// other side survive the save. Sync sets this field on both collections directly.
		/// </summary>
		bool isSyncSave = false;
		/// <summary>
		/// This indicates if your are in the middle of a sync save
		/// </summary>
		public bool IsSyncSave
		{
			get{return isSyncSave;}
			set{isSyncSave = value;}
		}
		
		
		/// <summary>
		/// It sync's with IncomingCollection of the same Type.
		/// IncomingCollection is the collection that is bing added to this collection.
		/// The function will determine the syncDirection, conflictDirective and fill the correct conflict tables.
		/// </summary>
		public AldaVio.ES.Common.SyncStats Sync(AldaVio.ProjectFile.DAL.UnassignedSystemsCollection IncomingCollection, AldaVio.ES.Common.SyncDirection syncDirection, AldaVio.ES.Common.ConflictDirective conflictDirective, AldaVio.ProjectFile.DAL.UnassignedSystemsCollection conflictHereCollection, AldaVio.ProjectFile.DAL.UnassignedSystemsCollection conflictThereCollection)
		{
			System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
			stopWatch.Start();
			AldaVio.ES.Common.SyncStats syncStats = new AldaVio.ES.Common.SyncStats();
			syncStats.CollectionName = es.Destination;
			// A null incoming collection raises NullReferenceException before anything is loaded.
			if(IncomingCollection == null)
			{
				throw new NullReferenceException("IncomingCollection cannot be null");
			}
			if(conflictHereCollection == null)
			{
				// With AppendConflictsHereCollection, a null for either conflict collection
				// returns the still-empty stats without loading or changing any data.
				if(conflictDirective == AldaVio.ES.Common.ConflictDirective.AppendConflictsHereCollection )
				{
					return syncStats;
				}
			}
			if(conflictThereCollection == null)
			{
				if(conflictDirective == AldaVio.ES.Common.ConflictDirective.AppendConflictsHereCollection )
				{
					return syncStats;
				}
			}
			if(SyncProgress != null)
				SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(Count , 0, "Beginning Comparison"));
			System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems> ThisDeletedList = new System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems>();
			System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems> ThatDeletedList = new System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems>();
			System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems> AddToThisList = new System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems>();
			System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems> AddToThatList = new System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems>();
			System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems> ReplaceinThisList = new System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems>();
			System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems> ReplaceInThatList = new System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems>();
			System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems> ConflictsThis = new System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems>();
			System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems> ConflictsThat = new System.Collections.Generic.List<AldaVio.ProjectFile.DAL.UnassignedSystems>();
			// Each GetDictionary call runs LoadAll first, so both sides are reloaded, and their
			// pending tombstones are rejected, before they are compared.
			System.Collections.Generic.Dictionary<System.Guid, AldaVio.ProjectFile.DAL.UnassignedSystems> ThisCollectionlDictionary = this.GetDictionary();
			System.Collections.Generic.Dictionary<System.Guid, AldaVio.ProjectFile.DAL.UnassignedSystems> IncomingCollectionDictionary = IncomingCollection.GetDictionary();
			AldaVio.ProjectFile.DAL.UnassignedSystemsTombstonesCollection ThisTombstonesCollection = GetTombstonesCollection();
			AldaVio.ProjectFile.DAL.UnassignedSystemsTombstonesCollection IncomingTombstonesCollection = IncomingCollection.GetTombstonesCollection();
			// Only the saved tombstones of each side take part; the live rows of both sides are
			// checked against them.
			ThisTombstonesCollection.LoadAll();
			IncomingTombstonesCollection.LoadAll();
			int count = 0;
			AldaVio.ProjectFile.DAL.UnassignedSystems temp;
			// A tombstone from this side queues the matching live rows on both sides for deletion
			// and removes their keys from both dictionaries, which keeps them out of the add and
			// replace passes. A row modified after the deletion time is also listed as a conflict.
			foreach(AldaVio.ProjectFile.DAL.UnassignedSystemsTombstones ts in ThisTombstonesCollection)
			{
				if(ts.DeletedPK != null)
				{
					if(ThisCollectionlDictionary.ContainsKey(ts.DeletedPK.Value))
					{
						if(ThisCollectionlDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
						{
							ConflictsThis.Add(ThisCollectionlDictionary[ts.DeletedPK.Value]);
						}
						ThisDeletedList.Add(ThisCollectionlDictionary[ts.DeletedPK.Value]);
						ThisCollectionlDictionary.Remove(ts.DeletedPK.Value);
					}
					if(IncomingCollectionDictionary.ContainsKey(ts.DeletedPK.Value))
					{
						if(IncomingCollectionDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
						{
							ConflictsThat.Add(IncomingCollectionDictionary[ts.DeletedPK.Value]);
						}
						ThatDeletedList.Add(IncomingCollectionDictionary[ts.DeletedPK.Value]);
						IncomingCollectionDictionary.Remove(ts.DeletedPK.Value);
					}
				}
			}
			// Same handling for the incoming tombstones. A key already removed by the first loop
			// fails ContainsKey here, so no row is queued twice.
			foreach(AldaVio.ProjectFile.DAL.UnassignedSystemsTombstones ts in IncomingTombstonesCollection)
			{
				if(ts.DeletedPK != null)
				{
					if(ThisCollectionlDictionary.ContainsKey(ts.DeletedPK.Value))
					{
						if(ThisCollectionlDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
						{
							ConflictsThis.Add(ThisCollectionlDictionary[ts.DeletedPK.Value]);
						}
						ThisDeletedList.Add(ThisCollectionlDictionary[ts.DeletedPK.Value]);
						ThisCollectionlDictionary.Remove(ts.DeletedPK.Value);
					}
					if(IncomingCollectionDictionary.ContainsKey(ts.DeletedPK.Value))
					{
						if(IncomingCollectionDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
						{
							ConflictsThat.Add(IncomingCollectionDictionary[ts.DeletedPK.Value]);
						}
						ThatDeletedList.Add(IncomingCollectionDictionary[ts.DeletedPK.Value]);
						IncomingCollectionDictionary.Remove(ts.DeletedPK.Value);
					}
				}
			}
			// A row found only here is queued to be added there. A row on both sides is queued to
			// replace the other copy only when this copy is newer by more than one second: for
			// example, 12:00:03 against 12:00:01 replaces, but 12:00:01.5 against 12:00:01 does
			// not. A null ModifiedOn makes the lifted comparison false, so .Value is never
			// reached.
			foreach(System.Collections.Generic.KeyValuePair<System.Guid, AldaVio.ProjectFile.DAL.UnassignedSystems> entry in ThisCollectionlDictionary)
			{
				if(!IncomingCollectionDictionary.ContainsKey(entry.Key))
				{
					AddToThatList.Add(entry.Value);
				}
				if(IncomingCollectionDictionary.ContainsKey(entry.Key))
				{
					if(entry.Value.ModifiedOn > IncomingCollectionDictionary[entry.Key].ModifiedOn)
					{
						//! Check for Time difference elaps stats
						if((entry.Value.ModifiedOn.Value - IncomingCollectionDictionary[entry.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							ReplaceInThatList.Add(ThisCollectionlDictionary[entry.Key]);
						}
					}
				}
			}
			// Mirror of the pass above, queuing incoming-only rows to be added here and newer
			// incoming rows to replace this collection's copies.
			foreach(System.Collections.Generic.KeyValuePair<System.Guid, AldaVio.ProjectFile.DAL.UnassignedSystems> entry in IncomingCollectionDictionary)
			{
				if(!ThisCollectionlDictionary.ContainsKey(entry.Key))
				{
					AddToThisList.Add(entry.Value);
				}
				if(ThisCollectionlDictionary.ContainsKey(entry.Key))
				{
					if(entry.Value.ModifiedOn > ThisCollectionlDictionary[entry.Key].ModifiedOn)
					{
						//! Check for Time difference elaps stats
						if((entry.Value.ModifiedOn.Value - ThisCollectionlDictionary[entry.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							ReplaceinThisList.Add(IncomingCollectionDictionary[entry.Key]);
						}
					}
				}
			}
			syncStats.CollectionName = es.Destination;
			// FirstToSecond applies changes to this collection and fills the Here counts.
			// SecondToFirst does the same for the incoming collection and the There counts, and
			// Both does both.
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.FirstToSecond)
			{
				syncStats.RecordsAddedHere = AddToThisList.Count;
				syncStats.RecordsConflictingHere = ConflictsThis.Count;
				syncStats.RecordsDeletedHere = ThisDeletedList.Count;
				syncStats.RecordsUpdatedHere= ReplaceinThisList.Count;
			}
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.SecondToFirst)
			{
				syncStats.RecordsAddedThere = AddToThatList.Count;
				syncStats.RecordsConflictingThere= ConflictsThat.Count;
				syncStats.RecordsDeletedThere = ThatDeletedList.Count;
				syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
			}
			syncStats.SyncDirection = syncDirection;
			// Prints the list sizes and the scan time to the console before any change is applied.
			System.Console.WriteLine("ThisDeleteList = " + ThisDeletedList.Count.ToString());
			System.Console.WriteLine("ThatDeleteList = " + ThatDeletedList.Count.ToString());
			System.Console.WriteLine("AddToThisList = " + AddToThisList.Count.ToString());
			System.Console.WriteLine("AddToThatList = " + AddToThatList.Count.ToString());
			System.Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count.ToString());
			System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count.ToString());
			System.Console.WriteLine("ConflictsThis = " + ConflictsThis.Count.ToString());
			System.Console.WriteLine("ConflictsThat = " + ConflictsThat.Count.ToString());
			System.Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed.ToString());
			count = 0;
			int ThinkCount = 0;
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.FirstToSecond)
			{
				// MarkAsDeleted on each row also adds a tombstone to that row's own collection, so
				// the deletion is recorded on the side where it was applied. The total reported to
				// SyncProgress is Count - 1.
				for(int i = ThisDeletedList.Count - 1; i >= 0; i--)
				{
					if(SyncProgress != null)
						SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ThisDeletedList.Count - 1, ThinkCount, "Deleting Items in This"));
					ThisDeletedList[i].MarkAsDeleted();
					ThinkCount++;
				}
			}
			ThinkCount = 0;
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.SecondToFirst)
			{
				for(int i = ThatDeletedList.Count - 1; i >= 0; i--)
				{
					if(SyncProgress != null)
						SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ThatDeletedList.Count - 1, ThinkCount, "Deleting Items in That"));
					ThatDeletedList[i].MarkAsDeleted();
					ThinkCount++;
				}
			}
			count = 0;
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.FirstToSecond)
			{
				foreach(AldaVio.ProjectFile.DAL.UnassignedSystems entry in AddToThisList)
				{
					if(SyncProgress != null)
						SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(AddToThisList.Count, count++, "Adding Items in This"));
					// A new row gets every column whose property name exists in the target
					// metadata, including the key and both timestamps, so the copy keeps the
					// source identity and times.
					temp = AddNew();
					foreach(esColumnMetadata colum in entry.es.Meta.Columns)
					{
						if(temp.es.Meta.Columns.FindByColumnName(colum.PropertyName) != null)
						temp.SetColumn(colum.PropertyName, entry.GetColumn(colum.PropertyName));
					}
				}
			}
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.SecondToFirst)
			{
				count = 0;
				foreach(AldaVio.ProjectFile.DAL.UnassignedSystems entry in AddToThatList)
				{
					if(SyncProgress != null)
						SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(AddToThatList.Count, count++, "Adding Items in That"));
					// Same copy as above, but into the incoming collection.
					temp = IncomingCollection.AddNew();
					foreach(esColumnMetadata colum in entry.es.Meta.Columns)
					{
						if(temp.es.Meta.Columns.FindByColumnName(colum.PropertyName) != null)
						temp.SetColumn(colum.PropertyName, entry.GetColumn(colum.PropertyName));
					}
				}
			}
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.FirstToSecond)
			{
				count = 0;
				foreach(AldaVio.ProjectFile.DAL.UnassignedSystems entry in ReplaceinThisList)
				{
					if(SyncProgress != null)
						SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ReplaceinThisList.Count, count++, "Replacing Items in This"));
					// The row is always found, because replace candidates were taken from keys
					// present on both sides. The key columns are skipped and all other matching
					// columns are overwritten.
					temp = FindByPrimaryKey(entry.SysNameGUID.Value);
					foreach(esColumnMetadata colum in entry.es.Meta.Columns)
					{
						if(!colum.IsInPrimaryKey)
						{
							if(temp.es.Meta.Columns.FindByColumnName(colum.PropertyName) != null)
							temp.SetColumn(colum.PropertyName, entry.GetColumn(colum.PropertyName));
						}
					}
				}
			}
			if(syncDirection == AldaVio.ES.Common.SyncDirection.Both || syncDirection == AldaVio.ES.Common.SyncDirection.SecondToFirst)
			{
				count = 0;
				foreach(AldaVio.ProjectFile.DAL.UnassignedSystems entry in ReplaceInThatList)
				{
					if(SyncProgress != null)
						SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ReplaceInThatList.Count, count++, "Replacing Items in That"));
					// Same overwrite as above, applied to the incoming collection's copy.
					temp = IncomingCollection.FindByPrimaryKey(entry.SysNameGUID.Value);
					foreach(esColumnMetadata colum in entry.es.Meta.Columns)
					{
						if(!colum.IsInPrimaryKey)
						{
							if(temp.es.Meta.Columns.FindByColumnName(colum.PropertyName) != null)
							temp.SetColumn(colum.PropertyName, entry.GetColumn(colum.PropertyName));
						}
					}
				}
			}
			count = 0;
			// Conflicts are written and saved whenever a conflict collection is given, whatever
			// the sync direction; each conflict row is a full column copy of the live row.
			if(conflictHereCollection != null)
			{
				foreach(AldaVio.ProjectFile.DAL.UnassignedSystems entry in ConflictsThis)
				{
					if(SyncProgress != null)
						SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ConflictsThis.Count, count++, "Updating Conflicts Tables"));
					temp = conflictHereCollection.AddNew();
					foreach(esColumnMetadata colum in entry.es.Meta.Columns)
					{
						if(temp.es.Meta.Columns.FindByColumnName(colum.PropertyName) != null)
						temp.SetColumn(colum.PropertyName, entry.GetColumn(colum.PropertyName));
					}
				}
				conflictHereCollection.Save();
			}
			count = 0;
			if(conflictThereCollection != null)
			{
				foreach(AldaVio.ProjectFile.DAL.UnassignedSystems entry in ConflictsThat)
				{
					if(SyncProgress != null)
						SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ConflictsThat.Count, count++, "Updating Conflicts Tables"));
					temp = conflictThereCollection.AddNew();
					foreach(esColumnMetadata colum in entry.es.Meta.Columns)
					{
						if(temp.es.Meta.Columns.FindByColumnName(colum.PropertyName) != null)
						temp.SetColumn(colum.PropertyName, entry.GetColumn(colum.PropertyName));
					}
				}
				conflictThereCollection.Save();
			}
			// The flag is raised on both sides before saving and lowered afterwards, and each side
			// is saved only if it has pending changes.
			isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			if(IsDirty)
				Save();
			if(IncomingCollection.IsDirty)
				IncomingCollection.Save();
			isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			stopWatch.Stop();
			System.Console.WriteLine("Elapsed Time = "+stopWatch.Elapsed.ToString());
			if(SyncProgress != null)
				SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(10 ,0, "Done"));
			// Reports this collection's count, or the incoming count when this one is empty.
			syncStats.FinalRecordCount = (Count != 0 ? Count : IncomingCollection.Count);
			syncStats.ElapsedTime = stopWatch.Elapsed;
			return syncStats;
		}
		#endregion
		#region Save's

		/// <summary>
		/// Used for saving a Correct Collection
		/// </summary>
		public override void Save()
		{
			// Tombstones are saved first, and any exception from that save is caught and ignored,
			// so the rows are saved either way.
			try
			{
				
				GetTombstonesCollection().Save();
			}
			catch(System.Exception)
			{
				
			}
			// Outside a sync, modified or dirty rows get ModifiedOn set to local now and added
			// rows get CreatedOn; these are the times Sync compares.
			if(!isSyncSave)
			{
				foreach(AldaVio.ProjectFile.DAL.UnassignedSystems entry in this)
				{
					if(entry.es.IsModified)
					{
						entry.ModifiedOn = System.DateTime.Now;
					}
					if(entry.es.IsDirty)
					{
						entry.ModifiedOn = System.DateTime.Now;
					}
					if(entry.es.IsAdded)
					{
						entry.CreatedOn = System.DateTime.Now;
					}
				}
			}
            base.Save();
		}

        public override bool LoadAll()
        {
			// Pending tombstones are discarded before reloading, so they do not refer to rows that
			// the reload replaces.
			GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Used for Reject Changes for both the UnassignedSystems and UnassignedSystemsTombstones
		/// </summary>
		public override void RejectChanges()
		{
			// Undoes the tombstones queued by MarkAsDeleted along with the row changes themselves.
			GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}
		#endregion
		#region GetDictionary - Functions

		/// <summary>
		/// Used for Loading you current collection into a Datatype of dictionary
		/// </summary>
		public System.Collections.Generic.Dictionary<System.Guid, AldaVio.ProjectFile.DAL.UnassignedSystems> GetDictionary()
		{
			// Reloads the collection first, so any unsaved rows are not in the result.
			// Dictionary.Add throws on a duplicate key, and .Value throws on a null SysNameGUID.
			LoadAll();
			System.Collections.Generic.Dictionary<System.Guid, AldaVio.ProjectFile.DAL.UnassignedSystems> temp = new  System.Collections.Generic.Dictionary<System.Guid,AldaVio.ProjectFile.DAL.UnassignedSystems>();
			foreach (AldaVio.ProjectFile.DAL.UnassignedSystems entry in this)
			{
				temp.Add(entry.SysNameGUID.Value,entry);
			}
			return temp;
		}
		#endregion
		#region Find_a_Row - Functions

		/// <summary>
		/// This function returns a UnassignedSystems and it's data if it is found based on its PK
		/// </summary>
		public AldaVio.ProjectFile.DAL.UnassignedSystems FindByPrimaryKey(System.Guid sysNameGUID)
		{
			// Linear scan: it returns null when no row matches and throws if more than one does.
			return this.SingleOrDefault(e => e.SysNameGUID.HasValue && e.SysNameGUID == sysNameGUID);
		}
		#endregion

		#region WCF Proxy Stub

        public static implicit operator AldaVio.ProjectFile.DAL.UnassignedSystemsCollectionProxyStub(AldaVio.ProjectFile.DAL.UnassignedSystemsCollection coll)
        {
            return new AldaVio.ProjectFile.DAL.UnassignedSystemsCollectionProxyStub(coll);
        }
		#endregion


		#region DeleteUnassignedSystemByDrawing - Functions

		/// <summary>
		/// Runs a direct SQL delete of every row for the given drawing and returns the affected row
		/// count. No entities are loaded, so no tombstones are written.
		/// </summary>
		public int DeleteUnassignedSystemByDrawing(System.Guid drawingGUID)
		{
			esParameters esParams = new esParameters();
			esParams.Add("drawingGUID",drawingGUID);

			// A schema such as "dbo" gives "dbo.UnassignedSystems"; an empty or null schema leaves
			// the table name unqualified.
			string schemaStr = String.IsNullOrEmpty(this.es.Connection.Schema) ? String.Empty : this.es.Connection.Schema + ".";
			string strSql = String.Empty;
			strSql += " delete from "+ schemaStr +"UnassignedSystems";
			strSql += " Where FKDrawing = @drawingGUID";
			return this.ExecuteNonQuery(esQueryType.Text, strSql, esParams);
		}
		#endregion


		#region DeleteAllUnassignedSystem - Functions

		/// <summary>
		/// Deletes every row in the table through SQL, also without writing tombstones.
		/// </summary>
		public int DeleteAllUnassignedSystem()
		{

			string schemaStr = String.IsNullOrEmpty(this.es.Connection.Schema) ? String.Empty : this.es.Connection.Schema + ".";
			string strSql = String.Empty;
			strSql += " delete from "+ schemaStr +"UnassignedSystems";
			return this.ExecuteNonQuery(esQueryType.Text, strSql);
		}
		#endregion


		#region ExecCountAll - Functions

		public int ExecCountAll()
		{

			string schemaStr = String.IsNullOrEmpty(this.es.Connection.Schema) ? String.Empty : this.es.Connection.Schema + ".";
			string strSql = String.Empty;
			strSql += " Select Count(*) FROM "+ schemaStr +"UnassignedSystems";
			// The unboxing cast succeeds only when the provider returns the count as a boxed
			// Int32.
			return (int)this.ExecuteScalar(esQueryType.Text, strSql);
		}
		#endregion


		#region DeleteUnassignedSystem - Functions

		/// <summary>
		/// Deletes the rows that match both the drawing and the figure handle, with both values
		/// passed as parameters.
		/// </summary>
		public int DeleteUnassignedSystem(System.Guid drawingGUID, string handleString)
		{
			esParameters esParams = new esParameters();
			esParams.Add("drawingGUID",drawingGUID);
			esParams.Add("handleString",handleString);

			string schemaStr = String.IsNullOrEmpty(this.es.Connection.Schema) ? String.Empty : this.es.Connection.Schema + ".";
			string strSql = String.Empty;
			strSql += " delete from "+ schemaStr +"UnassignedSystems";
			strSql += " Where FKDrawing = @drawingGUID AND FigureHandle = @handleString";
			return this.ExecuteNonQuery(esQueryType.Text, strSql, esParams);
		}
		#endregion


		#region InsertUnassignedSystem - Functions

		/// <summary>
		/// Inserts one row through SQL, copying the entity type, equipment name and manufacturer
		/// from the given system and using a new GUID as the key on each call. The SQL sets no
		/// ModifiedOn or CreatedOn.
		/// </summary>
		public int InsertUnassignedSystem(AldaVio.ProjectFile.DAL.Systems sys, System.Guid drawingGUId, string figureHandle)
		{

			string schemaStr = String.IsNullOrEmpty(this.es.Connection.Schema) ? String.Empty : this.es.Connection.Schema + ".";
			esParameters esParams = new esParameters();

			string strSql = String.Empty;
			strSql += " INSERT INTO "+ schemaStr +"UnassignedSystems";
			strSql += " (";
			strSql += " EntityType,";
			strSql += " EquipmentName,";
			strSql += " FigureHandle,";
			strSql += " FKDrawing,";
			strSql += " Manufacturer,";
			strSql += " SysNameGUID";
			strSql += " )";
			strSql += " VALUES";
			strSql += " (";
			strSql += " @EntityType,";
			strSql += " @EquipmentName,";
			strSql += " @FigureHandle,";
			strSql += " @FKDrawing,";
			strSql += " @Manufacturer,";
			strSql += " @SysNameGUID";
			strSql += " )";
			esParams.Add("EntityType", sys.EntityType);
			esParams.Add("EquipmentName", sys.EquipmentName);
			esParams.Add("FigureHandle", figureHandle);
			esParams.Add("FKDrawing", drawingGUId);
			esParams.Add("Manufacturer", sys.Manufacturer);
			esParams.Add("SysNameGUID", Guid.NewGuid());
			return this.ExecuteNonQuery(esQueryType.Text, strSql, esParams);
		}
		#endregion


		/// <summary>
		/// Wraps the collection for WCF transfer. The implicit operators convert in both
		/// directions, so either type can be passed where the other is expected.
		/// </summary>
		[DataContract, KnownType(typeof(UnassignedSystems))]
        public class UnassignedSystemsCollectionWCFPacket : esCollectionWCFPacket<UnassignedSystemsCollection>
		{
            public static implicit operator UnassignedSystemsCollection(UnassignedSystemsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
            public static implicit operator UnassignedSystemsCollectionWCFPacket(UnassignedSystemsCollection collection)
			{
				UnassignedSystemsCollectionWCFPacket packet = new UnassignedSystemsCollectionWCFPacket();
				packet.Collection = collection;
				return packet;
			}
		}
    }
}
