/*
 * Two-way reconciliation of ProjectEquipment rows keyed by EquipmentGUID, driven by tombstone
 * records of deleted keys and by ModifiedOn timestamps. Sync loads both sides through
 * GetDictionary, which runs the overridden LoadAll and so rejects pending tombstone changes first.
 * It then applies both sides' tombstones and sorts the remaining keys into adds and updates. Next
 * it marks deletes, copies columns across, records conflicts, and saves both collections with
 * IsSyncSave raised so Save keeps the copied timestamps. Save, LoadAll and RejectChanges share one
 * lazily built tombstone collection per instance, and a query class round-trips through XML by
 * explicit casts.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[CollectionDataContract, XmlType("ProjectEquipmentCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class ProjectEquipmentCollection : esProjectEquipmentCollection, System.Collections.Generic.IEnumerable<ProjectEquipment>
	{	
		
		/// <summary>
		/// Built on first use by GetTombstonesCollection and reused afterwards, so Sync, Save,
		/// LoadAll and RejectChanges all act on the same tombstone rows.
		/// </summary>
		ProjectEquipmentTombstonesCollection tombstonesCollection;
		/// <summary>
		/// Null and false read the same through IsSyncSave.
		/// </summary>
		bool? m_isSyncSave = null;

		public ProjectEquipmentCollection()
		{	
		}
		
		public ProjectEquipmentCollection(esConnectionElement conn)
		{
		    // Only the connection name is taken from the element.
		    this.es.Connection.Name = conn.Name;
		}
		
		/// <summary>
		/// Raised with a total, a current position and a phase message; every raise checks for
		/// subscribers first.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;
		
		public ProjectEquipmentTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
        	{
				 tombstonesCollection = new ProjectEquipmentTombstonesCollection();
             	 // Tombstones go through this collection's connection, so they read from and save
             	 // to the same store as the equipment rows.
             	 tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}

		/// <summary>
		/// While true, Save leaves ModifiedOn and CreatedOn as they are, so values copied from the
		/// other side are stored unchanged.
		/// </summary>
		public bool IsSyncSave
		{
			get
			{
				return m_isSyncSave.GetValueOrDefault(false);
			}

			set
			{
				m_isSyncSave = value;
			}
		}

		/// <summary>
		/// Returns counts of what was applied; conflictDirective matters only in the early-return
		/// checks below.
		/// </summary>
		public SyncStats Sync(ProjectEquipmentCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, ProjectEquipmentCollection conflictHereCollection, ProjectEquipmentCollection conflictThereCollection)
		{
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

			SyncStats stats = new SyncStats();
			
			stats.CollectionName = this.es.Destination;
			
			// Fails before anything is loaded or changed.
			if (IncomingCollection == null)
			{
                throw new NullReferenceException("IncomingCollection cannot be null");
			}
			
			// With directive None, a missing conflict collection on either side returns stats
			// holding only CollectionName, and nothing is compared or saved.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.None)
			{
				return stats;
			}
			
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.None)
			{
				return stats;
			}
			
			if (SyncProgress != null)
			{
			    SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));			    
			}

			List<ProjectEquipment> thisTombstoneDeleteList = new List<ProjectEquipment>();
			List<ProjectEquipment> thatTombstoneDeleteList = new List<ProjectEquipment>();
			List<ProjectEquipment> addToThisList = new List<ProjectEquipment>();
			List<ProjectEquipment> addToThatList = new List<ProjectEquipment>();
			List<ProjectEquipment> updateInThisList = new List<ProjectEquipment>();
			List<ProjectEquipment> updateInThatList = new List<ProjectEquipment>();
			List<ProjectEquipment> conflictsHere = new List<ProjectEquipment>();
			List<ProjectEquipment> conflictsThere = new List<ProjectEquipment>();
			
			// Each call reloads its collection through LoadAll. It throws if any row has a null
			// EquipmentGUID or if a key appears twice.
			Dictionary<Guid, ProjectEquipment> thisDictionary = this.GetDictionary();
			Dictionary<Guid, ProjectEquipment> thatDictionary = IncomingCollection.GetDictionary();

            ProjectEquipmentTombstonesCollection thisTombstoneCollection = this.GetTombstonesCollection();
            ProjectEquipmentTombstonesCollection thatTombstoneCollection = IncomingCollection.GetTombstonesCollection();
            thisTombstoneCollection.LoadAll();
            thatTombstoneCollection.LoadAll();
            
            // Each local tombstone removes its key from both dictionaries, so a deleted row never
            // reaches the add or update passes. A row edited after the deletion, e.g. ModifiedOn
            // 10:05 against DeletedDate 10:00, is recorded as a conflict but is still deleted.
            foreach (ProjectEquipmentTombstones thisTS in thisTombstoneCollection)
            {
                if(thisTS.DeletedPK != null)
                {
                    if (thisDictionary.ContainsKey(thisTS.DeletedPK.Value))
                    {
                        if (thisDictionary[thisTS.DeletedPK.Value].ModifiedOn > thisTS.DeletedDate)
                        {
                            //Conflict
                            conflictsHere.Add(thisDictionary[thisTS.DeletedPK.Value]);
                        }
                        thisTombstoneDeleteList.Add(thisDictionary[thisTS.DeletedPK.Value]);
                        thisDictionary.Remove(thisTS.DeletedPK.Value);
                    }
                    
                    if (thatDictionary.ContainsKey(thisTS.DeletedPK.Value))
                    {
                        if (thatDictionary[thisTS.DeletedPK.Value].ModifiedOn > thisTS.DeletedDate)
                        {
                            //Conflict
                            conflictsThere.Add(thatDictionary[thisTS.DeletedPK.Value]);
                        }
                        thatTombstoneDeleteList.Add(thatDictionary[thisTS.DeletedPK.Value]);
                        thatDictionary.Remove(thisTS.DeletedPK.Value);
                    }
				}
			}
			
            // Same pass for the incoming side's tombstones. A key already removed by the first
            // loop fails ContainsKey here, so it is not queued twice.
            foreach (ProjectEquipmentTombstones thatTS in thatTombstoneCollection)
            {
                if(thatTS.DeletedPK != null)
                {
				    if (thisDictionary.ContainsKey(thatTS.DeletedPK.Value))
				    {
						if (thisDictionary[thatTS.DeletedPK.Value].ModifiedOn > thatTS.DeletedDate)
						{
	                        //Conflict
	                        conflictsHere.Add(thisDictionary[thatTS.DeletedPK.Value]);
						}
						thisTombstoneDeleteList.Add(thisDictionary[thatTS.DeletedPK.Value]);
						thisDictionary.Remove(thatTS.DeletedPK.Value);
				    }
				    
				    if (thatDictionary.ContainsKey(thatTS.DeletedPK.Value))
				    {
						if (thatDictionary[thatTS.DeletedPK.Value].ModifiedOn > thatTS.DeletedDate)
						{
	                        //Conflict
	                        conflictsThere.Add(thatDictionary[thatTS.DeletedPK.Value]);
						}
						thatTombstoneDeleteList.Add(thatDictionary[thatTS.DeletedPK.Value]);
						thatDictionary.Remove(thatTS.DeletedPK.Value);
				    }
				}
			}
            
			// A key present only here is queued for adding there. A key present on both sides is
			// queued for updating there only if this copy is newer by more than one second:
			// 10:00:02 against 10:00:00 updates, while 10:00:00.8 against 10:00:00 does not. A
			// null ModifiedOn makes the comparison false, so the row is skipped.
			foreach (KeyValuePair<Guid, ProjectEquipment> kvP in thisDictionary)
			{
				if (!thatDictionary.ContainsKey(kvP.Key))
				{
					addToThatList.Add(kvP.Value);
				}
				
				if (thatDictionary.ContainsKey(kvP.Key))
				{
					if (kvP.Value.ModifiedOn > thatDictionary[kvP.Key].ModifiedOn)
					{
						// Reached only when both timestamps have values, because the lifted > is
						// false if either is null.
						TimeSpan diff = kvP.Value.ModifiedOn.Value - thatDictionary[kvP.Key].ModifiedOn.Value;
						
						if (diff.TotalSeconds > 1)
						{
							updateInThatList.Add(thisDictionary[kvP.Key]);
						}
					}
				}
			}

			// Mirror of the previous pass, filling addToThisList and updateInThisList from the
			// incoming side.
			foreach (KeyValuePair<Guid, ProjectEquipment> kvP in thatDictionary)
			{
				if (!thisDictionary.ContainsKey(kvP.Key))
				{
					addToThisList.Add(kvP.Value);
				}
				
				if (thisDictionary.ContainsKey(kvP.Key))
				{
					if (kvP.Value.ModifiedOn > thisDictionary[kvP.Key].ModifiedOn)
					{
						TimeSpan diff = kvP.Value.ModifiedOn.Value - thisDictionary[kvP.Key].ModifiedOn.Value;
						
						if (diff.TotalSeconds > 1)
						{
							updateInThisList.Add(thatDictionary[kvP.Key]);
						}
					}
				}
			}

			stats.CollectionName = this.es.Destination;
			
			// Only the directions being applied get counts; the rest keep their defaults.
			if (syncDirection == SyncDirection.ThatToThis || syncDirection == SyncDirection.TwoWay)
			{
				stats.RecordsAddedHere = addToThisList.Count;
				stats.RecordsConflictingHere = conflictsHere.Count;
				stats.RecordsDeletedHere = thisTombstoneDeleteList.Count;
				stats.RecordsUpdatedHere = updateInThisList.Count;
			}
			
			if (syncDirection == SyncDirection.ThisToThat || syncDirection == SyncDirection.TwoWay)
			{
				stats.RecordsAddedThere = addToThatList.Count;
				stats.RecordsConflictingThere = conflictsThere.Count;
				stats.RecordsDeletedThere = thatTombstoneDeleteList.Count;
				stats.RecordsUpdatedThere = updateInThatList.Count;
			}
			
			stats.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + thisTombstoneDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + thatTombstoneDeleteList.Count);
			Console.WriteLine("AddToThisList = " + addToThisList.Count);
			Console.WriteLine("AddToThatList = " + addToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + updateInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + updateInThatList.Count);
			Console.WriteLine("ConflictsThis = " + conflictsHere.Count);
			Console.WriteLine("ConflictsThat = " + conflictsThere.Count);
			Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed);
			
			int i = 0;
			int x = 0;
			
			// Deletes are only marked here; they reach the store when the owning collection is
			// saved at the end.
			if (syncDirection == SyncDirection.ThatToThis || syncDirection == SyncDirection.TwoWay)
			{
				// Walks backwards. The progress total is Count - 1 while x counts up from 0.
				for (i = thisTombstoneDeleteList.Count - 1; i >= 0; i--)
				{
					if (SyncProgress != null)
					{
					    SyncProgress(this, new DALProgressEventArgs(thisTombstoneDeleteList.Count - 1, x, "Deleting Items in This"));			    
					}
				    
					thisTombstoneDeleteList[i].MarkAsDeleted();
					x++;
				}
			}
			
			x = 0;
			
			// Marks rows of the incoming collection, which IncomingCollection.Save writes later.
			if (syncDirection == SyncDirection.ThisToThat || syncDirection == SyncDirection.TwoWay)
			{
				for (i = thatTombstoneDeleteList.Count - 1; i >= 0; i--)
				{
					if (SyncProgress != null)
					{
					    SyncProgress(this, new DALProgressEventArgs(thatTombstoneDeleteList.Count - 1, x, "Deleting Items in This"));			    
					}
				    
					thatTombstoneDeleteList[i].MarkAsDeleted();
					x++;
				}
			}

			i = 0;
			
			if (syncDirection == SyncDirection.ThatToThis || syncDirection == SyncDirection.TwoWay)
			{
		        foreach (ProjectEquipment emailAccount in addToThisList)
		        {
					if (SyncProgress != null)
					{
					    SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, i++, "Adding Items in This"));			    
					}
					
		            // All columns are copied, the primary key included, so the new row keeps the
		            // source's EquipmentGUID and its timestamps.
		            ProjectEquipment tmp = this.AddNew();
		            
		            foreach (esColumnMetadata col in emailAccount.es.Meta.Columns)
		            {
		                tmp.SetColumn(col.PropertyName, emailAccount.GetColumn(col.PropertyName));
		            }
		        }
			}
			
			if (syncDirection == SyncDirection.ThisToThat || syncDirection == SyncDirection.TwoWay)
			{
				i = 0;
				
		        foreach (ProjectEquipment emailAccount in addToThatList)
		        {
					if (SyncProgress != null)
					{
					    SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, i++, "Adding Items in That"));			    
					}
					
		            // Same copy into the incoming collection, so both sides end up with the same
		            // key.
		            ProjectEquipment tmp = IncomingCollection.AddNew();
		            
		            foreach (esColumnMetadata col in emailAccount.es.Meta.Columns)
		            {
		                tmp.SetColumn(col.PropertyName, emailAccount.GetColumn(col.PropertyName));
		            }
		        }
			}

			if (syncDirection == SyncDirection.ThatToThis || syncDirection == SyncDirection.TwoWay)
			{
				i = 0;
				
		        foreach (ProjectEquipment emailAccount in updateInThisList)
		        {
					if (SyncProgress != null)
					{
					    SyncProgress(this, new DALProgressEventArgs(updateInThisList.Count, i++, "Replacing Items in This"));			    
					}
					
		            // The key was found in both dictionaries, so the lookup finds the target.
		            // Primary-key columns are skipped, and every other column, ModifiedOn
		            // included, is overwritten.
		            Guid? pk = emailAccount.EquipmentGUID;
		            ProjectEquipment tmp = this.FindByPrimaryKey(pk.Value);
		            
		            foreach (esColumnMetadata col in emailAccount.es.Meta.Columns)
		            {
						if (!col.IsInPrimaryKey)
						{                        
		                	tmp.SetColumn(col.PropertyName, emailAccount.GetColumn(col.PropertyName));
						}
		            }
		        }
        	}
			
			if (syncDirection == SyncDirection.ThisToThat || syncDirection == SyncDirection.TwoWay)
			{
				i = 0;
				
		        foreach (ProjectEquipment emailAccount in updateInThatList)
		        {
					if (SyncProgress != null)
					{
					    SyncProgress(this, new DALProgressEventArgs(updateInThatList.Count, i++, "Replacing Items in That"));			    
					}
					
		            Guid? pk = emailAccount.EquipmentGUID;
		            // Mirror update applied to the incoming collection.
		            ProjectEquipment tmp = IncomingCollection.FindByPrimaryKey(pk.Value);
		            
		            foreach (esColumnMetadata col in emailAccount.es.Meta.Columns)
		            {
						if (!col.IsInPrimaryKey)
						{                        
		            		tmp.SetColumn(col.PropertyName, emailAccount.GetColumn(col.PropertyName));
						}
		            }
		        }
			}
			
			i = 0;
			
			// Conflict rows are copied whatever syncDirection is, and the conflict collection is
			// saved at once, before either main collection.
			if (conflictHereCollection != null)
			{
		        foreach (ProjectEquipment emailAccount in conflictsHere)
		        {
					if (SyncProgress != null)
					{
					    SyncProgress(this, new DALProgressEventArgs(conflictsHere.Count, i++, "Updating Conflicts Tables"));			    
					}
					
		            ProjectEquipment tmp = conflictHereCollection.AddNew();
		            
		            foreach (esColumnMetadata col in emailAccount.es.Meta.Columns)
		            {
		                tmp.SetColumn(col.PropertyName, emailAccount.GetColumn(col.PropertyName));
		            }
		        }
		        
		        conflictHereCollection.Save();
			}
			
			i = 0;
			
			// Conflicts from the incoming side go to their own collection, which is also saved
			// straight away.
			if (conflictThereCollection != null)
			{
		        foreach (ProjectEquipment emailAccount in conflictsThere)
		        {
					if (SyncProgress != null)
					{
					    SyncProgress(this, new DALProgressEventArgs(conflictsHere.Count, i++, "Updating Conflicts Tables"));			    
					}
					
		            ProjectEquipment tmp = conflictThereCollection.AddNew();
		            
		            foreach (esColumnMetadata col in emailAccount.es.Meta.Columns)
		            {
		                tmp.SetColumn(col.PropertyName, emailAccount.GetColumn(col.PropertyName));
		            }
		        }
		        
		        conflictThereCollection.Save();
			}

            // Raised so the saves below keep the copied ModifiedOn and CreatedOn values instead of
            // restamping them with the current time; lowered again once both saves return.
            this.IsSyncSave = true;
            IncomingCollection.IsSyncSave = true;

            // Each side is saved only if it has pending adds, updates or deletes.
            if (this.IsDirty)
                this.Save();
            
            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            this.IsSyncSave = false;
            IncomingCollection.IsSyncSave = false;

            stopWatch.Stop();
            Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed);

			if (SyncProgress != null)
			{
			    SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			}
			
			// Reports this collection's count unless it is empty, in which case the incoming count
			// is used.
			stats.FinalRecordCount = (this.Count > 0) ? this.Count : IncomingCollection.Count; 
			stats.ElapsedTime = stopWatch.Elapsed;
			
			return stats;
		}
        
        /// <summary>
        /// Tombstones are saved first, and any exception from that save is swallowed, so equipment
        /// rows are still saved after a tombstone failure.
        /// </summary>
        public override void Save()
		{
        	try
            {
            	ProjectEquipmentTombstonesCollection tsc = this.GetTombstonesCollection();
			    tsc.Save();
			}
			catch (Exception)
			{
			}
            
            // Outside a sync, modified or dirty rows get ModifiedOn set to the local time, and
            // added rows get CreatedOn set as well.
            if (!this.IsSyncSave)
            {
	            foreach (ProjectEquipment member in this)
	            {
	            	if (member.es.IsModified)
	            	{
	                    member.ModifiedOn = DateTime.Now;
	            	}
	            	
	            	if (member.es.IsDirty)
	            	{
	                    member.ModifiedOn = DateTime.Now;
	            	}
	            	
	            	if (member.es.IsAdded)
	            	{
	                    member.CreatedOn = DateTime.Now;
	            	}
	            }
            }
            
			// Runs after the timestamps are set, so the stamped values are part of the write.
			base.Save();
		}
		
        /// <summary>
        /// Pending tombstone changes are discarded before the rows are reloaded.
        /// </summary>
        public override bool LoadAll()
        {
            ProjectEquipmentTombstonesCollection tsc = this.GetTombstonesCollection();
			tsc.RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Tombstone changes are rolled back together with the equipment rows.
        /// </summary>
        public override void RejectChanges()
        {
            ProjectEquipmentTombstonesCollection tsc = this.GetTombstonesCollection();
			tsc.RejectChanges();
            base.RejectChanges();
        }

		/// <summary>
		/// Provides a dictionary of the members in the current collection.
		/// </summary>
		/// <returns><see cref="Dictionary{TKey, TValue}">A Dictionary</see> that provides the members as a dictionary.
		/// The Dictionary Key is the Primary Key, Dictionary Value is the entity that provides the member.</returns>
		public Dictionary<Guid, ProjectEquipment> GetDictionary()
		{
            // Reloads before building the map, so the dictionary reflects the store rather than
            // unsaved in-memory edits.
            this.LoadAll();
			Dictionary<Guid, ProjectEquipment> users = new Dictionary<Guid, ProjectEquipment>();
			
			foreach (ProjectEquipment member in this)
			{
				// Throws on a null EquipmentGUID, or on a duplicate key because Add rejects
				// existing keys.
				users.Add(member.EquipmentGUID.Value, member);
			}
			
			return users;
		}
		
		/// <summary>
		/// Finds a ProjectEquipment entity in the collection by it's primary key.
		/// </summary>
		/// <returns><see cref="ProjectEquipment">ProjectEquipment (Entity)</see>
		/// Returns null if the entity is not found.</returns>
		public ProjectEquipment FindByPrimaryKey(Guid equipmentGUID)
		{
			// Linear scan. SingleOrDefault returns null on no match and throws if more than one
			// member has the key.
			ProjectEquipment entity = this.SingleOrDefault(e => e.EquipmentGUID == equipmentGUID);
			return entity;
		}

		// WCF Proxy Support
		[DataContract, KnownType(typeof(AldaVio.ProjectFile.DAL.ProjectEquipment))]
		public class ProjectEquipmentCollectionWCFPacket : esCollectionWCFPacket<ProjectEquipmentCollection>
		{
			/// <summary>
			/// Unwraps the packet's collection.
			/// </summary>
			public static implicit operator ProjectEquipmentCollection(ProjectEquipmentCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			/// <summary>
			/// Wraps a collection in a new packet for transport.
			/// </summary>
			public static implicit operator ProjectEquipmentCollectionWCFPacket(ProjectEquipmentCollection collection)
			{
				return new ProjectEquipmentCollectionWCFPacket { Collection = collection };
			}
		}
		
		/// <summary>
		/// Each conversion builds a new proxy stub around the collection.
		/// </summary>
		public static implicit operator ProjectEquipmentCollectionProxyStub(ProjectEquipmentCollection coll)
		{
			return new ProjectEquipmentCollectionProxyStub(coll);
		}
    }
    
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ProjectEquipmentQuery : esProjectEquipmentQuery
	{
		public ProjectEquipmentQuery()
		{

		}
		
		public ProjectEquipmentQuery(string joinAlias)
		{
			// Sets the alias this query uses when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ProjectEquipmentQuery";
		}
		
		// CASTING OPERATORS
		public static explicit operator string(ProjectEquipmentQuery query)
		{
			// Serializes the query to XML, the reverse of the cast below.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
			
		public static explicit operator ProjectEquipmentQuery(string query)
		{
			// Rebuilds a query from XML produced by the string cast.
			return (ProjectEquipmentQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectEquipmentQuery));
		}

	}
}
