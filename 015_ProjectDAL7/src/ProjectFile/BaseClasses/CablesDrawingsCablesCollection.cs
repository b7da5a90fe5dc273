/*
 * Extends the generated EntitySpaces collection for Cables_Drawings_Cables rows with a two-way
 * sync against a second collection, tombstone handling and direct SQL helpers. Sync reloads both
 * collections and their tombstones and keys rows by CableDrawCableGuid. It sorts the rows into
 * delete, add, replace and conflict lists, then applies them for the chosen direction. It copies
 * conflicts into separate collections and saves both sides with isSyncSave set, so the Save
 * override keeps the copied timestamps. Save, LoadAll and RejectChanges also act on a lazily
 * created tombstone collection that shares this collection's connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Data.Common;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Xml.Schema;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
    [CollectionDataContract]
    [XmlType("CablesDrawingsCablesCollection")]
	public class CablesDrawingsCablesCollection : esCablesDrawingsCablesCollection, IEnumerable<CablesDrawingsCables>
	{
        /// <summary>
        /// Created on the first call to GetTombstonesCollection and reused after that, so Save,
        /// LoadAll, RejectChanges and Sync all work on the same tombstone instance.
        /// </summary>
        private CablesDrawingsCablesTombstonesCollection tombstonesCollection = null;
        /// <summary>
        /// While true, Save does not stamp ModifiedOn or CreatedOn, so timestamps copied from the
        /// other side survive the save. Sync sets it on both collections around their saves and
        /// clears it afterwards.
        /// </summary>
        private bool isSyncSave = false;
        
        #region Class Methods
        public CablesDrawingsCablesCollection()
		{
		}

        /// <summary>
        /// Only the connection name is copied from the element; every other connection setting
        /// keeps its default.
        /// </summary>
        public CablesDrawingsCablesCollection(esConnectionElement conn)
        {
            es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Raised at each stage of Sync with a total, a current position and a stage message, so a
        /// caller can show progress.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// The connection is assigned once, when the tombstone collection is created, so tombstones
        /// are read from and saved to the same database as this collection's rows.
        /// </summary>
        public CablesDrawingsCablesTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new CablesDrawingsCablesTombstonesCollection();
                tombstonesCollection.es.Connection = es.Connection;
            }
            return tombstonesCollection;
        }
        
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }
        #endregion
        /// <summary>
        /// Reconciles this collection ("this", "here") with IncomingCollection ("that", "there")
        /// and returns counts of what was done. syncDirection picks which side is changed: FullSync
        /// changes both, MoveToThis changes only this side and MoveToThat only the incoming side.
        /// Conflict rows are copied into whichever conflict collections are non-null, whatever the
        /// direction. When conflictDirective is MoveToHere and either conflict collection is null,
        /// it returns stats holding only the collection name, without comparing or changing
        /// anything.
        /// </summary>
        public SyncStats Sync(CablesDrawingsCablesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, CablesDrawingsCablesCollection conflictHereCollection, CablesDrawingsCablesCollection conflictThereCollection)
        {
            Stopwatch stp = new Stopwatch();
            stp.Start();
            #region Setup and Saftey Checks
            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;
            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }
            if (conflictHereCollection == null &&
                conflictDirective == ConflictDirective.MoveToHere)
            {
                return stats;
            }
            if (conflictThereCollection == null &&
                conflictDirective == ConflictDirective.MoveToHere)
            {
                return stats;
            }
            #endregion
           
            if (SyncProgress != null)
                SyncProgress(this, new DALProgressEventArgs(Count, 0, "Beginning Comparison"));

            #region InternalLists
            List<CablesDrawingsCables> ThisDeleteList = new List<CablesDrawingsCables>();
            List<CablesDrawingsCables> ThatDeleteList = new List<CablesDrawingsCables>();
            List<CablesDrawingsCables> AddToThisList = new List<CablesDrawingsCables>();
            List<CablesDrawingsCables> AddToThatList = new List<CablesDrawingsCables>();
            List<CablesDrawingsCables> ReplaceInThisList = new List<CablesDrawingsCables>();
            List<CablesDrawingsCables> ReplaceInThatList = new List<CablesDrawingsCables>();
            List<CablesDrawingsCables> ConflictsHere = new List<CablesDrawingsCables>();
            List<CablesDrawingsCables> ConflictsThere = new List<CablesDrawingsCables>();
            #endregion

            #region Compare Process
            // GetDictionary calls LoadAll, so both sides are reloaded from their databases before
            // being compared, and each side is keyed by CableDrawCableGuid.
            Dictionary<Guid,CablesDrawingsCables> ThisDictionary = this.GetDictionary();
            Dictionary<Guid,CablesDrawingsCables> ThatDictionary = IncomingCollection.GetDictionary();

            //Pull tombstones
            CablesDrawingsCablesTombstonesCollection thisTSCol = GetTombstonesCollection();
            CablesDrawingsCablesTombstonesCollection thatTSCol = IncomingCollection.GetTombstonesCollection(); 
            // Tombstones are reloaded as well, so the comparison uses deletions as they are stored
            // in the database.
            thisTSCol.LoadAll();
            thatTSCol.LoadAll();

            // A tombstone on this side deletes the matching row on both sides. If that row's
            // ModifiedOn is later than DeletedDate, the row was edited after the delete and is
            // also recorded as a conflict, but it is still deleted. Example: ModifiedOn 10:05 and
            // DeletedDate 10:00 put the row in both the conflict list and the delete list.
            foreach (CablesDrawingsCablesTombstones TS in thisTSCol)
            {
                if (TS.DeletedPK.HasValue)
                {
                    if (ThisDictionary.ContainsKey(TS.DeletedPK.Value))
                    {
                        if (ThisDictionary[TS.DeletedPK.Value].ModifiedOn > TS.DeletedDate)
                        {
                            ConflictsHere.Add(ThisDictionary[TS.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(ThisDictionary[TS.DeletedPK.Value]);
                        // Taking the key out of the dictionary keeps a deleted row out of the add
                        // and replace passes below. It also stops a second tombstone for the same
                        // key from queuing the row again.
                        ThisDictionary.Remove(TS.DeletedPK.Value);
                    }
                    if (ThatDictionary.ContainsKey(TS.DeletedPK.Value))
                    {
                        if (ThatDictionary[TS.DeletedPK.Value].ModifiedOn > TS.DeletedDate)
                        {
                            ConflictsThere.Add(ThatDictionary[TS.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(ThatDictionary[TS.DeletedPK.Value]);
                        ThatDictionary.Remove(TS.DeletedPK.Value);
                    }
                }
                
            }

            // Same handling for the incoming side's tombstones, so a row deleted on either side
            // ends up deleted on both.
            foreach (CablesDrawingsCablesTombstones TS in thatTSCol)
            {
                if (TS.DeletedPK.HasValue)
                {
                    if (ThisDictionary.ContainsKey(TS.DeletedPK.Value))
                    {
                        if (ThisDictionary[TS.DeletedPK.Value].ModifiedOn > TS.DeletedDate)
                        {
                            ConflictsHere.Add(ThisDictionary[TS.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(ThisDictionary[TS.DeletedPK.Value]);
                        ThisDictionary.Remove(TS.DeletedPK.Value);
                    }
                    if (ThatDictionary.ContainsKey(TS.DeletedPK.Value))
                    {
                        if (ThatDictionary[TS.DeletedPK.Value].ModifiedOn > TS.DeletedDate)
                        {
                            ConflictsThere.Add(ThatDictionary[TS.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(ThatDictionary[TS.DeletedPK.Value]);
                        ThatDictionary.Remove(TS.DeletedPK.Value);
                    }
                }
            }

            #region ForLoops
            // A row found only here is queued to be added there. A row found on both sides is
            // queued to replace the other copy only when this copy is newer by more than one
            // second. Example: 12:00:02.0 against 12:00:00.5 differs by 1.5 s and is replaced,
            // while 0.8 s is left alone. If either ModifiedOn is null, the lifted > comparison is
            // false and the row is skipped.
            foreach (KeyValuePair<Guid,CablesDrawingsCables> thisCables in ThisDictionary)
            {
                if (!ThatDictionary.ContainsKey(thisCables.Key))
                {
                    AddToThatList.Add(thisCables.Value);
                }
                if (ThatDictionary.ContainsKey(thisCables.Key))
                {
                    if (thisCables.Value.ModifiedOn > ThatDictionary[thisCables.Key].ModifiedOn)
                    {
                        TimeSpan diff = thisCables.Value.ModifiedOn.Value - ThatDictionary[thisCables.Key].ModifiedOn.Value;
                        // The one-second tolerance treats timestamps that differ by a second or
                        // less as equal, so neither side overwrites the other.
                        if (diff.TotalSeconds > 1.0)
                        {
                            ReplaceInThatList.Add(ThisDictionary[thisCables.Key]);
                        }
                    }
                }
            }
            // Mirror of the loop above: rows only on the incoming side are added here, and
            // incoming rows more than one second newer replace the local copy.
            foreach (KeyValuePair<Guid, CablesDrawingsCables> thatCables in ThatDictionary)
            {
                if (!ThisDictionary.ContainsKey(thatCables.Key))
                {
                    AddToThisList.Add(thatCables.Value);
                }
                if (ThisDictionary.ContainsKey(thatCables.Key))
                {
                    if (thatCables.Value.ModifiedOn > ThisDictionary[thatCables.Key].ModifiedOn)
                    {
                        TimeSpan diff = thatCables.Value.ModifiedOn.Value - ThisDictionary[thatCables.Key].ModifiedOn.Value;
                        if (diff.TotalSeconds > 1.0)
                        {
                            ReplaceInThisList.Add(ThatDictionary[thatCables.Key]);
                        }
                    }
                }
            }
            #endregion
            #endregion

            #region Stats Update
            stats.CollectionName = this.es.Destination;

            // Counts are filled in only for the sides this direction changes; the other side's
            // counts keep their defaults.
            if ((syncDirection == SyncDirection.FullSync || syncDirection == SyncDirection.MoveToThis))
            {
                stats.RecordsAddedHere = AddToThisList.Count;
                stats.RecordsConflictingHere = ConflictsHere.Count;
                stats.RecordsDeletedHere = ThisDeleteList.Count;
                stats.RecordsUpdatedHere = ReplaceInThisList.Count;
            }
            if ((syncDirection == SyncDirection.FullSync || syncDirection == SyncDirection.MoveToThat))
            {
                stats.RecordsAddedThere = AddToThatList.Count;
                stats.RecordsConflictingThere = ConflictsThere.Count;
                stats.RecordsDeletedThere = ThatDeleteList.Count;
                stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            }

            stats.SyncDirection = syncDirection;
            #endregion

            #region Console

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsHere.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThere.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + stp.Elapsed);
            
            #endregion

            #region Actual Sync Process
            int recordCount = 0;
            int currentCount = 0;
            if ((syncDirection == SyncDirection.FullSync || syncDirection == SyncDirection.MoveToThis))
            {
                    // Rows are only marked as deleted here. Nothing leaves the database until the
                    // Save calls near the end of this method. The progress total is passed as
                    // Count - 1.
                    for (int i = ThisDeleteList.Count - 1; i >= 0; i--)
                    {
                        if (SyncProgress != null)
                            SyncProgress(this, new DALProgressEventArgs(ThisDeleteList.Count - 1, currentCount, "Deleting Items in This"));
                        ThisDeleteList[i].MarkAsDeleted();
                        currentCount++;
                    }
                
            }
            // The counter restarts so progress for the second list begins again at zero.
            currentCount = 0;
            if ((syncDirection == SyncDirection.FullSync || syncDirection == SyncDirection.MoveToThat))
            {
                    for (int i = ThatDeleteList.Count - 1; i >= 0; i--)
                    {
                        if (SyncProgress != null)
                            SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, currentCount, "Deleting Items in That"));
                        ThatDeleteList[i].MarkAsDeleted();
                        currentCount++;

                    }
                

            }
            // Each add and replace block resets the counter and increments it after every progress
            // report.
            recordCount = 0;
            if ((syncDirection == SyncDirection.FullSync || syncDirection == SyncDirection.MoveToThis))
            {
                // Adds a new row here and copies every column that the new row also has and whose
                // incoming value is not null. Null columns keep whatever AddNew gives them, and
                // the key column is copied like any other.
                foreach (CablesDrawingsCables NewItem in AddToThisList)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, recordCount++, "Adding Items in This"));

                    CablesDrawingsCables c2 = this.AddNew();
                    foreach (esColumnMetadata item in NewItem.es.Meta.Columns)
                    {
                        if (c2.es.Meta.Columns.FindByColumnName(item.PropertyName) != null &&
                            NewItem.GetColumn(item.PropertyName) != null)
                        {
                            c2.SetColumn(item.PropertyName, NewItem.GetColumn(item.PropertyName));
                        }
                    }
                }
            }
            if ((syncDirection == SyncDirection.FullSync || syncDirection == SyncDirection.MoveToThat))
            {
                    recordCount = 0;
                    foreach (CablesDrawingsCables NewItem in AddToThatList)
                    {
                        if (SyncProgress != null)
                            SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, recordCount++, "Adding Items in That"));
                        // The key is set explicitly first and then skipped in the column loop.
                        // Null source values are not copied; each one writes a line to the console
                        // instead.
                        CablesDrawingsCables c2 = IncomingCollection.AddNew();
                        c2.CableDrawCableGuid = NewItem.CableDrawCableGuid;
                        foreach (esColumnMetadata item in NewItem.es.Meta.Columns)
                        {
                            if (item.PropertyName != "CableDrawCableGuid" &&
                                c2.es.Meta.Columns.FindByColumnName(item.PropertyName) != null)
                            {
                                if (NewItem.GetColumn(item.PropertyName) != null)
                                {
                                    c2.SetColumn(item.PropertyName, NewItem.GetColumn(item.PropertyName));
                                }
                                else
                                    Console.WriteLine("issue here");

                            }
                        }
                    }
                }
            if ((syncDirection == SyncDirection.FullSync || syncDirection == SyncDirection.MoveToThis))
            {
                    recordCount = 0;
                    foreach (CablesDrawingsCables item in ReplaceInThisList)
                    {
                        if (SyncProgress != null)
                            SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, recordCount++, "Replacing Items in This"));
                        // The local row is found by the full four-part key. Every non-key column
                        // is then copied over, including null values, unlike the add steps.
                        CablesDrawingsCables c2 = this.FindByPrimaryKey(item.CableDrawCableGuid.Value, item.CableID.Value, item.DrawingID.Value, item.FigureHandle);
                        foreach (esColumnMetadata column in item.es.Meta.Columns)
                        {
                            if (!column.IsInPrimaryKey && c2.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                            {
                                c2.SetColumn(column.PropertyName, item.GetColumn(column.PropertyName));
                            }
                        }
                    }
                }
            if ((syncDirection == SyncDirection.FullSync || syncDirection == SyncDirection.MoveToThat))
            {
                    recordCount = 0;
                    foreach (CablesDrawingsCables item in ReplaceInThatList)
                    {
                        if (SyncProgress != null)
                            SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, recordCount++, "Replacing Items in That"));
                        // Same as the block above, but it updates the incoming collection's copy
                        // from this side's newer row.
                        CablesDrawingsCables c2 = IncomingCollection.FindByPrimaryKey(item.CableDrawCableGuid.Value, item.CableID.Value, item.DrawingID.Value, item.FigureHandle);
                        foreach (esColumnMetadata column in item.es.Meta.Columns)
                        {
                            if (!column.IsInPrimaryKey && c2.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                            {
                                c2.SetColumn(column.PropertyName, item.GetColumn(column.PropertyName));
                            }
                        }
                    }
                }
            recordCount = 0;
            // Conflict rows are copied column by column into fresh rows of the conflict
            // collection. That collection is saved at once, before either main collection is
            // saved.
            if (conflictHereCollection != null)
            {
                foreach (CablesDrawingsCables conListItem in ConflictsHere)
                {

                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ConflictsHere.Count, recordCount++, "Updating Conflicts Tables"));

                    CablesDrawingsCables c2 = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata column in conListItem.es.Meta.Columns)
                    {
                        if (c2.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            c2.SetColumn(column.PropertyName, conListItem.GetColumn(column.PropertyName));
                        }
                    }

                }
                // Saved on every sync, even when ConflictsHere is empty.
                conflictHereCollection.Save();
            }
            recordCount = 0;
            // Same as above for conflicts found on the incoming side. The progress total reported
            // here is ConflictsHere.Count.
            if (conflictThereCollection != null)
            {
                foreach (CablesDrawingsCables conListItem in ConflictsThere)
                {

                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ConflictsHere.Count, recordCount++, "Updating Conflicts Tables"));

                    CablesDrawingsCables c2 = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata column in conListItem.es.Meta.Columns)
                    {
                        if (c2.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            c2.SetColumn(column.PropertyName, conListItem.GetColumn(column.PropertyName));
                        }
                    }

                }
                conflictThereCollection.Save();
            }

            // The flags are set on both collections so the Save override skips timestamping. Rows
            // copied from the other side therefore keep their ModifiedOn, and the next sync does
            // not see them as newer.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Each side is saved only if it has pending changes. The deletes, adds and
            // replacements queued above are written to the database here.
            if (this.IsDirty)
            {
                this.Save();
            }
            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }
            // Cleared again so that normal saves made after the sync stamp their timestamps.
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            stp.Stop();
            Console.WriteLine("Elapsed Time = " + stp.Elapsed);
            #endregion

            if (this.SyncProgress != null)
                SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Reports this side's count, or the incoming side's count when this collection is
            // empty.
            stats.FinalRecordCount = Count != 0 ? Count : IncomingCollection.Count;
            stats.ElapsedTime = stp.Elapsed;
            
            return stats;

        }
       
        /// <summary>
        /// Saves pending tombstones first, and any exception from that save is swallowed. Outside a
        /// sync, it then stamps ModifiedOn with local DateTime.Now on modified or dirty rows and
        /// CreatedOn on added rows. After that, the base Save writes the rows.
        /// </summary>
        public override void Save()
        {
            try
            {
                if (GetTombstonesCollection().IsDirty)
                {
                    GetTombstonesCollection().Save();
                }
            }
            catch (Exception)
            {
            }
            if (!isSyncSave)
            {
                foreach (CablesDrawingsCables c in this)
                {
                    if (c.es.IsModified)
                        c.ModifiedOn = DateTime.Now;
                    if (c.es.IsDirty)
                        c.ModifiedOn = DateTime.Now;
                    if (c.es.IsAdded)
                        c.CreatedOn = DateTime.Now;

                }
            }
            base.Save();
        }
        /// <summary>
        /// Pending tombstone changes are discarded before reloading, so unsaved tombstones do not
        /// outlive the rows they refer to.
        /// </summary>
        public override bool LoadAll()
        {
            GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Discards unsaved tombstone changes together with unsaved row changes, keeping the two
        /// collections consistent.
        /// </summary>
        public override void RejectChanges()
        {
            GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads from the database, then maps CableDrawCableGuid to row. If several rows share a
        /// guid, only the first is kept. A row with a null CableDrawCableGuid makes .Value throw
        /// InvalidOperationException.
        /// </summary>
        public Dictionary<Guid,CablesDrawingsCables> GetDictionary()
        {
            this.LoadAll();
            Dictionary<Guid, CablesDrawingsCables> r = new Dictionary<Guid, CablesDrawingsCables>();

            foreach (CablesDrawingsCables item in this)
            {
                if (!r.ContainsKey(item.CableDrawCableGuid.Value))
                {
                    r.Add(item.CableDrawCableGuid.Value, item);
                }
            }

            return r;

        }

        /// <summary>
        /// Searches only the rows already loaded in memory; no query is sent to the database.
        /// SingleOrDefault returns null when nothing matches and throws InvalidOperationException
        /// when more than one row matches all four key parts.
        /// </summary>
        public CablesDrawingsCables FindByPrimaryKey(Guid cableDrawCableGuid, Guid cableID, Guid drawingID, string figureHandle)
        {
            return this.SingleOrDefault(e => e.CableDrawCableGuid == cableDrawCableGuid
                && e.CableID == cableID
                && e.DrawingID == drawingID
                && e.FigureHandle == figureHandle
                );
        }

        /// <summary>
        /// Lets the collection be passed wherever the proxy stub type is expected by wrapping it in
        /// a new stub.
        /// </summary>
        public static implicit operator CablesDrawingsCablesCollectionProxyStub(CablesDrawingsCablesCollection coll)
        {
            return new CablesDrawingsCablesCollectionProxyStub(coll);
        }

        /// <summary>
        /// Wraps the collection for WCF data-contract serialization. The two implicit operators
        /// convert between the packet and its Collection, so callers can use either type.
        /// </summary>
        [DataContract]
        [KnownType(typeof(CablesDrawingsCables))]
        public class CablesDrawingsCablesCollectionWCFPacket : esCollectionWCFPacket<CablesDrawingsCablesCollection>
        {
            public static implicit operator CablesDrawingsCablesCollection(CablesDrawingsCablesCollection.CablesDrawingsCablesCollectionWCFPacket packet)
            {
                return packet.Collection;
            }

            public static implicit operator CablesDrawingsCablesCollection.CablesDrawingsCablesCollectionWCFPacket(CablesDrawingsCablesCollection collection)
            {
                return new CablesDrawingsCablesCollection.CablesDrawingsCablesCollectionWCFPacket { Collection = collection };
            }
        }
        /// <summary>
        /// Deletes the rows for one cable, drawing and figure handle directly in the database and
        /// returns ExecuteNonQuery's result. The schema prefix is "schema." or nothing, and all
        /// values are sent as parameters. Rows already loaded in this collection are not changed,
        /// and no tombstone is written.
        /// </summary>
        public int DeleteCablesDrawingsCables(System.Guid cableID, System.Guid drawingGUID, string handleString)
		{
			esParameters parms = new esParameters();
			string dataSchema = String.IsNullOrEmpty(es.Connection.Schema) ? String.Empty : es.Connection.Schema + ".";		
			string sql = String.Empty;
			parms.Add("cableGuid", cableID);
			parms.Add("drawingGUID", drawingGUID);
			parms.Add("handleString", handleString);

			sql =
				string.Format(
				@"delete from {0}Cables_Drawings_Cables Where CableID = @cableGuid AND DrawingID = @drawingGUID AND FigureHandle = @handleString",
				dataSchema);
			return base.ExecuteNonQuery(esQueryType.Text, sql, parms);
		}

        /// <summary>
        /// Deletes every row of the table with no filter and no parameters, and returns
        /// ExecuteNonQuery's result.
        /// </summary>
        public int DeleteAllCablesDrawingsCables()
		{
			string dataSchema = String.IsNullOrEmpty(es.Connection.Schema) ? String.Empty : es.Connection.Schema + ".";
			string sql = String.Empty;
			sql = string.Format(@"delete from {0}Cables_Drawings_Cables", dataSchema);
			return base.ExecuteNonQuery(esQueryType.Text, sql);
		}

        /// <summary>
        /// Same as the three-key delete, but removes the rows for this drawing and handle across
        /// all cables.
        /// </summary>
        public int DeleteCablesDrawingsCables(System.Guid drawingGUID, string handleString)
		{
			esParameters parms = new esParameters();
			string dataSchema = String.IsNullOrEmpty(es.Connection.Schema) ? String.Empty : es.Connection.Schema + ".";		
			string sql = String.Empty;
			parms.Add("drawingGUID", drawingGUID);
			parms.Add("handleString", handleString);

			sql =
				string.Format(
				@"delete from {0}Cables_Drawings_Cables Where DrawingID = @drawingGUID AND FigureHandle = @handleString",
				dataSchema);
			return base.ExecuteNonQuery(esQueryType.Text, sql, parms);
		}

        /// <summary>
        /// Removes all rows for one drawing, whatever their cable or figure handle.
        /// </summary>
        public int DeleteCablesDrawingsCablesByDrawing(System.Guid drawingGUID)
        {
            esParameters parms = new esParameters();
            string dataSchema = String.IsNullOrEmpty(es.Connection.Schema) ? String.Empty : es.Connection.Schema + ".";
            string sql = String.Empty;
            parms.Add("drawingGUID", drawingGUID);

            sql =
                string.Format(
                @"delete from {0}Cables_Drawings_Cables Where DrawingID = @drawingGUID",
                dataSchema);
            return base.ExecuteNonQuery(esQueryType.Text, sql, parms);
        }

		/// <summary>
		/// Inserts one row built from a Cables entity, with a newly generated CableDrawCableGuid.
		/// Null or empty strings are stored as empty strings. Because this bypasses the
		/// collection's Save, ModifiedOn and CreatedOn are not set here and no tombstone logic
		/// runs.
		/// </summary>
		public int InsertCablesDrawingsCables(Cables c, Guid drawingGUID, string figureHandle)
		{
			string dataSchema = String.IsNullOrEmpty(es.Connection.Schema) ? String.Empty : es.Connection.Schema + ".";		
			esParameters parms = new esParameters();

			string sql =
				string.Format(
				@"INSERT INTO {0}Cables_Drawings_Cables (CableDrawCableGuid, FigureHandle, DrawingID, CableID, CableNo, DestPin, DestSys, SrcPin, SrcSys) VALUES (@CableDrawCableGuid, @FigureHandle , @DrawingID, @CableID, @CableNo, @DestPin, @DestSys, @SrcPin, @SrcSys)",
				dataSchema);
			parms.Add("CableDrawCableGuid", Guid.NewGuid());
			parms.Add("FigureHandle",String.IsNullOrEmpty(figureHandle) ? String.Empty : figureHandle);
			parms.Add("DrawingID", drawingGUID);
			parms.Add("CableID",c.CableGUID);
			parms.Add("CableNo",String.IsNullOrEmpty(c.CableNo) ? String.Empty : c.CableNo);
			parms.Add("DestPin",String.IsNullOrEmpty(c.DestPin) ? String.Empty : c.DestPin);
			parms.Add("DestSys",String.IsNullOrEmpty(c.DestSys) ? String.Empty : c.DestSys);
			parms.Add("SrcPin",String.IsNullOrEmpty(c.SRCPin) ? String.Empty : c.SRCPin);
			parms.Add("SrcSys",String.IsNullOrEmpty(c.SRCSys) ? String.Empty : c.SRCSys);
			return base.ExecuteNonQuery(esQueryType.Text, sql, parms);
		}

        public int ExecCountAll()
        {
            string dataSchema = String.IsNullOrEmpty(es.Connection.Schema) ? String.Empty : es.Connection.Schema + ".";
            string sql = String.Empty;
            sql =
                string.Format(
                @"select count(*) from {0}Cables_Drawings_Cables",
                dataSchema);
            // The count(*) result from ExecuteScalar is cast straight to int.
            return (int)base.ExecuteScalar(esQueryType.Text, sql);
        }

        

	}
}
