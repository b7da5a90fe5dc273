/*
 * Extends the Circuits collection with a two-way sync against another CircuitsCollection, plus
 * save and load hooks that keep a companion tombstones collection in step. Sync reloads both sides
 * and uses each side's tombstones to queue deletions. It then compares the remaining rows by
 * CktGUID and ModifiedOn to queue inserts and updates, applies the queued changes for the chosen
 * direction, records conflicts and saves. The overridden Save stamps ModifiedOn and CreatedOn,
 * except while the isSyncSave flag is set during Sync, so copied rows keep their source
 * timestamps. LoadAll and RejectChanges first discard pending tombstone changes.
 */
namespace AldaVio.ProjectFile.DAL {
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.Linq;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using AldaVio.ES.Common;


#region CircuitsCollection

/// <summary>
/// Represents a collection of Circuits.
/// </summary>
[Serializable]
[DebuggerDisplay("Count = {Count}")]
[CollectionDataContract]
[XmlType("CircuitsCollection")]
public partial class CircuitsCollection : esCircuitsCollection, IEnumerable<Circuits> {
    public CircuitsCollection() {
    }

    /// <summary>
    /// Only the connection name is taken from the given element.
    /// </summary>
    public CircuitsCollection(esConnectionElement conn) {
        this.es.Connection.Name = conn.Name;
    }


    /// <summary>
    /// Created lazily by GetTombstonesCollection; Save saves it, and LoadAll and RejectChanges
    /// reject its pending changes.
    /// </summary>
    private CircuitsTombstonesCollection tombstonesCollection;

    /// <summary>
    /// Raised at the start, in each apply loop and at the end of Sync with a total, a current step
    /// and a message; the sender is always this collection, even for work done on the incoming
    /// side.
    /// </summary>
    public event DALSyncProgressHandler SyncProgress;
    /// <summary>
    /// Creates the tombstones collection on first call, gives it this collection's connection, and
    /// returns the same instance on later calls.
    /// </summary>
    public CircuitsTombstonesCollection GetTombstonesCollection() {
        if (tombstonesCollection == null)
        {
            tombstonesCollection = new CircuitsTombstonesCollection();
            tombstonesCollection.es.Connection = this.es.Connection;
        }
        return tombstonesCollection;
    }


        private bool isSyncSave;
        /// <summary>
        /// While true, Save skips the timestamp stamping; Sync sets it on both collections around
        /// its own saves.
        /// </summary>
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

    /// <summary>
    /// Returns statistics on what was applied. Only the sides selected by syncDirection are
    /// changed, but conflict rows are written whenever a conflict collection is supplied.
    /// </summary>
    public SyncStats Sync(CircuitsCollection IncomingCollection, SyncDirection syncDirection,
                                  ConflictDirective conflictDirective, CircuitsCollection conflictHereCollection,
                                  CircuitsCollection conflictThereCollection) {
        var sp = new Stopwatch();
        sp.Start();
        var stats = new SyncStats();
        stats.CollectionName = this.es.Destination;
        // A null incoming collection raises NullReferenceException before anything is loaded.
        if (IncomingCollection == null) {
            throw new NullReferenceException("IncomingCollection cannot be null");
        }

        // Under directive Here with no here-conflict collection, returns at once with only
        // CollectionName set; nothing is loaded or changed.
        if (conflictHereCollection == null && conflictDirective == ConflictDirective.Here)
                                              return stats; //cannot set conflict problems Here

        // The same early return happens when the there-conflict collection is null and the
        // directive is Here.
        if (conflictThereCollection == null && conflictDirective == ConflictDirective.Here)
                                              return stats;

        if (SyncProgress != null)
        {
            SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
        }
        var thisDeleteList = new List<Circuits>();
        var thatDeleteList = new List<Circuits>();
        var addToThisList = new List<Circuits>();
        var addToThatList = new List<Circuits>();
        // replaceinThisList (lowercase i) holds incoming rows newer than the local ones and drives
        // updates here; replaceInThisList (capital I) holds local rows edited after their
        // tombstone and drives the here-conflict copies.
        var replaceinThisList = new List<Circuits>();
        var replaceInThatList = new List<Circuits>();
        var replaceInThisList = new List<Circuits>();
        // The tombstone-conflict list for rows in the incoming collection.
        var replaceInIncomingList = new List<Circuits>();

        // GetDictionary calls LoadAll, so each side is reloaded first; the dictionaries hold the
        // collections' own entities, so the MarkAsDeleted and SetColumn calls below act on the
        // collections themselves.
        var thisDictionary = this.GetDictionary();
        var thatDictionary = IncomingCollection.GetDictionary();

        var hereTombstones = this.GetTombstonesCollection();
        var thereTombstones = IncomingCollection.GetTombstonesCollection();

        // Every tombstone row from both sides is read, so a deletion recorded on either side is
        // applied to both.
        hereTombstones.LoadAll();
        thereTombstones.LoadAll();


        // A key named by a here tombstone is queued for deletion on whichever side still holds it
        // and dropped from that side's dictionary, so the comparison below neither re-adds nor
        // updates it. If the live row's ModifiedOn is later than DeletedDate, the row is also
        // listed as a conflict but is still deleted.
        for (int i = 0; i < hereTombstones.Count; i++) {
            var ts = hereTombstones[i];
            if (ts.DeletedPK != null) {
                if (thisDictionary.ContainsKey(ts.DeletedPK.Value)) {
                    // A null ModifiedOn makes this comparison false, so no conflict is recorded
                    // for that row.
                    if (thisDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate) {
                        replaceInThisList.Add(thisDictionary[ts.DeletedPK.Value]);
                    }
                    //DELETE REQUEST
                    thisDeleteList.Add(thisDictionary[ts.DeletedPK.Value]);
                    thisDictionary.Remove(ts.DeletedPK.Value);
                }
                if (thatDictionary.ContainsKey(ts.DeletedPK.Value)) {
                    if (thatDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate) {
                        replaceInIncomingList.Add(thatDictionary[ts.DeletedPK.Value]);
                    }
                    //DELETE REQUEST
                    thatDeleteList.Add(thatDictionary[ts.DeletedPK.Value]);
                    thatDictionary.Remove(ts.DeletedPK.Value);
                }
            }

        }
        // Same handling for the incoming side's tombstones. A key already removed by the loop
        // above is not found again, so a row tombstoned on both sides is queued only once.
        for (int i = 0; i < thereTombstones.Count; i++)
        {
            var ts = thereTombstones[i];
            if (ts.DeletedPK != null)
            {
                if (thisDictionary.ContainsKey(ts.DeletedPK.Value))
                {
                    if (thisDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
                    {
                        replaceInThisList.Add(thisDictionary[ts.DeletedPK.Value]);
                    }
                    //DELETE REQUEST
                    thisDeleteList.Add(thisDictionary[ts.DeletedPK.Value]);
                    thisDictionary.Remove(ts.DeletedPK.Value);
                }
                if (thatDictionary.ContainsKey(ts.DeletedPK.Value))
                {
                    if (thatDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
                    {
                        replaceInIncomingList.Add(thatDictionary[ts.DeletedPK.Value]);
                    }
                    //DELETE REQUEST
                    thatDeleteList.Add(thatDictionary[ts.DeletedPK.Value]);
                    thatDictionary.Remove(ts.DeletedPK.Value);
                }
            }

        }

        // Keys found only here are inserted there. Keys on both sides update the incoming row only
        // when the local ModifiedOn is more than one second later: 10:00:02.0 against 10:00:00.5
        // differs by 1.5 s and replaces, while 10:00:01.0 against 10:00:00.5 differs by 0.5 s and
        // is ignored.
        foreach (var thisKeyPair in thisDictionary)
        {
            if (!thatDictionary.ContainsKey(thisKeyPair.Key)) {
                addToThatList.Add(thisKeyPair.Value);
                //no need to add to deleteList. This is for sure an insert
            }
            if (thatDictionary.ContainsKey(thisKeyPair.Key)) {
                // Records are NOT equal
                if (thisKeyPair.Value.ModifiedOn > thatDictionary[thisKeyPair.Key].ModifiedOn)
                {
                    if ((thisKeyPair.Value.ModifiedOn.Value - thatDictionary[thisKeyPair.Key].ModifiedOn.Value).TotalSeconds > 1)
                    {
                        replaceInThatList.Add(thisDictionary[thisKeyPair.Key]);
                    }
                }
            }
        }
        // Mirror pass: keys found only in the incoming collection are inserted here, and incoming
        // rows newer by more than one second update the local row.
        foreach (var kvp in thatDictionary) {
            if (!thisDictionary.ContainsKey(kvp.Key)) {
                addToThisList.Add(kvp.Value);
                //no need to add to deleteList. This is for sure an insert
            }
            if (thisDictionary.ContainsKey(kvp.Key)) {
                // Records are NOT equal
                if (kvp.Value.ModifiedOn > thisDictionary[kvp.Key].ModifiedOn) {
                    if ((kvp.Value.ModifiedOn.Value - thisDictionary[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)
                    {
                        replaceinThisList.Add(thatDictionary[kvp.Key]);
                    }
                }
            }
        }

        stats.CollectionName = this.es.Destination;

        // Counts are filled only for the sides being changed; the Conflicting counts come from the
        // tombstone-conflict lists and the Updated counts come from the newer-row lists.
        if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Here) {
                stats.RecordsAddedHere = addToThisList.Count;
                stats.RecordsConflictingHere = replaceInThisList.Count;
                stats.RecordsDeletedHere = thisDeleteList.Count;
                stats.RecordsUpdatedHere = replaceinThisList.Count;
        }
        if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.There)
        {
                stats.RecordsAddedThere = addToThatList.Count;
                stats.RecordsConflictingThere = replaceInIncomingList.Count;
                stats.RecordsDeletedThere = thatDeleteList.Count;
                stats.RecordsUpdatedThere = replaceInThatList.Count;
        }

        stats.SyncDirection = syncDirection;

            // Prints the size of each list and the time spent on comparison to the console.
            Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + addToThisList.Count);
            Console.WriteLine("AddToThatList = " + addToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + replaceinThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + replaceInThisList.Count);
            Console.WriteLine("ConflictsThat = " + replaceInIncomingList.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + sp.Elapsed);

        int progress = 0, subprogress = 0;

        if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Here)
        {
            // Rows are only marked here; they leave the store through the Save calls at the end.
            // The total is reported as Count - 1, so a list of 3 reports a total of 2 with steps
            // 0, 1 and 2.
            for (int i = thisDeleteList.Count - 1; i >= 0; i--)
            {
                if (SyncProgress != null)
                {
                    SyncProgress(this, new DALProgressEventArgs(thisDeleteList.Count - 1, subprogress,
                                                                    "Deleting Items in This"));
                }
                thisDeleteList[i].MarkAsDeleted();
                //Delete the item 
                subprogress++;
            }
        }

        subprogress = 0;
        if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.There)
        {
            //List Remover
            for (int i = thatDeleteList.Count - 1; i >= 0; i--)
            {
                if (SyncProgress != null)
                {
                    SyncProgress(this, new DALProgressEventArgs(thatDeleteList.Count - 1, subprogress,
                                                                   "Deleting Items in That"));
                }
                thatDeleteList[i].MarkAsDeleted();
                //Delete the item 
                subprogress++;
            }
        }

        progress = 0;

        if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Here)
        {

            // Each new row copies every column whose property name also exists in the target
            // metadata, primary key included, so the inserted row keeps its source's CktGUID.
            foreach (var circuitsToBeAdded in addToThisList) {
                if (SyncProgress != null) {
                    SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, progress++, "Adding Items in This"));
                }

                var newMemProjData = this.AddNew();
                foreach (var columnMetadata in circuitsToBeAdded.es.Meta.Columns) {
                    if (newMemProjData.es.Meta.Columns.FindByColumnName(columnMetadata.PropertyName) != null) {
                        newMemProjData.SetColumn(columnMetadata.PropertyName,
                                                circuitsToBeAdded.GetColumn(columnMetadata.PropertyName));
                    }
                }
            }
        }
        if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.There)
        {

            progress = 0;
            foreach (var memProjDataToBeAdded in addToThatList) {
                if (SyncProgress != null)
                {
                    SyncProgress(this,
                                 new DALProgressEventArgs(addToThatList.Count, progress++,
                                                          "Adding Items in That"));
                }

                // Rows found only here are added to the incoming collection with the same
                // column-by-name copy.
                var newMemProjData = IncomingCollection.AddNew();
                foreach (var columnMetadata in memProjDataToBeAdded.es.Meta.Columns) {
                    if (newMemProjData.es.Meta.Columns.FindByColumnName(columnMetadata.PropertyName) != null) {
                        newMemProjData.SetColumn(columnMetadata.PropertyName,
                                                memProjDataToBeAdded.GetColumn(columnMetadata.PropertyName));
                    }
                }
            }

        }
        if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Here) {
            progress = 0;
            foreach (var memProjData in replaceinThisList) {
                if (SyncProgress != null)
                {
                    SyncProgress(this, new DALProgressEventArgs(replaceinThisList.Count, progress++,
                                                                    "Replacing Items in This"));
                }

                // The key comes from this collection's dictionary, so the row is found in the
                // reloaded collection; key columns are skipped and only the other columns are
                // overwritten.
                var thisOne = this.FindByPrimaryKey(memProjData.CktGUID.Value);
                foreach (var columnMetadata in memProjData.es.Meta.Columns) {
                    if (!columnMetadata.IsInPrimaryKey) {
                        if (thisOne.es.Meta.Columns.FindByColumnName(columnMetadata.PropertyName) != null) {
                            thisOne.SetColumn(columnMetadata.PropertyName,
                                              memProjData.GetColumn(columnMetadata.PropertyName));
                        }
                    }
                }
            }
        }
        if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.There)
        {
            progress = 0;
            foreach (var memProjData in replaceInThatList) {
                if (SyncProgress != null) {
                    SyncProgress(this,
                                 new DALProgressEventArgs(replaceInThatList.Count, progress++,
                                                          "Replacing Items in That"));
                }

                // Same non-key copy into the matching row of the incoming collection.
                var thisOne = IncomingCollection.FindByPrimaryKey(memProjData.CktGUID.Value);
                foreach (var columnMetadata in memProjData.es.Meta.Columns) {

                    if (!columnMetadata.IsInPrimaryKey) {
                        if (thisOne.es.Meta.Columns.FindByColumnName(columnMetadata.PropertyName) != null) {
                            thisOne.SetColumn(columnMetadata.PropertyName,
                                              memProjData.GetColumn(columnMetadata.PropertyName));
                        }
                    }
                }
            }
        }

        progress = 0;
        // Each local tombstone conflict is copied column by column into the here-conflict
        // collection, which is saved straight away whatever syncDirection is.
        if (conflictHereCollection != null) {
            foreach (var memProjData in replaceInThisList)
            {
                if (SyncProgress != null)
                {
                    SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, progress++,
                                                                "Updating Conflicts Tables"));
                }

                var pastHereConflict = conflictHereCollection.AddNew();
                foreach (var columnMetadata in memProjData.es.Meta.Columns)
                {
                    if (pastHereConflict.es.Meta.Columns.FindByColumnName(columnMetadata.PropertyName) != null)
                    {
                        pastHereConflict.SetColumn(columnMetadata.PropertyName,
                                                   memProjData.GetColumn(columnMetadata.PropertyName));
                    }
                }
            }
            conflictHereCollection.Save();
        }

        progress = 0;
        // Likewise for conflicts found on the incoming side, saved into the there-conflict
        // collection.
        if (conflictThereCollection != null) {
            foreach (var memProjData in replaceInIncomingList) {
                if (SyncProgress != null) {
                    SyncProgress(this, new DALProgressEventArgs(replaceInIncomingList.Count, progress++,
                                                                "Updating Conflicts Tables"));
                }

                var pastThereConflict = conflictThereCollection.AddNew();
                foreach (var columnMetadata in memProjData.es.Meta.Columns) {
                    if (pastThereConflict.es.Meta.Columns.FindByColumnName(columnMetadata.PropertyName) != null) {
                        pastThereConflict.SetColumn(columnMetadata.PropertyName,
                                                    memProjData.GetColumn(columnMetadata.PropertyName));
                    }
                }
            }
            conflictThereCollection.Save();
        }

        // With the flag set on both collections, their Save skips the timestamp stamping, so
        // copied rows keep the source ModifiedOn; stamping them with the current time would make
        // the copies look newer, and the next Sync would copy them back.
        this.isSyncSave = true;
        IncomingCollection.isSyncSave = true;
        // Each side is saved only if it has pending changes; Save also saves that side's
        // tombstones collection.
        if (this.IsDirty) {
            this.Save();
        }
        if (IncomingCollection.IsDirty) {
            IncomingCollection.Save();
        }
        this.isSyncSave = false;
        IncomingCollection.isSyncSave = false;
        sp.Stop();

        Console.WriteLine("Elapsed Time = " + sp.Elapsed);
        if (SyncProgress != null) {
            SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
        }
        // Falls back to the incoming count when this collection is empty.
        stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
        stats.ElapsedTime = sp.Elapsed;
        return stats;
    }

    /// <summary>
    /// Saves the tombstones first and ignores any exception from that. Outside a sync save, it
    /// stamps ModifiedOn with the local time on every modified or dirty row and CreatedOn on added
    /// rows before the base save writes the collection.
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
        if (!isSyncSave) {
            foreach (var pd in this) {
                if (pd.es.IsModified) {
                    pd.ModifiedOn = DateTime.Now;
                }
                if (pd.es.IsDirty) {
                    pd.ModifiedOn = DateTime.Now;
                }
                if (pd.es.IsAdded) {
                    pd.CreatedOn = DateTime.Now;
                }
            }
        }
        base.Save();
    }

    public override bool LoadAll() {
        // Pending tombstone edits are dropped whenever the rows are reloaded, including the reload
        // Sync performs through GetDictionary.
        this.GetTombstonesCollection().RejectChanges();
        return base.LoadAll();
    }

    public override void RejectChanges() {
        // Rolls back the tombstones as well as the rows.
        this.GetTombstonesCollection().RejectChanges();
        base.RejectChanges();
    }

    /// <summary>
    /// Reloads the collection and indexes each row by CktGUID. A null CktGUID makes .Value throw
    /// InvalidOperationException, and a repeated key makes Add throw ArgumentException; an empty
    /// collection yields an empty dictionary.
    /// </summary>
    public Dictionary<Guid, Circuits> GetDictionary() {
        this.LoadAll();
        var dictionary = new Dictionary<Guid, Circuits>();
        foreach (var record in this) {
            dictionary.Add(record.CktGUID.Value, record); ;
        }
        return dictionary;
    }

    /// <summary>
    /// Linear search over the loaded rows; returns null when no row matches and throws
    /// InvalidOperationException if more than one row has the key.
    /// </summary>
    public Circuits FindByPrimaryKey(Guid cktGUID) {
        return this.SingleOrDefault(e => e.CktGUID == cktGUID);
    }



#region CircuitsCollectionWCFPacket

/// <summary> 
/// Used to transfer a <see cref="CircuitsCollection"/> over WCF.
/// </summary>
[DataContract]
[KnownType(typeof(AldaVio.ProjectFile.DAL.Circuits))]
public class CircuitsCollectionWCFPacket : esCollectionWCFPacket<CircuitsCollection>
{
	/// <summary>
	/// Unwraps the packet to its Collection; the reverse conversion below wraps a collection in a
	/// new packet, so either form can be used wherever the other is expected.
	/// </summary>
	public static implicit operator CircuitsCollection(CircuitsCollection.CircuitsCollectionWCFPacket packet)
	{
        return packet.Collection;
	}
	
	public static implicit operator CircuitsCollection.CircuitsCollectionWCFPacket(CircuitsCollection collection)
	{
		return new CircuitsCollection.CircuitsCollectionWCFPacket() { Collection = collection };
	}
}
#endregion
    }
#endregion

}
