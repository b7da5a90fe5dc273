/*
 * Keeps NamedPaths rows in step between two collections, this one and an incoming one, and stamps
 * audit times on ordinary saves. Sync loads both sides' tombstones and rows keyed by GUID, sorts
 * the rows into delete, add, replace and conflict lists, applies those lists according to the sync
 * direction, copies conflicts into the conflict collections and saves both sides. The tombstones
 * collection is created lazily on the same connection, and the Save, LoadAll and RejectChanges
 * overrides act on it together with the rows. The isSyncSave flag is raised only around Sync's
 * final saves and tells Save to leave ModifiedOn and CreatedOn alone, so copied rows keep the
 * timestamps they came with.
 */
using System;



using System.Data.SqlClient;

using System.Data.SqlTypes;

using System.Xml.Serialization;



using System.Runtime.Serialization;

using EntitySpaces.Core;

using EntitySpaces.Interfaces;

using EntitySpaces.DynamicQuery;


using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Collection of NamedPaths entities that can be serialised as XML or a data contract and
	/// reports the steps of Sync through SyncProgress.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract, XmlType("NamedPathsCollection")]
	public class NamedPathsCollection : esNamedPathsCollection, IEnumerable<NamedPaths>
	{
        /// <summary>
        /// Created on the first call to GetTombstonesCollection and reused afterwards, so Sync,
        /// Save, LoadAll and RejectChanges all work on the same tombstone instance.
        /// </summary>
        NamedPathsTombstonesCollection tombstonesCollection;
        /// <summary>
        /// True only while Sync saves the two collections; Save then skips its timestamp stamping.
        /// </summary>
        bool isSyncSave = false;
        /// <summary>
        /// Raised during Sync with a total, a current index and a step label; each raise is skipped
        /// when no handler is attached.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        public NamedPathsCollection()
        {
        }

        /// <summary>
        /// Only the connection name is taken from conn.
        /// </summary>
        public NamedPathsCollection(esConnectionElement conn)
        {
            this.es.Connection.Name = conn.Name;
        }

        public NamedPathsTombstonesCollection GetTombstonesCollection()
        {            
            if(tombstonesCollection == null)
            {
                // The tombstones share this collection's Connection object, so they are read and
                // saved against the same database as the rows they refer to.
                tombstonesCollection = new NamedPathsTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }

            return tombstonesCollection;
        }

        /// <summary>
        /// Sync also sets the underlying field directly on the incoming collection.
        /// </summary>
        public bool IsSyncSave
        {
            get
            {
                return this.isSyncSave;
            }
            set
            {
                this.isSyncSave = value;
            }
        }
        
        /// <summary>
        /// Compares this collection with IncomingCollection by NamedPathGUID. Here means this
        /// collection and there means the incoming one. SourceToDestination changes only this side,
        /// DestinationToSource changes only the incoming side, and Bidirectional changes both.
        /// Returns counts per side, the elapsed time and a final record count.
        /// </summary>
        public SyncStats Sync(NamedPathsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, NamedPathsCollection conflictHereCollection, NamedPathsCollection conflictThereCollection )
        {
            //****************************************
            //********  SYNC ADD/DELETE/UPDATE *******
            //*****************************************
            //first, lets calc the elapsed time            
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            SyncStats syncStats = new SyncStats();

            syncStats.CollectionName = this.es.Destination;

            // A null incoming collection is rejected before anything is loaded or saved.
            if(IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // With UseIncomingRecords and either conflict collection null, Sync returns the empty
            // stats at once and changes nothing. Under any other directive a null conflict
            // collection only skips writing that side's conflicts.
            if ((conflictHereCollection == null) && (conflictDirective == ConflictDirective.UseIncomingRecords))
            {
                return syncStats;
            }

            if ((conflictThereCollection == null) && (conflictDirective == ConflictDirective.UseIncomingRecords))
            {
                return syncStats;
            }

            if (SyncProgress != null)
            {
                SyncProgress(this, new DALProgressEventArgs(Count, 0, "Beginning Comparison"));
            }

            //create a list of stuff that needs to be deleted here          
            List<NamedPaths> ListThisDeletes = new List<NamedPaths>();
            List<NamedPaths> ListThatDeletes = new List<NamedPaths>();
            List<NamedPaths> ListAddHere = new List<NamedPaths>();
            List<NamedPaths> ListAddThere = new List<NamedPaths>();
            List<NamedPaths> ListReplaceHere = new List<NamedPaths>();
            List<NamedPaths> ListReplaceThere = new List<NamedPaths>();
            List<NamedPaths> ListConflictsThere = new List<NamedPaths>();
            List<NamedPaths> ListConflictsHere = new List<NamedPaths>();

            //get the key value pairs so we can derectly compare the primary
            //keys and see how they match up...            
            Dictionary<Guid, NamedPaths> thisDict = this.GetDictionary();
            // GetDictionary reloads each collection through LoadAll before indexing it, so the
            // comparison runs on freshly loaded rows.
            Dictionary<Guid, NamedPaths> thatDict = IncomingCollection.GetDictionary();
            NamedPathsTombstonesCollection thisTombstone = this.GetTombstonesCollection();
            NamedPathsTombstonesCollection thatTombstone = IncomingCollection.GetTombstonesCollection();

            // Each tombstone's DeletedPK names a row deleted on its side, and DeletedDate records
            // when that happened.
            thisTombstone.LoadAll();
            thatTombstone.LoadAll();

            //build the deletes and conflict lists...
            //if a tombstoned record exists on either side, add it to that side's
            //delete list; if it was modified after it was deleted, then
            //it's a potential conflict as well
            foreach(NamedPathsTombstones thisTomb in thisTombstone)
            {
                // Tombstones without a DeletedPK are ignored.
                if(thisTomb.DeletedPK != null)
                {
                    //first lets check the tombs
                    if (thisDict.ContainsKey(thisTomb.DeletedPK.Value))
                    {
                        // A row changed after its deletion date, for example ModifiedOn 10:05
                        // against DeletedDate 10:00, is recorded as a conflict but is still
                        // deleted. If either date is null, the lifted comparison is false and no
                        // conflict is recorded.
                        if (thisDict[thisTomb.DeletedPK.Value].ModifiedOn > thisTomb.DeletedDate)
                        {
                            ListConflictsHere.Add(thisDict[thisTomb.DeletedPK.Value]);
                        }
                        
                        ListThisDeletes.Add(thisDict[thisTomb.DeletedPK.Value]);
                        // Removing the key keeps a tombstoned row out of the add and replace
                        // passes below. It also stops the second tombstone loop from listing the
                        // row again when both sides hold a tombstone for it.
                        thisDict.Remove(thisTomb.DeletedPK.Value);
                    }

                    // A tombstone on this side also deletes the matching row on the incoming side,
                    // so a delete made on either side spreads to both.
                    if (thatDict.ContainsKey(thisTomb.DeletedPK.Value))
                    {
                        if (thatDict[thisTomb.DeletedPK.Value].ModifiedOn > thisTomb.DeletedDate)
                        {
                            ListConflictsThere.Add(thatDict[thisTomb.DeletedPK.Value]);
                        }

                        ListThatDeletes.Add(thatDict[thisTomb.DeletedPK.Value]);
                        thatDict.Remove(thisTomb.DeletedPK.Value);
                    }
                }
            }

            // The same pass runs for the incoming side's tombstones; keys already handled above
            // are gone from the dictionaries and are skipped.
            foreach (NamedPathsTombstones thatTomb in thatTombstone)
            {
                if (thatTomb.DeletedPK != null)
                {
                    if (thisDict.ContainsKey(thatTomb.DeletedPK.Value))
                    {
                        if (thisDict[thatTomb.DeletedPK.Value].ModifiedOn > thatTomb.DeletedDate)
                        {
                            ListConflictsHere.Add(thisDict[thatTomb.DeletedPK.Value]);
                        }

                        ListThisDeletes.Add(thisDict[thatTomb.DeletedPK.Value]);
                        thisDict.Remove(thatTomb.DeletedPK.Value);
                    }

                    if (thatDict.ContainsKey(thatTomb.DeletedPK.Value))
                    {
                        if (thatDict[thatTomb.DeletedPK.Value].ModifiedOn > thatTomb.DeletedDate)
                        {
                            ListConflictsThere.Add(thatDict[thatTomb.DeletedPK.Value]);
                        }

                        ListThatDeletes.Add(thatDict[thatTomb.DeletedPK.Value]);
                        thatDict.Remove(thatTomb.DeletedPK.Value);
                    }
                }
            }

            // Only rows that survived the tombstone passes remain here. Rows found only on this
            // side go to ListAddThere, and rows on both sides go to ListReplaceThere when this
            // copy is newer.
            foreach (var thisKeyPair in thisDict)
            {

                if (!thatDict.ContainsKey(thisKeyPair.Key))
                {
                    //so we have one here, not in that...add it
                    ListAddThere.Add(thisKeyPair.Value);
                }

                if (thatDict.ContainsKey(thisKeyPair.Key))
                {
                    //so we have one that is in here...compare the modified date             
                    //if this is greater than that by a second, then save...
                    if (thisKeyPair.Value.ModifiedOn > thatDict[thisKeyPair.Key].ModifiedOn)
                    {
                        TimeSpan t = thisKeyPair.Value.ModifiedOn.Value - thatDict[thisKeyPair.Key].ModifiedOn.Value;
                        // Only a gap of more than one second counts: 10:00:05 against 10:00:03 is
                        // 2 seconds and gives a replace, while 10:00:03.6 against 10:00:03 is 0.6
                        // seconds and gives nothing. A null ModifiedOn on either side makes the
                        // outer comparison false, so .Value is read only when both dates are set.
                        if (t.TotalSeconds > 1)
                        {
                            ListReplaceThere.Add(thisDict[thisKeyPair.Key]);
                        }
                    }
                }

                
            }

            // Mirror pass for the incoming rows. A key never lands in both replace lists, since
            // only one side can be strictly newer.
            foreach (var thatKeyPair in thatDict)
            {

                if (!thisDict.ContainsKey(thatKeyPair.Key))
                {
                    //so we have one there, not here...add it
                    ListAddHere.Add(thatKeyPair.Value);
                }

                if (thisDict.ContainsKey(thatKeyPair.Key))
                {
                    //so we have one that is in here...compare the modified date             
                    //if that is greater than this by a second, then save...
                    if (thatKeyPair.Value.ModifiedOn > thisDict[thatKeyPair.Key].ModifiedOn)
                    {
                        TimeSpan t = thatKeyPair.Value.ModifiedOn.Value - thisDict[thatKeyPair.Key].ModifiedOn.Value;
                        if (t.TotalSeconds > 1)
                        {
                            ListReplaceHere.Add(thatDict[thatKeyPair.Key]);
                        }
                    }
                }               
            }

            //Show stats here 
            syncStats.CollectionName = this.es.Destination;
            //Here
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.SourceToDestination)
            {
                syncStats.RecordsAddedHere = ListAddHere.Count;
                syncStats.RecordsConflictingHere = ListConflictsHere.Count;
                syncStats.RecordsDeletedHere = ListThisDeletes.Count;
                syncStats.RecordsUpdatedHere = ListReplaceHere.Count;
            }

            //There
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.DestinationToSource)
            {
                syncStats.RecordsAddedThere = ListAddThere.Count;
                syncStats.RecordsConflictingThere = ListConflictsThere.Count;
                syncStats.RecordsDeletedThere = ListThatDeletes.Count;
                syncStats.RecordsUpdatedThere = ListReplaceThere.Count;
            }

            //Totals
            syncStats.SyncDirection = syncDirection;


            //sane math check..#HACK
            Console.WriteLine("ThisDeleteList = " + ListThisDeletes.Count);
            Console.WriteLine("ThatDeleteList = " + ListThatDeletes.Count);
            Console.WriteLine("AddToThisList = " + ListAddHere.Count);
            Console.WriteLine("AddToThatList = " + ListAddThere.Count);
            Console.WriteLine("ReplaceinThisList = " + ListReplaceHere.Count);
            Console.WriteLine("ReplaceInThatList = " + ListReplaceThere.Count);
            Console.WriteLine("ConflictsThis = " + ListConflictsHere.Count);
            Console.WriteLine("ConflictsThat = " + ListConflictsThere.Count);
            //now, the adds need to be done on both sides
            Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed);

            // These counters are the current index passed to SyncProgress, and each phase resets
            // them.
            int countUp = 0;
            int countDown = 0;
            
            //perform operations here in reverse order...have to process children first
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.SourceToDestination)
            {
                // Deletes are only marked here; the rows leave the database when the collections
                // are saved at the end of Sync. The reported total is Count - 1 while countDown
                // starts at 0, so the last event for a list of 3 reports 2 of 2.
                for (var i = ListThisDeletes.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ListThisDeletes.Count - 1, countDown, "Deleting Items in This"));
                    }
                    ListThisDeletes[i].MarkAsDeleted();
                    countDown++;
                }
            }

            //now...the 'that' deletes
            countDown = 0;
            // These entries came from the incoming dictionary, so the entities marked here belong
            // to IncomingCollection.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.DestinationToSource)
            {
                for (var i = ListThatDeletes.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ListThatDeletes.Count - 1, countDown, "Deleting Items in That"));
                    }
                    ListThatDeletes[i].MarkAsDeleted();
                    countDown++;
                }
            }


            
            countUp = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.SourceToDestination)
            {
                //so we got some adds, now for each
                foreach (NamedPaths e in ListAddHere)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ListAddHere.Count, countUp++, "Adding Items in This"));
                    }

                    // AddNew creates the row inside this collection, so the final Save inserts it.
                    NamedPaths newEntity = this.AddNew();

                    // Every column whose property name also exists on the new entity is copied,
                    // primary key included. The added row therefore keeps the GUID and ModifiedOn
                    // it had on the other side.
                    foreach (esColumnMetadata s in e.es.Meta.Columns)
                    {
                        if (newEntity.es.Meta.Columns.FindByColumnName(s.PropertyName) != null)
                        {
                            newEntity.SetColumn(s.PropertyName, e.GetColumn(s.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.DestinationToSource)
            {
                countUp = 0;
                foreach (NamedPaths e in ListAddThere)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ListAddThere.Count, countUp++, "Adding Items in That"));
                    }

                    // Rows found only on this side are added to IncomingCollection in the same
                    // way.
                    NamedPaths newEntity = IncomingCollection.AddNew();

                    foreach (esColumnMetadata s in e.es.Meta.Columns)
                    {
                        if (newEntity.es.Meta.Columns.FindByColumnName(s.PropertyName) != null)
                        {
                            newEntity.SetColumn(s.PropertyName, e.GetColumn(s.PropertyName));
                        }
                    }
                }
            }


            //now...the replacing of data
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.SourceToDestination)
            {
                countUp = 0;
                foreach (NamedPaths e in ListReplaceHere)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ListReplaceHere.Count, countUp++, "Replacing Items in This"));
                    }

                    // ListReplaceHere holds entities from the incoming side. The matching row here
                    // is looked up by GUID, and it exists because replace entries only come from
                    // keys present on both sides.
                    Guid? searchParameter = e.NamedPathGUID; 

                    NamedPaths existing = this.FindByPrimaryKey(searchParameter.Value);

                    // Primary key columns are skipped, so the existing row keeps its identity
                    // while every other shared column, ModifiedOn included, takes the newer value.
                    foreach (var s in e.es.Meta.Columns)
                    {
                        if (!s.IsInPrimaryKey)
                        {
                            if (existing.es.Meta.Columns.FindByColumnName(s.PropertyName) != null)
                            {
                                existing.SetColumn(s.PropertyName, e.GetColumn(s.PropertyName));
                            }
                        }
                    }
                }
            }

            //replaces in that

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.DestinationToSource)
            {
                countUp = 0;
                foreach (NamedPaths e in ListReplaceThere)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ListReplaceThere.Count, countUp++, "Replacing Items in That"));
                    }

                    Guid? searchParameter = e.NamedPathGUID;

                    // The same overwrite is applied to the incoming collection, using this side's
                    // newer rows.
                    NamedPaths existing = IncomingCollection.FindByPrimaryKey(searchParameter.Value);

                    foreach (var s in e.es.Meta.Columns)
                    {
                        if (!s.IsInPrimaryKey)
                        {
                            if (existing.es.Meta.Columns.FindByColumnName(s.PropertyName) != null)
                            {
                                existing.SetColumn(s.PropertyName, e.GetColumn(s.PropertyName));
                            }
                        }
                    }
                }
            }


            //now...for our conflicts

            countUp = 0;

            // Conflict rows are copied into their conflict collection and saved at once, whatever
            // the sync direction. The original rows stay in the delete lists.
            if(conflictHereCollection != null)
            {
                foreach (NamedPaths e in ListConflictsHere)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ListConflictsHere.Count, countUp++, "Updating Conflicts Tables"));
                    }

                    NamedPaths newEntity = conflictHereCollection.AddNew();

                    foreach (esColumnMetadata s in e.es.Meta.Columns)
                    {
                        if (newEntity.es.Meta.Columns.FindByColumnName(s.PropertyName) != null)
                        {
                            newEntity.SetColumn(s.PropertyName, e.GetColumn(s.PropertyName));
                        }
                    }
                }
                conflictHereCollection.Save();
            }

            countUp = 0;
            // Conflicts found on the incoming side go to conflictThereCollection in the same way.
            if (conflictThereCollection != null)
            {                
                foreach (NamedPaths e in ListConflictsThere)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ListConflictsThere.Count, countUp++, "Updating Conflicts Tables"));
                    }

                    NamedPaths newEntity = conflictThereCollection.AddNew();

                    foreach (esColumnMetadata s in e.es.Meta.Columns)
                    {
                        if (newEntity.es.Meta.Columns.FindByColumnName(s.PropertyName) != null)
                        {
                            newEntity.SetColumn(s.PropertyName, e.GetColumn(s.PropertyName));
                        }
                    }

                }
                conflictThereCollection.Save();
            }
            


            // Both flags are raised before saving so Save keeps the copied ModifiedOn and
            // CreatedOn values. If Save stamped the current time instead, every synced row would
            // look newer than its source on the next run.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            //now save the root collections..
            if (this.IsDirty)
            {
                // Save also saves the tombstone collection, and each side is saved only if
                // something on it changed.
                this.Save();
            }

            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }


            // Clearing the flags lets later ordinary saves stamp times again.
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            //calc the elapsed time
            stopWatch.Stop();
            Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed);

            if (SyncProgress != null)
            {
                SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            }

            // This collection's count is used, or the incoming count when this side is empty; for
            // example, 0 here and 12 there reports 12.
            syncStats.FinalRecordCount = (this.Count > 0) ? this.Count : IncomingCollection.Count;
            syncStats.ElapsedTime = stopWatch.Elapsed;

            return syncStats;            
        }

        /// <summary>
        /// Saves the tombstones first, then stamps audit times unless a sync save is under way,
        /// then saves the rows through the base class.
        /// </summary>
        public override void Save()
        {
            // Any exception from saving the tombstones is caught and dropped, so the row save
            // below still runs.
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch(Exception)
            {
                //not much we can do here
            }
            


            // Outside a sync save, each modified or dirty entity gets ModifiedOn set to now, and
            // each added entity also gets CreatedOn set to now.
            if (!isSyncSave)
            {
                foreach (var o in this)
                {
                    if (o.es.IsModified)
                    {
                        o.ModifiedOn = DateTime.Now;
                    }

                    if (o.es.IsDirty)
                    {
                        o.ModifiedOn = DateTime.Now;
                    }

                    if (o.es.IsAdded)
                    {
                        o.CreatedOn = DateTime.Now;
                    }
                }
            }

            base.Save();
        }

        /// <summary>
        /// Pending tombstone changes are discarded before the rows are reloaded through the base
        /// class.
        /// </summary>
        public override bool LoadAll()
        {
            //loads the collection and rejects any changes we've made
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Pending tombstone changes are rejected together with the row changes.
        /// </summary>
        public override void RejectChanges()
        {
            //rejects any changes we've made
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        //this will return a dictionary using the guid field as the primary key
        public Dictionary<Guid, NamedPaths> GetDictionary()
        {
            //make sure it's loaded first...
            this.LoadAll();
            
            // Dictionary.Add throws on a repeated GUID and .Value throws on a null one, so every
            // loaded row must have a distinct, non-null NamedPathGUID.
            Dictionary<Guid, NamedPaths> thisDict = new Dictionary<Guid, NamedPaths>();
            foreach (NamedPaths thisEntity in this)
            {
                thisDict.Add(thisEntity.NamedPathGUID.Value, thisEntity);
            }

            return thisDict;
        }

        /// <summary>
        /// Searches only the rows already in memory. Returns null when nothing matches and throws
        /// when more than one row matches, as SingleOrDefault does.
        /// </summary>
        public NamedPaths FindByPrimaryKey(System.Guid namedPathGUID)
        {
            //linq for match
            return this.SingleOrDefault(e => e.NamedPathGUID == namedPathGUID);
        }
    
		/// <summary>
		/// Converts to NamedPathsCollectionProxyStub and is used for the service layer.  Not intended for general use.
		/// </summary>
		/// <param name="coll"></param>
		public static implicit operator NamedPathsCollectionProxyStub(NamedPathsCollection coll)
		{
			NamedPathsCollectionProxyStub proxy = new NamedPathsCollectionProxyStub(coll);
			return proxy;
		}

		/// <summary>
		/// Data contract wrapper for sending the collection over WCF. The two implicit operators
		/// let code pass a collection where a packet is expected, and the reverse.
		/// </summary>
		[DataContract]
		[KnownType(typeof(NamedPaths))]
		public class NamedPathsCollectionWCFPacket : esCollectionWCFPacket<NamedPathsCollection>
		{
			public static implicit operator NamedPathsCollection(NamedPathsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator NamedPathsCollectionWCFPacket(NamedPathsCollection collection)
			{
				return new NamedPathsCollectionWCFPacket { Collection = collection };
			}
		}

	}
}
