/*
 * Holds Vias rows together with a lazily made tombstone collection that records deletions, and
 * merges two such collections in Sync. Sync loads both sides, turns each into a key-to-row
 * dictionary, uses tombstones from both sides to pick rows to delete (flagging rows changed after
 * their deletion as conflicts), then compares the remaining keys to find rows to add or replace.
 * It applies those changes in the chosen direction, copies conflicting rows into optional conflict
 * collections, and saves both sides with isSyncSave set. Save writes tombstones first and, outside
 * a sync, stamps ModifiedOn, CreatedOn and CreatedBy; LoadAll and RejectChanges also discard
 * pending tombstones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[CollectionDataContract]
	[XmlType("ViasCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class ViasCollection : esViasCollection, IEnumerable<Vias>
	{
		public ViasCollection()
		{
		}
		
		/// <summary>
		/// Only the connection name is taken from the element.
		/// </summary>
		public ViasCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

        #region DataAccessLayer

        /// <summary>
        /// Created on first use by GetTombstonesCollection and shared with every Vias in this
        /// collection through MarkAsDeleted.
        /// </summary>
        private VIASTombstonesCollection tombstonesCollection;
        /// <summary>
        /// True only while Sync saves both collections, so Save keeps the timestamps copied from
        /// the other side instead of stamping new ones.
        /// </summary>
        private bool isSyncSave;
        /// <summary>
        /// Raised with a total, a counter and a stage label at each stage of Sync.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        public VIASTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new VIASTombstonesCollection();
                // The tombstones use this collection's connection object, so they are loaded and
                // saved against the same database.
                tombstonesCollection.es.Connection = this.es.Connection;
            }

            return tombstonesCollection;
        }

        public bool IsSyncSave
        {
            get { return isSyncSave;}
            set {isSyncSave = value; }
        }


        /// <summary>
        /// Returns counts of the planned changes; a direction only fills the counts for the side it
        /// writes to, and conflicting rows are copied into a conflict collection only when one is
        /// supplied.
        /// </summary>
        public SyncStats Sync(ViasCollection IncomingCollection, SyncDirection syncDirection,
        ConflictDirective conflictDirective, ViasCollection conflictHereCollection,
        ViasCollection conflictThereCollection)
        {
            // How long did this take
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            //If nor conflict handler was provided there can be no conflicts
            SyncStats stats = new SyncStats();

            // Destination is the collection's table name as configured by the framework.
            stats.CollectionName = this.es.Destination;

            if (null == IncomingCollection)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // If no hadler was supploed and nothing to compare to return 
            if (null == conflictHereCollection && ConflictDirective.Unresolved == conflictDirective)
            {
                return stats;
            }

            // If no hadler was supploed and nothing to compare to return 
            if (null == conflictThereCollection && ConflictDirective.Unresolved == conflictDirective)
            {
                return stats;
            }

            if (null != SyncProgress)
            {
                SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }

            // We are doing a recordset to recordset sync for now
            List<Vias> ThisDeleteList = new List<Vias>();
            List<Vias> ThatDeleteList = new List<Vias>();

            // Things to Add
            List<Vias> AddToThisList = new List<Vias>();
            List<Vias> AddToThatList = new List<Vias>();

            // Things to Update
            List<Vias> ReplaceinThisList = new List<Vias>();
            List<Vias> ReplaceInThatList = new List<Vias>();

            // Conflict Resolutition Tables
            List<Vias> ConflictsThis = new List<Vias>();
            List<Vias> ConflictsThat = new List<Vias>();

            // GetDictionary calls LoadAll, which also rejects any unsaved tombstones before the
            // tombstones are reloaded below.
            Dictionary<Guid, Vias> Here = this.GetDictionary();
            Dictionary<Guid, Vias> There = IncomingCollection.GetDictionary();

            VIASTombstonesCollection HereTombstones= this.GetTombstonesCollection();
            VIASTombstonesCollection ThereTombstones= IncomingCollection.GetTombstonesCollection();

            // Tombstones are read from the database, so only saved deletions take part in the
            // sync.
            HereTombstones.LoadAll();
            ThereTombstones.LoadAll();

            // Populate the Delete List for This
            foreach(VIASTombstones Tombstone in HereTombstones)
            {
                // A tombstone from either side removes the key from both dictionaries, so a
                // deleted row is neither re-added nor replaced later.
                if (Tombstone.DeletedPK != null)
                {
                    // Does the record to be deleted exist here ?
                    if (Here.ContainsKey(Tombstone.DeletedPK.Value))
                    {
                        // Is there a conflict between local last modified date and tombstone date ?
                        // If the data is not exact flag it as a conflict
                        if (Here[Tombstone.DeletedPK.Value].ModifiedOn > Tombstone.DeletedDate)
                        {
                            ConflictsThis.Add(Here[Tombstone.DeletedPK.Value]);
                        }

                        ThisDeleteList.Add(Here[Tombstone.DeletedPK.Value]);
                        Here.Remove(Tombstone.DeletedPK.Value);
                    }

                    // Does the record to be deleted exist there ?
                    if (There.ContainsKey(Tombstone.DeletedPK.Value))
                    {
                        // Is there a conflict between local last modified date and tombstone date ?
                        // If the data is not exact flag it as a conflict
                        if (There[Tombstone.DeletedPK.Value].ModifiedOn > Tombstone.DeletedDate)
                        {
                            ConflictsThat.Add(There[Tombstone.DeletedPK.Value]);
                        }

                        ThatDeleteList.Add(There[Tombstone.DeletedPK.Value]);
                        There.Remove(Tombstone.DeletedPK.Value);
                    }
                }
            }

            // Populate the Delete List for That
            foreach(VIASTombstones Tombstone in ThereTombstones)
            {
                // Same handling as the loop above, for tombstones recorded on the incoming side.
                if (Tombstone.DeletedPK != null)
                {
                    // Does the record to be deleted exist here ?
                    if (Here.ContainsKey(Tombstone.DeletedPK.Value))
                    {
                        if (Here[Tombstone.DeletedPK.Value].ModifiedOn > Tombstone.DeletedDate)
                        {
                            ConflictsThis.Add(Here[Tombstone.DeletedPK.Value]);
                        }

                        ThisDeleteList.Add(Here[Tombstone.DeletedPK.Value]);
                        Here.Remove(Tombstone.DeletedPK.Value);
                    }

                    // Does the record to be deleted exist there ?
                    if (There.ContainsKey(Tombstone.DeletedPK.Value))
                    {
                        if (There[Tombstone.DeletedPK.Value].ModifiedOn > Tombstone.DeletedDate)
                        {
                            ConflictsThat.Add(There[Tombstone.DeletedPK.Value]);
                        }

                        ThatDeleteList.Add(There[Tombstone.DeletedPK.Value]);
                        There.Remove(Tombstone.DeletedPK.Value);
                    }
                }
            }


            // Insert the Add List for This
            foreach(KeyValuePair<Guid, Vias> kvp in Here)
            {
                // Keys left only here are added there; keys on both sides are compared by
                // ModifiedOn.
                if (!There.ContainsKey(kvp.Key))
                {
                    AddToThatList.Add(kvp.Value);
                }

                if (There.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > There[kvp.Key].ModifiedOn)
                    {
                        TimeSpan span = (DateTime)kvp.Value.ModifiedOn - (DateTime)There[kvp.Key].ModifiedOn;

                        // Differences of one second or less are ignored: 10:00:07 against 10:00:05
                        // replaces the row there, while 10:00:05.0 against 10:00:04.5 leaves both
                        // alone.
                        if (span.TotalSeconds > 1)
                        {
                            ReplaceInThatList.Add(Here[kvp.Key]);
                        }
                    }
                }
            }

            // Insert the Add List for That
            foreach(KeyValuePair<Guid, Vias> kvp in There)
            {
                // Mirror of the loop above, looking from the incoming side.
                if (!Here.ContainsKey(kvp.Key))
                {
                    AddToThisList.Add(kvp.Value);
                }

                if (Here.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > Here[kvp.Key].ModifiedOn)
                    {
                        TimeSpan span = (DateTime)kvp.Value.ModifiedOn - (DateTime)Here[kvp.Key].ModifiedOn;

                        if (span.TotalSeconds > 1)
                        {
                            ReplaceinThisList.Add(There[kvp.Key]);
                        }
                    }
                }
            }

            // Fill in the Statitics
            stats.CollectionName = this.es.Destination;

            // Counts for this collection are filled only when it receives changes.
            if (syncDirection == SyncDirection.Both ||syncDirection == SyncDirection.ThereToHere)
            {
                stats.RecordsAddedHere = AddToThisList.Count;
                stats.RecordsConflictingHere = ConflictsThis.Count;
                stats.RecordsDeletedHere = ThisDeleteList.Count;
                stats.RecordsUpdatedHere = ReplaceinThisList.Count;
            }

            if (syncDirection == SyncDirection.Both ||syncDirection == SyncDirection.HereToThere)
            {
                stats.RecordsAddedThere = AddToThatList.Count;
                stats.RecordsConflictingThere = ConflictsThat.Count;
                stats.RecordsDeletedThere= ThatDeleteList.Count;
                stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            }

            stats.SyncDirection = syncDirection;

            // The planned counts are written to the console before anything is changed.
            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);

            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

            Console.WriteLine("Elapsed Time to scan for changes = " + stopwatch.Elapsed);

            // Counters for the Sync Progress Monitor
            int iTotal = 0;
            int iCounter = 0;

            // Delete the records
            if (syncDirection == SyncDirection.Both ||syncDirection == SyncDirection.ThereToHere)
            {
                // Walks the list from its end, marking each row deleted so the later Save removes
                // it; MarkAsDeleted also adds a tombstone to the owning collection.
                for (int i = ThisDeleteList.Count - 1; i >= 0; i--)
                {
                    if (null != this.SyncProgress)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1 , iCounter, "Deleting Items in This"));
                    }
                    
                    ThisDeleteList[i].MarkAsDeleted();
                    iCounter++;
                }
            }
            iCounter = 0;

            if (syncDirection == SyncDirection.Both ||syncDirection == SyncDirection.HereToThere)
            {
                for (int i = ThatDeleteList.Count - 1; i >= 0; i--)
                {
                    if (null != this.SyncProgress)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, iCounter, "Deleting Items in That"));
                    }

                    ThatDeleteList[i].MarkAsDeleted();
                    iCounter++;
                }
            }

            // Insert into this
            iTotal = 0;

            // Every column, key included, is copied so the new row keeps the same Viaguid and
            // timestamps as its source.
            if (syncDirection == SyncDirection.Both ||syncDirection == SyncDirection.ThereToHere)
            {
                foreach (Vias there in AddToThisList)
                {
                    if (null != this.SyncProgress)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, iTotal++, "Adding Items in This"));
                    }

                    var here = this.AddNew();

                    foreach(esColumnMetadata colMeta in there.es.Meta.Columns)
                    {
                        here.SetColumn(colMeta.PropertyName, there.GetColumn(colMeta.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Both ||syncDirection == SyncDirection.HereToThere)
            {
                iTotal = 0;
                foreach (Vias here in AddToThatList)
                {
                    if (null != this.SyncProgress)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, iTotal++, "Adding Items in That"));
                    }

                    var there = IncomingCollection.AddNew();

                    foreach(esColumnMetadata colMeta in here.es.Meta.Columns)
                    {
                        there.SetColumn(colMeta.PropertyName, here.GetColumn(colMeta.PropertyName));
                    }
                }
            }

            // The primary keys should be present so just load the record for update, ignore pks and
            // update all other values

            if (syncDirection == SyncDirection.Both ||syncDirection == SyncDirection.ThereToHere)
            {

                iTotal = 0;
                foreach (Vias there in ReplaceinThisList)
                {
                    if (null != this.SyncProgress)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, iTotal++, "Replacing Items in This"));
                    }

                    Guid MyKey = there.Viaguid.Value;
                    // The key is known to exist here because replacements only come from keys
                    // present in both dictionaries.
                    var here = this.FindByPrimaryKey(MyKey);

                    foreach (esColumnMetadata colMeta in there.es.Meta.Columns)
                    {
                        // Key columns are skipped so only data columns are overwritten.
                        if (!colMeta.IsInPrimaryKey)
                        {
                            here.SetColumn(colMeta.PropertyName, there.GetColumn(colMeta.PropertyName));
                        }
                    }

                }
            }

            if (syncDirection == SyncDirection.Both ||syncDirection == SyncDirection.HereToThere)
            {
                iTotal = 0;
                foreach (Vias here in ReplaceInThatList)
                {
                    if (null != this.SyncProgress)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, iTotal++, "Replacing Items in That"));
                    }

                    Guid MyKey = here.Viaguid.Value;
                    var there = IncomingCollection.FindByPrimaryKey(MyKey);

                    foreach (esColumnMetadata colMeta in here.es.Meta.Columns)
                    {
                        if (!colMeta.IsInPrimaryKey)
                        {
                            there.SetColumn(colMeta.PropertyName, here.GetColumn(colMeta.PropertyName));
                        }
                    }
                }
            }

            iTotal = 0;

            // Conflicting rows are copied into the conflict collection and saved at once, whatever
            // the sync direction.
            if (null != conflictHereCollection)
            {
                foreach (var conflict in ConflictsThis)
                {
                    if (null != this.SyncProgress)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, iTotal++, "Updating Conflicts Tables"));
                    }

                    var coll = conflictHereCollection.AddNew();

                    foreach(esColumnMetadata colMeta in conflict.es.Meta.Columns)
                    {
                        coll.SetColumn(colMeta.PropertyName, conflict.GetColumn(colMeta.PropertyName));
                    }
                }

                conflictHereCollection.Save();
            }

            iTotal = 0;
            if (null != conflictThereCollection)
            {
                foreach (var conflict in ConflictsThat)
                {
                    if (null != this.SyncProgress)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, iTotal++, "Updating Conflicts Tables"));
                    }

                    var coll = conflictThereCollection.AddNew();

                    foreach(esColumnMetadata colMeta in conflict.es.Meta.Columns)
                    {
                        coll.SetColumn(colMeta.PropertyName, conflict.GetColumn(colMeta.PropertyName));
                    }
                }
                
                conflictThereCollection.Save();
            }

            // With isSyncSave set, Save leaves ModifiedOn and CreatedOn as copied; stamping them
            // would make every synced row look newer on the next sync.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // Each side is saved only if the steps above changed it.
            if (this.IsDirty)
            {
                this.Save();
            }

            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }

            // Cleared again so later ordinary saves stamp timestamps.
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            stopwatch.Stop();
            Console.WriteLine("Elapsed Time = " + stopwatch.Elapsed);

            if (null != this.SyncProgress)
            {
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            }

            // Reports this collection's count, or the incoming one when this collection is empty.
            stats.FinalRecordCount = 0 != this.Count ? this.Count : IncomingCollection.Count ;
            stats.ElapsedTime = stopwatch.Elapsed;

            return stats;
        }

        public override void Save()
        {
            try
            {
                // Tombstones are saved before the rows; any exception from that save is discarded
                // and the rows are still saved.
                this.GetTombstonesCollection().Save();
            }
            catch(Exception)
            {
            }

            // Rows that are modified or dirty get ModifiedOn set to local time, and added rows
            // also get CreatedOn and the current user name in CreatedBy.
            if (!isSyncSave)
            {
                foreach(var row in this)
                {
                    
                    if ((row as esEntity).es.IsModified)
                    {
                        row.ModifiedOn = DateTime.Now;
                    }

                    if ((row as esEntity).es.IsDirty)
                    {
                        row.ModifiedOn = DateTime.Now;
                    }

                    if ((row as esEntity).es.IsAdded)
                    {
                        row.CreatedOn = DateTime.Now;
                        row.CreatedBy = Environment.UserName;
                    }

                }
            }

            base.Save();
        }

        public override bool LoadAll()
        {
            // Reloading discards tombstones not yet saved, so they do not outlive the rows they
            // refer to.
            this.GetTombstonesCollection().RejectChanges();

            return base.LoadAll ();
        }

        
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges ();
        }

        // This is for sync. Sometimes its easier to access the dataset as a key/value pair
        public Dictionary<Guid, Vias> GetDictionary()
        {
            // Reloads the collection first, so the dictionary reflects the database rather than
            // unsaved edits; a row with a null Viaguid makes Value throw.
            this.LoadAll();
            Dictionary<Guid, Vias> retVal = new Dictionary<Guid, Vias>();
            foreach(var row in this)
            {
                retVal.Add(row.Viaguid.Value, row);
            }

            return retVal;
        }
    
        public Vias FindByPrimaryKey(Guid viaguid)
        {
           // Returns null when no row matches; SingleOrDefault throws if more than one row has the
           // key.
           return this.SingleOrDefault(e => e.Viaguid == viaguid);
        }

        #endregion
                
		#region Auto Generated Proxy (This code is custom)

        public static implicit operator ViasCollectionProxyStub(ViasCollection coll)
        {
            return new ViasCollectionProxyStub(coll);
        }
		/// <summary>
		/// This is a very minimal ES Packet Class that can be used to Send Collection of ViasEntities in a single transaction
		/// </summary>
		[DataContract]
		[KnownType(typeof(Vias))]
        public class ViasCollectionWCFPacket : esCollectionWCFPacket<ViasCollection>
		{
			/// <summary>
			/// Unwraps the collection carried by the packet.
			/// </summary>
			public static implicit operator ViasCollection(ViasCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
		
			/// <summary>
			/// Wraps the collection in a new packet so it can be sent as one unit.
			/// </summary>
			public static implicit operator ViasCollectionWCFPacket(ViasCollection collection)
			{
				ViasCollectionWCFPacket packet = new ViasCollectionWCFPacket();
				packet.Collection = collection;
				return packet;
			}
		}
		#endregion
	}
}
