/*
 * Keeps a collection of Rules entities in step with a second collection. It uses deletion
 * tombstones and ModifiedOn timestamps to decide what each side must delete, add or overwrite.
 * Sync builds keyed dictionaries of both sides, takes out tombstoned keys first, then compares
 * what is left. It applies the chosen direction, copies conflicts into optional side collections
 * and saves both collections. The isSyncSave flag, shared by Sync and Save, stops Save from
 * restamping ModifiedOn and CreatedOn on copied rows, so timestamps brought from the other side
 * survive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Collection of Rules entities that owns a tombstone collection, created on first use and
	/// sharing its connection, and adds sync, timestamping save and key lookup on top of the base
	/// collection.
	/// </summary>
	[Serializable]
	[CollectionDataContract()]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("RulesCollection")]
	public class RulesCollection : esRulesCollection, IEnumerable<Rules>
	{
		/// <summary>
		/// Created by the first call to GetTombstonesCollection; LoadAll and RejectChanges on this
		/// collection also reject its pending changes.
		/// </summary>
		private RulesTombstonesCollection tombstonesCollection;
	
        public RulesCollection() : base()
        {
            
        }
    
        /// <summary>
        /// Copies only the connection name from the given element onto this collection's
        /// connection.
        /// </summary>
        public RulesCollection (esConnectionElement conn) : base()
        {
            this.es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Creates the tombstone collection once and hands it this collection's connection object,
        /// so tombstones are read from and saved to the same store as the rules.
        /// </summary>
        public RulesTombstonesCollection GetTombstonesCollection()
        {
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new RulesTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }
            return this.tombstonesCollection;
        }

        /// <summary>
        /// While true, Save skips its timestamp pass; Sync sets it on both collections around its
        /// saves and clears it afterwards.
        /// </summary>
        private bool isSyncSave = false;

        public bool IsSyncSave { get { return this.isSyncSave; } set { this.isSyncSave = value; } }

        public event DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// Compares this collection with IncomingCollection by RuleGuid and applies the result
        /// according to syncDirection, returning counts only for the side or sides that direction
        /// allows. Both collections and their tombstones are reloaded here, so unsaved edits in
        /// either are dropped before comparing. A conflict is a row hit by a tombstone although
        /// modified after its DeletedDate; it is still deleted, and a copy goes to
        /// conflictHereCollection or conflictThereCollection when one is given.
        /// </summary>
        public SyncStats Sync(RulesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, RulesCollection conflictHereCollection, RulesCollection conflictThereCollection)
        {

            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
            watch.Start();

            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // With PutHere and a missing conflict collection on either side, the method returns
            // stats holding only CollectionName, and nothing is compared or saved.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.PutHere)
                return stats; 

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.PutHere)
                return stats;
    

            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
       
            List<Rules> ThisDeleteList = new List<Rules>();
            List<Rules> ThatDeleteList = new List<Rules>();
            List<Rules> AddToThisList = new List<Rules>();
            List<Rules> AddToThatList = new List<Rules>();
            List<Rules> ReplaceinThisList = new List<Rules>();
            List<Rules> ReplaceInThatList = new List<Rules>();
            List<Rules> ConflictsHere = new List<Rules>();
            List<Rules> ConflictsThat = new List<Rules>();

            // GetDictionary reloads each collection from its store; a null RuleGuid or a repeated
            // key makes it throw.
            Dictionary<Guid, Rules> thisDictionary = this.GetDictionary();
            Dictionary<Guid, Rules> IncomingDictionary = IncomingCollection.GetDictionary();

            RulesTombstonesCollection thisTombstones = this.GetTombstonesCollection();
            RulesTombstonesCollection incomingTombstones = IncomingCollection.GetTombstonesCollection();
            thisTombstones.LoadAll();
            incomingTombstones.LoadAll();
        
            // this Tombstones
            foreach (RulesTombstones t in thisTombstones)
            {
                if (t.DeletedPK != null)
                {
                    if (thisDictionary.ContainsKey((System.Guid)t.DeletedPK))
                    {
                        // A row edited after the tombstone's deletion time is recorded as a
                        // conflict, but it is still queued for deletion below.
                        if (thisDictionary[(System.Guid)t.DeletedPK].ModifiedOn > t.DeletedDate)
                        {
                            ConflictsHere.Add(thisDictionary[(System.Guid)t.DeletedPK]);
                        }

                        ThisDeleteList.Add(thisDictionary[(System.Guid)t.DeletedPK]);
                        thisDictionary.Remove((System.Guid)t.DeletedPK);
                    }

                    if (IncomingDictionary.ContainsKey((System.Guid)t.DeletedPK))
                    {
                        if (IncomingDictionary[(System.Guid)t.DeletedPK].ModifiedOn > t.DeletedDate)
                        {
                            ConflictsThat.Add(IncomingDictionary[(System.Guid)t.DeletedPK]);
                        }

                        ThatDeleteList.Add(IncomingDictionary[(System.Guid)t.DeletedPK]);
                        IncomingDictionary.Remove((System.Guid)t.DeletedPK);
                    }
                }
            }

            // IncomingTombStones
            foreach (RulesTombstones t in incomingTombstones)
            {
                if (t.DeletedPK != null)
                {
                    if (thisDictionary.ContainsKey((System.Guid)t.DeletedPK))
                    {
                        if (thisDictionary[(System.Guid)t.DeletedPK].ModifiedOn > t.DeletedDate)
                        {
                            ConflictsHere.Add(thisDictionary[(System.Guid)t.DeletedPK]);
                        }

                        ThisDeleteList.Add(thisDictionary[(System.Guid)t.DeletedPK]);
                        thisDictionary.Remove((System.Guid)t.DeletedPK);
                    }

                    if (IncomingDictionary.ContainsKey((System.Guid)t.DeletedPK))
                    {
                        if (IncomingDictionary[(System.Guid)t.DeletedPK].ModifiedOn > t.DeletedDate)
                        {
                            ConflictsThat.Add(IncomingDictionary[(System.Guid)t.DeletedPK]);
                        }

                        ThatDeleteList.Add(IncomingDictionary[(System.Guid)t.DeletedPK]);
                        IncomingDictionary.Remove((System.Guid)t.DeletedPK);
                    }
                }
            }

            // Compare Dictionaries
            foreach (KeyValuePair<System.Guid, Rules> item in thisDictionary)
            {
                if (!IncomingDictionary.ContainsKey(item.Key))
                    AddToThatList.Add(item.Value);

                if (IncomingDictionary.ContainsKey(item.Key))
                {
                    if (item.Value.ModifiedOn > IncomingDictionary[item.Key].ModifiedOn)
                    {
                        if ((item.Value.ModifiedOn.Value - IncomingDictionary[item.Key].ModifiedOn.Value).TotalSeconds > 1.0)
                        {
                            ReplaceInThatList.Add(thisDictionary[item.Key]);
                        }
                    }
                }
            }

            // Mirror of the previous loop: rows only in the incoming collection are queued for
            // adding here, and incoming rows more than one second newer are queued to overwrite
            // the local copy.
            foreach (KeyValuePair<System.Guid, Rules> item in IncomingDictionary)
            {
                if (!thisDictionary.ContainsKey(item.Key))
                    AddToThisList.Add(item.Value);

                if (thisDictionary.ContainsKey(item.Key))
                {
                    if (item.Value.ModifiedOn > thisDictionary[item.Key].ModifiedOn)
                    {
                        if ((item.Value.ModifiedOn.Value - thisDictionary[item.Key].ModifiedOn.Value).TotalSeconds > 1.0)
                        {
                            ReplaceinThisList.Add(IncomingDictionary[item.Key]);
                        }
                    }
                }
            }

            stats.CollectionName = this.es.Destination;

            // Counts for this side are filled only for BiDirectional or PullFromIncoming, and
            // counts for the other side only for BiDirectional or PushToIncoming; the unused side
            // keeps its default values.
            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.PullFromIncoming)
            {
                stats.RecordsAddedHere = AddToThisList.Count;
                stats.RecordsConflictingHere = ConflictsHere.Count;
                stats.RecordsDeletedHere = ThisDeleteList.Count;
                stats.RecordsUpdatedHere = ReplaceinThisList.Count;
            }

            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.PushToIncoming)
            {
                stats.RecordsAddedThere = AddToThatList.Count;
                stats.RecordsConflictingThere = ConflictsThat.Count;
                stats.RecordsDeletedThere = ThatDeleteList.Count;
                stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            }

            stats.SyncDirection = syncDirection;
    
            System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count.ToString());
            System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count.ToString());
            System.Console.WriteLine("AddToThisList = " + AddToThisList.Count.ToString());
            System.Console.WriteLine("AddToThatList = " + AddToThatList.Count.ToString());
            System.Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count.ToString());
            System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count.ToString());
            System.Console.WriteLine("ConflictsThis = " + ConflictsHere.Count.ToString());
            System.Console.WriteLine("ConflictsThat = " + ConflictsThat.Count.ToString());
            System.Console.WriteLine("Elapsed Time to scan for changes = " + watch.Elapsed.ToString());

            // i and j serve as progress counters for each phase below and are reset before each
            // one.
            int i = 0;
            int j = 0;
            // Mark Items For Deletion
            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.PullFromIncoming)
            {
                // Deletions are only marked here; the rows leave the store when the Save calls
                // near the end run.
                for (i = ThisDeleteList.Count - 1; i >= 0; i--)
                {
                     if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, j, "Deleting Items in This"));
                    
                    ThisDeleteList[i].MarkAsDeleted();
                    j++;
                }
            }

            j = 0;
            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.PushToIncoming)
            {
                for (i = ThatDeleteList.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, j, "Deleting Items in That"));
                    
                    ThatDeleteList[i].MarkAsDeleted();
                    j++;
                }
            }

            i = 0;
            // Add Items Here
            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.PullFromIncoming)
            {
                foreach (Rules srcEntity in AddToThisList)
                {
                 
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
                    
                    // New rows get every column copied, primary key included, so the added row
                    // keeps the same RuleGuid and timestamps as its source.
                    Rules destEntity = this.AddNew();
                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in srcEntity.es.Meta.Columns)
                    {
                        destEntity.SetColumn(col.PropertyName, srcEntity.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.PushToIncoming)
            {
                i = 0;
                // Add Items There
                foreach (Rules srcEntity in AddToThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
                    
                    // Rows that exist only here are created in the incoming collection the same
                    // way, with all columns copied.
                    Rules destEntity = IncomingCollection.AddNew();
                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in srcEntity.es.Meta.Columns)
                    {
                        destEntity.SetColumn(col.PropertyName, srcEntity.GetColumn(col.PropertyName));
                    }
                }
            }
           

            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.PullFromIncoming)
            {
                i = 0;
                // Replace InHere
                foreach (Rules srcEntity in ReplaceinThisList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, i++, "Replacing Items in This"));
                    
                    // The target is found by RuleGuid. Primary key columns are skipped so the key
                    // is never rewritten, while ModifiedOn is copied so both sides end with the
                    // same timestamp.
                    Rules destEntity = this.FindByPrimaryKey(srcEntity.RuleGuid.Value);
                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in srcEntity.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                        {
                            destEntity.SetColumn(col.PropertyName, srcEntity.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.PushToIncoming)
            {
                i = 0;
                // Replace In That
                foreach (Rules srcEntity in ReplaceInThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
                    
                    Rules destEntity = IncomingCollection.FindByPrimaryKey(srcEntity.RuleGuid.Value);
                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in srcEntity.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                        {
                            destEntity.SetColumn(col.PropertyName, srcEntity.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            i = 0;
            // Conflict copies are written and saved whatever syncDirection is, as long as a
            // conflict collection was passed.
            if (conflictHereCollection != null)
            {
                foreach (Rules srcEntity in ConflictsHere)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsHere.Count, i++, "Updating Conflicts Tables"));

                    Rules destEntity = conflictHereCollection.AddNew();

                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in srcEntity.es.Meta.Columns)
                    {
                        destEntity.SetColumn(col.PropertyName, srcEntity.GetColumn(col.PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }

            i = 0;
            if (conflictThereCollection != null)
            {
                foreach (Rules srcEntity in ConflictsThat)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));

                    Rules destEntity = conflictThereCollection.AddNew();

                    foreach (EntitySpaces.Interfaces.esColumnMetadata col in srcEntity.es.Meta.Columns)
                    {
                        destEntity.SetColumn(col.PropertyName, srcEntity.GetColumn(col.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }


            // Setting isSyncSave on both collections keeps Save from replacing the copied
            // ModifiedOn and CreatedOn values with the current time. Without it, the copied rows
            // would carry new timestamps that differ from their sources, and the next sync would
            // treat them as newer.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            if(this.IsDirty)
                this.Save();
            if(IncomingCollection.IsDirty)
                IncomingCollection.Save();

            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            watch.Stop();

            System.Console.WriteLine("Elapsed Time = " + watch.Elapsed.ToString());

            // Final Event
            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Reports this collection's count, falling back to the incoming collection's count
            // when this one is empty.
            stats.FinalRecordCount = this.Count == 0 ? IncomingCollection.Count : this.Count;
            stats.ElapsedTime = watch.Elapsed;

            return stats;
        }

		#region Local Save
		/// <summary>
		/// Saves pending tombstones first and ignores any exception from that step. Outside a sync
		/// save, it stamps ModifiedOn with the current local time on modified or dirty rows and
		/// CreatedOn on added rows, then runs the base save.
		/// </summary>
		public override void Save()
		{
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (System.Exception) { }

            if(!this.isSyncSave)
            foreach (Rules Entity in this)
            {
                if (Entity.es.IsModified)
                    Entity.ModifiedOn = DateTime.Now;

                if (Entity.es.IsDirty)
                    Entity.ModifiedOn = DateTime.Now;

                if (Entity.es.IsAdded)
                    Entity.CreatedOn = DateTime.Now;
            }

			base.Save();
		}

		/// <summary>
		/// Pending tombstone changes are discarded before the entities are reloaded.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads through base.LoadAll, so unlike the LoadAll override it leaves tombstone changes
		/// alone, then keys each entity by RuleGuid. Dictionary.Add throws on a repeated key and
		/// .Value throws on a null RuleGuid.
		/// </summary>
		public Dictionary<Guid, Rules> GetDictionary()
		{
			base.LoadAll();
			Dictionary<Guid, Rules> items = new Dictionary<Guid, Rules>();

			foreach (Rules e in this)
			{

				items.Add(e.RuleGuid.Value, e);
			}

			return items;
		}

		/// <summary>
		/// Searches only the entities already in memory; returns null when none matches and throws
		/// if more than one has the key.
		/// </summary>
		public Rules FindByPrimaryKey(System.Guid ruleGuid)
		{
			return this.SingleOrDefault(e => e.RuleGuid == ruleGuid);
		}


		#endregion
		
		#region Collection Return Type Casting
		/// <summary>
		/// Lets a collection be returned where the proxy stub type is expected by wrapping it in a
		/// new stub.
		/// </summary>
		public static implicit operator RulesCollectionProxyStub(RulesCollection coll)
		{
			return new RulesCollectionProxyStub(coll);
		}
		#endregion
		
		#region WCF Packet Implementations
		
		/// <summary>
		/// WCF data contract wrapper for the collection; the two implicit conversions let the
		/// packet and the collection stand in for each other.
		/// </summary>
		[DataContract]
		[KnownType(typeof(Rules))]		
		public class RulesCollectionWCFPacket : esCollectionWCFPacket<RulesCollection>
		{
			public static implicit operator RulesCollection(RulesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
		
			public static implicit operator RulesCollectionWCFPacket(RulesCollection collection)
			{
				return new RulesCollectionWCFPacket { Collection = collection };
			}
		
		}
	
		#endregion

	}
	
	
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RulesQuery : esRulesQuery
	{
		public RulesQuery() : base()
		{
			
		}
		
		/// <summary>
		/// Sets the alias this query uses when it is joined with other queries.
		/// </summary>
		public RulesQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}
		

		
		protected override string GetQueryName()
		{
			return "RulesQuery";
		}
		
		#region String Based Query Serialization
		
		/// <summary>
		/// The two explicit casts turn a query into its XML string form and back through the
		/// EntitySpaces serialization helper.
		/// </summary>
		public static explicit operator string(RulesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator RulesQuery(string query)
		{
			return (RulesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RulesQuery));
		}
		
		#endregion
	}
	
}
