/*
 * Holds a collection of SalesMasterData rows and reconciles it with a second collection of the
 * same type. Sync reloads both sides and their tombstone collections. It uses tombstones to queue
 * deletions, then compares the remaining keys and ModifiedOn stamps to queue additions and
 * replacements on each side. It applies the queued work according to the direction, copies
 * conflicting rows into optional conflict collections, and saves both sides with isSyncSave
 * raised. The tombstone collection is created lazily and shares this collection's connection. Save
 * stores it before the rows, while LoadAll and RejectChanges discard its pending changes first.
 */
#region Using directives

using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;

#endregion


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Contains an collection of SalesMasterData objects
	/// </summary>
	[Serializable()]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("SalesMasterDataCollection")]
	public class SalesMasterDataCollection : esSalesMasterDataCollection
    {
		#region Constructors

		public SalesMasterDataCollection()
		{

		}

		/// <summary>
		/// Only the connection name is taken from the element; the rest of conn is not copied onto
		/// this collection.
		/// </summary>
		public SalesMasterDataCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		#endregion

		#region SyncProgress Event

		/// <summary>
		/// Sync raises this at the start, once per item in every apply loop, and with "Done" at the
		/// end; each call passes a total, a position and a message.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;

		#endregion

		#region Tombstone field and accessor

		/// <summary>
		/// Created on the first call to GetTombstonesCollection and reused afterwards by Sync,
		/// Save, LoadAll and RejectChanges.
		/// </summary>
		private SalesMasterDataTombstonesCollection tombstonesCollection;
		
		public SalesMasterDataTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new SalesMasterDataTombstonesCollection();
				// The tombstones share this collection's connection object, so they are read and
				// saved against the same database as the rows.
				tombstonesCollection.es.Connection = es.Connection;
			}
			
			return tombstonesCollection;
		}
		
		#endregion

		#region Sync Members

		/// <summary>
		/// While true, Save leaves ModifiedOn and CreatedOn alone, so rows copied during Sync keep
		/// the stamps of their source. Sync raises it on both collections around the final saves
		/// and lowers it afterwards.
		/// </summary>
		private bool isSyncSave;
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
		/// Reconciles this collection (here) with IncomingCollection (there) and returns counts of
		/// the work done. For example, a key only here is added there, a key on a tombstone is
		/// deleted on both sides, and a row newer there by more than one second overwrites the row
		/// here. Stats for here are filled when the direction is Both or Other, and stats for there
		/// when it is Both or That.
		/// </summary>
		public SyncStats Sync(SalesMasterDataCollection IncomingCollection, SyncDirection syncDirection,
				ConflictDirective conflictDirective, SalesMasterDataCollection conflictHereCollection, 
				SalesMasterDataCollection conflictThereCollection)
		{   
			// Times the whole call, including the saves; its value at the end of the scan is
			// printed, and its final value goes into ElapsedTime.
			Stopwatch syncCompareSw = new Stopwatch();
			syncCompareSw.Start();
            
			SyncStats syncStats = new SyncStats();
			syncStats.CollectionName = es.Destination;
			
			//-------------------------------------------------------
			// Setup return sync stats
			//-------------------------------------------------------
			if (IncomingCollection == null)
			{
				// Thrown before anything is loaded, so neither side is touched.
				throw new NullReferenceException("IncomingCollection cannot be null");				
			}
			
			// Bad args to a conflict resolver
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.Other)
			{
				// With directive Other, a missing conflict collection on either side ends the call
				// before any loading, and the returned stats hold only CollectionName.
				return syncStats;				
			}
			
			// Bad args to a conflict resolver
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.Other)
			{
				return syncStats;
			}
			
			//-------------------------------------------------------
			// Raise Sync Progress
			//-------------------------------------------------------
			if (SyncProgress != null)
				SyncProgress(this, new DALProgressEventArgs(Count, 0, "Beginning Comparison"));
			
			//-------------------------------------------------------
			// Create the sync lists
			//-------------------------------------------------------
			List<SalesMasterData> ThisDeleteList = new List<SalesMasterData>(); 
			// The lists only gather work during the scan; no row changes until both scans end, so
			// the comparison sees both sides as loaded.
			List<SalesMasterData> ThatDeleteList = new List<SalesMasterData>();
            List<SalesMasterData> AddToThisList = new List<SalesMasterData>();
            List<SalesMasterData> AddToThatList = new List<SalesMasterData>();
			List<SalesMasterData> ReplaceInThisList = new List<SalesMasterData>();
			List<SalesMasterData> ReplaceInThatList = new List<SalesMasterData>();
			List<SalesMasterData> ConflictsHere = new List<SalesMasterData>();
			List<SalesMasterData> ConflictsThere = new List<SalesMasterData>();
            
            //=======================================================================================
            // PERFORMANCE 1.0 - Get dictionary of Primary Keys	
            //=======================================================================================
            Dictionary<System.Guid, SalesMasterData> dicSalesMasterDataHere = this.GetDictionary();
            // Each GetDictionary call reloads its collection through LoadAll, which also discards
            // pending tombstone changes, and then keys the rows by SalesMasterGUID.
            Dictionary<System.Guid, SalesMasterData> dicSalesMasterDataThere = IncomingCollection.GetDictionary();

		 	SalesMasterDataTombstonesCollection tombstonesHere = this.GetTombstonesCollection();
			SalesMasterDataTombstonesCollection tombstonesThere = IncomingCollection.GetTombstonesCollection();
			
			// Loading the tombstones after GetDictionary means each side's tombstones and rows
			// come from the same reload.
			tombstonesHere.LoadAll();
  			tombstonesThere.LoadAll();
				
			//=======================================================================================
			// Add and Removes based on Tombstones
			//=======================================================================================                
			foreach (SalesMasterDataTombstones ts in tombstonesHere)
			{
				// Tombstones without a DeletedPK are skipped.
				if (ts.DeletedPK != null)
				{
					if(dicSalesMasterDataHere.ContainsKey(ts.DeletedPK.Value))
					{
                        // A row changed after its DeletedDate is recorded as a conflict but still
                        // queued for deletion. For example, ModifiedOn 10:05 against DeletedDate
                        // 10:00 puts the row in both ConflictsHere and ThisDeleteList.
                        if (dicSalesMasterDataHere[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
						{
							ConflictsHere.Add(dicSalesMasterDataHere[ts.DeletedPK.Value]);
						}
                        
                        ThisDeleteList.Add(dicSalesMasterDataHere[ts.DeletedPK.Value]);
						// Removing the key keeps the row out of the add and replace scan below. A
						// later tombstone with the same key then finds nothing, so the row is
						// queued only once.
						dicSalesMasterDataHere.Remove(ts.DeletedPK.Value);
					}   
                    
                   	// The same tombstone is applied to the incoming side, so a delete recorded
                   	// here removes the row there as well.
                   	if (dicSalesMasterDataThere.ContainsKey(ts.DeletedPK.Value))
					{
						if (dicSalesMasterDataThere[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
						{
							ConflictsThere.Add(dicSalesMasterDataThere[ts.DeletedPK.Value]);
						}

						ThatDeleteList.Add(dicSalesMasterDataThere[ts.DeletedPK.Value]);
						dicSalesMasterDataThere.Remove(ts.DeletedPK.Value);
					}             
		   		}
			}
            
            // Incoming tombstones are applied to both dictionaries in the same way. Keys already
            // removed by the first loop no longer match.
            foreach (SalesMasterDataTombstones ts in tombstonesThere)
			{
				if (ts.DeletedPK != null)
				{
					if(dicSalesMasterDataHere.ContainsKey(ts.DeletedPK.Value))
					{
                        if (dicSalesMasterDataHere[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
						{
							ConflictsHere.Add(dicSalesMasterDataHere[ts.DeletedPK.Value]);
						}
                        
                        ThisDeleteList.Add(dicSalesMasterDataHere[ts.DeletedPK.Value]);
						dicSalesMasterDataHere.Remove(ts.DeletedPK.Value);
					}   
                    
                   	if (dicSalesMasterDataThere.ContainsKey(ts.DeletedPK.Value))
					{
						if (dicSalesMasterDataThere[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
						{
							ConflictsThere.Add(dicSalesMasterDataThere[ts.DeletedPK.Value]);
						}

						ThatDeleteList.Add(dicSalesMasterDataThere[ts.DeletedPK.Value]);
						dicSalesMasterDataThere.Remove(ts.DeletedPK.Value);
					}           
				}
			}

            //=======================================================================================
            // Update Dictionary Indexes
            //=======================================================================================
			foreach(KeyValuePair<System.Guid, SalesMasterData> kvThis in dicSalesMasterDataHere)
			{
				// A key that survives only here becomes an add on the incoming side.
				if (!dicSalesMasterDataThere.ContainsKey(kvThis.Key))
				{
					AddToThatList.Add(kvThis.Value);
				}

                if (dicSalesMasterDataThere.ContainsKey(kvThis.Key))
				{    
                    // If either ModifiedOn is null, the lifted comparison is false, so the .Value
                    // reads below run only when both stamps exist.
                    if (kvThis.Value.ModifiedOn > dicSalesMasterDataThere[kvThis.Key].ModifiedOn)
                    {
						// Differences of one second or less are ignored. For example, 10:00:00.5
						// against 10:00:00 queues nothing, while 10:00:02 against 10:00:00 queues
						// a replacement there.
						if ((kvThis.Value.ModifiedOn.Value - dicSalesMasterDataThere[kvThis.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							ReplaceInThatList.Add(dicSalesMasterDataHere[kvThis.Key]);
						}
                    }
				}
			}
			
			foreach(KeyValuePair<System.Guid, SalesMasterData> kvThere in dicSalesMasterDataThere)
			{
				// This mirrors the loop above: a key only there is added here, and a row newer
				// there by more than one second replaces the row here.
				if (!dicSalesMasterDataHere.ContainsKey(kvThere.Key))
				{
					AddToThisList.Add(kvThere.Value);
				}

                if (dicSalesMasterDataHere.ContainsKey(kvThere.Key))
				{    
                    if (kvThere.Value.ModifiedOn > dicSalesMasterDataHere[kvThere.Key].ModifiedOn)
                    {
                        if ((kvThere.Value.ModifiedOn.Value - dicSalesMasterDataHere[kvThere.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							ReplaceInThisList.Add(dicSalesMasterDataThere[kvThere.Key]);
						}
                    }
				}
			}

			syncStats.CollectionName = this.es.Destination;
			
			// Set Sync Stats
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Other)
			{
				syncStats.RecordsAddedHere = AddToThisList.Count;
				syncStats.RecordsConflictingHere = ConflictsHere.Count;
				syncStats.RecordsDeletedHere = ThisDeleteList.Count;
				syncStats.RecordsUpdatedHere = ReplaceInThisList.Count;		
			}
			
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.That)
			{
				syncStats.RecordsAddedThere = AddToThatList.Count;
				syncStats.RecordsConflictingThere = ConflictsThere.Count;
				syncStats.RecordsDeletedThere = ThatDeleteList.Count;
				syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
			}
			
			syncStats.SyncDirection = syncDirection;
            
            //===============================================================================
            // Compare Spinning is Done - Update Membership
            //===============================================================================
           	System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            System.Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            System.Console.WriteLine("ConflictsThis = " + ConflictsHere.Count);
            System.Console.WriteLine("ConflictsThat = " + ConflictsThere.Count);
			System.Console.WriteLine("Elapsed Time to scan for changes = " + syncCompareSw.Elapsed);
			
			//===============================================================================
			// Process Line Items
			//===============================================================================
			int index = 0;
			int index2 = 0;
			SalesMasterData item;
				
			//===============================================================================
			// 1. Deletes
			//===============================================================================
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Other)
			{		
				// The list is walked from the end while index2 counts up for progress. In the
				// delete loops the reported total is Count - 1, so with 3 items the positions run
				// 0, 1, 2 against a total of 2.
				for (index = ThisDeleteList.Count - 1; index >= 0 ; index--)
				{
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, index2, "Deleting Items in This"));
      
					// MarkAsDeleted only flags the row; the database delete happens in the Save
					// near the end.
					ThisDeleteList[index].MarkAsDeleted();
					index2++;
				}
			}

			index2 = 0;	
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.That)
			{		
				for (index = ThatDeleteList.Count - 1; index >= 0 ; index--)
				{
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, index2, "Deleting Items in That"));
                        
					ThatDeleteList[index].MarkAsDeleted();
					index2++;
				}
			}
            
			//===============================================================================
			// 2. Adds
			//===============================================================================
			index = 0;
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Other)
			{							
				foreach (SalesMasterData itemThere in AddToThisList)
				{ 	
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, index++, "Adding Items in This"));
                      
					// Values are copied by property name, skipping columns the new row's metadata
					// lacks. The key columns are included, so the added row keeps the source
					// SalesMasterGUID.
					item = AddNew();
					foreach (esColumnMetadata column in itemThere.es.Meta.Columns)
					{
						if (item.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
						{
							item.SetColumn(column.PropertyName, itemThere.GetColumn(column.PropertyName));
						}
					}
				}
			}
			
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.That)
			{							
				index = 0;
				foreach (SalesMasterData itemHere in AddToThatList)
				{ 	
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, index++, "Adding Items in That"));

					// The new row is created in IncomingCollection, so it is stored by that
					// collection's Save.
					item = IncomingCollection.AddNew();
					foreach (esColumnMetadata column in itemHere.es.Meta.Columns)
					{
						if (item.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
						{
							item.SetColumn(column.PropertyName, itemHere.GetColumn(column.PropertyName));
						}
					}
				}
			}

			//===============================================================================
			// 3. Replaces
			//===============================================================================
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Other)
			{							
				index = 0;
				foreach (SalesMasterData itemThere in ReplaceInThisList)
				{ 	
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, index++, "Replacing Items in This"));
               
					// The key was in both dictionaries, so a row with it exists in this
					// collection; rows queued for deletion had their keys removed before this list
					// was built.
					SalesMasterData match = FindByPrimaryKey(itemThere.SalesMasterGUID.Value);
					
					foreach (esColumnMetadata column in itemThere.es.Meta.Columns)
					{
						// Key columns are skipped so the matched row keeps its identity. The other
						// columns, ModifiedOn included, are overwritten and are not restamped by
						// Save because isSyncSave is set.
						if (!column.IsInPrimaryKey)
						{
							if (match.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
							{
								match.SetColumn(column.PropertyName, itemThere.GetColumn(column.PropertyName));
							}
						}
					}
				}
			}
	
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.That)
			{							
				index = 0;
				foreach (SalesMasterData itemHere in ReplaceInThatList)
				{ 	
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, index++, "Replacing Items in That"));
        
					SalesMasterData match = IncomingCollection.FindByPrimaryKey(itemHere.SalesMasterGUID.Value);
					
					foreach (esColumnMetadata column in itemHere.es.Meta.Columns)
					{
						if (!column.IsInPrimaryKey)
						{
							if (match.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
							{
								match.SetColumn(column.PropertyName, itemHere.GetColumn(column.PropertyName));
							}
						}
					}
				}
			}
	     

			//===============================================================================
			// 4. Conflcits
			//===============================================================================
			index = 0;
			// Conflicting rows are copied whenever a conflict collection is given, whatever the
			// direction or directive, and that collection is saved at once.
			if (conflictHereCollection != null)
			{
				foreach (SalesMasterData itemThere in ConflictsHere)
				{ 	
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ConflictsHere.Count, index++, "Updating Conflicts Tables"));
                      
					item = conflictHereCollection.AddNew();
					foreach (esColumnMetadata column in itemThere.es.Meta.Columns)
					{
						if (item.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
						{
							item.SetColumn(column.PropertyName, itemThere.GetColumn(column.PropertyName));
						}
					}
				}
				
				conflictHereCollection.Save();
			}

			index = 0;
			if (conflictThereCollection != null)
			{
				foreach (SalesMasterData itemHere in ConflictsThere)
				{ 	
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ConflictsThere.Count, index++, "Updating Conflicts Tables"));

					item = conflictThereCollection.AddNew();
					foreach (esColumnMetadata column in itemHere.es.Meta.Columns)
					{
						if (item.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
						{
							item.SetColumn(column.PropertyName, itemHere.GetColumn(column.PropertyName));
						}
					}
				}
				
				conflictThereCollection.Save();
			}
			
			//===============================================================================
			// Save Sync
			//===============================================================================
			isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			// Each side is saved only when it has pending changes; the Save override stores the
			// tombstone collection before the rows.
			if (this.IsDirty)
				this.Save();
				
			if (IncomingCollection.IsDirty)
				IncomingCollection.Save();

			isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			
			syncCompareSw.Stop();
			System.Console.WriteLine("Elapsed Time = " + syncCompareSw.Elapsed);
			
			//-------------------------------------------------------
			// Raise Sync Progress
			//-------------------------------------------------------
			if (SyncProgress != null)
				SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			
			// Reports this collection's count, or the incoming count when this one is empty; for
			// example, 0 here and 12 there gives 12.
			syncStats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
            syncStats.ElapsedTime = syncCompareSw.Elapsed;
			
			return syncStats;
		}

		#endregion

		#region Save Override

		/// <summary>
		/// Saves the tombstone collection first; any exception from that step is caught and
		/// discarded, and the rows are saved regardless.
		/// </summary>
		public override void Save()
		{
			try
			{
				SalesMasterDataTombstonesCollection tombstones = this.GetTombstonesCollection();
				tombstones.Save();
			}
			catch (System.Exception)
			{
			}

			// Outside Sync, rows that are modified or dirty get ModifiedOn set to local now, and
			// added rows get CreatedOn. These are the stamps that Sync compares.
			if (!isSyncSave)
			{
				foreach (SalesMasterData item in this)
				{
					if (item.es.IsModified)
					{ 
						item.ModifiedOn = DateTime.Now;
					}
					
					if (item.es.IsDirty)
					{ 
						item.ModifiedOn = DateTime.Now;
					}
					
					if (item.es.IsAdded)
					{ 
						item.CreatedOn = DateTime.Now;
					}
				}
			}
			
			base.Save();
		}

		#endregion

		#region LoadAll Override

		/// <summary>
		/// Pending tombstone changes are discarded before the rows are reloaded, so tombstones
		/// queued against rows that are about to be replaced are not kept.
		/// </summary>
		public override bool LoadAll()
		{
			SalesMasterDataTombstonesCollection tombstones = this.GetTombstonesCollection();	
			tombstones.RejectChanges();
	
			bool val = base.LoadAll();
			return val;
		}

		#endregion

		#region RejectChanges Override

		/// <summary>
		/// Discards pending tombstones together with the row changes, so undoing a delete does not
		/// leave its tombstone to be saved.
		/// </summary>
		public override void RejectChanges()
		{
			SalesMasterDataTombstonesCollection tombstones = this.GetTombstonesCollection();	
			tombstones.RejectChanges();

			base.RejectChanges();
		}

		#endregion

		#region GetDictionary()

		/// <summary>
		/// Load all records from the database, and convert them to a dictionary
		/// </summary>
		public Dictionary<System.Guid, SalesMasterData> GetDictionary()
		{
			// Reloads from the database first, so the dictionary reflects stored rows rather than
			// the collection's current in-memory state.
			this.LoadAll();
			Dictionary<System.Guid, SalesMasterData> dic = new Dictionary<System.Guid, SalesMasterData>();

            foreach (SalesMasterData item in this)
			{
				// The .Value read throws for a row whose SalesMasterGUID is null, and
				// Dictionary.Add throws if two rows share a GUID.
				dic.Add(item.SalesMasterGUID.Value, item);
			}
			
			return dic;
		}
    
        /// <summary>
		/// Find the item with the given primary key in this collection
		/// </summary>
        public SalesMasterData FindByPrimaryKey(System.Guid salesMasterGUID)
        {
            // This is a linear scan of the collection; SingleOrDefault returns null when no row
            // matches and throws when more than one does.
            return Enumerable.SingleOrDefault(this, delegate(SalesMasterData e)
            {return e.SalesMasterGUID == salesMasterGUID;});
        }

		#endregion

		#region Implicit Type Cast Operators

		/// <summary>
		/// Lets a collection be passed wherever a SalesMasterDataCollectionProxyStub is expected by
		/// wrapping it in a new stub.
		/// </summary>
		public static implicit operator SalesMasterDataCollectionProxyStub(SalesMasterDataCollection coll)
		{
			return new SalesMasterDataCollectionProxyStub(coll);
		}

		#endregion

		#region WCF Packet

		/// <summary>
		/// Converts implicitly in both directions: it unwraps to its Collection, or wraps a
		/// collection in a new packet.
		/// </summary>
		[DataContract]
		[KnownType(typeof(SalesMasterData))]
		public class SalesMasterDataCollectionWCFPacket : esCollectionWCFPacket<SalesMasterDataCollection>
		{
			public static implicit operator SalesMasterDataCollection(SalesMasterDataCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator SalesMasterDataCollectionWCFPacket(SalesMasterDataCollection collection)
			{
				return new SalesMasterDataCollectionWCFPacket() { Collection = collection };
			}
		}

		#endregion
	}
}
