using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	///<summary>
	/// Represents a collection for <see cref="AldaVio.ProjectFile.DAL.SettingsValueEnums"/>.<br />
	/// For more information see the <see href="http://www.entityspaces.net/portal/AdvancedTopics/VirtualEntityCollections/tabid/200/Default.aspx">Virtual Entity Collections</see> in the <see href="http://www.entityspaces.net/portal/Documentation/tabid/159/Default.aspx">EntitySpaces 2013 Documentation</see>.
	///</summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("SettingsValueEnumsCollection")]
	public class SettingsValueEnumsCollection : esSettingsValueEnumsCollection, IEnumerable<SettingsValueEnums>
	{
		SettingsValueEnumsTombstonesCollection tombstonesCollection;
		bool isSyncSave;

		///<summary>
		/// Constructor.
		///</summary>
		public SettingsValueEnumsCollection()
		{
		}
		
		/// <summary>
		/// Used internally. To enable deep loading.
		/// </summary>
		/// <param name="conn"></param>
		public SettingsValueEnumsCollection(esConnectionElement conn) 
		{
			this.es.Connection.Name = conn.Name;
		}

		/// <summary>
		/// Gets the tombstones collection, creating it on first use with this collection's connection.
		/// </summary>
		public SettingsValueEnumsTombstonesCollection GetTombstonesCollection()
		{
			if (this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new SettingsValueEnumsTombstonesCollection();
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}

			return this.tombstonesCollection;
		}

		/// <summary>
		/// Set while a sync is saving its changes
		/// </summary>
		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}
		
		#region Sync

		/// <summary>
		/// Event that user code gets bumped with by the Sync Method.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;

		/// <summary>
		/// This is the magic function that syncs one Database collection with another, it can synchronize
		/// the two collections in various different directions depending on the settings passed into it.
		/// </summary>
		/// <param name="IncomingCollection">This is the collection that is geting synced with this collection</param>
		/// <param name="syncDirection">Defines which direction the sync is going to happen.</param>
		/// <param name="conflictDirective">This is how the sync function should deal with conflicting changes.</param>
		/// <param name="conflictHereCollection">If ConflictDirective Keep Both is passed then the losing records can go here (optional)</param>
		/// <param name="conflictThereCollection">If ConflictDirective Keep Both is passed then the losing records can go here (optional)</param>
		/// <returns></returns>
		public SyncStats Sync(SettingsValueEnumsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, SettingsValueEnumsCollection conflictHereCollection, SettingsValueEnumsCollection conflictThereCollection)
		{
			// The stopwatch times both the comparison phase and the whole sync. Its total is
			// stored in the returned SyncStats.
			System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
			sw.Start();

			SyncStats results = new SyncStats();
	
			results.CollectionName = this.es.Destination;

			// First do validity checks
			if (IncomingCollection == null)
			{
				throw new NullReferenceException("IncomingCollection cannot be null");
			}

			// If KeepBoth is requested without both conflict collections, nothing is compared or
			// changed, and stats holding only the collection name are returned.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.KeepBoth)
			{
				return results;
			}

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.KeepBoth)
			{
				return results;
			}

			if(SyncProgress != null)
			{
				this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
			}

			// These are the list of changes that are going to be needed
			// to get the two database tables in sync.
			List<SettingsValueEnums> ThisDeleteList = new List<SettingsValueEnums>();
			List<SettingsValueEnums> ThatDeleteList = new List<SettingsValueEnums>();
			List<SettingsValueEnums> AddToThisList = new List<SettingsValueEnums>();
			List<SettingsValueEnums> AddToThatList = new List<SettingsValueEnums>();
			List<SettingsValueEnums> ReplaceInThisList = new List<SettingsValueEnums>();
			List<SettingsValueEnums> ReplaceInThatList = new List<SettingsValueEnums>();
			List<SettingsValueEnums> ConflictsHere = new List<SettingsValueEnums>();
			List<SettingsValueEnums> ConflictsThere = new List<SettingsValueEnums>();

			// We'll need these dictionaries later to handle the Conflicts tables
			Dictionary<Guid, SettingsValueEnums> hereDictionary = this.GetDictionary();
			Dictionary<Guid, SettingsValueEnums> thereDictionary = IncomingCollection.GetDictionary();

			// Get the tombstone collections of both sides
			SettingsValueEnumsTombstonesCollection hereTomb = this.GetTombstonesCollection();
			SettingsValueEnumsTombstonesCollection thereTomb = IncomingCollection.GetTombstonesCollection();
			hereTomb.LoadAll();
			thereTomb.LoadAll();

			// Cross check tombstones
			foreach (SettingsValueEnumsTombstones tomb in hereTomb)
			{
				if (tomb.DeletedPK != null)
				{
					if (hereDictionary.ContainsKey((Guid)tomb.DeletedPK))
					{
						if (hereDictionary[(Guid)tomb.DeletedPK].ModifiedOn > tomb.DeletedDate)
						{
							ConflictsHere.Add(hereDictionary[(Guid)tomb.DeletedPK]);
						}

						ThisDeleteList.Add(hereDictionary[(Guid)tomb.DeletedPK]);
						hereDictionary.Remove((Guid)tomb.DeletedPK);
					}

					if (thereDictionary.ContainsKey((Guid)tomb.DeletedPK))
					{
						if (thereDictionary[(Guid)tomb.DeletedPK].ModifiedOn > tomb.DeletedDate)
						{
							ConflictsThere.Add(thereDictionary[(Guid)tomb.DeletedPK]);
						}

						ThatDeleteList.Add(thereDictionary[(Guid)tomb.DeletedPK]);
						thereDictionary.Remove((Guid)tomb.DeletedPK);
					}
				}
			}

			// Cross check tombstones
			foreach (SettingsValueEnumsTombstones tomb in thereTomb)
			{
				if (tomb.DeletedPK != null)
				{
					if (hereDictionary.ContainsKey((Guid)tomb.DeletedPK))
					{
						if (hereDictionary[(Guid)tomb.DeletedPK].ModifiedOn > tomb.DeletedDate)
						{
							ConflictsHere.Add(hereDictionary[(Guid)tomb.DeletedPK]);
						}

						ThisDeleteList.Add(hereDictionary[(Guid)tomb.DeletedPK]);
						hereDictionary.Remove((Guid)tomb.DeletedPK);
					}

					if (thereDictionary.ContainsKey((Guid)tomb.DeletedPK))
					{
						if (thereDictionary[(Guid)tomb.DeletedPK].ModifiedOn > tomb.DeletedDate)
						{
							ConflictsThere.Add(thereDictionary[(Guid)tomb.DeletedPK]);
						}

						ThatDeleteList.Add(thereDictionary[(Guid)tomb.DeletedPK]);
						thereDictionary.Remove((Guid)tomb.DeletedPK);
					}
				}
			}

			// Compare the dictionaries
			foreach (KeyValuePair<Guid, SettingsValueEnums> kvp in hereDictionary)
			{
				if(!thereDictionary.ContainsKey(kvp.Key))
				{
					AddToThatList.Add(kvp.Value);
				}

				if(thereDictionary.ContainsKey(kvp.Key))
				{
					// If either ModifiedOn is null, the lifted comparison is false and no
					// replacement happens.
					if (kvp.Value.ModifiedOn > thereDictionary[kvp.Key].ModifiedOn)
					{
						if (((DateTime)kvp.Value.ModifiedOn - (DateTime)thereDictionary[kvp.Key].ModifiedOn).TotalSeconds > 1)
						{
							ReplaceInThatList.Add(hereDictionary[kvp.Key]);						
						}
					}
				}
			}

			// Compare the dictionaries
			foreach (KeyValuePair<Guid, SettingsValueEnums> kvp in thereDictionary)
			{
				if(!hereDictionary.ContainsKey(kvp.Key))
				{
					AddToThisList.Add(kvp.Value);
				}

				if(hereDictionary.ContainsKey(kvp.Key))
				{
					if (kvp.Value.ModifiedOn > hereDictionary[kvp.Key].ModifiedOn)
					{
						if (((DateTime)kvp.Value.ModifiedOn - (DateTime)hereDictionary[kvp.Key].ModifiedOn).TotalSeconds > 1)
						{
							ReplaceInThisList.Add(thereDictionary[kvp.Key]);						
						}
					}
				}
			}

			// Record results so teh caller can figure out what happened.
			results.CollectionName = this.es.Destination;
			// Counts are filled only for the directions that are applied below. The others keep
			// their defaults.
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.FromThatToThis)
			{
				results.RecordsAddedHere = AddToThisList.Count;
				results.RecordsConflictingHere = ConflictsHere.Count;
				results.RecordsDeletedHere = ThisDeleteList.Count;
				results.RecordsUpdatedHere = ReplaceInThisList.Count;
			}

			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.FromThisToThat)
			{
			
				results.RecordsAddedThere = AddToThatList.Count;
				results.RecordsConflictingThere = ConflictsThere.Count;
				results.RecordsDeletedThere = ThatDeleteList.Count;
				results.RecordsUpdatedThere = ReplaceInThatList.Count;
			}

			results.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count.ToString());
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count.ToString());
			Console.WriteLine("AddToThisList = " + AddToThisList.Count.ToString());
			Console.WriteLine("AddToThatList = " + AddToThatList.Count.ToString());
			Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count.ToString());
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count.ToString());
			Console.WriteLine("ConflictsThis = " + ConflictsHere.Count.ToString());
			Console.WriteLine("ConflictsThat = " + ConflictsThere.Count.ToString());
			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

			int i = 0;
			int j = 0;

			// Handle adding and deleting records.
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.FromThatToThis)
			{
				// Handle Out Deleting Records
				for (i = ThisDeleteList.Count - 1; i >= 0; i--)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, j, "Deleting Items in This"));
					}

					ThisDeleteList[i].MarkAsDeleted();
					j++;
				}
			}

			j = 0;
			if (syncDirection == SyncDirection.Bidirectional ||
			    syncDirection == SyncDirection.FromThisToThat)
			{
				// Deleting records from that collection
				for (i = ThatDeleteList.Count - 1; i >= 0; i--)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, j, "Deleting Items in That"));
					}

					ThatDeleteList[i].MarkAsDeleted();
					j++;
				}
			}

			i = 0;
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.FromThatToThis)
			{
				// Adding Records
				foreach (SettingsValueEnums baseEntity in AddToThisList)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
					}

					// Every column the new entity also has is copied, including the primary key,
					// so the row keeps the same Id on both sides.
					SettingsValueEnums added = this.AddNew();	
					
					foreach (esColumnMetadata col in baseEntity.es.Meta.Columns)
					{
						if (added.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							added.SetColumn(col.PropertyName, baseEntity.GetColumn(col.PropertyName));
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.FromThisToThat)
			{
				i = 0;
				// Adding Records
				foreach (SettingsValueEnums baseEntity in AddToThatList)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
					}
					
					SettingsValueEnums added = IncomingCollection.AddNew();	

					foreach (esColumnMetadata col in baseEntity.es.Meta.Columns)
					{
						if (added.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							added.SetColumn(col.PropertyName, baseEntity.GetColumn(col.PropertyName));
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.FromThatToThis)
			{
				i = 0;

				// Replace Records
				foreach (SettingsValueEnums baseEntity in ReplaceInThisList)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, i++, "Replacing Items in This"));
					}

                    SettingsValueEnums found;
                    // The target row is looked up by Id in this collection. Primary key columns
                    // are skipped so the row keeps its identity.
                    found = this.FindByPrimaryKey((Guid)baseEntity.Id);

					foreach (esColumnMetadata col in baseEntity.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey &&
						    found.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							found.SetColumn(col.PropertyName, baseEntity.GetColumn(col.PropertyName));
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.FromThisToThat)
			{
				i = 0;

				// Replace Records
				foreach (SettingsValueEnums baseEntity in ReplaceInThatList)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
					}

					SettingsValueEnums found = IncomingCollection.FindByPrimaryKey((Guid)baseEntity.Id);

					foreach (esColumnMetadata col in baseEntity.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey &&
						    found.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							found.SetColumn(col.PropertyName, baseEntity.GetColumn(col.PropertyName));
						}
					}
				}
			}

			// Handle conflicts, call the save function here to get them out
			// of memory, but do NOT call the magic sync save function.
			i = 0;
			if (conflictHereCollection != null)
			{
				foreach (SettingsValueEnums baseEntity in ConflictsHere)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(ConflictsHere.Count, i++, "Updating Conflicts Tables"));
					}
		
					SettingsValueEnums conflict = conflictHereCollection.AddNew();

					foreach (esColumnMetadata col in baseEntity.es.Meta.Columns)
					{
						if (conflict.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							conflict.SetColumn(col.PropertyName, baseEntity.GetColumn(col.PropertyName));
						}
					}
				}

				conflictHereCollection.Save();
			}
			
			i = 0;
			if (conflictThereCollection != null)
			{
				foreach (SettingsValueEnums baseEntity in ConflictsThere)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(ConflictsThere.Count, i++, "Updating Conflicts Tables"));
					}
					SettingsValueEnums conflict = conflictThereCollection.AddNew();

					foreach (esColumnMetadata col in baseEntity.es.Meta.Columns)
					{
						if (conflict.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							conflict.SetColumn(col.PropertyName, baseEntity.GetColumn(col.PropertyName));
						}
					}
				}

				conflictThereCollection.Save();
			}

			// Set on both sides so Save keeps the ModifiedOn and CreatedOn values copied across.
			// It is cleared afterwards so ordinary saves stamp times again.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			if (this.IsDirty)
			{
				this.Save();
			}

			if (IncomingCollection.IsDirty)
			{
				IncomingCollection.Save();
			}

			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			sw.Stop();
			Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

			if (this.SyncProgress != null)
			{
				this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			}

			// If this collection ends empty, the incoming collection's count is reported instead.
			results.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
			results.ElapsedTime = sw.Elapsed;

			return results;
		}


		/// <summary>
		/// Saves the collection to the database.
		/// This version of save will automatically set ModifiedOn/CreatedOn fields,
		/// and insert all tombstones
		/// </summary>
		public override void Save()
		{
			try
			{
				// Tombstones are saved before the rows themselves.
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
			}

			// Outside a sync save, modified or dirty rows get ModifiedOn set to local time, and
			// added rows also get CreatedOn. Sync compares these stamps across sides.
			if (this.isSyncSave == false)
			{
				foreach (SettingsValueEnums item in this)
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

			// Fall through
			base.Save();
		}

		/// <summary>
		/// Discards pending tombstones and loads the entire collection into memory.
		/// </summary>
		/// <returns></returns>
		public override bool LoadAll()
		{
			// Pending tombstones are dropped before reloading, so markers for rows read back from
			// the database are not saved later.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Undos all modifications made to the individual entities within the
		/// collection since the collection was last loaded.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		#endregion
        /// <summary>
        /// Method will construct a dictionary based off all the rows in the collection
        /// </summary>
        /// <returns></returns>
        public Dictionary<Guid, SettingsValueEnums> GetDictionary()
		{
			// Each entity needs a non-null Id, because Id.Value throws otherwise. Ids must also be
			// unique, since Dictionary.Add throws on a duplicate key.
			this.LoadAll();

			Dictionary<Guid, SettingsValueEnums> dict = new Dictionary<Guid, SettingsValueEnums>();

			foreach (SettingsValueEnums entity in this)
			{
				dict.Add(entity.Id.Value, entity);
			}

			return dict;
		}

		/// <summary>
		/// Finds the entity by the id primary key
		/// </summary>
		public SettingsValueEnums FindByPrimaryKey(Guid id)
		{
			// Returns null when no entity has this id, and throws if more than one does.
			return this.SingleOrDefault(e => e.Id == id);
		}
		
		///<summary>
		/// Implicit cast for STUB purposes. It allows you to pass an object of this type to a <see href="http://msdn.microsoft.com/en-us/library/ms734690.aspx">WCF STUB</see> for transport.
		///</summary>
		public static implicit operator SettingsValueEnumsCollectionProxyStub(SettingsValueEnumsCollection coll)
		{
			return new SettingsValueEnumsCollectionProxyStub(coll);
		}

		/// <summary>
		/// WCF Packet for sending over a WCF stream.
		/// </summary>
		[DataContract]
		[KnownType(typeof(AldaVio.ProjectFile.DAL.SettingsValueEnums))]
		public class SettingsValueEnumsCollectionWCFPacket : esCollectionWCFPacket<SettingsValueEnumsCollection>
		{
			///<summary>
			/// Implicit WCF Packeting Conversion Operator: It converts a packet to its proper underlying type.
			///</summary>
			public static implicit operator SettingsValueEnumsCollection(SettingsValueEnumsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			///<summary>
			/// Implicit WCF Packeting Conversion Operator: It converts an object to a WCF Packet.
			///</summary>
			public static implicit operator SettingsValueEnumsCollectionWCFPacket(SettingsValueEnumsCollection collection)
			{
				return new SettingsValueEnumsCollectionWCFPacket { Collection = collection };
			}
		}
		
	}
}
