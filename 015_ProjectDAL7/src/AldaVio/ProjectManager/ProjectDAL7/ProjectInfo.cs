/*
 * Keeps two stores of project-info rows in step. Sync loads both sides into GUID-keyed
 * dictionaries and pulls every row named by a tombstone on either side into delete lists, flagging
 * rows edited after their deletion as conflicts. It sorts the remaining rows into add and replace
 * lists by presence and ModifiedOn, applies those lists according to the sync direction, and
 * copies conflicts into the given conflict collections. Both sides are then saved with the sync
 * flag raised, so Save keeps the copied timestamps. Each collection lazily owns a tombstone
 * collection; Save writes it first, and LoadAll and RejectChanges reject its pending changes.
 */
using System; 
using System.Collections.Generic; 
using System.Linq;
using System.Runtime.Serialization; 
using System.Xml.Serialization; 
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{		
	/// <summary>
	/// Collection of ProjectInfo rows that adds two-way sync, tombstone tracking and timestamping
	/// on save to the base collection.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Runtime.Serialization.CollectionDataContract]
	[System.Xml.Serialization.XmlType("ProjectInfoCollection")]
	public class ProjectInfoCollection : esProjectInfoCollection, System.Collections.Generic.IEnumerable<ProjectInfo>
	{
        #region ProjectInfoCollectionWCFPacket Class
		
        /// <summary>
        /// Wraps a collection for transport as a WCF data contract. The two implicit conversions
        /// let callers pass a collection where a packet is expected and the reverse: one unwraps
        /// Collection, the other wraps the collection in a new packet.
        /// </summary>
        [DataContract]
        [KnownType(typeof(ProjectInfo))]
        public class ProjectInfoCollectionWCFPacket : esCollectionWCFPacket<ProjectInfoCollection>
        {
            public static implicit operator ProjectInfoCollection(ProjectInfoCollection.ProjectInfoCollectionWCFPacket packet)
            {
                return packet.Collection;
            }

            public static implicit operator ProjectInfoCollection.ProjectInfoCollectionWCFPacket(ProjectInfoCollection collection)
            {
                return new ProjectInfoCollection.ProjectInfoCollectionWCFPacket { Collection = collection };
            }
        }
		
        #endregion
		
		public ProjectInfoCollection()
		{
		}
		
		/// <summary>
		/// Copies only the connection name, so this collection resolves its connection settings by
		/// that name.
		/// </summary>
		public ProjectInfoCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}
		
		public event DALSyncProgressHandler SyncProgress;
		
		
		/// <summary>
		/// Created on the first call and cached in tombstonesCollection. The new tombstone
		/// collection is given this collection's Connection, so tombstones use the same connection
		/// as the rows.
		/// </summary>
		public ProjectInfoTombstonesCollection GetTombstonesCollection()
		{
			if(tombstonesCollection == null)
			{
				tombstonesCollection = new ProjectInfoTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}
		
		ProjectInfoTombstonesCollection tombstonesCollection;
		
		/// <summary>
		/// When true, Save skips stamping ModifiedOn and CreatedOn. Sync sets it on both
		/// collections only around its own final saves.
		/// </summary>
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
		
		bool isSyncSave = false;
		
		/// <summary>
		/// Compares this collection with IncomingCollection and applies the differences in the
		/// directions that syncDirection allows. Both collections are loaded in full through
		/// GetDictionary before comparing, and the returned stats carry counts only for the sides
		/// that were written.
		/// </summary>
		public SyncStats Sync(ProjectInfoCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, ProjectInfoCollection conflictHereCollection, ProjectInfoCollection conflictThereCollection)
		{
			System.Diagnostics.Stopwatch sw1 = new System.Diagnostics.Stopwatch();
			sw1.Start();
			
			SyncStats syncStats = new SyncStats();
			syncStats.CollectionName = this.es.Destination; 
			
			// This check runs after the stopwatch starts and throws NullReferenceException
			// explicitly with a message.
			if (null == IncomingCollection)
			{
				throw new NullReferenceException("IncomingCollection cannot be null");
			}
			
			// Under FlagInSourceAddTombstonesHere, a missing conflict collection on either side
			// ends the call before anything is loaded. The returned stats then hold only the
			// collection name.
			if (null == conflictHereCollection && conflictDirective == ConflictDirective.FlagInSourceAddTombstonesHere)
			{
				return syncStats;
			}
			
			if (null == conflictThereCollection && conflictDirective == ConflictDirective.FlagInSourceAddTombstonesHere)
			{
				return syncStats;
			}
			
			if (this.SyncProgress != null)
			{
				this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
			}
			
			List<ProjectInfo> thisDeleteList = new List<ProjectInfo>();
			List<ProjectInfo> thatDeleteList = new List<ProjectInfo>();
			List<ProjectInfo> addToThisList = new List<ProjectInfo>(); 
			List<ProjectInfo> addToThatList = new List<ProjectInfo>();
			List<ProjectInfo> replaceinThisList = new List<ProjectInfo>();
			List<ProjectInfo> replaceInThatList = new List<ProjectInfo>();
			List<ProjectInfo> thisConflicts = new List<ProjectInfo>();
			List<ProjectInfo> thatConflicts = new List<ProjectInfo>();
			
			// GetDictionary calls LoadAll, which also rejects pending tombstone changes. For that
			// reason the tombstones are loaded from the stores only after both dictionaries are
			// built.
			Dictionary<Guid, ProjectInfo> thisProjectInfo = this.GetDictionary();
			Dictionary<Guid, ProjectInfo> thatProjectInfo = IncomingCollection.GetDictionary();
			
			ProjectInfoTombstonesCollection tombstonesHere = this.GetTombstonesCollection();
			ProjectInfoTombstonesCollection tombstonesThere = IncomingCollection.GetTombstonesCollection();
			
			tombstonesHere.LoadAll();
			tombstonesThere.LoadAll();
			
			// Each local tombstone is checked against both sides. A matching row goes to that
			// side's delete list and is removed from its dictionary, so it cannot also be added or
			// replaced below. A row whose ModifiedOn is later than DeletedDate is also listed as a
			// conflict, yet it is still deleted. Example: a tombstone dated 10:00 and a local row
			// modified at 10:05 put that row in both thisConflicts and thisDeleteList. A null
			// ModifiedOn makes the comparison false, so no conflict is recorded.
			foreach(ProjectInfoTombstones tombstone in tombstonesHere)
			{
					if(tombstone.DeletedPK != null)
					{
						if(thisProjectInfo.ContainsKey(tombstone.DeletedPK.Value))
						{
							if(thisProjectInfo[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
							{
							    thisConflicts.Add(thisProjectInfo[tombstone.DeletedPK.Value]);
							}
							thisDeleteList.Add(thisProjectInfo[tombstone.DeletedPK.Value]);
							thisProjectInfo.Remove(tombstone.DeletedPK.Value);
						}
						if(thatProjectInfo.ContainsKey(tombstone.DeletedPK.Value))
						{
							if(thatProjectInfo[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
							{
							    thatConflicts.Add(thatProjectInfo[tombstone.DeletedPK.Value]);
							}
							thatDeleteList.Add(thatProjectInfo[tombstone.DeletedPK.Value]);
							thatProjectInfo.Remove(tombstone.DeletedPK.Value);
						}
					}
			}
			
			
			// Same handling for tombstones from the incoming side. A row already removed by a
			// local tombstone is no longer in the dictionary, so it is not listed twice.
			foreach(ProjectInfoTombstones tombstone in tombstonesThere)
			{
				if(tombstone.DeletedPK != null)
				{
					if(thisProjectInfo.ContainsKey(tombstone.DeletedPK.Value))
					{
						if(thisProjectInfo[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
						    thisConflicts.Add(thisProjectInfo[tombstone.DeletedPK.Value]);
						}
						thisDeleteList.Add(thisProjectInfo[tombstone.DeletedPK.Value]);
						thisProjectInfo.Remove(tombstone.DeletedPK.Value);
					}
					if(thatProjectInfo.ContainsKey(tombstone.DeletedPK.Value))
					{
						if(thatProjectInfo[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
						    thatConflicts.Add(thatProjectInfo[tombstone.DeletedPK.Value]);
						}
						thatDeleteList.Add(thatProjectInfo[tombstone.DeletedPK.Value]);
						thatProjectInfo.Remove(tombstone.DeletedPK.Value);
					}
				}
			}
			
			// A GUID found only here is queued for adding there. When both sides hold the GUID,
			// this row replaces the other copy only if its ModifiedOn is more than one second
			// later. Example: 10:00:03 against 10:00:01 is 2 s and queues a replacement;
			// 10:00:01.6 against 10:00:01 is 0.6 s and does nothing. A null ModifiedOn on either
			// side makes the first comparison false, so the .Value reads are never reached.
			foreach(KeyValuePair<Guid, ProjectInfo> kvpThis in thisProjectInfo)
			{
				if(!thatProjectInfo.ContainsKey(kvpThis.Key))
				{
					addToThatList.Add(kvpThis.Value);
				}
				if(thatProjectInfo.ContainsKey(kvpThis.Key))
				{
					if(kvpThis.Value.ModifiedOn > thatProjectInfo[kvpThis.Key].ModifiedOn)
					{
						if((kvpThis.Value.ModifiedOn.Value - thatProjectInfo[kvpThis.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							replaceInThatList.Add(thisProjectInfo[kvpThis.Key]);
						}
					}
				}
			}

			// Mirror of the loop above for incoming rows. Each pair is tested with the later side
			// first, so a GUID lands in at most one replace list.
			foreach(KeyValuePair<Guid, ProjectInfo> kvpThat in thatProjectInfo)
			{
				if(!thisProjectInfo.ContainsKey(kvpThat.Key))
				{
					addToThisList.Add(kvpThat.Value);
				}
				if(thisProjectInfo.ContainsKey(kvpThat.Key))
				{
					if(kvpThat.Value.ModifiedOn > thisProjectInfo[kvpThat.Key].ModifiedOn)
					{
						if((kvpThat.Value.ModifiedOn.Value - thisProjectInfo[kvpThat.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							replaceinThisList.Add(thatProjectInfo[kvpThat.Key]);
						}
					}
				}
			}
			
			syncStats.CollectionName = this.es.Destination;
			
				// Stats are filled only for the sides the direction writes to; the other side's
				// counts are left unset.
				if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.PullFromThereToHere)
				{
					syncStats.RecordsAddedHere = addToThisList.Count;
					syncStats.RecordsConflictingHere = thisConflicts.Count;
					syncStats.RecordsDeletedHere = thisDeleteList.Count;
					syncStats.RecordsUpdatedHere = replaceinThisList.Count;
				}
				
				if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.PushFromHereToThere)
				{
					syncStats.RecordsAddedThere = addToThatList.Count;
					syncStats.RecordsConflictingThere = thatConflicts.Count;
					syncStats.RecordsDeletedThere = thatDeleteList.Count;
					syncStats.RecordsUpdatedThere = replaceInThatList.Count;
				}
				
				syncStats.SyncDirection = syncDirection;
			
			System.Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count.ToString());
			System.Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count.ToString());
			System.Console.WriteLine("AddToThisList = " + addToThisList.Count.ToString());
			System.Console.WriteLine("AddToThatList = " + addToThatList.Count.ToString());
			System.Console.WriteLine("ReplaceinThisList = " + replaceinThisList.Count.ToString());
			System.Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count.ToString());
			System.Console.WriteLine("ConflictsThis = " + thisConflicts.Count.ToString());
			System.Console.WriteLine("ConflictsThat = " + thatConflicts.Count.ToString());
			System.Console.WriteLine("Elapsed Time to scan for changes = " + sw1.Elapsed.ToString());
			
			int j = 0;
			int i = 0;
			
			// Deletion goes through each row's MarkAsDeleted. The rows are removed from the store
			// when the collections are saved at the end.
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.PullFromThereToHere)
			{
				for(i = thisDeleteList.Count - 1; i >= 0; i--)
				{
					if(this.SyncProgress != null)
					{
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(thisDeleteList.Count - 1, j, "Deleting Items in This"));
					}
					thisDeleteList[i].MarkAsDeleted();
					j++;
				}
			}
			
			j = 0;
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.PushFromHereToThere)
			{
				for(i = thatDeleteList.Count - 1; i >= 0; i--)
				{
					if(this.SyncProgress != null)
					{
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(thatDeleteList.Count - 1, j, "Deleting Items in That"));
					}
					thatDeleteList[i].MarkAsDeleted();
					j++;
				}
			}
			
			j = 0;
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.PullFromThereToHere)
			{
				foreach(ProjectInfo thatParentNode in addToThisList)
				{
					if(this.SyncProgress != null)
					{
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(addToThisList.Count, j++, "Adding Items in This"));
					}
					// A new row gets every column whose property name also exists in the target's
					// metadata, primary key included. The added row therefore keeps the same
					// ProejctInfoGUID on both sides, and the next Sync pairs the two copies.
					ProjectInfo newThisProjectInfo = this.AddNew();
					foreach(esColumnMetadata column in thatParentNode.es.Meta.Columns)
					{
						if(newThisProjectInfo.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
						{
							newThisProjectInfo.SetColumn(column.PropertyName, thatParentNode.GetColumn(column.PropertyName));
						}
					}
				}
			}
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.PushFromHereToThere)
			{
				j = 0;
				foreach(ProjectInfo thatParentNode in addToThatList)
				{
					if(this.SyncProgress != null)
					{
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(addToThatList.Count, j++, "Adding Items in That"));
					}
					ProjectInfo newThatProjectInfo = IncomingCollection.AddNew();
					foreach(esColumnMetadata column in thatParentNode.es.Meta.Columns)
					{
						if(newThatProjectInfo.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
						{
							newThatProjectInfo.SetColumn(column.PropertyName, thatParentNode.GetColumn(column.PropertyName));
						}
					}
				}
			}
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.PullFromThereToHere)
			{
				j = 0;
				foreach(ProjectInfo thatParentNode in replaceinThisList)
				{
					if(this.SyncProgress != null)
					{
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(replaceinThisList.Count, j++, "Replacing Items in This"));
					}
					// The existing row is found by GUID. Primary-key columns are skipped, so only
					// the non-key columns are overwritten.
					ProjectInfo thisParentNode = this.FindByPrimaryKey(thatParentNode.ProejctInfoGUID.Value);
					foreach(esColumnMetadata column in thatParentNode.es.Meta.Columns)
					{
						if(column.IsInPrimaryKey == false
							&& thisParentNode.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
						{
							thisParentNode.SetColumn(column.PropertyName, thatParentNode.GetColumn(column.PropertyName));
						}
					}
				}
			}
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.PushFromHereToThere)
			{
				j = 0;
				foreach(ProjectInfo thatParentNode in replaceInThatList)
				{
					if(this.SyncProgress != null)
					{
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(replaceInThatList.Count, j++, "Replacing Items in That"));
					}
					// Same replacement for the incoming side. Here thisParentNode is the incoming
					// collection's row, and thatParentNode is the newer row from this collection.
					ProjectInfo thisParentNode = IncomingCollection.FindByPrimaryKey(thatParentNode.ProejctInfoGUID.Value);
					foreach(esColumnMetadata column in thatParentNode.es.Meta.Columns)
					{
						if(column.IsInPrimaryKey == false
							&& thisParentNode.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
						{
							thisParentNode.SetColumn(column.PropertyName, thatParentNode.GetColumn(column.PropertyName));
						}
					}
				}
			}

			
			j = 0;
			
			// Conflict rows are copied column by column, key included, into the supplied
			// collection, which is saved straight away whatever the sync direction. A null
			// collection skips this side.
			if(conflictHereCollection != null)
			{
				foreach(ProjectInfo conflictingProjectInfo in thisConflicts)
				{
					if(this.SyncProgress != null)
					{
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(thisConflicts.Count, j++, "Updating Conflicts Tables"));
					}
					ProjectInfo newConflictingProjectInfo = conflictHereCollection.AddNew();
					foreach(esColumnMetadata column in conflictingProjectInfo.es.Meta.Columns)
					{
						if(newConflictingProjectInfo.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
						{
							newConflictingProjectInfo.SetColumn(column.PropertyName, conflictingProjectInfo.GetColumn(column.PropertyName));
						}
					}
				}
				conflictHereCollection.Save();
			}
			
			j = 0;
			
			if(conflictThereCollection != null)
			{
				foreach(ProjectInfo conflictingProjectInfo in thatConflicts)
				{
					if(this.SyncProgress != null)
					{
						this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(thatConflicts.Count, j++, "Updating Conflicts Tables"));
					}
					ProjectInfo newConflictingProjectInfo = conflictThereCollection.AddNew();
					foreach(esColumnMetadata column in conflictingProjectInfo.es.Meta.Columns)
					{
						if(newConflictingProjectInfo.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
						{
							newConflictingProjectInfo.SetColumn(column.PropertyName, conflictingProjectInfo.GetColumn(column.PropertyName));
						}
					}
				}
				conflictThereCollection.Save();
			}


			// Raising the flag stops Save from restamping ModifiedOn and CreatedOn with the
			// current time. Copied rows keep the source's timestamps, so the next Sync sees
			// matching values instead of queuing fresh replacements.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			// Each side is saved only when it has pending changes, and both flags are cleared
			// afterwards.
			if(this.IsDirty == true)
			{
				this.Save();
			}
			
			if(IncomingCollection.IsDirty == true)
			{
				IncomingCollection.Save();
			}
			
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			
			sw1.Stop();
			
			System.Console.WriteLine("Elapsed Time = " + sw1.Elapsed.ToString());
			
			if(this.SyncProgress != null)
			{
				this.SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(10, 0, "Done"));
			}
			
			// Reports this side's row count, falling back to the incoming count when this side is
			// empty. Example: 0 here and 12 incoming reports 12.
			syncStats.FinalRecordCount = this.Count == 0 ? IncomingCollection.Count : this.Count;
			syncStats.ElapsedTime = sw1.Elapsed;
			return syncStats;
		}
		
		/// <summary>
		/// Saves pending tombstones first. Outside a sync save, it then stamps timestamps on
		/// changed rows before the base save writes them.
		/// </summary>
		public override void Save()
		{
			try
			{
				GetTombstonesCollection().Save();
			}
			catch(Exception)
			{
			}
			
			if(this.isSyncSave == false)
			{
				foreach(ProjectInfo projectInfo in this)
				{
					if(projectInfo.es.IsModified == true)
					{
						// Modified or dirty rows get ModifiedOn set to the current local time, and
						// added rows also get CreatedOn.
						projectInfo.ModifiedOn = System.DateTime.Now;
					}
					
					if(projectInfo.es.IsDirty == true)
					{
						projectInfo.ModifiedOn = System.DateTime.Now;
					}
					
					if(projectInfo.es.IsAdded == true)
					{
						projectInfo.CreatedOn = System.DateTime.Now;
					}
				}
			}
			
			base.Save();
		}
		
		/// <summary>
		/// Rejects pending tombstone changes before reloading the rows.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Rejects the tombstone changes as well, so tombstones queued by deletions are dropped
		/// along with the row changes.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
		
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads through LoadAll and keys every row by ProejctInfoGUID. A row with a null GUID
		/// makes .Value throw, and a duplicate GUID makes Add throw.
		/// </summary>
		public Dictionary<Guid, ProjectInfo> GetDictionary()
		{
			this.LoadAll();
			
			Dictionary<Guid, ProjectInfo> thisProjectInfo = new Dictionary<Guid, ProjectInfo>();
			
			foreach(ProjectInfo projectInfo in this)
			{
				thisProjectInfo.Add(projectInfo.ProejctInfoGUID.Value, projectInfo);
			}
			return thisProjectInfo;
		}
		
		/// <summary>
		/// Scans the loaded rows in turn. It returns null when no row matches and throws when more
		/// than one does.
		/// </summary>
		public ProjectInfo FindByPrimaryKey(System.Guid proejctInfoGUID)
		{
			return this.SingleOrDefault(e => e.ProejctInfoGUID == proejctInfoGUID);
		}
		
		/// <summary>
		/// An implicit conversion wraps the collection in its proxy stub.
		/// </summary>
		public static implicit operator ProjectInfoCollectionProxyStub(ProjectInfoCollection coll)
		{
			return new ProjectInfoCollectionProxyStub(coll);
		}
		
	}
}
