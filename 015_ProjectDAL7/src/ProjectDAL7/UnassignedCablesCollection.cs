/*
 * Adds two-way synchronisation, deletion tombstones and audit stamping to the unassigned-cables
 * collection. Sync reloads this collection and an incoming one into dictionaries keyed by
 * CableGUID. It deletes every key named by either side's tombstones, then sorts the remaining keys
 * into add and replace lists by whether they are present and by ModifiedOn. It applies those lists
 * according to SyncDirection, copies rows edited after deletion into optional conflict
 * collections, and saves. UnassignedCables.MarkAsDeleted adds tombstones to the set that
 * GetTombstonesCollection returns, which Sync later reads.
 */
#region Using Directives

using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Collections.Generic;

using System.Xml.Serialization;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using System.Runtime.Serialization;

using AldaVio.ES.Common;

using System.Linq;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'UnassignedCables' collection
	/// </summary>
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [DataContract, XmlType("UnassignedCablesCollection"), XmlInclude(typeof(UnassignedCables)), KnownType(typeof(UnassignedCables))]
	public partial class UnassignedCablesCollection : esUnassignedCablesCollection
    {
        /// <summary>
        /// Created on first use by GetTombstonesCollection and then kept, so entity deletions,
        /// Save, LoadAll, RejectChanges and Sync all share one tombstone set.
        /// </summary>
        UnassignedCablesTombstonesCollection tombstonesCollection = null;
        /// <summary>
        /// True only while Sync saves its results; it makes Save skip audit stamping.
        /// </summary>
        bool isSyncSave = false;

        public UnassignedCablesCollection() { }
        public UnassignedCablesCollection(EntitySpaces.Interfaces.esConnectionElement conn)
        {
            // Copies only the connection name from the given element.
            this.es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Raised during Sync with this collection as sender; each report carries a total, a
        /// current position and a phase message.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;


        // Used by DAL programs to implement batch sync
        public UnassignedCablesTombstonesCollection GetTombstonesCollection()
        {
            // The tombstone collection shares this collection's connection object, so tombstones
            // live in the same store as the rows they describe.
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new UnassignedCablesTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }

            return tombstonesCollection;
        }

        /// <summary>
        /// Setting this true from outside also makes Save leave ModifiedOn, ModifiedBy, CreatedOn
        /// and CreatedBy untouched.
        /// </summary>
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

        /// <summary>
        /// Reconciles this collection ("This", reported as Here) with IncomingCollection ("That",
        /// reported as There). Both sides are reloaded and compared by CableGUID. Deletions,
        /// additions and replacements are applied to the sides that syncDirection selects. Returns
        /// per-side counts for that direction and the elapsed time.
        /// </summary>
        public SyncStats Sync(UnassignedCablesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, UnassignedCablesCollection conflictHereCollection, UnassignedCablesCollection conflictThereCollection)
        {
            System.Diagnostics.Stopwatch Timer = new System.Diagnostics.Stopwatch();
            Timer.Start();

            SyncStats Stats = new SyncStats();
            Stats.CollectionName = this.es.Destination;

            // A null incoming collection is rejected before anything is loaded or changed.
            if (IncomingCollection == null)
                throw new System.NullReferenceException("IncomingCollection cannot be null");

            // With ConflictDirective.Cancel, a missing conflict collection on either side ends the
            // sync at once: the stats carry only CollectionName and nothing is loaded or saved.
            // Under any other directive the sync goes on and skips recording conflicts for the
            // side that has no conflict collection.
            if ((conflictHereCollection == null) && (conflictDirective == ConflictDirective.Cancel))
                return Stats;

            if ((conflictThereCollection == null) && (conflictDirective == ConflictDirective.Cancel))
                return Stats;
            

            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));

            // Every list holds the entity objects from the two mirrors, so MarkAsDeleted and the
            // column copies below act on the live rows of this collection or of the incoming one.
            List<UnassignedCables> ThisDeleteList = new List<UnassignedCables>();
            List<UnassignedCables> ThatDeleteList = new List<UnassignedCables>();
            List<UnassignedCables> AddToThisList = new List<UnassignedCables>();
            List<UnassignedCables> AddToThatList = new List<UnassignedCables>();
            List<UnassignedCables> ReplaceInThisList = new List<UnassignedCables>();
            List<UnassignedCables> ReplaceInThatList = new List<UnassignedCables>();
            List<UnassignedCables> ConflictsThisList = new List<UnassignedCables>();
            List<UnassignedCables> ConflictsThatList = new List<UnassignedCables>();
            

            // GetDictionary reloads each collection before it indexes the rows by CableGUID. A row
            // without a CableGUID, or a repeated one, makes it throw.
            Dictionary<Guid, UnassignedCables> ThisMirror = this.GetDictionary();
            Dictionary<Guid, UnassignedCables> ThatMirror = IncomingCollection.GetDictionary();

            UnassignedCablesTombstonesCollection ThisTombstones = this.GetTombstonesCollection();
            UnassignedCablesTombstonesCollection ThatTombstones = IncomingCollection.GetTombstonesCollection();

            // The tombstones of both sides are loaded, so a deletion recorded on either side is
            // applied to both.
            ThisTombstones.LoadAll();
            ThatTombstones.LoadAll();

            // A tombstone removes its key from both mirrors, so the passes below never treat a
            // deleted cable as new or changed. A row whose ModifiedOn is later than the
            // tombstone's DeletedDate is also listed as a conflict and is still deleted. For
            // example, an edit at 09:30 after a delete at 09:00 is a conflict.
            foreach (UnassignedCablesTombstones t in ThisTombstones)
            {
                if (t.DeletedPK.HasValue == true)
                {
                    if (ThisMirror.ContainsKey((Guid)t.DeletedPK) == true)
                    {
                        if ((ThisMirror[(Guid)t.DeletedPK].ModifiedOn.HasValue && t.DeletedDate.HasValue) && (ThisMirror[(Guid)t.DeletedPK].ModifiedOn.Value > t.DeletedDate.Value))
                            ConflictsThisList.Add(ThisMirror[(Guid)t.DeletedPK]);
                        ThisDeleteList.Add(ThisMirror[(Guid)t.DeletedPK]);
                        ThisMirror.Remove((Guid)t.DeletedPK);
                    }

                    if (ThatMirror.ContainsKey((Guid)t.DeletedPK) == true)
                    {
                        if ((ThatMirror[(Guid)t.DeletedPK].ModifiedOn.HasValue && t.DeletedDate.HasValue) && (ThatMirror[(Guid)t.DeletedPK].ModifiedOn.Value > t.DeletedDate.Value))
                            ConflictsThatList.Add(ThatMirror[(Guid)t.DeletedPK]);
                        ThatDeleteList.Add(ThatMirror[(Guid)t.DeletedPK]);
                        ThatMirror.Remove((Guid)t.DeletedPK);
                    }
                }
            }

            // The incoming side's tombstones get the same handling; a key removed by the loop
            // above is no longer in either mirror, so it is not listed twice.
            foreach (UnassignedCablesTombstones t in ThatTombstones)
            {
                if (t.DeletedPK.HasValue == true)
                {
                    if (ThisMirror.ContainsKey((Guid)t.DeletedPK) == true)
                    {
                        if ((ThisMirror[(Guid)t.DeletedPK].ModifiedOn.HasValue && t.DeletedDate.HasValue) && (ThisMirror[(Guid)t.DeletedPK].ModifiedOn.Value > t.DeletedDate.Value))
                            ConflictsThisList.Add(ThisMirror[(Guid)t.DeletedPK]);
                        ThisDeleteList.Add(ThisMirror[(Guid)t.DeletedPK]);
                        ThisMirror.Remove((Guid)t.DeletedPK);
                    }

                    if (ThatMirror.ContainsKey((Guid)t.DeletedPK) == true)
                    {
                        if ((ThatMirror[(Guid)t.DeletedPK].ModifiedOn.HasValue && t.DeletedDate.HasValue) && (ThatMirror[(Guid)t.DeletedPK].ModifiedOn.Value > t.DeletedDate.Value))
                            ConflictsThatList.Add(ThatMirror[(Guid)t.DeletedPK]);
                        ThatDeleteList.Add(ThatMirror[(Guid)t.DeletedPK]);
                        ThatMirror.Remove((Guid)t.DeletedPK);
                    }
                }
            }


            // Keys found only here are queued for adding to the incoming side. A key present on
            // both sides is copied over only when this side's ModifiedOn is more than one second
            // later. For example, a gap of 2.3 s replaces, while a gap of 0.4 s or exactly 1 s
            // does nothing. A missing ModifiedOn on either side means no replace.
            foreach (KeyValuePair<Guid, UnassignedCables> item in ThisMirror)
            {
                if (ThatMirror.ContainsKey(item.Key) == false)
                {
                    AddToThatList.Add(item.Value);
                }
                if (ThatMirror.ContainsKey(item.Key) == true)
                {
                    if ((item.Value.ModifiedOn.HasValue && ThatMirror[item.Key].ModifiedOn.HasValue) && (item.Value.ModifiedOn.Value > ThatMirror[item.Key].ModifiedOn.Value))
                    {
                        if ((item.Value.ModifiedOn.Value - ThatMirror[item.Key].ModifiedOn.Value).TotalSeconds > 1)
                            ReplaceInThatList.Add(ThisMirror[item.Key]);
                   }
                }
            }

            // Mirror of the pass above: incoming-only keys are queued for adding here, and
            // incoming rows that are more than one second newer are queued to replace rows here.
            foreach (KeyValuePair<Guid, UnassignedCables> item in ThatMirror)
            {
                if (ThisMirror.ContainsKey(item.Key) == false)
                {
                    AddToThisList.Add(item.Value);
                }
                if (ThisMirror.ContainsKey(item.Key) == true)
                {
                    if ((item.Value.ModifiedOn.HasValue && ThisMirror[item.Key].ModifiedOn.HasValue) && (item.Value.ModifiedOn.Value > ThisMirror[item.Key].ModifiedOn.Value))
                    {
                        if ((item.Value.ModifiedOn.Value - ThisMirror[item.Key].ModifiedOn.Value).TotalSeconds > 1)
                            ReplaceInThisList.Add(ThatMirror[item.Key]);
                    }
                }
            }

            Stats.CollectionName = this.es.Destination;

            // Counts are filled only for the sides this direction will change; the other side's
            // counts keep their defaults.
            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.This))
            {
                Stats.RecordsAddedHere = AddToThisList.Count;
                Stats.RecordsConflictingHere = ConflictsThisList.Count;
                Stats.RecordsDeletedHere = ThisDeleteList.Count;
                Stats.RecordsUpdatedHere = ReplaceInThisList.Count;
            }

            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.That))
            {
                Stats.RecordsAddedThere = AddToThatList.Count;
                Stats.RecordsConflictingThere = ConflictsThatList.Count;
                Stats.RecordsDeletedThere = ThatDeleteList.Count;
                Stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            }


            
            Stats.SyncDirection = syncDirection;


            #region Diagnostic Console Messages

            // Writes the list sizes and the scan time to standard output.
            System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            System.Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            System.Console.WriteLine("ConflictsThis = " + ConflictsThisList.Count);
            System.Console.WriteLine("ConflictsThat = " + ConflictsThatList.Count);
            System.Console.WriteLine("Elapsed Time to scan for changes = " + Timer.Elapsed.ToString());

            #endregion

            int x = 0;
            int y = 0;

            // Deletions run first, walking each list from its end. Each MarkAsDeleted call adds a
            // tombstone to the owning collection, so the deletion is recorded on the side where it
            // is applied.
            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.This))
            {
                for (int i = ThisDeleteList.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, y, "Deleting Items in This"));
                    ThisDeleteList[i].MarkAsDeleted();
                    y++;
                }
            }
            y = 0;
            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.That))
            {
                for (int i = ThatDeleteList.Count - 1; i >= 0; i--)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, y, "Deleting Items in That"));
                    ThatDeleteList[i].MarkAsDeleted();
                    y++;
                }
            }

            // Later phases reuse x as the progress position, counting up from 0.
            x = 0;
            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.This))
            {
                foreach (UnassignedCables t in AddToThisList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, x++, "Adding Items in This"));

                    // Each new row copies every column whose property name exists on the target,
                    // CableGUID included, so the copy keeps its key and the two sides match on the
                    // next sync.
                    UnassignedCables t1 = this.AddNew();
                    foreach (esColumnMetadata col in t.es.Meta.Columns)
                    {
                        if (t1.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            t1.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
                    }
                }
            }

            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.That))
            {
                x = 0;
                foreach (UnassignedCables t in AddToThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, x++, "Adding Items in That"));
                    // Rows found only in this collection are created in the incoming collection
                    // and are written when it saves below.
                    UnassignedCables t1 = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in t.es.Meta.Columns)
                    {
                        if (t1.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            t1.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
                    }
                }
            }


            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.This))
            {
                x = 0;
                foreach (UnassignedCables t in ReplaceInThisList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, x++, "Replacing Items in This"));

                    // The target row is found by CableGUID. Primary-key columns are skipped, so
                    // only data columns such as ModifiedOn and FKDrawing are overwritten.
                    UnassignedCables t1 = this.FindByPrimaryKey(t.CableGUID.Value);

                    foreach (esColumnMetadata col in t.es.Meta.Columns)
                    {
                        if ((col.IsInPrimaryKey == false) && (t1.es.Meta.Columns.FindByColumnName(col.PropertyName) != null))
                            t1.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
                    }
                }
            }

            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.That))
            {
                x = 0;
                foreach (UnassignedCables t in ReplaceInThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, x++, "Replacing Items in That"));

                    // The incoming row with the same CableGUID receives this side's non-key
                    // columns.
                    UnassignedCables t1 = IncomingCollection.FindByPrimaryKey(t.CableGUID.Value);

                    foreach (esColumnMetadata col in t.es.Meta.Columns)
                    {
                        if ((col.IsInPrimaryKey == false) && (t1.es.Meta.Columns.FindByColumnName(col.PropertyName) != null))
                            t1.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
                    }
                }
            }
            
            x = 0;
            // Rows edited after their tombstone are copied, key and timestamps included, into the
            // conflict collection, which is saved at once whatever the syncDirection.
            if (conflictHereCollection != null)
            {
                foreach (UnassignedCables t in ConflictsThisList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThisList.Count, x++, "Updating Conflicts Tables"));
                    UnassignedCables t1 = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in t.es.Meta.Columns)
                    {
                        if (t1.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            t1.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }

            x = 0;
            // Same as above for the incoming side's conflicts.
            if (conflictThereCollection != null)
            {
                foreach (UnassignedCables t in ConflictsThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThatList.Count, x++, "Updating Conflicts Tables"));
                    UnassignedCables t1 = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in t.es.Meta.Columns)
                    {
                        if (t1.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            t1.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }

            // The flag is raised on both sides so the saves below keep the copied ModifiedOn and
            // Created fields. A replaced row stamped with the current time would look newer than
            // its source on the next sync. Each side saves only if it reports pending changes, and
            // each save also writes that side's new tombstones.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            if (this.IsDirty)
                this.Save();

            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            // Restored so that ordinary saves stamp audit fields again.
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            Timer.Stop();
            System.Console.WriteLine("Elapsed Time = " + Timer.Elapsed.ToString());

            // The final progress report uses fixed values, not list sizes.
            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // FinalRecordCount is this collection's row count, or the incoming count when this
            // collection is empty.
            if (this.Count > 0)
                Stats.FinalRecordCount = this.Count;
            else
                Stats.FinalRecordCount = IncomingCollection.Count;

            Stats.ElapsedTime = Timer.Elapsed;
            return Stats;
        }
        




        

        public override void Save()
        {
            // Pending tombstones, including those added by UnassignedCables.MarkAsDeleted, are
            // saved before the rows. Any exception from that step is ignored, so the rows are
            // still saved.
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
            }

            // Outside a sync save, audit fields are stamped with the current time and the OS user
            // name. A modified row gets ModifiedOn and ModifiedBy, any dirty row gets ModifiedOn,
            // and an added row gets CreatedOn and CreatedBy.
            if (this.isSyncSave == false)
            {
                foreach (UnassignedCables t in this)
                {
                    if (t.es.IsModified == true)
                    {
                        t.ModifiedOn = DateTime.Now;
                        t.ModifiedBy = System.Environment.UserName;
                    }

                    if (t.es.IsDirty == true)
                        t.ModifiedOn = DateTime.Now;

                    if (t.es.IsAdded == true)
                    {
                        t.CreatedOn = DateTime.Now;
                        t.CreatedBy = System.Environment.UserName;
                    }
                }
            }

            // The base save runs last, so the stamped values are written with the rows.
            base.Save();
        }

        public override bool LoadAll()
        {
            // Pending tombstone changes are rejected before the reload, so tombstones from
            // deletions that were never saved are discarded along with those deletions.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Undoing row changes also undoes pending tombstone changes, so a cancelled deletion
            // leaves no tombstone behind.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }
        

        public Dictionary<Guid, UnassignedCables> GetDictionary()
        {
            // Reloads from the store and maps CableGUID to the loaded entity objects. The map
            // shares those objects with the collection, so removing an entry from the map leaves
            // the collection unchanged. A null CableGUID throws on .Value, and a repeated one
            // throws on Add.
            this.LoadAll();

            Dictionary<Guid, UnassignedCables> mirror = new Dictionary<Guid, UnassignedCables>();

            foreach (UnassignedCables t in this)
                mirror.Add(t.CableGUID.Value, t);

            return mirror;
        }

        

        public UnassignedCables FindByPrimaryKey(Guid cableGUID)
        {
            // A linear scan that returns null when no row has the key and throws if more than one
            // row does.
            return this.SingleOrDefault(e => e.CableGUID == cableGUID);
        }
        

        
        /// <summary>
        /// Wraps the collection for WCF data contracts; the implicit conversions let callers pass
        /// either the collection or the packet.
        /// </summary>
        [Serializable]
        [DataContract(Namespace = "http://tempuri.org/")]
        [KnownType(typeof(UnassignedCables))]
        public class UnassignedCablesCollectionWCFPacket : esCollectionWCFPacket<UnassignedCablesCollection>
        {
            public static implicit operator UnassignedCablesCollection(UnassignedCablesCollectionWCFPacket packet)
            {
                return packet.Collection;
            }
            
            public static implicit operator UnassignedCablesCollectionWCFPacket(UnassignedCablesCollection collection)
            {
                return new UnassignedCablesCollectionWCFPacket {Collection = collection};
            }
        }

        /// <summary>
        /// Lets the collection be passed wherever its proxy stub type is expected by wrapping it in
        /// a new stub.
        /// </summary>
        public static implicit operator UnassignedCablesCollectionProxyStub (UnassignedCablesCollection coll)
        {
	        return new UnassignedCablesCollectionProxyStub(coll);
        }
    }
}
