/*
 * Merges rows between two DrawingStatesEnum collections and keeps row timestamps and tombstone
 * records in step with saves. Sync loads both sides into Guid-keyed dictionaries through
 * GetDictionary. It lets each side's tombstones pull deleted rows out of both dictionaries, then
 * compares the ModifiedOn values of what remains to build add, replace, delete and conflict lists.
 * Those lists are applied according to the SyncDirection, and conflicting rows are copied into the
 * optional conflict collections. Both sides are then saved with isSyncSave set, so the Save
 * override leaves the copied timestamps alone. Save first saves the lazily created tombstones
 * collection, LoadAll and RejectChanges discard its pending changes, and implicit operators wrap
 * the collection in a WCF packet or a proxy stub.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Diagnostics;
using System.Collections;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("DrawingStatesEnumCollection")]
	[System.Runtime.Serialization.CollectionDataContractAttribute]
	public class DrawingStatesEnumCollection : esDrawingStatesEnumCollection, IEnumerable<DrawingStatesEnum>
	{
		#region Foreign Collections
		/// <summary>
		/// Cached tombstones collection for this table, created on first use by
		/// GetTombstonesCollection and then shared by Save, LoadAll, RejectChanges and Sync.
		/// </summary>
		private DrawingStatesEnumTombstonesCollection tombstonesCollection;

		#endregion

		public DrawingStatesEnumCollection()
		{
		}

		/// <summary>
		/// Only the Name of the given connection element is copied onto this collection's
		/// connection.
		/// </summary>
		public DrawingStatesEnumCollection(esConnectionElement conn)
		{
			base.es.Connection.Name = conn.Name;
		}

		#region Events
		/// <summary>
		/// Raised by Sync with a total, a current position and a stage text as it compares,
		/// deletes, adds, replaces and records conflicts; with no handler attached, nothing is
		/// reported.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;
		#endregion

		#region Queryable and DataContract Methods

        /// <summary>
        /// Used by the DataRepository today as private internal tombstones collection.
        /// </summary>
        public DrawingStatesEnumTombstonesCollection GetTombstonesCollection()
        {
            // Created once and then reused, so pending tombstone changes stay in memory between
            // calls until Save, LoadAll or RejectChanges acts on them.
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new DrawingStatesEnumTombstonesCollection();
                // The tombstones get this collection's connection, so a collection built with a
                // named connection also reads and writes its tombstones through that connection.
                this.tombstonesCollection.es.Connection = base.es.Connection;
            }

            return this.tombstonesCollection;
        }

		/// <summary>
		/// Used by the DataRepository today as private internal property.
		/// </summary>
		public bool IsSyncSave
		{
			get { return this.isSyncSave; }
			set { this.isSyncSave = value; }
		}

        #region -- Sync Support

        /// <summary>
        /// True only while Sync saves both sides; the Save override checks it to skip stamping
        /// ModifiedOn and CreatedOn.
        /// </summary>
        private bool isSyncSave = false;

        /// <summary>
        /// This method should ONLY be called from within the DataRepository layer.
        /// </summary>
        public SyncStats Sync(DrawingStatesEnumCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, DrawingStatesEnumCollection conflictHereCollection, DrawingStatesEnumCollection conflictThereCollection)
        {
            // Timing covers the whole sync, from the scan through the saves; the elapsed time is
            // printed and also stored in the returned stats.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            SyncStats syncStats = new SyncStats();
            syncStats.CollectionName = this.es.Destination;

            // The incoming side is checked before anything is loaded, so a null argument fails
            // without touching either collection.
            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // With UseConflictCollection, a missing conflict collection on either side ends the
            // sync at once, and the returned stats have only CollectionName filled in by this
            // method.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.UseConflictCollection)
            {
                return syncStats;
            }

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.UseConflictCollection)
            {
                return syncStats;
            }

            if (SyncProgress != null)
            {
                SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }

            // Initialize the lists used to perform the sync
            // (as opposed to a succession of queries for each row)
            List<DrawingStatesEnum> ThisDeleteList = new List<DrawingStatesEnum>();
            List<DrawingStatesEnum> ThatDeleteList = new List<DrawingStatesEnum>();

            List<DrawingStatesEnum> AddToThisList = new List<DrawingStatesEnum>();
            List<DrawingStatesEnum> AddToThatList = new List<DrawingStatesEnum>();

            List<DrawingStatesEnum> ReplaceinThisList = new List<DrawingStatesEnum>();
            List<DrawingStatesEnum> ReplaceInThatList = new List<DrawingStatesEnum>();

            List<DrawingStatesEnum> ConflictsThis = new List<DrawingStatesEnum>();
            List<DrawingStatesEnum> ConflictsThat = new List<DrawingStatesEnum>();

            // GetDictionary calls LoadAll on each side before building the dictionaries, so the
            // comparison works on freshly loaded rows keyed by Id.
            Dictionary<Guid, DrawingStatesEnum> fastRecordsInThis = this.GetDictionary();
            Dictionary<Guid, DrawingStatesEnum> fastRecordsInThat = IncomingCollection.GetDictionary();

            DrawingStatesEnumTombstonesCollection tombThis = this.GetTombstonesCollection();
            DrawingStatesEnumTombstonesCollection tombThat = IncomingCollection.GetTombstonesCollection();

            // Both tombstone sets are loaded in full, and every tombstone is tested against both
            // sides, so a delete made on either side removes the row from both.
            tombThis.LoadAll();
            tombThat.LoadAll();

            int syncCounter;
            int syncCounter2;

            // First, we're going to scan over the Deleted Records in each collection
            // and put those classes into a List
            foreach (DrawingStatesEnumTombstones tomb in tombThis)
            {
                // A tombstone whose key is still present here marks that row for deletion here; if
                // the row was modified after the recorded delete date, it is also listed as a
                // conflict, but it is deleted either way.
                if (tomb.DeletedPK != null && fastRecordsInThis.ContainsKey(tomb.DeletedPK.Value))
                {
                    if (fastRecordsInThis[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                    {
                        ConflictsThis.Add(fastRecordsInThis[tomb.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(fastRecordsInThis[tomb.DeletedPK.Value]);
                    // Removing the key keeps the row out of the add and replace scans below, and
                    // stops a second tombstone for the same key from listing it twice.
                    fastRecordsInThis.Remove(tomb.DeletedPK.Value);
                }

                if (tomb.DeletedPK != null && fastRecordsInThat.ContainsKey(tomb.DeletedPK.Value))
                {
                    if (fastRecordsInThat[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                    {
                        ConflictsThat.Add(fastRecordsInThat[tomb.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(fastRecordsInThat[tomb.DeletedPK.Value]);
                    fastRecordsInThat.Remove(tomb.DeletedPK.Value);
                }
            }

            // Now do the same for the Incoming Tombstones
            foreach (DrawingStatesEnumTombstones tomb in tombThat)
            {
                // Same test for the incoming tombstones; rows already removed by a local tombstone
                // no longer match here.
                if (tomb.DeletedPK != null && fastRecordsInThis.ContainsKey(tomb.DeletedPK.Value))
                {
                    if (fastRecordsInThis[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                    {
                        ConflictsThis.Add(fastRecordsInThis[tomb.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(fastRecordsInThis[tomb.DeletedPK.Value]);
                    fastRecordsInThis.Remove(tomb.DeletedPK.Value);
                }

                if (tomb.DeletedPK != null && fastRecordsInThat.ContainsKey(tomb.DeletedPK.Value))
                {
                    if (fastRecordsInThat[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                    {
                        ConflictsThat.Add(fastRecordsInThat[tomb.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(fastRecordsInThat[tomb.DeletedPK.Value]);
                    fastRecordsInThat.Remove(tomb.DeletedPK.Value);
                }
            }

            // Identify the records to Add
            foreach (KeyValuePair<Guid, DrawingStatesEnum> kvp in fastRecordsInThis)
            {
                // Only count those where there's a difference above a "sanity" value

                if (!fastRecordsInThat.ContainsKey(kvp.Key))
                {
                    // A key present only here is scheduled to be copied to the incoming side.
                    AddToThatList.Add(kvp.Value);
                }

                if (fastRecordsInThat.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > fastRecordsInThat[kvp.Key].ModifiedOn)
                    {
                        // Only a gap over one second counts: here 10:00:05 against there
                        // 10:00:03.5 gives 1.5 seconds and schedules an update there, while
                        // 10:00:04 against 10:00:03.5 gives 0.5 and changes nothing.
                        TimeSpan diff = (DateTime)kvp.Value.ModifiedOn - (DateTime)fastRecordsInThat[kvp.Key].ModifiedOn;
                        if (diff.TotalSeconds > 1)
                        {
                            ReplaceInThatList.Add(fastRecordsInThis[kvp.Key]);
                        }
                    }
                }
            }

            // Identify the records to Add
            foreach (KeyValuePair<Guid, DrawingStatesEnum> kvp in fastRecordsInThat)
            {
                // Only count those where there's a difference above a "sanity" value

                if (!fastRecordsInThis.ContainsKey(kvp.Key))
                {
                    // A key present only on the incoming side is copied here; because both loops
                    // use the same key test, a row found on one side only is added, never
                    // replaced.
                    AddToThisList.Add(kvp.Value);
                }

                if (fastRecordsInThis.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > fastRecordsInThis[kvp.Key].ModifiedOn)
                    {
                        TimeSpan diff = (DateTime)kvp.Value.ModifiedOn - (DateTime)fastRecordsInThis[kvp.Key].ModifiedOn;
                        if (diff.TotalSeconds > 1)
                        {
                            ReplaceinThisList.Add(fastRecordsInThat[kvp.Key]);
                        }
                    }
                }
            }

            // Now we have all our lists built and we're ready for whatever action has been specified.
            syncStats.CollectionName = this.es.Destination;

            // Counts are set only for the sides this direction writes to; the other side's counts
            // are left untouched by this method.
            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ReplaceThisFromThat)
            {
                syncStats.RecordsAddedHere = AddToThisList.Count;
                syncStats.RecordsConflictingHere = ConflictsThis.Count;
                syncStats.RecordsDeletedHere = ThisDeleteList.Count;
                syncStats.RecordsUpdatedHere = ReplaceinThisList.Count;
            }

            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ReplaceThatFromThis)
            {
                syncStats.RecordsAddedThere = AddToThatList.Count;
                syncStats.RecordsConflictingThere = ConflictsThat.Count;
                syncStats.RecordsDeletedThere = ThatDeleteList.Count;
                syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
            }

            syncStats.SyncDirection = syncDirection;

            // Diagnostic output of the list sizes and the scan time goes to the console, not
            // through SyncProgress.
            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

            syncCounter = 0;
            syncCounter2 = 0;

            // This side deletes
            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ReplaceThisFromThat)
            {
                // Rows are only marked deleted here, and removal is carried out when this side is
                // saved at the end; progress reports Count - 1 as the total and a counter that
                // starts at zero.
                for (int i = ThisDeleteList.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, syncCounter2, "Deleting Items in This"));
                    }

                    ThisDeleteList[i].MarkAsDeleted();

                    syncCounter2++;
                }
            }

            syncCounter2 = 0;

            // That side deletes
            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ReplaceThatFromThis)
            {
                for (int i = ThatDeleteList.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, syncCounter2, "Deleting Items in That"));
                    }

                    ThatDeleteList[i].MarkAsDeleted();

                    syncCounter2++;
                }
            }

            syncCounter = 0;

            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ReplaceThisFromThat)
            {
                foreach (DrawingStatesEnum MyType in AddToThisList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, syncCounter++, "Adding Items in This"));
                    }

                    // New rows are created through AddNew on the target and filled column by
                    // column, primary key included, so each copy keeps the source Id.
                    DrawingStatesEnum toMyType = this.AddNew();

                    // Some Providers (Advantage) require that columns be added
                    // in a Primary Key first order.
                    foreach (esColumnMetadata par in MyType.es.Meta.Columns)
                    {
                        // Columns unknown to the target's metadata are skipped instead of being
                        // set.
                        if (toMyType.es.Meta.Columns.FindByColumnName(par.PropertyName) != null)
                        {
                            toMyType.SetColumn(par.PropertyName, MyType.GetColumn(par.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ReplaceThatFromThis)
            {
                syncCounter = 0;

                foreach (DrawingStatesEnum MyType in AddToThatList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, syncCounter++, "Adding Items in That"));
                    }

                    DrawingStatesEnum toMyType = IncomingCollection.AddNew();

                    // Some Providers (Advantage) require that columns be added
                    // in a Primary Key first order.
                    foreach (esColumnMetadata par in MyType.es.Meta.Columns)
                    {
                        if (toMyType.es.Meta.Columns.FindByColumnName(par.PropertyName) != null)
                        {
                            toMyType.SetColumn(par.PropertyName, MyType.GetColumn(par.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ReplaceThisFromThat)
            {
                syncCounter = 0;

                foreach (DrawingStatesEnum ThatType in ReplaceinThisList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, syncCounter++, "Replacing Items in This"));
                    }

                    // The key was in both dictionaries after the tombstone pass, so a row with
                    // this Id exists in this collection.
                    DrawingStatesEnum toMyType = this.FindByPrimaryKey(ThatType.Id.Value);

                    // Only need to replace the "non primary keys" columns...
                    foreach (esColumnMetadata par in ThatType.es.Meta.Columns)
                    {
                        // Key columns are left as they are, and every other column the target
                        // knows takes the newer side's value, so timestamp columns arrive with the
                        // source values that the sync save below keeps.
                        if (par.IsInPrimaryKey == false && toMyType.es.Meta.Columns.FindByColumnName(par.PropertyName) != null)
                        {
                            toMyType.SetColumn(par.PropertyName, ThatType.GetColumn(par.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.ReplaceThatFromThis)
            {
                syncCounter = 0;

                foreach (DrawingStatesEnum ThatType in ReplaceInThatList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, syncCounter++, "Replacing Items in That"));
                    }

                    // Same lookup as above, but by Id in IncomingCollection, to update the
                    // incoming side.
                    DrawingStatesEnum toMyType = IncomingCollection.FindByPrimaryKey(ThatType.Id.Value);

                    // Only need to replace the "non primary keys" columns...
                    foreach (esColumnMetadata par in ThatType.es.Meta.Columns)
                    {
                        if (par.IsInPrimaryKey == false && toMyType.es.Meta.Columns.FindByColumnName(par.PropertyName) != null)
                        {
                            toMyType.SetColumn(par.PropertyName, ThatType.GetColumn(par.PropertyName));
                        }
                    }
                }
            }

            // Lets handle the conflicts depending on how the caller has instructed us to...
            // We will leave all the conflict collections populated in case the programmer wants
            // to know what the conflicts were, but these will be useless for subsequent sync
            // actions as they are not tombstones.
            syncCounter = 0;

            // Conflict rows are copied whenever a conflict collection is given, whatever the
            // SyncDirection or ConflictDirective; the conflicting rows themselves stay in the
            // delete lists.
            if (conflictHereCollection != null)
            {
                foreach (DrawingStatesEnum ThatType in ConflictsThis)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, syncCounter++, "Updating Conflicts Tables"));
                    }

                    DrawingStatesEnum toMyType = conflictHereCollection.AddNew();

                    // Some Providers (Advantage) require that columns be added
                    // in a Primary Key first order.
                    foreach (esColumnMetadata par in ThatType.es.Meta.Columns)
                    {
                        if (toMyType.es.Meta.Columns.FindByColumnName(par.PropertyName) != null)
                        {
                            toMyType.SetColumn(par.PropertyName, ThatType.GetColumn(par.PropertyName));
                        }
                    }
                }

                // Each conflict collection is saved straight away, before either main side is
                // saved.
                conflictHereCollection.Save();
            }

            syncCounter = 0;

            if (conflictThereCollection != null)
            {
                foreach (DrawingStatesEnum ThatType in ConflictsThat)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, syncCounter++, "Updating Conflicts Tables"));
                    }

                    DrawingStatesEnum toMyType = conflictThereCollection.AddNew();

                    // Some Providers (Advantage) require that columns be added
                    // in a Primary Key first order.
                    foreach (esColumnMetadata par in ThatType.es.Meta.Columns)
                    {
                        if (toMyType.es.Meta.Columns.FindByColumnName(par.PropertyName) != null)
                        {
                            toMyType.SetColumn(par.PropertyName, ThatType.GetColumn(par.PropertyName));
                        }
                    }
                }

                conflictThereCollection.Save();
            }

            // Setting the flag on both sides makes their Save overrides keep the copied ModifiedOn
            // and CreatedOn values, so synced rows compare as equal on the next sync instead of
            // looking newly changed.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // A side is saved only if something was marked deleted, added or changed on it.
            if (this.IsDirty)
            {
                this.Save();
            }

            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }

            // Reset after both saves so that ordinary Save calls stamp timestamps again.
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();

            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

            if (SyncProgress != null)
            {
                SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            }

            // If this side ends up empty, the incoming side's count is reported instead.
            syncStats.FinalRecordCount = (this.Count != 0) ? this.Count : IncomingCollection.Count;
            syncStats.ElapsedTime = sw.Elapsed;

            return syncStats;
        }
        #endregion
		
		override public void Save()
		{
			try
			{
				// Tombstones are saved before the rows, and any exception from that save is
				// discarded so the row save still runs.
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
			}

			// If we are doing a Sync Save we do not want the
			// Version columns to be updated if the value
			// currently exists....
            if (this.isSyncSave == false)
            {
                // Outside a sync save, each modified or dirty row gets ModifiedOn set to the
                // current local time, and each added row also gets CreatedOn.
                foreach (DrawingStatesEnum obj in this)
                {
                    if (obj.es.IsModified)
                    {
                        obj.ModifiedOn = DateTime.Now;
                    }

                    if (obj.es.IsDirty)
                    {
                        obj.ModifiedOn = DateTime.Now;
                    }

                    if (obj.es.IsAdded)
                    {
                        obj.CreatedOn = DateTime.Now;
                    }
                }
            }

			// The base save runs last, so the stamped values are included in what is written.
			base.Save();
		}

		/// <summary>
		/// Loads all of the records in the database, and sets the currentRow to the default.
		/// </summary>
		override public bool LoadAll()
		{
            // Pending tombstone changes are dropped before the rows are reloaded.
            this.GetTombstonesCollection().RejectChanges();

			return base.LoadAll();
		}

		override public void RejectChanges()
		{
			// Undoing row changes also undoes pending tombstone changes, so the two stay in step.
			this.GetTombstonesCollection().RejectChanges();

			base.RejectChanges();
		}

        /// <summary>
        /// DataRepository utility methods
        /// </summary>
        public Dictionary<Guid, DrawingStatesEnum> GetDictionary()
        {
            // Calls LoadAll first, so the dictionary reflects the rows that load returns rather
            // than a partial set.
            this.LoadAll();

            Dictionary<Guid, DrawingStatesEnum> cc = new Dictionary<Guid, DrawingStatesEnum>();

            foreach (DrawingStatesEnum obj in this)
            {
                // Keys are the Id values; Dictionary.Add throws if two rows share an Id, and a
                // null Id throws on Value.
                cc.Add(obj.Id.Value, obj);
            }

            return cc;
        }

        public DrawingStatesEnum FindByPrimaryKey(System.Guid id)
        {
            // Linear search over the rows in memory; returns null when none matches and throws if
            // more than one row has the Id.
            return this.SingleOrDefault(e => e.Id == id);
        }
	
		/// <summary>
		/// 	Quick conversion to a proxy class that is serializable via a WCF call
		/// </summary>
		public static implicit operator DrawingStatesEnumCollectionProxyStub(DrawingStatesEnumCollection coll)
		{
			// Lets the collection be passed wherever a proxy stub is expected for a WCF call.
			return new DrawingStatesEnumCollectionProxyStub(coll);
		}

		#endregion

		/// <summary>
		/// WCF Data Contract used by WCF services.
		/// </summary>	
		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(DrawingStatesEnum))]
		public class DrawingStatesEnumCollectionWCFPacket : esCollectionWCFPacket<DrawingStatesEnumCollection>
		{
			public static implicit operator DrawingStatesEnumCollection(DrawingStatesEnumCollectionWCFPacket packet)
			{
				// Unwraps a received packet back to its collection.
				return packet.Collection;
			}
			
			public static implicit operator DrawingStatesEnumCollectionWCFPacket(DrawingStatesEnumCollection collection)
			{
				// Wraps a collection in a new packet so it can cross a WCF boundary.
				return new DrawingStatesEnumCollectionWCFPacket { Collection = collection };
			}
		}
	}
}
