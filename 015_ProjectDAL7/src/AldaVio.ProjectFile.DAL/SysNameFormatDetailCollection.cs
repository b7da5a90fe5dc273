/*
 * Synchronizes two SysNameFormatDetail collections by comparing rows keyed on SysFmtDetGUID. Sync
 * loads both sides through GetDictionary and applies each side's tombstones as deletions. It then
 * compares ModifiedOn to choose rows to add or replace, marks deletions, copies columns, writes
 * conflict rows and saves. The isSyncSave flag is raised only around those final saves, and it
 * tells the Save override to skip its ModifiedOn and CreatedOn stamping so the copied timestamps
 * survive. Save, LoadAll and RejectChanges also act on a lazily created tombstones collection that
 * shares this collection's connection.
 */
using System;
using System.Collections;
using System.Diagnostics;
#region Serialization Includes
using System.Xml.Serialization;
using System.Runtime.Serialization;
#endregion
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;
using System.Linq;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("SysNameFormatDetailCollection")]
    [CollectionDataContract]
    public class SysNameFormatDetailCollection : esSysNameFormatDetailCollection, IEnumerable<SysNameFormatDetail>
    {
        public SysNameFormatDetailCollection()
        {
        }

        /// <summary>
        /// Only the name is taken from conn and set on this collection's existing connection
        /// object.
        /// </summary>
        public SysNameFormatDetailCollection(esConnectionElement conn)
            : base()
        {
            es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Wraps the collection for WCF transport. The two implicit conversions let a packet stand
        /// where a collection is expected and the reverse: one unwraps through Collection, the
        /// other builds a new packet around the collection.
        /// </summary>
        [KnownType(typeof(SysNameFormatDetail))]
        [DataContract]
        public class SysNameFormatDetailCollectionWCFPacket : esCollectionWCFPacket<SysNameFormatDetailCollection>
        {
            public static implicit operator SysNameFormatDetailCollection(SysNameFormatDetailCollection.SysNameFormatDetailCollectionWCFPacket packet)
            {
                return packet.Collection;
            }

            public static implicit operator SysNameFormatDetailCollection.SysNameFormatDetailCollectionWCFPacket(SysNameFormatDetailCollection collection)
            {
                return new SysNameFormatDetailCollection.SysNameFormatDetailCollectionWCFPacket() { Collection = collection };
            }
        }

        /// <summary>
        /// Raised throughout Sync with a total, a running count and a stage message; every raise
        /// checks for null first, so having no handler is fine.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// Created on first use by GetTombstonesCollection and reused after that, so Save, LoadAll,
        /// RejectChanges and Sync all work on the same tombstone rows.
        /// </summary>
        private SysNameFormatDetailTombstonesCollection tombstonesCollection;

        public SysNameFormatDetailTombstonesCollection GetTombstonesCollection()
        {
            // The connection is assigned only here, when the tombstones collection is created;
            // reassigning this collection's connection later does not reassign the tombstones'
            // connection.
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new SysNameFormatDetailTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        }


        /// <summary>
        /// True only while Sync saves both collections; the Save override reads it to decide
        /// whether to stamp timestamps.
        /// </summary>
        private bool isSyncSave = false;
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

        /// <summary>
        /// Returns a SyncStats holding the counts for the chosen direction, the elapsed time and a
        /// final row count. A null IncomingCollection throws before anything is loaded.
        /// </summary>
        public SyncStats Sync(SysNameFormatDetailCollection  IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, SysNameFormatDetailCollection  conflictHereCollection, SysNameFormatDetailCollection  conflictThereCollection)
        {
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            SyncStats stats = new SyncStats();
            stats.CollectionName = es.Destination;
            if (IncomingCollection  == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // With CreateConflictTables requested, a missing conflict collection ends the call at
            // once, before any load or change, and the returned stats carry only CollectionName.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CreateConflictTables)
                return stats;
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CreateConflictTables)
                return stats;

            if (SyncProgress != null)
            {
                SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }

            // "This" means the current collection and "That" the incoming one. The scans below
            // only fill these lists, and every change is applied after all scans finish.
            List<SysNameFormatDetail > deleteThisList = new List<SysNameFormatDetail >();
            List<SysNameFormatDetail > deleteThatList = new List<SysNameFormatDetail >();

            List<SysNameFormatDetail > addToThisList = new List<SysNameFormatDetail >();
            List<SysNameFormatDetail > addToThatList = new List<SysNameFormatDetail >();

            List<SysNameFormatDetail > replaceInThisList = new List<SysNameFormatDetail >();
            List<SysNameFormatDetail > replaceInThatList = new List<SysNameFormatDetail >();

            List<SysNameFormatDetail > conflictThisList = new List<SysNameFormatDetail >();
            List<SysNameFormatDetail > conflictThatList = new List<SysNameFormatDetail >();

            //create primary key dictionary
            Dictionary<Guid, SysNameFormatDetail> thisDictionary = GetDictionary();
            // Each GetDictionary call reloads its collection and indexes it by SysFmtDetGUID, so a
            // duplicate key on either side makes Dictionary.Add throw here.
            Dictionary<Guid, SysNameFormatDetail> thatDictionary = IncomingCollection.GetDictionary();

            SysNameFormatDetailTombstonesCollection thisTombstonesCollection = GetTombstonesCollection();
            SysNameFormatDetailTombstonesCollection thatTombstonesCollection = IncomingCollection.GetTombstonesCollection();

            // Tombstones from both sides are loaded, so a deletion recorded on either side is
            // applied to both sides.
            thisTombstonesCollection.LoadAll();
            thatTombstonesCollection.LoadAll();

            // A tombstone deletes the matching row on each side where that row still exists. If
            // the row's ModifiedOn is later than DeletedDate, for example edited at 10:05 and
            // deleted at 10:00, the row is also listed as a conflict but is still deleted. If
            // either date is null, the lifted comparison is false and no conflict is recorded.
            foreach (SysNameFormatDetailTombstones t in thisTombstonesCollection)
            {
                if (t.DeletedPK.HasValue)
                {
                    if (thisDictionary.ContainsKey(t.DeletedPK.Value)) //make sure here exists
                    {
                        if (thisDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                        {
                            conflictThisList.Add(thisDictionary[t.DeletedPK.Value]);
                        }
                        deleteThisList.Add(thisDictionary[t.DeletedPK.Value]);
                        // Removing the key keeps the later scans from adding or replacing a
                        // deleted row, and keeps the second tombstone loop from listing the same
                        // row again.
                        thisDictionary.Remove(t.DeletedPK.Value);
                    }
                    if (thatDictionary.ContainsKey(t.DeletedPK.Value)) //make sure here exists
                    {
                        if (thatDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                        {
                            conflictThatList.Add(thatDictionary[t.DeletedPK.Value]);
                        }
                        deleteThatList.Add(thatDictionary[t.DeletedPK.Value]);
                        thatDictionary.Remove(t.DeletedPK.Value);
                    }
                }
            }
            // Same rules for the incoming side's tombstones; keys already removed by the first
            // loop fail ContainsKey and are skipped.
            foreach (SysNameFormatDetailTombstones t in thatTombstonesCollection)
            {
                if (t.DeletedPK.HasValue)
                {
                    if (thisDictionary.ContainsKey(t.DeletedPK.Value))
                    {
                        if (thisDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                        {
                            conflictThisList.Add(thisDictionary[t.DeletedPK.Value]);
                        }
                        deleteThisList.Add(thisDictionary[t.DeletedPK.Value]);
                        thisDictionary.Remove(t.DeletedPK.Value);
                    }
                    if (thatDictionary.ContainsKey(t.DeletedPK.Value)) //make sure here exists
                    {
                        if (thatDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                        {
                            conflictThatList.Add(thatDictionary[t.DeletedPK.Value]);
                        }
                        deleteThatList.Add(thatDictionary[t.DeletedPK.Value]);
                        thatDictionary.Remove(t.DeletedPK.Value);
                    }
                }
            }
            //scan this tables for changes made by that
            foreach (KeyValuePair<Guid, SysNameFormatDetail> k in thisDictionary)
            {
                // Rows that exist only here are added there. For a shared key, this row replaces
                // that one only when it is more than one second newer: 10:00:02.5 against 10:00:01
                // differs by 1.5 s and is replaced, while rows exactly 1 s apart are left alone. A
                // null ModifiedOn on either side makes the > test false, so .Value is never read
                // on a null.
                if (thatDictionary.ContainsKey(k.Key) == false)
                {
                    addToThatList.Add(k.Value);
                }
                if (thatDictionary.ContainsKey(k.Key))
                {

                    if (k.Value.ModifiedOn > thatDictionary[k.Key].ModifiedOn)
                    {
                        if ((k.Value.ModifiedOn.Value - thatDictionary[k.Key].ModifiedOn.Value).TotalSeconds > 1.0)
                        {
                            replaceInThatList.Add(thisDictionary[k.Key]);
                        }
                    }
                }
            }
            //scan that tables for changes made by this
            foreach (KeyValuePair<Guid, SysNameFormatDetail> k in thatDictionary)
            {
                // Mirror of the previous scan. Rows that exist only in the incoming collection are
                // added here, and incoming rows more than one second newer replace ours. A shared
                // key whose times are within one second lands in neither replace list.
                if (thisDictionary.ContainsKey(k.Key) == false)
                {
                    addToThisList.Add(k.Value);
                }
                else //compare and see if incoming modify date is greater than ours
                {
                    if (k.Value.ModifiedOn > thisDictionary[k.Key].ModifiedOn)
                    {
                        if ((k.Value.ModifiedOn.Value - thisDictionary[k.Key].ModifiedOn.Value).TotalSeconds > 1.0)
                        {
                            replaceInThisList.Add(thatDictionary[k.Key]);
                        }
                    }
                }
            }

            //collect stats
            stats.CollectionName = es.Destination;
            // Only the directions that will be applied are counted; the counts for the other
            // direction are not set here.
            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Here)
            {
                stats.RecordsAddedHere = addToThisList.Count;
                stats.RecordsConflictingHere = conflictThisList.Count;
                stats.RecordsDeletedHere = deleteThisList.Count;
                stats.RecordsUpdatedHere = replaceInThisList.Count;
            }
            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.There)
            {
                stats.RecordsAddedThere = addToThatList.Count;
                stats.RecordsConflictingThere = conflictThatList.Count;
                stats.RecordsDeletedThere = deleteThatList.Count;
                stats.RecordsUpdatedThere = replaceInThatList.Count;
            }

            stats.SyncDirection = syncDirection;

            //-----------------------Now write out changes--------------------------------
            Console.WriteLine("ThisDeleteList = " + deleteThisList.Count);
            Console.WriteLine("ThatDeleteList = " + deleteThatList.Count);
            Console.WriteLine("AddToThisList = " + addToThisList.Count);
            Console.WriteLine("AddToThatList = " + addToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + conflictThisList.Count);
            Console.WriteLine("ConflictsThat = " + conflictThatList.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed);
            int i = 0;
            int passCount = 0;
            //delete this collection
            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Here)
            {
                // Deletions are only marked here and take effect when the collection is saved at
                // the end. The progress total passed is Count - 1, while passCount starts at 0.
                for (i = deleteThisList.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(deleteThisList.Count - 1, passCount++, "Deleting Items in This"));
                    }
                    deleteThisList[i].MarkAsDeleted();
                }
            }

            // Reset so that the incoming side's delete progress also counts from zero.
            passCount = 0;
            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.There)
            {
                for (i = deleteThatList.Count - 1; i >= 0; i--)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(deleteThatList.Count - 1, passCount++, "Deleting Items in This"));
                    }
                    deleteThatList[i].MarkAsDeleted();
                }
            }
            //add this tables
            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Here)
            {
                i = 0;
                foreach (SysNameFormatDetail a in addToThisList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, i++, "Adding Items in This"));
                    }
                    // The new row takes every source column except id. A column whose property
                    // name starts with fk sets FKSysNameFormatDetail from the source instead, and
                    // any other column is copied only when the target's metadata finds it by that
                    // name. SysFmtDetGUID is not skipped, so the added row keeps the source's key
                    // as long as the target finds that column, and the two sides then match on the
                    // next sync.
                    SysNameFormatDetail thisNew = this.AddNew();
                    foreach (esColumnMetadata c in a.es.Meta.Columns)
                    {
                        if (c.PropertyName.ToLower() == "id") continue;
                        if (c.PropertyName.ToLower().StartsWith("fk"))
                        {
                            thisNew.FKSysNameFormatDetail = a.FKSysNameFormatDetail;
                        }
                        else if (thisNew.es.Meta.Columns.FindByColumnName(c.PropertyName) != null)
                        {
                            thisNew.SetColumn(c.PropertyName, a.GetColumn(c.PropertyName));
                        }

                    }
                }
            }
            //add that tables
            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.There)
            {
                i = 0;
                foreach (SysNameFormatDetail a in addToThatList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, i++, "Adding Items in That"));
                    }
                    // Same column copy as above, but into a new row of IncomingCollection.
                    SysNameFormatDetail thatNew = IncomingCollection.AddNew();
                    foreach (esColumnMetadata c in a.es.Meta.Columns)
                    {
                        if (c.PropertyName.ToLower() == "id") continue;
                        if (c.PropertyName.ToLower().StartsWith("fk"))
                        {
                            thatNew.FKSysNameFormatDetail = a.FKSysNameFormatDetail;
                        }
                        else if (thatNew.es.Meta.Columns.FindByColumnName(c.PropertyName) != null)
                        {
                            thatNew.SetColumn(c.PropertyName, a.GetColumn(c.PropertyName));
                        }
                    }
                }
            }
            //chnage this tables
            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.Here)
            {
                i = 0;
                foreach (SysNameFormatDetail a in replaceInThisList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, i++, "Replacing Items in This"));
                    }
                    // The key comes from a row found in both dictionaries, and GetDictionary
                    // loaded both collections, so the lookup searches rows that were just loaded.
                    // FindByPrimaryKey scans the whole collection once per replaced row. Key and
                    // id columns are skipped, so only the non-key data is overwritten.
                    SysNameFormatDetail thisNew = this.FindByPrimaryKey((Guid)a.SysFmtDetGUID);
                    foreach (esColumnMetadata c in a.es.Meta.Columns)
                    {
                        if (c.PropertyName.ToLower() == "id") continue;
                        if (c.IsInPrimaryKey)
                            continue;
                        if (thisNew.es.Meta.Columns.FindByColumnName(c.PropertyName) != null)
                        {
                            thisNew.SetColumn(c.PropertyName, a.GetColumn(c.PropertyName));
                        }
                    }
                }
            }
            //that tables
            if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.There)
            {
                i = 0;
                foreach (SysNameFormatDetail a in replaceInThatList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, i++, "Replacing Items in That"));
                    }
                    // Same replacement, applied to the matching row in IncomingCollection.
                    SysNameFormatDetail thatNew = IncomingCollection.FindByPrimaryKey((Guid)a.SysFmtDetGUID);
                    foreach (esColumnMetadata c in a.es.Meta.Columns)
                    {
                        if (c.PropertyName.ToLower() == "id") continue;
                        if (c.IsInPrimaryKey)
                            continue;
                        if (thatNew.es.Meta.Columns.FindByColumnName(c.PropertyName) != null)
                        {
                            thatNew.SetColumn(c.PropertyName, a.GetColumn(c.PropertyName));
                        }
                    }
                }
            }
            //conflict tables
            i = 0;
            // Conflict rows are written whatever syncDirection is, and every column the target
            // knows is copied, id and key included. Each conflict collection is saved right away,
            // apart from the main saves below. A null conflict collection only skips this step;
            // the conflicting rows are still in the delete lists.
            if (conflictHereCollection != null)
            {
                foreach (SysNameFormatDetail a in conflictThisList)
                {
                    if (SyncProgress != null)
                    {
                        SyncProgress(this, new DALProgressEventArgs(conflictThisList.Count, i++, "Updating Conflicts Tables"));
                    }
                    SysNameFormatDetail thisNew = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata c in a.es.Meta.Columns)
                    {
                        if (thisNew.es.Meta.Columns.FindByColumnName(c.PropertyName) != null)
                        {
                            thisNew.SetColumn(c.PropertyName, a.GetColumn(c.PropertyName));
                        }
                    }
                }
                conflictHereCollection.Save();
            }
            i = 0;
            if (conflictThereCollection != null)
            {
                foreach (SysNameFormatDetail a in conflictThatList)
                {
                    if (SyncProgress != null)
                    {
                        // Progress for the incoming conflicts reports conflictThisList.Count as
                        // its total.
                        SyncProgress(this, new DALProgressEventArgs(conflictThisList.Count, i++, "Updating Conflicts Tables"));
                    }
                    SysNameFormatDetail thisNew = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata c in a.es.Meta.Columns)
                    {
                        if (thisNew.es.Meta.Columns.FindByColumnName(c.PropertyName) != null)
                        {
                            thisNew.SetColumn(c.PropertyName, a.GetColumn(c.PropertyName));
                        }
                    }
                }
                conflictThereCollection.Save();
            }

            // Both flags are raised so the Save override keeps the timestamps copied from the
            // other side. Stamping them with the current time would make the synced rows look more
            // than a second newer on the next comparison, and they would be copied back. Each side
            // saves only if it has pending changes, and the flags are cleared afterwards.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            if (this.IsDirty)
                this.Save();
            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            stopWatch.Stop();
            Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed);
            if (SyncProgress != null)
            {
                SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            }
            //post sync stats
            stats.FinalRecordCount = (int)(this.Count == 0 ? IncomingCollection.Count : this.Count);
            stats.ElapsedTime = stopWatch.Elapsed;

            return stats;
        }

        /// <summary>
        /// Saves the tombstones first and ignores any exception from that save. Then, unless a sync
        /// save is running, it stamps timestamps, and finally it saves the rows through the base
        /// class.
        /// </summary>
        public override void Save()
        {
            try
            {
                SysNameFormatDetailTombstonesCollection temp = GetTombstonesCollection();
                temp.Save();
            }
            catch (Exception)
            {
                //we're probably being saved to SQL Server, NOT ACCESS, so catch this
            }
            // Outside Sync, modified or dirty rows get ModifiedOn set to local DateTime.Now, and
            // added rows get CreatedOn set the same way.
            if (isSyncSave == false)
            {
                foreach (SysNameFormatDetail entity in this)
                {
                    if (entity.es.IsModified == true)
                    {
                        entity.ModifiedOn = DateTime.Now;
                    }
                    if (entity.es.IsDirty == true)
                    {
                        entity.ModifiedOn = DateTime.Now;
                    }
                    if (entity.es.IsAdded)
                    {
                        entity.CreatedOn = DateTime.Now;
                    }
                }
            }
            base.Save();
        }

        /// <summary>
        /// Pending tombstone changes are rejected before the reload, so reloading also discards
        /// unsaved tombstones.
        /// </summary>
        public override bool LoadAll()
        {
            GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }
        public override void RejectChanges()
        {
            GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Calls LoadAll before indexing, so the dictionary is built from freshly loaded rows. A
        /// row whose key cannot be cast to Guid, or that repeats an earlier key, makes this method
        /// throw.
        /// </summary>
        public Dictionary<Guid, SysNameFormatDetail> GetDictionary()
        {
            this.LoadAll();
            Dictionary<Guid, SysNameFormatDetail> temp = new Dictionary<Guid, SysNameFormatDetail>();

            foreach (SysNameFormatDetail row in this)
            {
                temp.Add((Guid)row.SysFmtDetGUID, row);
            }
            return temp;
        }

        /// <summary>
        /// Linear search with SingleOrDefault: it returns null when no row matches and throws when
        /// more than one row does.
        /// </summary>
        public SysNameFormatDetail  FindByPrimaryKey(Guid  sysFmtDetGUID)
        {
            return this.SingleOrDefault(e => e.SysFmtDetGUID == sysFmtDetGUID);
        }

        /// <summary>
        /// Lets a collection be passed wherever a SysNameFormatDetailCollectionProxyStub is
        /// expected, by wrapping it in a new stub.
        /// </summary>
        public static implicit operator SysNameFormatDetailCollectionProxyStub(SysNameFormatDetailCollection  coll)
        {
            return new SysNameFormatDetailCollectionProxyStub(coll);
        }
    }
}
