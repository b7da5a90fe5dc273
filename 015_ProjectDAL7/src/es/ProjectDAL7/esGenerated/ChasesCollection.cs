/*
 * Collection of chase rows that keeps a companion tombstones collection and can merge itself with
 * another ChasesCollection. Sync builds GUID-keyed dictionaries of both sides and uses each side's
 * stored tombstones to queue deletions and conflicts. It then compares ModifiedOn to decide which
 * rows to add or overwrite on each side, applies only the changes the sync direction allows,
 * writes conflicts and saves both collections. Save writes tombstones first and stamps ModifiedOn
 * and CreatedOn unless IsSyncSave is set, which Sync raises during its own saves. LoadAll and
 * RejectChanges also undo pending tombstone changes.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("ChasesCollection")]
	public class ChasesCollection : esChasesCollection, IEnumerable<Chases>
	{
		public ChasesCollection() 
		{
		}
		
		public ChasesCollection(EntitySpaces.Interfaces.esConnectionElement conn)
{
// Only the connection name is taken from the supplied element.
this.es.Connection.Name = conn.Name;}

		/// <summary>
		/// Created on first use by GetTombstonesCollection. Chases.MarkAsDeleted adds rows to it,
		/// and Save writes it before the chase rows.
		/// </summary>
		private ChasesTombstonesCollection tombstonesCollection;

		/// <summary>
		/// Raised during Sync with a total, a counter and a stage message.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;

		/// <summary>
		/// Creates the tombstones collection lazily and hands it this collection's connection
		/// object, so tombstones go through the same connection as the rows.
		/// </summary>
		public ChasesTombstonesCollection GetTombstonesCollection()
		{
			if(this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new ChasesTombstonesCollection();
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}
			return this.tombstonesCollection;
		}

		/// <summary>
		/// While true, Save leaves ModifiedOn and CreatedOn untouched. Sync sets it on both
		/// collections around its final saves.
		/// </summary>
		bool isSyncSave = false;
		public bool IsSyncSave {
			get { return this.isSyncSave; }
			set { this.isSyncSave = value;}
		}
		/// <summary>
		/// Merges this collection with IncomingCollection and returns counts of what was planned.
		/// The direction decides which side receives adds, updates and deletions. Conflicts are
		/// written to any conflict collection that is non-null, whatever the direction or
		/// directive.
		/// </summary>
		public SyncStats Sync(ChasesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, ChasesCollection conflictHereCollection, ChasesCollection conflictThereCollection)
		{
			//  Our return class
			SyncStats syncStats = new SyncStats();
			System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();

			// Start Timing the Process
			stopWatch.Start();
			//  Assign CollectionName
			syncStats.CollectionName = this.es.Destination;
			// Parameter checks
			if(IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// Under AddToConflictsTable, a missing conflict collection makes Sync return stats
			// that hold only the collection name, before any work is done.
			if(conflictHereCollection == null && conflictDirective == ConflictDirective.AddToConflictsTable)
				return syncStats;
			if(conflictThereCollection == null && conflictDirective == ConflictDirective.AddToConflictsTable)
				return syncStats;
			
            if (SyncProgress != null)
            {
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }

            List<Chases> ThisDeleteList = new List<Chases>();
            List<Chases> ThatDeleteList = new List<Chases>();

            List<Chases> AddToThisList = new List<Chases>();
            List<Chases> AddToThatList = new List<Chases>();
            List<Chases> ReplaceinThisList = new List<Chases>();
            List<Chases> ReplaceInThatList = new List<Chases>();
            List<Chases> ConflictsHere = new List<Chases>();
            List<Chases> ConflictsThere = new List<Chases>();


            // GetDictionary reloads each collection through LoadAll. It throws if two rows share a
            // ChaseGUID or if a row has none.
            Dictionary<Guid ,Chases> ThisRecords = this.GetDictionary();
            Dictionary<Guid, Chases> ThatRecords = IncomingCollection.GetDictionary();

            ChasesTombstonesCollection ThisTombstones = this.GetTombstonesCollection();
            ChasesTombstonesCollection ThatTombstones = IncomingCollection.GetTombstonesCollection();

            // Both tombstone collections are loaded from their stores, so stored tombstones drive
            // the deletion pass on both sides.
            ThisTombstones.LoadAll();
            ThatTombstones.LoadAll();

            //  TOMBSTONES PASS !

            foreach (ChasesTombstones stone in ThisTombstones)
            {
                // A tombstone deletes the matching row on both sides, whichever side recorded it.
                // If that row's ModifiedOn is later than DeletedDate, the row is also listed as a
                // conflict but is still deleted. For example, a row modified at 10:05 with a
                // tombstone dated 10:00 is both a conflict and a deletion. Removing the key from
                // the dictionary keeps the later passes from adding or replacing that row, and
                // stops a second tombstone for the same key from queueing it twice.
                if (stone.DeletedPK.HasValue)
                {
                    if (ThisRecords.ContainsKey(stone.DeletedPK.Value))
                    {
                        //  We have a pending conflict resolution
                        if (ThisRecords[stone.DeletedPK.Value].ModifiedOn > stone.DeletedDate)
                            ConflictsHere.Add(ThisRecords[stone.DeletedPK.Value]);
                        //  Delete any matching here records
                        ThisDeleteList.Add(ThisRecords[stone.DeletedPK.Value]);
                        ThisRecords.Remove(stone.DeletedPK.Value);
                    }

                    if (ThatRecords.ContainsKey(stone.DeletedPK.Value))
                    {
                        //  There is a matching deleted ThatTombstone
                        //  If so, let's remove it from there
                        if (ThatRecords[stone.DeletedPK.Value].ModifiedOn > stone.DeletedDate)
                            ConflictsThere.Add(ThatRecords[stone.DeletedPK.Value]);
                        ThatDeleteList.Add(ThatRecords[stone.DeletedPK.Value]);
                        ThatRecords.Remove(stone.DeletedPK.Value);
                    }
                }
            }
            foreach (ChasesTombstones stone in ThatTombstones)
            {
                // Tombstones from the incoming side are applied the same way, so a deletion on
                // either side reaches both.
                if (stone.DeletedPK.HasValue)
                {
                    if (ThisRecords.ContainsKey(stone.DeletedPK.Value))
                    {
                        //  We have a pending conflict resolution
                        //  This one is less precise because we are deleting this record
                        if (ThisRecords[stone.DeletedPK.Value].ModifiedOn > stone.DeletedDate)
                            ConflictsHere.Add(ThisRecords[stone.DeletedPK.Value]);
                        //  Delete any matching here records
                        ThisDeleteList.Add(ThisRecords[stone.DeletedPK.Value]);
                        ThisRecords.Remove(stone.DeletedPK.Value);
                    }

                    if (ThatRecords.ContainsKey(stone.DeletedPK.Value))
                    {
                        //  There is a matching deleted ThatTombstone
                        //  If so, let's remove it from there
                        if (ThatRecords[stone.DeletedPK.Value].ModifiedOn > stone.DeletedDate)
                            ConflictsThere.Add(ThatRecords[stone.DeletedPK.Value]);
                        ThatDeleteList.Add(ThatRecords[stone.DeletedPK.Value]);
                        ThatRecords.Remove(stone.DeletedPK.Value);
                    }
                }
            }

            // Rows only here are queued for adding there. A row on both sides is copied there only
            // when this side is newer by more than one second. For example, 10:00:02.5 against
            // 10:00:01.0 differs by 1.5 s and is copied, while a difference of exactly 1 s is not.
            // If either ModifiedOn is null, the lifted comparison is false and nothing is queued.
            foreach (var thisPair in ThisRecords)
            {
                if (!ThatRecords.ContainsKey(thisPair.Key))
                    AddToThatList.Add(thisPair.Value);
                if (ThatRecords.ContainsKey(thisPair.Key))
                {
                    //  There is a matching record in Incoming
                    if (thisPair.Value.ModifiedOn > ThatRecords[thisPair.Key].ModifiedOn)
                    {
                        // This record is newer than the existing Incoming record, let's replace it
                        if ((thisPair.Value.ModifiedOn.Value - ThatRecords[thisPair.Key].ModifiedOn.Value).TotalSeconds > 1)
                            ReplaceInThatList.Add(ThisRecords[thisPair.Key]);
                    }
                }
            }
            // Mirror of the loop above for the incoming side. The same key can never be queued for
            // replacement on both sides, because only the strictly newer side passes the check.
            foreach (var ipair in ThatRecords)
            {
                if (!ThisRecords.ContainsKey(ipair.Key))
                    AddToThisList.Add(ipair.Value);
                if (ThisRecords.ContainsKey(ipair.Key))
                {
                    // We have a match
                    // if the Incoming record is newer than our current record,
                    // load it into the records to update
                    if (ipair.Value.ModifiedOn > ThisRecords[ipair.Key].ModifiedOn)
                    {
                        if ((ipair.Value.ModifiedOn.Value - ThisRecords[ipair.Key].ModifiedOn.Value).TotalSeconds > 1)
                            ReplaceinThisList.Add(ThatRecords[ipair.Key]);
                    }
                }
            }
            
            syncStats.CollectionName = this.es.Destination;

            // Stats are filled only for a side the direction allows to change; the other side's
            // counts stay unset.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.IncomingToThis)
            {
                syncStats.RecordsAddedHere = AddToThisList.Count;
                syncStats.RecordsConflictingHere = ConflictsHere.Count;
                syncStats.RecordsDeletedHere = ThisDeleteList.Count;
                syncStats.RecordsUpdatedHere = ReplaceinThisList.Count;
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ThisToIncoming)
            {
                syncStats.RecordsAddedThere = AddToThatList.Count;
                syncStats.RecordsConflictingThere = ConflictsThere.Count;
                syncStats.RecordsDeletedThere = ThatDeleteList.Count;
                syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
            }

            syncStats.SyncDirection = syncDirection;

            // Planned counts and the scan time also go to the console, apart from the returned
            // stats.
            System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);

            System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            System.Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            System.Console.WriteLine("ConflictsThis = " + ConflictsHere.Count);
            System.Console.WriteLine("ConflictsThat = " + ConflictsThere.Count);
            System.Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed);

            int cntr = 0;
            int cntr2 = 0;

            
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.IncomingToThis)
            {
                // Deletions run first, from the last list entry backwards. Chases.MarkAsDeleted
                // adds a tombstone to the row's collection when it has one, so the deletion is
                // carried into later syncs. The progress total passed here is Count-1.
                for (var i = ThisDeleteList.Count-1; i >=0; i--)
                {
                    // Call the event handler
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count-1, cntr2, "Deleting Items in This"));
                    }
                    ThisDeleteList[i].MarkAsDeleted();
                        cntr2++;
                }
            }
            cntr2 = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ThisToIncoming)
            {
                for (var i = ThatDeleteList.Count-1; i >= 0; i--)
                {
                    // Call the event handler
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count-1, cntr2, "Deleting Items in That"));
                    }
                    ThatDeleteList[i].MarkAsDeleted();
                        cntr2++;
                }
            }
            cntr = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.IncomingToThis)
            {
                foreach (Chases add in AddToThisList)
                {
                        // Call the event handler
                        if (this.SyncProgress != null)
                        {
                            this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, cntr++, "Adding Items in This"));
                        }
                        // Each incoming-only row becomes a new row here. Every column whose
                        // property name exists in this metadata is copied, the primary key
                        // included, so both sides share the ChaseGUID.
                        Chases thisAdd = this.AddNew();
                        foreach (esColumnMetadata Mcol in add.es.Meta.Columns)
                        {
                            if (thisAdd.es.Meta.Columns.FindByColumnName(Mcol.PropertyName) != null)
                            {
                                thisAdd.SetColumn(Mcol.PropertyName, add.GetColumn(Mcol.PropertyName));
                            }
                        }
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ThisToIncoming)
            {
                cntr = 0;
                foreach (Chases add in AddToThatList)
                {
                        // Call the event handler
                        if (this.SyncProgress != null)
                        {
                            this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, cntr++, "Adding Items in That"));
                        }
                        // Rows found only here are added to IncomingCollection in the same way.
                        Chases thatAdd = IncomingCollection.AddNew();
                        foreach (esColumnMetadata Mcol in add.es.Meta.Columns)
                        {
                            if (thatAdd.es.Meta.Columns.FindByColumnName(Mcol.PropertyName) != null)
                            {
                                thatAdd.SetColumn(Mcol.PropertyName, add.GetColumn(Mcol.PropertyName));
                            }
                        }
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.IncomingToThis)
            {
                cntr = 0;

                foreach (Chases repl in ReplaceinThisList)
                {
                    // Call the event handler
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, cntr++, "Replacing Items in This"));
                    }
                    // The target row is found by ChaseGUID and exists, because the key passed the
                    // dictionary checks above. Primary-key columns are skipped, so only non-key
                    // columns are overwritten.
                    Guid pk = repl.ChaseGUID.Value;
                        Chases thisRecord = this.FindByPrimaryKey(pk);
                        foreach (esColumnMetadata Mcol in repl.es.Meta.Columns)
                        {
                            if (Mcol.IsInPrimaryKey == false)
                            {
                                if (thisRecord.es.Meta.Columns.FindByColumnName(Mcol.PropertyName) != null)
                                {
                                    thisRecord.SetColumn(Mcol.PropertyName, repl.GetColumn(Mcol.PropertyName));
                                }
                            }
                        }
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ThisToIncoming)
            {
                cntr = 0;
                foreach (Chases repl in ReplaceInThatList)
                {
                        // Call the event handler
                        if (this.SyncProgress != null)
                        {
                            this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, cntr++, "Replacing Items in That"));
                        }
                        // Same replacement in IncomingCollection, driven by the rows here that are
                        // newer.
                        Guid pk = repl.ChaseGUID.Value;
                        Chases thatRecord = IncomingCollection.FindByPrimaryKey(pk);
                        foreach (esColumnMetadata Mcol in repl.es.Meta.Columns)
                        {
                            if (Mcol.IsInPrimaryKey == false)
                            {
                                if (thatRecord.es.Meta.Columns.FindByColumnName(Mcol.PropertyName) != null)
                                {
                                    thatRecord.SetColumn(Mcol.PropertyName, repl.GetColumn(Mcol.PropertyName));
                                }
                            }
                        }
                }
            }

            cntr = 0;
            // Each conflicting row is copied column by column into a new record of the conflict
            // collection. That collection is then saved on its own, even when no conflicts were
            // found.
            if (conflictHereCollection != null)
            {
                foreach (Chases conf in ConflictsHere)
                {
                    // Call the event handler
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsHere.Count, cntr++, "Updating Conflicts Tables"));
                    }
                    Chases conflictsRec = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata Mcol in conf.es.Meta.Columns)
                    {
                        // All the cols are in the source, but not the destination
                        if (conflictsRec.es.Meta.Columns.FindByColumnName(Mcol.PropertyName) != null)
                        {
                            conflictsRec.SetColumn(Mcol.PropertyName, conf.GetColumn(Mcol.PropertyName));
                        }
                    }
                }
                // Save the conflicts 
                conflictHereCollection.Save();
            }
            cntr = 0;
            if (conflictThereCollection != null)
            {
                foreach (Chases conf in ConflictsThere)
                {
                    // Call the event handler
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThere.Count, cntr++, "Updating Conflicts Tables"));
                    }
                    Chases conflictsRec = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata Mcol in conf.es.Meta.Columns)
                    {
                        // All the cols are in the source, but not the destination
                        if (conflictsRec.es.Meta.Columns.FindByColumnName(Mcol.PropertyName) != null)
                        {
                            conflictsRec.SetColumn(Mcol.PropertyName, conf.GetColumn(Mcol.PropertyName));
                        }
                    }
                }
                // Save the conflicts 
                conflictThereCollection.Save();
            }

            // Signal to the Save() function that we means business
            this.isSyncSave = true;
            // With the flag raised on both collections, neither Save below stamps the current
            // time. The ModifiedOn and CreatedOn values copied from the source rows are therefore
            // kept.
            IncomingCollection.isSyncSave = true;



            // and FINALLY save everything we did above
            if (this.IsDirty)
            {
                // Each side is saved only if it has changes. Its Save writes its tombstones first,
                // including those added by the deletions above.
                this.Save();
            }
            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }

            // The flags are cleared after saving, so later ordinary saves stamp times again.
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            stopWatch.Stop();
            System.Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed);
            if (this.SyncProgress != null)
            {
                // The closing report uses the fixed values 10 and 0 with the message Done.
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            }
            // This side's count is used unless it is zero, in which case the incoming count is
            // taken.
            syncStats.FinalRecordCount = (this.Count != 0) ? this.Count : IncomingCollection.Count;
            syncStats.ElapsedTime = stopWatch.Elapsed;
            return syncStats;

		}
		
		
    	/// <summary>
    	/// Tombstones are saved before the rows. Any exception from that save is caught and
    	/// ignored, so the rows are still saved. Outside a sync save, modified or dirty rows get
    	/// ModifiedOn set to now, and added rows also get CreatedOn, so a new row ends with both
    	/// stamps.
    	/// </summary>
    	public override void Save()
		{
			try
    		{
    		    // Save the tombstones first
    		    this.GetTombstonesCollection().Save();    			
    		}
    		catch(Exception ex)
    		{
    		    // do nothing
    		}
    		
    		if(this.isSyncSave == false)
    		{
				foreach(var item in this)
				{
					if(item.es.IsModified) item.ModifiedOn = DateTime.Now;
					if(item.es.IsDirty) item.ModifiedOn = DateTime.Now;
				
					if(item.es.IsAdded) item.CreatedOn = DateTime.Now;
				}
			}
			
			base.Save();
		}
		
		public override bool LoadAll()
		{
			// Pending tombstone changes are undone before the rows are reloaded.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}
		
		public override void RejectChanges()
		{
			// Tombstone changes are undone together with the rows' changes, so rows and tombstones
			// are rolled back as one.
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}
		
		/// <summary>
		/// Builds a map from ChaseGUID to row after reloading through LoadAll, which also undoes
		/// pending tombstone changes. Dictionary.Add throws on a duplicate key, and reading Value
		/// throws for a row with no ChaseGUID.
		/// </summary>
		public Dictionary<Guid, Chases> GetDictionary()
		{
			// Make sure we're loaded to catch local changes
			this.LoadAll();
			Dictionary<Guid, Chases> dict = new Dictionary<Guid, Chases>();
			foreach(Chases r in this)
			{
				dict.Add(r.ChaseGUID.Value, r);
			}
			return dict;
		}

		public Chases FindByPrimaryKey(System.Guid chaseGUID)
		{
			// Returns the single row with this GUID, or null when there is none. SingleOrDefault
			// throws if more than one row matches, and rows without a ChaseGUID never match.
			return this.SingleOrDefault(e => e.ChaseGUID.HasValue && e.ChaseGUID.Value == chaseGUID);
		}
		
		public static implicit operator ChasesCollectionProxyStub(ChasesCollection coll)
		{
			return new ChasesCollectionProxyStub(coll);
		}
		
		/// <summary>
		/// Wraps the collection for WCF transfer. The implicit conversions let either form be used
		/// where the other is expected.
		/// </summary>
		[DataContract]
		[KnownType(typeof(Chases))]
		public class ChasesCollectionWCFPacket : esCollectionWCFPacket<ChasesCollection>
		{
			public static implicit operator ChasesCollection(ChasesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator ChasesCollectionWCFPacket(ChasesCollection collection)
			{
				return new ChasesCollectionWCFPacket {Collection = collection};
			}
		}	
	}
}
