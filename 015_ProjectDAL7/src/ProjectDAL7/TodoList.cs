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
	/// Encapsulates the 'TodoList' collection
	/// </summary>
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [CollectionDataContract, XmlType("TodoListCollection")]
	public class TodoListCollection : esTodoListCollection
    {
        /// <summary>
        /// Created on first use by GetTombstonesCollection and then kept, so Save, LoadAll,
        /// RejectChanges and Sync all work on the same tombstone set.
        /// </summary>
        TodoListTombstonesCollection tombstonesCollection = null;
        /// <summary>
        /// Set by Sync only around its final saves; Save reads it to decide whether to stamp audit
        /// fields.
        /// </summary>
        bool isSyncSave = false;

        public TodoListCollection() { }
        /// <summary>
        /// Copies only the connection name from the given element.
        /// </summary>
        public TodoListCollection(EntitySpaces.Interfaces.esConnectionElement conn)
        {
            this.es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Raised during Sync with this collection as sender; each report carries a total, a
        /// current position and a phase message.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;


        // Used by DAL programs to implement batch sync
        public TodoListTombstonesCollection GetTombstonesCollection()
        {
            // The tombstone collection gets this collection's connection object, so tombstones are
            // read and written through the same store as the rows they describe.
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new TodoListTombstonesCollection();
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
        /// reported as There). Both are reloaded first, so the comparison covers their stored rows.
        /// Returns per-side counts for the chosen direction and the elapsed time.
        /// </summary>
        public SyncStats Sync(TodoListCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, TodoListCollection conflictHereCollection, TodoListCollection conflictThereCollection)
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

            // Every list holds the entity objects taken from the two mirrors. Later calls to
            // MarkAsDeleted and the column copies therefore act on the live rows of this
            // collection or of the incoming one.
            List<TodoList> ThisDeleteList = new List<TodoList>();
            List<TodoList> ThatDeleteList = new List<TodoList>();
            List<TodoList> AddToThisList = new List<TodoList>();
            List<TodoList> AddToThatList = new List<TodoList>();
            List<TodoList> ReplaceInThisList = new List<TodoList>();
            List<TodoList> ReplaceInThatList = new List<TodoList>();
            List<TodoList> ConflictsThisList = new List<TodoList>();
            List<TodoList> ConflictsThatList = new List<TodoList>();


            Dictionary<Guid, TodoList> ThisMirror = this.GetDictionary();
            Dictionary<Guid, TodoList> ThatMirror = IncomingCollection.GetDictionary();

            TodoListTombstonesCollection ThisTombstones = this.GetTombstonesCollection();
            TodoListTombstonesCollection ThatTombstones = IncomingCollection.GetTombstonesCollection();

            // The tombstones of both sides are loaded, so a deletion recorded on either side is
            // applied to both.
            ThisTombstones.LoadAll();
            ThatTombstones.LoadAll();

            // A tombstone removes its key from both mirrors, so the add and replace passes below
            // never see deleted rows. A row edited after the deletion is also listed as a
            // conflict, for example one with ModifiedOn 12:05 against a DeletedDate of 12:00, but
            // it is still deleted. Tombstones with no DeletedPK are skipped.
            foreach (TodoListTombstones t in ThisTombstones)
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

            // The incoming side's tombstones get the same handling. A key already removed by the
            // loop above is no longer in either mirror, so it is not listed a second time.
            foreach (TodoListTombstones t in ThatTombstones)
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
            // later. For example, 10:00:02 against 10:00:00.5 is a gap of 1.5 s and replaces,
            // while a gap of 0.8 s or exactly 1 s does nothing. A missing ModifiedOn on either
            // side means no replace.
            foreach (KeyValuePair<Guid, TodoList> item in ThisMirror)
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
            foreach (KeyValuePair<Guid, TodoList> item in ThatMirror)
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

            // Deletions run before additions and replacements. Each delete list is walked from its
            // end. Progress in this phase reports Count - 1 as the total and y counting up from 0,
            // so three deletions report a total of 2 with positions 0, 1 and 2.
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

            x = 0;
            if ((syncDirection == SyncDirection.Both) || (syncDirection == SyncDirection.This))
            {
                foreach (TodoList t in AddToThisList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, x++, "Adding Items in This"));

                    TodoList t1 = this.AddNew();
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
                foreach (TodoList t in AddToThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, x++, "Adding Items in That"));
                    // Rows found only in this collection are created in the incoming collection
                    // and are written when it saves below.
                    TodoList t1 = IncomingCollection.AddNew();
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
                foreach (TodoList t in ReplaceInThisList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, x++, "Replacing Items in This"));

                    TodoList t1 = this.FindByPrimaryKey(t.TodoGUID.Value);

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
                foreach (TodoList t in ReplaceInThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, x++, "Replacing Items in That"));

                    TodoList t1 = IncomingCollection.FindByPrimaryKey(t.TodoGUID.Value);

                    foreach (esColumnMetadata col in t.es.Meta.Columns)
                    {
                        if ((col.IsInPrimaryKey == false) && (t1.es.Meta.Columns.FindByColumnName(col.PropertyName) != null))
                            t1.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
                    }
                }
            }

            x = 0;
            // Rows that were edited after their tombstone are copied as new rows into the conflict
            // collection, which is saved at once whatever the syncDirection. The copies keep the
            // original key and timestamps.
            if (conflictHereCollection != null)
            {
                foreach (TodoList t in ConflictsThisList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThisList.Count, x++, "Updating Conflicts Tables"));
                    TodoList t1 = conflictHereCollection.AddNew();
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
                foreach (TodoList t in ConflictsThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThatList.Count, x++, "Updating Conflicts Tables"));
                    TodoList t1 = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in t.es.Meta.Columns)
                    {
                        if (t1.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
                            t1.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }

            // The flag is raised on both sides so the saves below keep the copied ModifiedOn and
            // Created fields. If a replaced row were stamped with the current time, it would look
            // newer than its source on the next sync. Each side saves only if it reports pending
            // changes.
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
            // Pending tombstones are saved before the rows. Any exception from that step is
            // ignored, so the rows are still saved.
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
                foreach (TodoList t in this)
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
            // Pending tombstone changes are rejected before the reload, so unsaved tombstones are
            // discarded rather than kept alongside the freshly loaded rows.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Undoing row changes also undoes pending tombstone changes, which keeps the two sets
            // in step.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }


        public Dictionary<Guid, TodoList> GetDictionary()
        {
            this.LoadAll();

            Dictionary<Guid, TodoList> mirror = new Dictionary<Guid, TodoList>();

            foreach (TodoList t in this)
                mirror.Add(t.TodoGUID.Value, t);

            return mirror;
        }



        public TodoList FindByPrimaryKey(Guid todoGUID)
        {
            // A linear scan that returns null when no row has the key and throws if more than one
            // row does.
            return this.SingleOrDefault(e => e.TodoGUID == todoGUID);
        }



        /// <summary>
        /// Wraps the collection for WCF data contracts; the implicit conversions let callers pass
        /// either the collection or the packet.
        /// </summary>
        [DataContract]
        [KnownType(typeof(TodoList))]
        public class TodoListCollectionWCFPacket : esCollectionWCFPacket<TodoListCollection>
        {
            public static implicit operator TodoListCollection(TodoListCollectionWCFPacket packet)
            {
                return packet.Collection;
            }

            public static implicit operator TodoListCollectionWCFPacket(TodoListCollection collection)
            {
                return new TodoListCollectionWCFPacket {Collection = collection};
            }
        }

        /// <summary>
        /// Lets the collection be passed wherever its proxy stub type is expected by wrapping it in
        /// a new stub.
        /// </summary>
        public static implicit operator TodoListCollectionProxyStub (TodoListCollection coll)
        {
	        return new TodoListCollectionProxyStub(coll);
        }
    }
}
