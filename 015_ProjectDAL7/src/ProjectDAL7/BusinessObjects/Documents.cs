/*
 * Reconciles document rows between a local collection and an incoming one, and supplies the
 * collection and query plumbing around that. Sync loads both sides and their tombstone tables and
 * turns each side into a map from key to entity. It sorts every key into delete, add, replace or
 * conflict lists, then applies deletes, adds and replaces for the chosen direction, in that order,
 * and saves both collections. Save stamps CreatedOn and ModifiedOn unless the isSyncSave flag is
 * set; Sync raises that flag around its own saves so timestamps copied from the other side
 * survive. LoadAll and RejectChanges also discard pending tombstone changes, and the tombstone
 * collection is created lazily on this collection's connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Data.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Linq.Expressions;
using AldaVio.ES.Common;


namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Encapsulates the 'Documents' table
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [CollectionDataContract, XmlType("DocumentsCollection")]
    public class DocumentsCollection : esDocumentsCollection, IEnumerable<Documents>
    {
        public DocumentsCollection()
        {
        }

        /// <summary>
        /// Only the connection name is taken from the element; its other settings are not applied
        /// here.
        /// </summary>
        public DocumentsCollection(esConnectionElement conn)
        {
            this.es.Connection.Name = conn.Name;
        }

        #region SyncProgress

        /// <summary>
        /// Raised by Sync at each stage and for each processed item, with a total, a current
        /// position and a stage label; every raise first checks that there are subscribers.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        #endregion

        #region Sync Stuff


        /// <summary>
        /// Created on first request and then kept, so Sync, Save, LoadAll and RejectChanges all act
        /// on the same tombstone instance.
        /// </summary>
        private DocumentsTombstonesCollection tombstonesCollection = null;
        public DocumentsTombstonesCollection GetTombstonesCollection()
        {
            if (this.tombstonesCollection == null)
            {
                tombstonesCollection = new DocumentsTombstonesCollection();
                // Gives the tombstones this collection's connection, so they are read and saved
                // against the same database as the documents.
                tombstonesCollection.es.Connection = this.es.Connection;
            }

            return this.tombstonesCollection;
        }

        /// <summary>
        /// When true, Save skips its timestamp stamping; Sync sets it on both collections only
        /// around its final saves.
        /// </summary>
        bool isSyncSave = false;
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

        //--------------------------------- AD HOC CONFLICT HANDLER ---------------------------------------
        public SyncStats Sync(DocumentsCollection IncomingCollection,
            SyncDirection syncDirection,
             ConflictDirective conflictDirective,
            DocumentsCollection conflictHereCollection,
            DocumentsCollection conflictThereCollection)
        {
            // Compares this collection (here) with IncomingCollection (there), keyed on PKDoc.
            // syncDirection limits which side is changed and which stats are filled. Conflicts are
            // written to whichever conflict collections are non-null, whatever the direction.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;

            // A null incoming collection throws before anything is loaded.
            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // With the AdHoc directive, a missing conflict collection on either side returns stats
            // with only CollectionName set, and nothing is changed.
            if ((conflictHereCollection == null) && (conflictDirective == ConflictDirective.AdHoc))
                return stats;

            if ((conflictThereCollection == null) && (conflictDirective == ConflictDirective.AdHoc))
                return stats;

            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));

            List<Documents> deleteListThis = new List<Documents>();
            List<Documents> deleteListThat = new List<Documents>();
            List<Documents> addToThisList = new List<Documents>();
            List<Documents> addToThatList = new List<Documents>();
            List<Documents> replaceInThisList = new List<Documents>();
            List<Documents> replaceInThatList = new List<Documents>();
            List<Documents> conflictThis = new List<Documents>();
            List<Documents> conflictThat = new List<Documents>();

            // Each GetDictionary call reloads its collection first, and throws if a row has a null
            // PKDoc or two rows share one.
            Dictionary<System.Guid, Documents> dictionaryThis = this.GetDictionary();
            Dictionary<System.Guid, Documents> dictionaryThat = IncomingCollection.GetDictionary();

            DocumentsTombstonesCollection thisDeleteCollection = this.GetTombstonesCollection();
            DocumentsTombstonesCollection thatDeleteCollection = IncomingCollection.GetTombstonesCollection();

            // Both tombstone tables are loaded in full, and each is applied to both sides. A
            // delete recorded on either side therefore removes the key everywhere.
            thisDeleteCollection.LoadAll();
            thatDeleteCollection.LoadAll();

            // Walk the tombstone deletes
            //
            foreach (DocumentsTombstones tombstone in thisDeleteCollection)
            {
                // For each side that holds the deleted key, a row modified after the deletion date
                // is also recorded as a conflict, but it is queued for deletion either way. The
                // key is then dropped from that dictionary, so later tombstones and the add and
                // replace passes skip it. Rows edited here go to conflictThat and rows edited
                // there go to conflictThis. If ModifiedOn or DeletedDate is null, the lifted >
                // comparison is false and no conflict is recorded.
                if (tombstone.DeletedPK != null)
                {
                    if (dictionaryThis.ContainsKey(tombstone.DeletedPK.Value))
                    {
                        if (dictionaryThis[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                        {
                            conflictThat.Add(dictionaryThis[tombstone.DeletedPK.Value]);
                        }
                        deleteListThis.Add(dictionaryThis[tombstone.DeletedPK.Value]);
                        dictionaryThis.Remove(tombstone.DeletedPK.Value);
                    }
                    if (dictionaryThat.ContainsKey(tombstone.DeletedPK.Value))
                    {
                        if (dictionaryThat[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                        {
                            conflictThis.Add(dictionaryThat[tombstone.DeletedPK.Value]);
                        }
                        deleteListThat.Add(dictionaryThat[tombstone.DeletedPK.Value]);
                        dictionaryThat.Remove(tombstone.DeletedPK.Value);
                    }
                }
            }

            // Same handling for the incoming side's tombstones. A key already removed by the first
            // loop is not found again, so each key is queued for deletion at most once per side.
            foreach (DocumentsTombstones tombstone in thatDeleteCollection)
            {
                if (tombstone.DeletedPK != null)
                {
                    if (dictionaryThis.ContainsKey(tombstone.DeletedPK.Value))
                    {
                        if (dictionaryThis[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                        {
                            conflictThat.Add(dictionaryThis[tombstone.DeletedPK.Value]);
                        }
                        deleteListThis.Add(dictionaryThis[tombstone.DeletedPK.Value]);
                        dictionaryThis.Remove(tombstone.DeletedPK.Value);
                    }
                    if (dictionaryThat.ContainsKey(tombstone.DeletedPK.Value))
                    {
                        if (dictionaryThat[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                        {
                            conflictThis.Add(dictionaryThat[tombstone.DeletedPK.Value]);
                        }
                        deleteListThat.Add(dictionaryThat[tombstone.DeletedPK.Value]);
                        dictionaryThat.Remove(tombstone.DeletedPK.Value);
                    }
                }
            }

            // Walk through this dictionary against that dictionary (compare differences)
            //
            foreach (KeyValuePair<System.Guid, Documents> pair in dictionaryThis)
            {
                //--------------------- if that dictionary doesn't contain the key then it is added there ----------------------------
                //
                if (!dictionaryThat.ContainsKey(pair.Key))
                {
                    addToThatList.Add(pair.Value);
                }

                if (dictionaryThat.ContainsKey(pair.Key))
                {
                    // A replace needs this side to be more than one second newer. For example,
                    // 10:00:03 against 10:00:00 gives 3 s and is replaced, while 10:00:00.7
                    // against 10:00:00 gives 0.7 s and is ignored; exactly 1 s is also ignored.
                    // The lifted > is false when either ModifiedOn is null, so the .Value reads
                    // below only run when both are set.
                    if (pair.Value.ModifiedOn > dictionaryThat[pair.Key].ModifiedOn)
                    {
                        TimeSpan diff = pair.Value.ModifiedOn.Value -
                            dictionaryThat[pair.Key].ModifiedOn.Value;
                        if (diff.TotalSeconds > 1)
                        {
                            replaceInThatList.Add(dictionaryThis[pair.Key]);
                        }
                    }
                }
            }

            // Walk through that dictionary against this dictionary (compare differences)
            //
            foreach (KeyValuePair<System.Guid, Documents> pair in dictionaryThat)
            {
                // Mirror of the previous pass. Both passes require strictly newer, so a key can
                // land in at most one of the two replace lists.
                if (!dictionaryThis.ContainsKey(pair.Key))
                {
                    addToThisList.Add(pair.Value);
                }

                if (dictionaryThis.ContainsKey(pair.Key))
                {
                    if (pair.Value.ModifiedOn > dictionaryThis[pair.Key].ModifiedOn)
                    {
                        TimeSpan diff = pair.Value.ModifiedOn.Value -
                            dictionaryThis[pair.Key].ModifiedOn.Value;
                        if (diff.TotalSeconds > 1)
                        {
                            replaceInThisList.Add(dictionaryThat[pair.Key]);
                        }
                    }
                }
            }

            stats.CollectionName = this.es.Destination;
            // The sorting above ignores direction; only the stats and the changes applied below
            // are filtered by it.
            if ((syncDirection == SyncDirection.Both) ||
                (syncDirection == SyncDirection.FromThereToHere))
            {
                stats.RecordsAddedHere = addToThisList.Count;
                stats.RecordsConflictingHere = conflictThis.Count;
                stats.RecordsDeletedHere = deleteListThis.Count;
                stats.RecordsUpdatedHere = replaceInThisList.Count;
            }

            if ((syncDirection == SyncDirection.Both) ||
            (syncDirection == SyncDirection.FromHereToThere))
            {
                stats.RecordsAddedThere = addToThatList.Count;
                stats.RecordsConflictingThere = conflictThat.Count;
                stats.RecordsDeletedThere = deleteListThat.Count;
                stats.RecordsUpdatedThere = replaceInThatList.Count;
            }

            stats.SyncDirection = syncDirection;
            //----------------------------------------------------Work-------------------------------------------------
            Console.WriteLine("ThisDeleteList = " + deleteListThis.Count.ToString());
            Console.WriteLine("ThatDeleteList = " + deleteListThat.Count.ToString());

            Console.WriteLine("AddToThisList = " + addToThisList.Count.ToString());
            Console.WriteLine("AddToThatList = " + addToThatList.Count.ToString());

            Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count.ToString());
            Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count.ToString());

            Console.WriteLine("ConflictsThis = " + conflictThis.Count.ToString());
            Console.WriteLine("ConflictsThat = " + conflictThat.Count.ToString());

            // This elapsed time covers loading and sorting, before any change is applied.
            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

            //--------------------------- Deletes --------------------------------------
            int progressCount = 0;
            int totalCount = 0;

            // Mark the items in This and That as deleted
            //
            if ((syncDirection == SyncDirection.Both) ||
                (syncDirection == SyncDirection.FromThereToHere))
            {
                // Progress reports Count - 1 as the total and a position starting at 0, so three
                // deletes report 0, 1 and 2 out of 2. MarkAsDeleted only flags the entity; the
                // delete reaches the database in the Save at the end.
                for (int i = deleteListThis.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(deleteListThis.Count - 1, 
                            totalCount, "Deleting Items in This"));

                    deleteListThis[i].MarkAsDeleted();
                    totalCount++;
                }
            }

            // The counter restarts so the second delete loop reports its own positions from 0.
            totalCount = 0;
            if ((syncDirection == SyncDirection.Both) ||
                (syncDirection == SyncDirection.FromHereToThere))
            {
                for (int i = deleteListThat.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(deleteListThat.Count - 1,
                            totalCount, "Deleting Items in That"));

                    deleteListThat[i].MarkAsDeleted();
                    totalCount++;
                }
            }

            //--------------------------- Adds -----------------------------------------
            //
            progressCount = 0;
            if ((syncDirection == SyncDirection.Both) ||
                (syncDirection == SyncDirection.FromThereToHere))
            {
                foreach (Documents entity in addToThisList)
                {

                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(addToThisList.Count,
                            progressCount++, "Adding Items in This"));

                    // Every column the new entity also has is copied, primary key included. The
                    // added row therefore keeps the PKDoc it has on the other side and matches it
                    // in later syncs.
                    Documents newEntity = this.AddNew();

                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                    {
                        esColumnMetadata colNew;
                        colNew = newEntity.es.Meta.Columns.FindByColumnName(col.PropertyName);
                        if (colNew != null)
                        {
                            newEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            if ((syncDirection == SyncDirection.Both) ||
                (syncDirection == SyncDirection.FromHereToThere))
            {
                progressCount = 0;
                foreach (Documents entity in addToThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(addToThatList.Count,
                             progressCount++, "Adding Items in That"));

                    // Rows missing there are added to IncomingCollection itself, and are saved
                    // with it at the end.
                    Documents newEntity = IncomingCollection.AddNew();

                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                    {
                        esColumnMetadata colNew;
                        colNew = newEntity.es.Meta.Columns.FindByColumnName(col.PropertyName);
                        if (colNew != null)
                        {
                            newEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            // Replace
            //-------------------------------------------------------------------------------------------
            //

            if ((syncDirection == SyncDirection.Both) ||
                (syncDirection == SyncDirection.FromThereToHere))
            {
                progressCount = 0;
                foreach (Documents entity in replaceInThisList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count,
                             progressCount++, "Replacing Items in This"));

                    // The key is in both dictionaries, so the lookup finds the target row;
                    // SingleOrDefault would throw if the collection held that key twice.
                    // Primary-key columns are skipped, so only data columns, ModifiedOn included,
                    // are overwritten.
                    System.Guid aPrimaryKey = entity.PKDoc.Value;

                    Documents replaceEntity =
                        this.FindByPrimaryKey(aPrimaryKey);

                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                    {
                        esColumnMetadata colOld;
                        colOld = replaceEntity.es.Meta.Columns.FindByColumnName(col.PropertyName);

                        if (!col.IsInPrimaryKey && colOld != null)
                        {
                            replaceEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            if ((syncDirection == SyncDirection.Both) ||
                (syncDirection == SyncDirection.FromHereToThere))
            {
                progressCount = 0;

                foreach (Documents entity in replaceInThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count,
                             progressCount++, "Replacing Items in That"));

                    System.Guid aPrimaryKey = entity.PKDoc.Value;

                    // Same overwrite, applied to the incoming collection's row.
                    Documents replaceEntity =
                        IncomingCollection.FindByPrimaryKey(aPrimaryKey);

                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                    {
                        esColumnMetadata colOld;
                        colOld = replaceEntity.es.Meta.Columns.FindByColumnName(col.PropertyName);

                        if (!col.IsInPrimaryKey && colOld != null)
                        {
                            replaceEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            // Conflicts
            //--------------------------------------------------------------------------
            progressCount = 0;
            // conflictThis holds incoming rows edited after a tombstone date. They are copied into
            // the given collection and saved at once, whatever syncDirection is. Unless that
            // collection's IsSyncSave is set, its Save stamps CreatedOn and ModifiedOn on the
            // copies.
            if (conflictHereCollection != null)
            {
                foreach (Documents entity in conflictThis)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(conflictThis.Count, progressCount++,
                            "Updating Conflicts Tables"));

                    Documents newEntity = conflictHereCollection.AddNew();

                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                    {
                        esColumnMetadata colNew;
                        colNew = newEntity.es.Meta.Columns.FindByColumnName(col.PropertyName);
                        if (colNew != null)
                        {
                            newEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                        }
                    }
                }

                conflictHereCollection.Save();
            }

             progressCount = 0;
            // conflictThat holds rows from this side edited after a tombstone date; they are
            // handled the same way.
            if (conflictThereCollection != null)
            {
                foreach (Documents entity in conflictThat)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(conflictThat.Count, progressCount++,
                            "Updating Conflicts Tables"));

                    Documents newEntity = conflictThereCollection.AddNew();

                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                    {
                        esColumnMetadata colNew;
                        colNew = newEntity.es.Meta.Columns.FindByColumnName(col.PropertyName);
                        if (colNew != null)
                        {
                            newEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                        }
                    }
                }

                conflictThereCollection.Save();
            }

            // Save ----------------------------------------------------------------------
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // Each side is saved only when it has pending changes; its Save saves its tombstone
            // collection first.
            if (this.IsDirty)
            {
                this.Save();
            }

            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();
            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

            // The final event always reports position 0 of 10, however much work was done.
            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(10,
                     0, "Done"));

            // Falls back to the incoming collection's count when this collection's count is zero.
            stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = sw.Elapsed;
            return stats;
        }

        #endregion
        /// <summary>
        /// Saves the tombstones first and discards any exception from that step, so a tombstone
        /// failure does not stop the document save. Outside a sync save, modified or dirty rows get
        /// ModifiedOn, and added rows get CreatedOn, set to the local DateTime.Now before the base
        /// save writes them.
        /// </summary>
        public override void Save()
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
                foreach (Documents entity in this)
                {
                    if (entity.es.IsModified)
                        entity.ModifiedOn = DateTime.Now;

                    if (entity.es.IsDirty)
                        entity.ModifiedOn = DateTime.Now;

                    if (entity.es.IsAdded)
                        entity.CreatedOn = DateTime.Now;
                }
            }
            base.Save();
        }

        public override bool LoadAll()
        {
            // Pending tombstone changes are rejected before the reload, so unsaved tombstone
            // entries are not carried across it; Sync reaches this through GetDictionary.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Tombstone changes are rolled back together with the document changes.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        public Dictionary<System.Guid, Documents> GetDictionary()
        {
            // The reload means the map reflects what LoadAll returns at call time. Dictionary.Add
            // throws on a repeated key, and PKDoc.Value throws when a key is null.
            this.LoadAll();

            Dictionary<System.Guid, Documents> dictionary =
                new Dictionary<System.Guid, Documents>();

            foreach (Documents entity in this)
            {
                dictionary.Add(entity.PKDoc.Value, entity);
            }

            return dictionary;
        }

        public Documents FindByPrimaryKey(System.Guid pKDoc)
        {
            // Linear scan; returns null when no row matches and throws when more than one does.
            return this.SingleOrDefault(e => e.PKDoc == pKDoc);
        }

        #region Collection Related Requirements

        /// <summary>
        /// Necessary to get the delete operator to work
        /// </summary>
        public static implicit operator DocumentsCollectionProxyStub(DocumentsCollection coll)
        {
            // Wraps the collection in its proxy stub wherever that type is expected.
            return new DocumentsCollectionProxyStub(coll);
        }

        [DataContract]
        [KnownType(typeof(Documents))]
        public class DocumentsCollectionWCFPacket : esCollectionWCFPacket<DocumentsCollection>
        {
            public static implicit operator DocumentsCollection(DocumentsCollectionWCFPacket packet)
            {
                // Unwraps the packet to the collection it carries; the conversion below wraps a
                // collection in a new packet.
                return packet.Collection;
            }

            public static implicit operator DocumentsCollectionWCFPacket(DocumentsCollection collection)
            {
                return new DocumentsCollectionWCFPacket { Collection = collection };
            }
        }

        #endregion
    }


    /// <summary>
    /// Encapsulates the 'Documents' table
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class DocumentsQuery : esDocumentsQuery
    {
        public DocumentsQuery()
        {
        }

        public DocumentsQuery(string joinAlias)
        {
            // The alias names this query when it is joined with other queries.
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            // Returns the fixed name of this query type.
            return "DocumentsQuery";
        }

        #region Query Serializing
        /// <summary>
            /// Explicit Cast to a String which gets the query serialized as XML.
            /// </summary>
        public static explicit operator string(DocumentsQuery query)
	    {
            // Serializes the query to an XML string; the reverse cast below rebuilds a
            // DocumentsQuery from such XML.
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// Gets an EntitySpace Query Instance from the Serialized Object.
        /// </summary>
        public static explicit operator DocumentsQuery(string query)
	    {
            return (DocumentsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DocumentsQuery));
        }
        #endregion
    }
}
