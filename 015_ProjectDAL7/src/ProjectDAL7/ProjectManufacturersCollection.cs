/*
 * Keeps a collection of ProjectManufacturers in step with a second collection of the same type,
 * using a companion tombstones collection that records deleted keys and their delete times. Sync
 * loads both sides into dictionaries keyed by ManuGUID and loads both tombstone sets. It sorts
 * every record into delete, add, replace or conflict lists, applies the lists allowed by the
 * SyncDirection, and copies conflicts into the optional conflict collections. Finally it saves
 * both sides with isSyncSave set, so Save leaves the ModifiedOn and CreatedOn values that came
 * from the other side unchanged. Save writes the tombstones before the entities, while LoadAll and
 * RejectChanges throw away any pending tombstones.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using TransactionMode = EntitySpaces.DynamicQuery.esTransactionMode;
using QueryReason = EntitySpaces.DynamicQuery.esQueryReason;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;
namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// An entity collection that also carries a tombstones collection and can be synchronised
    /// against another instance, and that converts implicitly to a proxy stub and to and from a WCF
    /// packet.
    /// </summary>
    [Serializable]
	[CollectionDataContract]
	[XmlType("ProjectManufacturersCollection")]
	[DebuggerDisplay("Count = {Count}")]
    public class ProjectManufacturersCollection : esProjectManufacturersCollection, IEnumerable<ProjectManufacturers>
    {
        public ProjectManufacturersCollection()
        {
        }

        /// <summary>
        /// Only the connection name is taken from conn; the rest of the connection settings are
        /// left as they are.
        /// </summary>
        public ProjectManufacturersCollection(esConnectionElement conn)
        {
            this.es.Connection.Name = conn.Name;
        }

        #region Data Synchronization Methods

        /// <summary>
        /// Created on first use by GetTombstonesCollection; Save, LoadAll, RejectChanges and Sync
        /// all reach it through that method.
        /// </summary>
        ProjectManufacturersTombstonesCollection tombstonesCollection;
        /// <summary>
        /// True only while Sync saves both collections, which makes Save skip its time stamping;
        /// without it every copied record would get the current time and look newer than its source
        /// on the next run.
        /// </summary>
        private bool isSyncSave;

        /// <summary>
        /// Raised by Sync().
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// Tombstones collection for tracking of Deletes fro Data Synchronization
        /// </summary>
        /// <returns></returns>
        public ProjectManufacturersTombstonesCollection GetTombstonesCollection()
        {
            // Create if needed
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new ProjectManufacturersTombstonesCollection();
                // The tombstones use this collection's connection, so they are read and written
                // against the same database as the entities.
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }

            return this.tombstonesCollection;
        }

        /// <summary>
        /// Indicates whether passing forward a Save() is a result of a Sync
        /// </summary>
        public bool IsSyncSave
        {
            get { return this.isSyncSave; }
            set { this.isSyncSave = value; }
        }

        /// <summary>
        /// Sync incoming ProjectManufacturersCollection
        /// </summary>
        /// <param name="IncomingCollection"></param>
        /// <returns></returns>
        public SyncStats Sync(ProjectManufacturersCollection IncomingCollection, SyncDirection syncDirection,
                              ConflictDirective conflictDirective, ProjectManufacturersCollection conflictHereCollection,
                              ProjectManufacturersCollection conflictThereCollection)
        {
            // Times the whole run; the time is written to the console after the scan and at the
            // end, and stored in the returned stats.
            Stopwatch s = new Stopwatch();
            s.Start();

            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;

            // Checked before anything is loaded, and raised as NullReferenceException rather than
            // ArgumentNullException.
            if (null == IncomingCollection)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // Under LetConflictCollectionHandle both conflict collections are needed; if either is
            // null the method returns stats with only CollectionName set, having loaded and
            // changed nothing and raised no progress event.
            if (null == conflictHereCollection && conflictDirective == ConflictDirective.LetConflictCollectionHandle)
            {
                return stats;
            }

            if (null == conflictThereCollection && conflictDirective == ConflictDirective.LetConflictCollectionHandle)
            {
                return stats;
            }
            

            // Raise the event
            if (null != this.SyncProgress) SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            // Collections

            List<ProjectManufacturers> ThisDeleteList = new List<ProjectManufacturers>();
            List<ProjectManufacturers> ThatDeleteList = new List<ProjectManufacturers>();
            List<ProjectManufacturers> AddToThisList = new List<ProjectManufacturers>();
            List<ProjectManufacturers> AddToThatList = new List<ProjectManufacturers>();
            List<ProjectManufacturers> ReplaceinThisList = new List<ProjectManufacturers>();
            List<ProjectManufacturers> ReplaceInThatList = new List<ProjectManufacturers>();
            List<ProjectManufacturers> ConflictsThis = new List<ProjectManufacturers>();
            List<ProjectManufacturers> ConflictsThat = new List<ProjectManufacturers>();

            // Here "This" is this collection and "That" is IncomingCollection, matching "Here" and
            // "There" in SyncStats. GetDictionary reloads each side through LoadAll, which also
            // rejects pending tombstones; those tombstones are then read back from the database on
            // the next lines.
            Dictionary<System.Guid, ProjectManufacturers> ThisDictionary = this.GetDictionary();
            Dictionary<System.Guid, ProjectManufacturers> ThatDictionary = IncomingCollection.GetDictionary();
            ProjectManufacturersTombstonesCollection ThisTombstonesCollections = this.GetTombstonesCollection();
            ProjectManufacturersTombstonesCollection ThatTombstonesCollections = IncomingCollection.GetTombstonesCollection();

            ThisTombstonesCollections.LoadAll();
            ThatTombstonesCollections.LoadAll();

            // Each tombstone from this side is applied to both sides. A record whose key is
            // tombstoned is queued for deletion and removed from its dictionary, so it takes no
            // part in the add and replace comparison below. If the record was changed after the
            // delete, for example ModifiedOn 10:05 against DeletedDate 10:00, it is also listed as
            // a conflict, but it is still deleted.
            foreach (ProjectManufacturersTombstones t in ThisTombstonesCollections)
            {
                if (null != t.DeletedPK && ThisDictionary.ContainsKey((Guid)t.DeletedPK))
                {
                    if (null != ThisDictionary[(Guid)t.DeletedPK].ModifiedOn && null != t.DeletedDate && ThisDictionary[(Guid)t.DeletedPK].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThis.Add(ThisDictionary[(Guid)t.DeletedPK]);
                    }

                    ThisDeleteList.Add(ThisDictionary[(Guid)t.DeletedPK]);
                    ThisDictionary.Remove((Guid)t.DeletedPK);
                }

                // Removing the key on the first match means a second tombstone for the same key,
                // for example one from each side, finds nothing and does not queue the record
                // twice.
                if (null != t.DeletedPK && ThatDictionary.ContainsKey((Guid)t.DeletedPK))
                {
                    if (null != ThatDictionary[(Guid)t.DeletedPK].ModifiedOn && null != t.DeletedDate && ThatDictionary[(Guid)t.DeletedPK].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThat.Add(ThatDictionary[(Guid)t.DeletedPK]);
                    }

                    ThatDeleteList.Add(ThatDictionary[(Guid)t.DeletedPK]);
                    ThatDictionary.Remove((Guid)t.DeletedPK);
                }
            }

            // Tombstones from the incoming side follow the same rules, so a delete made on either
            // side removes the record from both.
            foreach (ProjectManufacturersTombstones t in ThatTombstonesCollections)
            {
                if (null != t.DeletedPK && ThisDictionary.ContainsKey((Guid)t.DeletedPK))
                {
                    if (null != ThisDictionary[(Guid)t.DeletedPK].ModifiedOn && null != t.DeletedDate && ThisDictionary[(Guid)t.DeletedPK].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThis.Add(ThisDictionary[(Guid)t.DeletedPK]);
                    }

                    ThisDeleteList.Add(ThisDictionary[(Guid)t.DeletedPK]);
                    ThisDictionary.Remove((Guid)t.DeletedPK);
                }

                if (null != t.DeletedPK && ThatDictionary.ContainsKey((Guid)t.DeletedPK))
                {
                    if (null != ThatDictionary[(Guid)t.DeletedPK].ModifiedOn && null != t.DeletedDate && ThatDictionary[(Guid)t.DeletedPK].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThat.Add(ThatDictionary[(Guid)t.DeletedPK]);
                    }

                    ThatDeleteList.Add(ThatDictionary[(Guid)t.DeletedPK]);
                    ThatDictionary.Remove((Guid)t.DeletedPK);
                }
            }

            // A record only here is added there. A record on both sides is replaced there only if
            // this copy is newer by more than one second: 10:00:02 against 10:00:00 gives 2 > 1
            // and it is replaced, while 10:00:01 against 10:00:00 gives exactly 1 and it is left
            // alone. If either ModifiedOn is null, the lifted > is false, so .Value is only read
            // when both values are present.
            foreach (KeyValuePair<Guid, ProjectManufacturers> item in ThisDictionary)
            {
                if (!ThatDictionary.ContainsKey(item.Key)) AddToThatList.Add(item.Value);

                if (ThatDictionary.ContainsKey(item.Key) && item.Value.ModifiedOn > ThatDictionary[item.Key].ModifiedOn)
                {
                    if ((item.Value.ModifiedOn.Value - ThatDictionary[item.Key].ModifiedOn.Value).TotalSeconds > 1)
                    {
                        ReplaceInThatList.Add(ThisDictionary[item.Key]);
                    }
                }
            }

            // The mirror of the loop above, filling AddToThisList and ReplaceinThisList from the
            // incoming side.
            foreach (KeyValuePair<Guid, ProjectManufacturers> item in ThatDictionary)
            {
                if (!ThisDictionary.ContainsKey(item.Key)) AddToThisList.Add(item.Value);

                if (ThisDictionary.ContainsKey(item.Key) && item.Value.ModifiedOn > ThisDictionary[item.Key].ModifiedOn)
                {
                    if ((item.Value.ModifiedOn.Value - ThisDictionary[item.Key].ModifiedOn.Value).TotalSeconds > 1)
                    {
                        ReplaceinThisList.Add(ThatDictionary[item.Key]);
                    }
                }
            }

            stats.CollectionName = this.es.Destination;

            // Uppdate Record counts
            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.OutputToInput)
            {
                // The "Here" counts are filled only when changes flow into this collection, and
                // the "There" counts only when they flow into IncomingCollection; the counts for a
                // blocked direction are left unset.
                stats.RecordsAddedHere = AddToThisList.Count;
                stats.RecordsConflictingHere = ConflictsThis.Count;
                stats.RecordsDeletedHere = ThisDeleteList.Count;
                stats.RecordsUpdatedHere = ReplaceinThisList.Count;
            }

            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.InputToOutput)
            {
                stats.RecordsAddedThere = AddToThatList.Count;
                stats.RecordsConflictingThere = ConflictsThat.Count;
                stats.RecordsDeletedThere = ThatDeleteList.Count;
                stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            }

            stats.SyncDirection = syncDirection;

            // All eight list sizes are written to the console whatever the direction, including
            // lists that will not be applied.
            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count.ToString());
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count.ToString());
            Console.WriteLine("AddToThisList = " + AddToThisList.Count.ToString());
            Console.WriteLine("AddToThatList = " + AddToThatList.Count.ToString());
            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count.ToString());
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count.ToString());
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count.ToString());
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count.ToString());
            Console.WriteLine("Elapsed Time to scan for changes = " + s.Elapsed.ToString());

            // x and y are only progress counters for the events below.
            int x = 0;
            int y = 0;

            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.OutputToInput)
            {
                // Delete out of This
                for (int i = ThisDeleteList.Count - 1; i >= 0; i--)
                {
                    // The list is walked from the end; the reported total is Count - 1 while y
                    // counts up from 0, so the last event reports a position equal to the total.
                    // MarkAsDeleted only marks the row, and the delete is carried out by the Save
                    // near the end.
                    if (null != this.SyncProgress) SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, y++, "Deleting Items in This"));
                    ThisDeleteList[i].MarkAsDeleted();
                }
            }

            y = 0;

            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.InputToOutput)
            {
                // Delete out of That
                for (int i = ThatDeleteList.Count - 1; i >= 0; i--)
                {
                    if (null != this.SyncProgress) SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, y++, "Deleting Items in That"));
                    ThatDeleteList[i].MarkAsDeleted();
                }
            }

            x = 0;

            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.OutputToInput)
            {
                // Add To This
                foreach (ProjectManufacturers item in AddToThisList)
                {
                    if (null != this.SyncProgress) SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, x++, "Adding Items in This"));

                    // Every column is copied, primary key included, so the new row keeps the
                    // source's ManuGUID and ModifiedOn, and the isSyncSave flag stops Save from
                    // overwriting those times.
                    ProjectManufacturers e = this.AddNew();

                    foreach (esColumnMetadata meta in item.es.Meta.Columns)
                    {
                        e.SetColumn(meta.PropertyName, item.GetColumn(meta.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.InputToOutput)
            {
                // Add To That
                x = 0;
                foreach (ProjectManufacturers item in AddToThatList)
                {
                    if (null != this.SyncProgress) SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, x++, "Adding Items in That"));

                    // The same copy as above, but into IncomingCollection.
                    ProjectManufacturers e = IncomingCollection.AddNew();

                    foreach (esColumnMetadata meta in item.es.Meta.Columns)
                    {
                        e.SetColumn(meta.PropertyName, item.GetColumn(meta.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.OutputToInput)
            {
                // Update In This
                x = 0;
                foreach (ProjectManufacturers item in ReplaceinThisList)
                {
                    if (null != this.SyncProgress) SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, x++, "Replacing Items in This"));

                    // The key was found in ThisDictionary, which was built from this collection,
                    // so the lookup finds the entity here.
                    ProjectManufacturers e = this.FindByPrimaryKey((Guid)item.ManuGUID);

                    foreach (esColumnMetadata meta in item.es.Meta.Columns)
                    {
                        // Key columns are skipped because the entity already has them; every other
                        // column, ModifiedOn included, takes the incoming value.
                        if (!meta.IsInPrimaryKey)
                        {
                            e.SetColumn(meta.PropertyName, item.GetColumn(meta.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.InputToOutput)
            {
                // Update In That
                x = 0;
                foreach (ProjectManufacturers item in ReplaceInThatList)
                {
                    if (null != this.SyncProgress) SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, x++, "Replacing Items in That"));

                    ProjectManufacturers e = IncomingCollection.FindByPrimaryKey((Guid)item.ManuGUID);

                    foreach (esColumnMetadata meta in item.es.Meta.Columns)
                    {
                        if (!meta.IsInPrimaryKey)
                        {
                            e.SetColumn(meta.PropertyName, item.GetColumn(meta.PropertyName));
                        }
                    }
                }
            }

            // Save Conflicts
            x = 0;
            // Conflicting records are copied whole, key included, and the conflict collection is
            // saved at once, before the two main collections. Under other directives a null
            // conflict collection means conflicts are not kept, but the records are still deleted.
            if (null != conflictHereCollection)
            {
                foreach (ProjectManufacturers item in ConflictsThis)
                {
                    if (null != this.SyncProgress) SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, x++, "Updating Conflicts Tables"));

                    ProjectManufacturers e = conflictHereCollection.AddNew();

                    foreach (esColumnMetadata meta in item.es.Meta.Columns)
                    {
                        e.SetColumn(meta.PropertyName, item.GetColumn(meta.PropertyName));
                    }
                }

                conflictHereCollection.Save();
            }

            x = 0;
            if (null != conflictThereCollection)
            {
                foreach (ProjectManufacturers item in ConflictsThat)
                {
                    if (null != this.SyncProgress) SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, x++, "Updating Conflicts Tables"));

                    ProjectManufacturers e = conflictThereCollection.AddNew();

                    foreach (esColumnMetadata meta in item.es.Meta.Columns)
                    {
                        e.SetColumn(meta.PropertyName, item.GetColumn(meta.PropertyName));
                    }
                }

                conflictThereCollection.Save();
            }

            // The private field of the other instance can be set because both instances are of
            // this class.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // Each side is saved only if the sync left it dirty.
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();

            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            s.Stop();
            Console.WriteLine("Elapsed Time = " + s.Elapsed.ToString());

            // Raise the event
            if (null != this.SyncProgress) SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Reports this side's count unless it is zero, in which case the incoming side's count
            // is used.
            stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = s.Elapsed;

            return stats;
        }

        /// <summary>
        /// Save
        /// </summary>
        public override void Save()
        {
            // Tombstones are written before the entities, and any exception from that save is
            // caught and dropped, so the entity save still runs.
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
            }

            if (!this.isSyncSave)
            {
                // Outside a sync, modified or dirty entities get ModifiedOn set to now and added
                // entities get CreatedOn set to now; these are the times Sync later compares.
                foreach (ProjectManufacturers item in this)
                {
                    // If the entity has been updated, set the modified time
                    if (item.es.IsModified) item.ModifiedOn = DateTime.Now;

                    // If the entity is dirty, set the modified time
                    if (item.es.IsDirty) item.ModifiedOn = DateTime.Now;

                    // If the entity is new, set the created time
                    if (item.es.IsAdded) item.CreatedOn = DateTime.Now;
                }
            }

            // Save the base stuff
            base.Save();
        }

        /// <summary>
        /// LoadAll
        /// </summary>
        /// <returns></returns>
        public override bool LoadAll()
        {
            // Load the base stuff
            this.GetTombstonesCollection().RejectChanges();
            // Pending tombstones are rejected before the reload, so deletes queued against the
            // previous contents are not saved later.
            return base.LoadAll();
        }

        /// <summary>
        /// RejectChanges
        /// </summary>
        public override void RejectChanges()
        {
            // Tombstones queued since the last save are discarded together with the entity
            // changes.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Creates a Dictionary of Data
        /// </summary>
        /// <returns></returns>
        public Dictionary<System.Guid, ProjectManufacturers> GetDictionary()
        {
            // Each call reloads through LoadAll, so the dictionary reflects the stored rows, and
            // pending tombstones are rejected.
            this.LoadAll();

            Dictionary<System.Guid, ProjectManufacturers> d = new Dictionary<Guid, ProjectManufacturers>();

            foreach (ProjectManufacturers item in this)
            {
                // The (Guid) cast throws on a null ManuGUID, and Add throws if two entities share
                // a key.
                d.Add((Guid)item.ManuGUID, item);
            }

            return d;
        }

        /// <summary>
        /// Return a Single Entity by Primary Key
        /// </summary>
        /// <param name="manuGUID"></param>
        /// <returns></returns>
        public ProjectManufacturers FindByPrimaryKey(System.Guid manuGUID)
        {
            // Returns null when no entity has the key and throws if more than one does.
            return this.SingleOrDefault(e => e.ManuGUID == manuGUID);
        }

        /// <summary>
        /// Convert to ProjectManufacturersCollectionProxyStub
        /// </summary>
        /// <param name="coll"></param>
        /// <returns></returns>
        public static implicit operator ProjectManufacturersCollectionProxyStub(ProjectManufacturersCollection coll)
        {
            // The entity collection is wrapped in a proxy stub when used where the stub type is
            // expected.
            return new ProjectManufacturersCollectionProxyStub(coll);
        }

        /// <summary>
        /// class ProjectManufacturersCollectionWCFPacket
        /// </summary>
        [DataContract]
        [KnownType(typeof(ProjectManufacturers))]
        public class ProjectManufacturersCollectionWCFPacket : esCollectionWCFPacket<ProjectManufacturersCollection>
        {
            /// <summary>
            /// Converts a packet to the ProjectManufacturersCollection it carries.
            /// </summary>
            public static implicit operator ProjectManufacturersCollection(ProjectManufacturersCollection.ProjectManufacturersCollectionWCFPacket packet)
            {
                return packet.Collection;
            }

            /// <summary>
            /// Wraps a ProjectManufacturersCollection in a packet.
            /// </summary>
            public static implicit operator ProjectManufacturersCollectionWCFPacket(ProjectManufacturersCollection collection)
            {
                // The two implicit operators let a collection and its packet be used in place of
                // each other; converting back returns the same Collection object that was wrapped.
                return new ProjectManufacturersCollection.ProjectManufacturersCollectionWCFPacket
                           {
                               Collection = collection
                           };
            }
        }
        #endregion
    }
}
