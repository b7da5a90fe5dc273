using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using AldaVio.ES.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("BOMDetailCollection")]
	[CollectionDataContract]
	[DebuggerDisplay("Count = {Count}")]
	public class BOMDetailCollection : esBOMDetailCollection, IEnumerable<BOMDetail>
	{
		#region "Offline Variables"
		/// <summary>
		/// Created on first call to GetTombstonesCollection.
		/// </summary>
		private BOMDetailTombstonesCollection tombstonesCollection = null;
		/// <summary>
		/// While true, Save leaves ModifiedOn and CreatedOn as they were copied instead of stamping
		/// the current time.
		/// </summary>
		private bool isSyncSave = false;
		public event DALSyncProgressHandler SyncProgress;
		#endregion


		#region Constructors
		
		public BOMDetailCollection() : base()
		{
		}
		
		public BOMDetailCollection(esConnectionElement conn) : base()
		{
			this.es.Connection.Name = conn.Name;
		}
		
		#endregion



		#region "Offline Methods"

	/// <summary>
	/// The connection is copied only when the tombstone collection is created, so later connection
	/// changes here are not followed.
	/// </summary>
	public BOMDetailTombstonesCollection GetTombstonesCollection()
	{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new BOMDetailTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;

			}
			return tombstonesCollection;
	}

	#region Sync Additions

	#region Old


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

	#endregion

	/// <summary>
	/// Compares this collection with IncomingCollection by BomDetailGUID. A tombstone on either
	/// side deletes the row on both sides, even if it was edited later; such late edits are also
	/// listed as conflicts. A row present on one side only is added to the other. The copy newer by
	/// more than one second replaces the older one. syncDirection limits which side is written.
	/// </summary>
	public SyncStats Sync(BOMDetailCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, BOMDetailCollection conflictHereCollection, BOMDetailCollection conflictThereCollection)
{
	// Container for Stats
	SyncStats Stats = new SyncStats();

	//Start our sync Stopwatch
	Stopwatch SyncClock = new Stopwatch();
	SyncClock.Start();

	//set some initial stats
	Stats.CollectionName = this.es.Destination;
	
	if (IncomingCollection == null)
	{
		throw new NullReferenceException("IncomingCollection cannot be null");
	}

	// Manual conflict handling needs both conflict collections. Without them, empty stats are
	// returned and nothing is changed.
	if (conflictHereCollection == null && conflictDirective == ConflictDirective.Manual)
	{
		return Stats;
	}

	if (conflictThereCollection == null && conflictDirective == ConflictDirective.Manual)
	{
		return Stats;
	}
	if (SyncProgress != null)
	{
		SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
	}

	List<BOMDetail> ThisDeleteList = new List<BOMDetail>();
	List<BOMDetail> ThatDeleteList = new List<BOMDetail>();

	List<BOMDetail> AddToThisList = new List<BOMDetail>();
	List<BOMDetail> AddToThatList = new List<BOMDetail>();

	List<BOMDetail> ReplaceinThisList = new List<BOMDetail>();
	List<BOMDetail> ReplaceInThatList = new List<BOMDetail>();

	List<BOMDetail> ConflictsThat = new List<BOMDetail>();
	List<BOMDetail> ConflictsThis = new List<BOMDetail>();

	// build a dictionary of the collection we are comparing to
	Dictionary<System.Guid, BOMDetail> dctThis = GetDictionary();
	// GetDictionary reloads each collection. That LoadAll also rejects pending tombstones, so only
	// tombstones already saved take part below.
	Dictionary<System.Guid, BOMDetail> dctThat = IncomingCollection.GetDictionary();

	//load up our tombstones
	var tombstonesThis = GetTombstonesCollection();
	var tombstonesThat = IncomingCollection.GetTombstonesCollection();

	// Load up our Deletes
	tombstonesThis.LoadAll();
	tombstonesThat.LoadAll();

	// Removing a tombstoned key from the dictionaries keeps the later passes from adding or
	// replacing that row. A key tombstoned on both sides is therefore handled only once.
	foreach (var tombstone in tombstonesThis)
	{
		//if we have a pk            
		if (tombstone.DeletedPK.HasValue)
		{
			// if this exists in the This collection
			if (dctThis.ContainsKey(tombstone.DeletedPK.Value))
			{
				// if there are changes since the Delete was stamped
				if (dctThis[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
				{
					ConflictsThis.Add(dctThis[tombstone.DeletedPK.Value]);
				}
				// ignore any subsequent changes 
				ThisDeleteList.Add(dctThis[tombstone.DeletedPK.Value]);
				dctThis.Remove(tombstone.DeletedPK.Value);
			}
			if (dctThat.ContainsKey(tombstone.DeletedPK.Value))
			{
				// if there are changes since the Delete was stamped
				if (dctThat[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
				{
					ConflictsThat.Add(dctThat[tombstone.DeletedPK.Value]);
				}
				// we have this record in the other, it was deleted, so mark it delete regardless of changes
				// the ModifiedDate conflict will determine if the data rolls back.

				ThatDeleteList.Add(dctThat[tombstone.DeletedPK.Value]);
				dctThat.Remove(tombstone.DeletedPK.Value);
			}
		}
		// any item deleted in the past from both Archives are ignored.
	}

	//do the same for "that"
	foreach (var tombstone in tombstonesThat)
	{
		//if we have a pk            
		if (tombstone.DeletedPK.HasValue)
		{
			// if this exists in the This collection
			if (dctThis.ContainsKey(tombstone.DeletedPK.Value))
			{
				// if there are changes since the Delete was stamped
				if (dctThis[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
				{
					ConflictsThis.Add(dctThis[tombstone.DeletedPK.Value]);
				}
				// ignore any subsequent changes 
				ThisDeleteList.Add(dctThis[tombstone.DeletedPK.Value]);
				dctThis.Remove(tombstone.DeletedPK.Value);
			}
			if (dctThat.ContainsKey(tombstone.DeletedPK.Value))
			{
				// if there are changes since the Delete was stamped
				if (dctThat[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
				{
					ConflictsThat.Add(dctThat[tombstone.DeletedPK.Value]);
				}
				// we have this record in the other, it was deleted, so mark it delete regardless of changes
				// the ModifiedDate conflict will determine if the data rolls back.
				ThatDeleteList.Add(dctThat[tombstone.DeletedPK.Value]);
				dctThat.Remove(tombstone.DeletedPK.Value);
			}
		}
		// any item deleted in the past from both Archives are ignored.
	}


	// Pick up the stragglers
	foreach (KeyValuePair<System.Guid, BOMDetail> thisItem in dctThis)
	{
		// if this item is not in the IncomingCollection at all
		if (!dctThat.ContainsKey(thisItem.Key))
		{
			//queue the item for adding there
			AddToThatList.Add(thisItem.Value);
		}
		// further investigation required
		if (dctThat.ContainsKey(thisItem.Key))
		{
			// if "this" is more recent than "that"
			if (thisItem.Value.ModifiedOn > dctThat[thisItem.Key].ModifiedOn)
			{
				    // and it is more recent by more than a few seconds..
					if ((thisItem.Value.ModifiedOn.Value - dctThat[thisItem.Key].ModifiedOn.Value).TotalSeconds > 1)
					{
						// Gaps of one second or less count as the same edit. For example,
						// 10:00:00.4 against 10:00:01.2 is 0.8 s, and 10:00:00 against 10:00:01 is
						// exactly 1 s; neither is replaced.
						ReplaceInThatList.Add(dctThis[thisItem.Key]);
					}
			}
		}
	}


	// Now the inverse
	foreach (KeyValuePair<System.Guid, BOMDetail> thatItem in dctThat)
	{
		// if this item is not in this collection at all
		if (!dctThis.ContainsKey(thatItem.Key))
		{
			//queue the item for adding here
			AddToThisList.Add(thatItem.Value);
		}

		// further investigation required
		if (dctThis.ContainsKey(thatItem.Key))
		{
			// if "that" is more recent than "this"
			//if collections are in synch, do not do this
			if (thatItem.Value.ModifiedOn > dctThis[thatItem.Key].ModifiedOn)
			{
				// if it is more recent by more than a few seconds..
				
				if ((thatItem.Value.ModifiedOn.Value - dctThis[thatItem.Key].ModifiedOn.Value).TotalSeconds > 1)
				{
					// Same one-second rule as the pass above, in the other direction.
					ReplaceinThisList.Add(dctThat[thatItem.Key]);
				}
			}
		}
	}
	
		//build the stats
		Stats.CollectionName = this.es.Destination;
		// Stats are filled only for the sides that will be written; the other side's fields keep
		// their defaults.
		if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.Here)
		{
			Stats.RecordsAddedHere = AddToThisList.Count;
			Stats.RecordsConflictingHere = ConflictsThis.Count;
			Stats.RecordsDeletedHere = ThisDeleteList.Count;
			Stats.RecordsUpdatedHere = ReplaceinThisList.Count;
		}
		if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.There)
		{
			Stats.RecordsAddedThere = AddToThatList.Count;
			Stats.RecordsConflictingThere = ConflictsThat.Count;
			Stats.RecordsDeletedThere = ThatDeleteList.Count;
			Stats.RecordsUpdatedThere = ReplaceInThatList.Count;
		}
		Stats.SyncDirection = syncDirection;



		// Begin the reconciliation
		string cmdLine;

		cmdLine = "ThisDeleteList = " + ThisDeleteList.Count;
		System.Console.WriteLine(cmdLine);

		cmdLine = "ThatDeleteList = " + ThatDeleteList.Count.ToString();
		System.Console.WriteLine(cmdLine);

		cmdLine = "AddToThisList = " + AddToThisList.Count.ToString();
		System.Console.WriteLine(cmdLine);

		cmdLine = "AddToThatList = " + AddToThatList.Count.ToString();
		System.Console.WriteLine(cmdLine);
		cmdLine = "ReplaceinThisList = " + ReplaceinThisList.Count.ToString();
		System.Console.WriteLine(cmdLine);
		cmdLine = "ReplaceInThatList = " + ReplaceInThatList.Count.ToString();
		System.Console.WriteLine(cmdLine);
		cmdLine = "ConflictsThis = " + ConflictsThis.Count.ToString();
		System.Console.WriteLine(cmdLine);
		cmdLine = "ConflictsThat = " + ConflictsThat.Count.ToString();
		System.Console.WriteLine(cmdLine);
		cmdLine = "Elapsed Time to scan for changes = " + SyncClock.Elapsed.ToString();
		System.Console.WriteLine(cmdLine);


		// handle deletes in this (HERE?)
		int i = 0;
		int deletes = 0;
		if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.Here)
		{
			for (int idx = ThisDeleteList.Count - 1; idx >= 0; idx--)
			{
				if (SyncProgress != null)
				{
					SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, deletes, "Deleting Items in This"));
				}
				// MarkAsDeleted also queues a tombstone in the row's own collection, so a delete
				// applied by sync leaves its own tombstone there.
				ThisDeleteList[idx].MarkAsDeleted();
				deletes++;
			}
		}
		deletes = 0;
		// handle deletes in that
		if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.There)
		{
			for (int idx = ThatDeleteList.Count - 1; idx >= 0; idx--)
			{
				if (SyncProgress != null)
				{
					SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, deletes, "Deleting Items in That"));
				}
				ThatDeleteList[idx].MarkAsDeleted();
				deletes++;
			}
		}

		i = 0;
		// handle adds in this
		if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.Here)
		{
			foreach (BOMDetail Addme in AddToThisList)
			{
				if (SyncProgress != null)
				{
					SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
				}

				// The new row gets every column, including the key, so both sides share the same
				// BomDetailGUID.
				BOMDetail ThisItem = this.AddNew();
				foreach (EntitySpaces.Interfaces.esColumnMetadata col in Addme.es.Meta.Columns)
				{
					//this is a cheat when the col names are different
					if (col.PropertyName.ToLower() == "qty")
					{
						ThisItem.Qty= Addme.Qty;
						continue;
					}
					
					if (ThisItem.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
					{
						ThisItem.SetColumn(col.PropertyName, Addme.GetColumn(col.PropertyName));
					}
				}
			}
		}
		// handle adds in this(THAT?)
		if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.There)
		{
		i  = 0;
		foreach (BOMDetail Addme in AddToThatList)
		{
			if (SyncProgress != null)
			{
				SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
			}

			// Added to IncomingCollection, so these rows are saved with it below.
			BOMDetail ThisItem = IncomingCollection.AddNew();
			foreach (EntitySpaces.Interfaces.esColumnMetadata col in Addme.es.Meta.Columns)
			{
				//this is a cheat when the col names are different
				if (col.PropertyName.ToLower() == "qty")
				{
				           ThisItem.Qty= Addme.Qty;
									  continue;
				}
				
				if (ThisItem.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
				{
					ThisItem.SetColumn(col.PropertyName, Addme.GetColumn(col.PropertyName));
				}
			}
		}
		}
		i = 0;


		// handle replaces in this
		if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.Here)
		{
			foreach (BOMDetail updateMe in ReplaceinThisList)
			{
				if (SyncProgress != null)
				{
					SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, i++, "Replacing Items in This"));
				}
				// The key came from this collection's dictionary, so a match is expected here. Key
				// columns are skipped so that only data values change.
				BOMDetail target = FindByPrimaryKey(updateMe.BomDetailGUID.Value);
				foreach (EntitySpaces.Interfaces.esColumnMetadata col in updateMe.es.Meta.Columns)
				{
					if (!col.IsInPrimaryKey)
					{
						if (target.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							target.SetColumn(col.PropertyName, updateMe.GetColumn(col.PropertyName));
						}
					}
				}
			}
		}
		// handle replaces in this (THAT?)
		if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.There)
		{
			i = 0;

			foreach (BOMDetail updateMe in ReplaceInThatList)
			{
				if (SyncProgress != null)
				{
					SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
				}
				BOMDetail target = IncomingCollection.FindByPrimaryKey(updateMe.BomDetailGUID.Value);
				foreach (EntitySpaces.Interfaces.esColumnMetadata col in updateMe.es.Meta.Columns)
				{
					if (!col.IsInPrimaryKey)
					{
						if (target.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							target.SetColumn(col.PropertyName, updateMe.GetColumn(col.PropertyName));
						}
					}
				}
			}
		}

		i = 0;
		// Conflicting rows are copied whole and saved right away, before either main collection.
		// syncDirection does not limit this step.
		if (conflictHereCollection != null)
		{
			foreach (BOMDetail conflictMe in ConflictsThis)
			{
				if (SyncProgress != null)
				{
					SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
				}
				BOMDetail target = conflictHereCollection.AddNew();
				foreach (EntitySpaces.Interfaces.esColumnMetadata col in conflictMe.es.Meta.Columns)
				{
					if (target.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
					{
						target.SetColumn(col.PropertyName, conflictMe.GetColumn(col.PropertyName));
					}
				}
			}
			conflictHereCollection.Save();
		}
		i = 0;
		if (conflictThereCollection != null)
		{
			foreach (BOMDetail conflictMe in ConflictsThat)
			{
				if (SyncProgress != null)
				{
					SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));
				}
				BOMDetail target = conflictThereCollection.AddNew();

				foreach (EntitySpaces.Interfaces.esColumnMetadata col in conflictMe.es.Meta.Columns)
				{
					if (target.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
					{
						target.SetColumn(col.PropertyName, conflictMe.GetColumn(col.PropertyName));
					}
				}
			}
			conflictThereCollection.Save();
		}



		// Both flags keep Save from restamping ModifiedOn, so replaced rows carry the source time
		// and compare as equal on the next sync.
		isSyncSave = true; // use this to override the different date code when saved from the next line
		IncomingCollection.isSyncSave = true;  // use this to override the different date code when saved from the next line

		if (this.IsDirty) 
		{ 
			this.Save(); 
		}
		if (IncomingCollection.IsDirty) 
		{ 
			IncomingCollection.Save(); 
		}

		// Reset so that ordinary saves stamp times again.
		isSyncSave = false;  
		IncomingCollection.isSyncSave = false;


		SyncClock.Stop();
		cmdLine = "Elapsed Time = ";
		System.Console.WriteLine(cmdLine + SyncClock.Elapsed.ToString());	
				

	if (SyncProgress != null)
	{
		// The final event always reports 10 and 0, whatever the record count.
		SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
	}
				
				
	// Uses this collection's count, falling back to IncomingCollection only when this one is
	// empty.
	Stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
	Stats.ElapsedTime = SyncClock.Elapsed;
	return Stats;

}
		#endregion

	#region Stamp Modified When Saving

		/// <summary>
		/// Tombstones are saved first. Any exception from that save is swallowed and the rows are
		/// still saved.
		/// </summary>
		public override void Save()
		{

			try
			{
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
				//.  This is expected
			}

			// Outside a sync, changed rows get ModifiedOn set to now. Added rows get CreatedOn as
			// well.
			if (!isSyncSave)
			{
				foreach (var d in this)
				{
					if (d.es.IsModified)
					{
						d.ModifiedOn = DateTime.Now;
					}
					if (d.es.IsDirty)
					{
						d.ModifiedOn = DateTime.Now;
					}
					if (d.es.IsAdded)
					{
						d.CreatedOn = DateTime.Now;
					}
				}
			}

			base.Save();
		}

		/// <summary>
		/// Pending tombstones are dropped before reloading, because they belong to edits the reload
		/// discards.
		/// </summary>
		public override bool LoadAll()
		{
			// clear the TombstonesCollection any changes ar done when saving the collection not just the individual item.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Tombstones queued by MarkAsDeleted are dropped together with the row changes.
		/// </summary>
		public override void RejectChanges()
		{
			//get rid of any pending Tombstones that were created
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}


		#endregion


	#region Extension Methods
	        
		/// <summary>
		/// Reloads before building the map. Value throws on a null key, and Add throws if two rows
		/// share a key.
		/// </summary>
		public Dictionary<Guid, BOMDetail> GetDictionary()
		{
			
		this.LoadAll();
		var result = new Dictionary<Guid, BOMDetail>();
		foreach (var e in this)
		{
			result.Add(e.BomDetailGUID.Value, e);
		}
		return result;
		}

	
		/// <summary>
		/// Returns null when no row matches. SingleOrDefault throws if more than one row has this
		/// key.
		/// </summary>
		public BOMDetail FindByPrimaryKey(System.Guid bomDetailGUID)
		{
			return this.SingleOrDefault(
			delegate(BOMDetail e) {
			  Nullable<System.Guid> value1 = e.BomDetailGUID;
			  System.Guid value2 = bomDetailGUID;

			  if (value1 == null) return false;
			  return value1 == value2;
			}
		  );
		}
		
	#endregion
		#endregion

		#region Protobuf Packet Classes
		
		/// <summary>
		/// Wraps a collection for WCF transfer. The implicit casts wrap and unwrap the same
		/// instance.
		/// </summary>
		[DataContract]
		[KnownType(typeof(BOMDetail))]
		public class BOMDetailCollectionWCFPacket : esCollectionWCFPacket<BOMDetailCollection>
		{
			public static implicit operator BOMDetailCollection(BOMDetailCollectionWCFPacket packet)
			{   
				return packet.Collection;
			}
			
			public static implicit operator BOMDetailCollectionWCFPacket(BOMDetailCollection collection)
			{ 
				return new BOMDetailCollectionWCFPacket { Collection = collection };
			}
		}
		
		#endregion
		
		
		#region Conversion Methods
		public static implicit operator BOMDetailCollectionProxyStub(BOMDetailCollection coll)
		{
			return new BOMDetailCollectionProxyStub(coll);
		}
		#endregion
}
}
