/*
 * Holds format-master entities and synchronises two such collections using timestamps and
 * tombstones. GetDictionary reloads a collection and keys its rows by FormatGUID. Sync builds one
 * dictionary for each side and uses both sides' stored tombstones to queue deletes and conflicts.
 * It then compares ModifiedOn to queue adds and replaces, and applies them only in the chosen
 * direction. Rows in conflict are copied into the optional conflict collections. Both sides are
 * saved with isSyncSave set, so the Save override keeps the copied timestamps instead of stamping
 * the current time. Save writes the tombstones collection before the rows, and LoadAll and
 * RejectChanges discard its pending changes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("CableNoFormatMasterCollection")]
	[System.Runtime.Serialization.CollectionDataContractAttribute]
	public class CableNoFormatMasterCollection : esCableNoFormatMasterCollection, IEnumerable<CableNoFormatMaster>
	{
        /// <summary>
        /// Created lazily by GetTombstonesCollection; it shares this collection's connection and
        /// receives the tombstones queued by the entity's MarkAsDeleted.
        /// </summary>
        CableNoFormatMasterTombstonesCollection tombstonesCollection;
		/// <summary>
		/// True only while Sync saves, so Save skips setting ModifiedOn and CreatedOn.
		/// </summary>
		bool isSyncSave;

		public CableNoFormatMasterCollection()
		{

		}

        /// <summary>
        /// Uses the given connection element's name, so loads and saves target that connection.
        /// </summary>
        public CableNoFormatMasterCollection(esConnectionElement conn)
        {
            this.es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Raised with a total, a position and a stage message during Sync; each raise checks for
        /// null, so having no subscriber is allowed.
        /// </summary>
        public event AldaVio.ES.Common.DALSyncProgressHandler SyncProgress;

		[System.Runtime.Serialization.DataContractAttribute]
		[System.Runtime.Serialization.KnownType(typeof(CableNoFormatMaster))]
		public class CableNoFormatMasterCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<CableNoFormatMasterCollection>
		{
			#region Conversion Methods
			/// <summary>
			/// Conversions let a WCF packet and the collection it wraps be used in place of each
			/// other.
			/// </summary>
			public static implicit operator CableNoFormatMasterCollection(CableNoFormatMasterCollection.CableNoFormatMasterCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator CableNoFormatMasterCollectionWCFPacket(CableNoFormatMasterCollection collection)
			{
				return new CableNoFormatMasterCollectionWCFPacket { Collection = collection };
			}
			#endregion
		}

        public static implicit operator CableNoFormatMasterCollectionProxyStub(CableNoFormatMasterCollection coll)
        {
            return new CableNoFormatMasterCollectionProxyStub(coll);
        }

        /// <summary>
        /// Both sync sides call this, so each reads tombstones through its own connection.
        /// </summary>
        public CableNoFormatMasterTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
				tombstonesCollection = new CableNoFormatMasterTombstonesCollection();
            	tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        }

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
        /// Compares this collection ("This") with IncomingCollection ("That"), applies the
        /// direction's changes to either or both, and returns counts of the planned changes plus
        /// timing.
        /// </summary>
        public SyncStats Sync(CableNoFormatMasterCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective,
            CableNoFormatMasterCollection conflictHereCollection, CableNoFormatMasterCollection conflictThereCollection)
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            SyncStats stats = new SyncStats();

            stats.CollectionName = this.es.Destination;

            // A null incoming collection throws at once, before any comparison.
            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // With CopyToConflictTables, a missing conflict collection on either side ends the
            // sync early; the returned stats have only CollectionName set, and neither side is
            // changed.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToConflictTables)
            {
                return stats; // to safe guard against user forgetting to set this value
            }

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToConflictTables)
            {
                return stats; // to safe guard against user forgetting to set this value
            }

            if (this.SyncProgress != null)
            {
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }
            
            #region variable declaration
            List<CableNoFormatMaster> ThisDeleteList = new List<CableNoFormatMaster>();
            List<CableNoFormatMaster> ThatDeleteList = new List<CableNoFormatMaster>();
            List<CableNoFormatMaster> AddToThisList = new List<CableNoFormatMaster>();
            List<CableNoFormatMaster> AddToThatList = new List<CableNoFormatMaster>();
            List<CableNoFormatMaster> ReplaceinThisList = new List<CableNoFormatMaster>();
            List<CableNoFormatMaster> ReplaceInThatList = new List<CableNoFormatMaster>();
            List<CableNoFormatMaster> ConflictsThis = new List<CableNoFormatMaster>();
            List<CableNoFormatMaster> ConflictsThat = new List<CableNoFormatMaster>();
            // GetDictionary calls LoadAll, which first runs RejectChanges on the tombstones
            // collection. Only tombstone rows stored in the database then take part, through the
            // LoadAll calls below. Every row needs a FormatGUID: a null one makes .Value throw,
            // and a repeated one makes Add throw.
            Dictionary<System.Guid, CableNoFormatMaster> ThisDict = this.GetDictionary();
            Dictionary<System.Guid, CableNoFormatMaster> ThatDict = IncomingCollection.GetDictionary();
            CableNoFormatMasterTombstonesCollection ThisTombstonesColl = this.GetTombstonesCollection();
            CableNoFormatMasterTombstonesCollection ThatTombstonesColl = IncomingCollection.GetTombstonesCollection();
			#endregion
            ThisTombstonesColl.LoadAll();
            ThatTombstonesColl.LoadAll();
            #region Identify Deletes
            // Each stored tombstone here queues the matching row on both sides for deletion. The
            // key is removed from the dictionaries, so the add and replace passes never see it. A
            // row edited after the deletion time, for example ModifiedOn 10:05 against DeletedDate
            // 10:00, is also listed as a conflict but is still deleted. If either date is null,
            // the comparison is false, so no conflict is recorded.
            foreach (CableNoFormatMasterTombstones ts in ThisTombstonesColl)
            {
                if (ts.DeletedPK.HasValue)
                {
                    if (ThisDict.ContainsKey(ts.DeletedPK.Value))
                    {
                        if (ThisDict[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
                        {
                            ConflictsThis.Add(ThisDict[ts.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(ThisDict[ts.DeletedPK.Value]);
                        ThisDict.Remove(ts.DeletedPK.Value);
                    }
                    if (ThatDict.ContainsKey(ts.DeletedPK.Value))
                    {
                        if (ThatDict[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
                        {
                            ConflictsThat.Add(ThatDict[ts.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(ThatDict[ts.DeletedPK.Value]);
                        ThatDict.Remove(ts.DeletedPK.Value);
                    }

                }
            }

            // Same pass for the incoming side's tombstones. A key tombstoned on both sides was
            // already removed by the first pass, so it is queued once.
            foreach (CableNoFormatMasterTombstones ts in ThatTombstonesColl)
            {
                if (ts.DeletedPK.HasValue)
                {
                    if (ThisDict.ContainsKey(ts.DeletedPK.Value))
                    {
                        if (ThisDict[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
                        {
                            ConflictsThis.Add(ThisDict[ts.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(ThisDict[ts.DeletedPK.Value]);
                        ThisDict.Remove(ts.DeletedPK.Value);
                    }
                    if (ThatDict.ContainsKey(ts.DeletedPK.Value))
                    {
                        if (ThatDict[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
                        {
                            ConflictsThat.Add(ThatDict[ts.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(ThatDict[ts.DeletedPK.Value]);
                        ThatDict.Remove(ts.DeletedPK.Value);
                    }
                }
            }
            #endregion
            #region Identify Adds, Replaces, Conflicts
            // Rows only here are queued as adds there. A row newer here by more than one second is
            // queued to replace the one there: 10:00:02.0 against 10:00:00.5 is a 1.5 s gap, so it
            // is replaced, while a 0.8 s gap is left alone. The casts run only after the
            // comparison succeeded, so both dates are non-null.
            foreach (KeyValuePair<System.Guid, CableNoFormatMaster> pair in ThisDict)
            {
                if (!ThatDict.ContainsKey(pair.Key))
                {
                    AddToThatList.Add(pair.Value);
                    continue;
                }

                if (pair.Value.ModifiedOn > ThatDict[pair.Key].ModifiedOn)  
                {
                    TimeSpan timeDiff = (DateTime)pair.Value.ModifiedOn - (DateTime)ThatDict[pair.Key].ModifiedOn;
                    if(timeDiff.TotalSeconds > 1.0)
                    {
                        ReplaceInThatList.Add(ThisDict[pair.Key]);
                    }
                }
                
            }


            // Mirror of the previous pass: rows only there become adds here, and rows newer there
            // by over one second replace the ones here.
            foreach (KeyValuePair<System.Guid, CableNoFormatMaster> pair in ThatDict)
            {
                
                if (!ThisDict.ContainsKey(pair.Key))
                {
                    AddToThisList.Add(pair.Value);
                    continue;
                }

                if (pair.Value.ModifiedOn > ThisDict[pair.Key].ModifiedOn) 
                {
                    TimeSpan timeDiff = (DateTime)pair.Value.ModifiedOn - (DateTime)ThisDict[pair.Key].ModifiedOn;
                    if (timeDiff.TotalSeconds > 1.0)
                    {
                        ReplaceinThisList.Add(ThatDict[pair.Key]);
                    }
                }
                
            }
            #endregion
            #region Stats
            stats.CollectionName = this.es.Destination;
            // Stats count only the sides the direction allows to change; the lists themselves are
            // built whatever the direction.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ThatToThis)
            {
                stats.RecordsAddedHere = AddToThisList.Count;
                stats.RecordsConflictingHere = ConflictsThis.Count;
                stats.RecordsDeletedHere = ThisDeleteList.Count;
                stats.RecordsUpdatedHere = ReplaceinThisList.Count;
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ThisToThat)
            {
                stats.RecordsAddedThere = AddToThatList.Count;
                stats.RecordsConflictingThere = ConflictsThat.Count;
                stats.RecordsDeletedThere = ThatDeleteList.Count;
                stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            }
            stats.SyncDirection = syncDirection;
            #endregion
            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count.ToString());
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count.ToString());
            Console.WriteLine("AddToThisList = " + AddToThisList.Count.ToString());
            Console.WriteLine("AddToThatList = " + AddToThatList.Count.ToString());
            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count.ToString());
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count.ToString());
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count.ToString());
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count.ToString());
            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());
            #region delete records
            // x counts progress for adds, replaces and conflicts, and y for deletes; each is reset
            // before every stage.
            int x = 0;
            int y = 0;

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ThatToThis)
            {
                // Deletes run only for the allowed side. MarkAsDeleted on a row in a collection
                // also queues a tombstone in that collection, which Save writes later.
                for (int i = ThisDeleteList.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, y, "Deleting Items in This"));
                    }
                    ThisDeleteList[i].MarkAsDeleted();
                    y++;
                }
            }
            y = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ThisToThat)
            {
                for (int i = ThatDeleteList.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, y, "Deleting Items in That"));
                    }
                    ThatDeleteList[i].MarkAsDeleted();
                    y++;
                }
            }
            #endregion
            #region Add New Records
            x = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ThatToThis)
            {
                foreach (CableNoFormatMaster item in AddToThisList)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, x++, "Adding Items in This"));
                    }
                    // Copies every column that the new row also has, the key included, so the
                    // added row keeps the same FormatGUID as its source.
                    CableNoFormatMaster item2 = this.AddNew();
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (item2.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            item2.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ThisToThat)
            {
                x = 0;
                foreach (CableNoFormatMaster item in AddToThatList)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, x++, "Adding Items in That"));
                    }
                    CableNoFormatMaster item2 = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (item2.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            item2.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }
                }
            }
            #endregion
            #region Replace Records
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ThatToThis)
            {
                x = 0;
                foreach (CableNoFormatMaster item in ReplaceinThisList)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, x++, "Replacing Items in This"));
                    }
                    // The key came from a row present on both sides, so a match exists here. Only
                    // non-key columns are copied over it.
                    CableNoFormatMaster item2 = this.FindByPrimaryKey(item.FormatGUID.Value);
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                        {
                            if (item2.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                                item2.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.ThisToThat)
            {
                x = 0;
                foreach (CableNoFormatMaster item in ReplaceInThatList)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, x++, "Replacing Items in That"));
                    }
                    // Same replace step applied to the incoming collection.
                    CableNoFormatMaster item2 = IncomingCollection.FindByPrimaryKey(item.FormatGUID.Value);
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                        {
                            if (item2.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                                item2.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                        }
                    }
                }
            }
            #endregion

            #region Upddate Conflicts Directives
            x = 0;
            // Conflicts are copied into whichever conflict collections were supplied, whatever the
            // direction or directive. Each of these collections is saved straight away.
            if (conflictHereCollection != null)
            {
                foreach (CableNoFormatMaster item in ConflictsThis)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, x++, "Updating Conflicts Tables"));
                    }
                    CableNoFormatMaster item2 = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (item2.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            item2.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }
            x = 0;
            if (conflictThereCollection != null)
            {
                foreach (CableNoFormatMaster item in ConflictsThat)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, x++, "Updating Conflicts Tables"));
                    }
                    CableNoFormatMaster item2 = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        if (item2.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            item2.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }
            #endregion
            // The flags make Save keep the ModifiedOn values copied from the other side. If Save
            // restamped them with the current time, the two sides would differ again on the next
            // comparison.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            if (this.IsDirty)
                this.Save();

            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            sw.Stop();
            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
            if (this.SyncProgress != null)
            {
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            }
            // Reports this side's row count, or the incoming side's when this side is empty.
            stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = sw.Elapsed;
            return stats;
        }
	
        #region Save and Delete
        /// <summary>
        /// Tombstones are saved first, and any exception from that is ignored, so the rows save
        /// regardless. Outside a sync, modified or dirty rows get ModifiedOn set to now, and added
        /// rows also get CreatedOn; an added row is normally dirty too, so it gets both.
        /// </summary>
        override public void Save()
        {
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
            }

            if (!isSyncSave)
            {
                foreach (CableNoFormatMaster item in this)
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

        /// <summary>
        /// Pending tombstones are discarded before the rows reload.
        /// </summary>
        override public bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Rolls back queued tombstones along with the rows' pending changes.
        /// </summary>
        override public void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }
        #endregion

        #region Comparison
        /// <summary>
        /// The dictionary reflects the collection as it stands right after LoadAll reloads it.
        /// </summary>
        public Dictionary<System.Guid, CableNoFormatMaster> GetDictionary()
        {
            this.LoadAll();
            Dictionary<System.Guid, CableNoFormatMaster> dict = new Dictionary<System.Guid, CableNoFormatMaster>();
            foreach (CableNoFormatMaster item in this)
            {
                dict.Add(item.FormatGUID.Value,
                    item);
            }
            return dict;

        }
        #endregion

        /// <summary>
        /// Returns null when no row has the key; SingleOrDefault throws if more than one row
        /// matches.
        /// </summary>
        public CableNoFormatMaster FindByPrimaryKey(System.Guid formatGUID)
        {
            return this.SingleOrDefault(e => e.FormatGUID == formatGUID);
        }
	}
}
