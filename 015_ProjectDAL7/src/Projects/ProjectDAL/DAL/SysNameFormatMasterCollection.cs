/*
 * Collection of SysNameFormatMaster rows that also keeps a tombstone collection of deletions and
 * can synchronise itself with a second collection. Sync loads both sides and their tombstones into
 * dictionaries keyed by FormatGUID. It removes tombstoned rows from both sides, then compares
 * ModifiedOn to decide additions and replacements. It applies those changes in the chosen
 * direction and saves both sides with IsSyncSave set. Save writes pending tombstones first and,
 * except during a sync, stamps ModifiedOn and CreatedOn. LoadAll and RejectChanges discard unsaved
 * tombstones before the base behaviour runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    [System.Xml.Serialization.XmlType("SysNameFormatMasterCollection")]
	public class SysNameFormatMasterCollection : esSysNameFormatMasterCollection, IEnumerable<SysNameFormatMaster>
	{
        public SysNameFormatMasterCollection()
        {
        }

        /// <summary>
        /// Only the connection name is copied from the supplied element.
        /// </summary>
        public SysNameFormatMasterCollection(esConnectionElement conn)
        {
			this.es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Created on demand by GetTombstonesCollection; entities of this collection add to it when
        /// marked as deleted.
        /// </summary>
        private SysNameFormatMasterTombstonesCollection tombstonesCollection;

        /// <summary>
        /// Returns the TombstonesCollection, an audit trail of the deletes done
        /// on this collection.
        /// </summary>
        /// <returns></returns>
        public SysNameFormatMasterTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new SysNameFormatMasterTombstonesCollection();
                // The tombstones share this collection's connection object, so they are read and
                // written on the same database as the rows.
                tombstonesCollection.es.Connection = this.es.Connection;
            }

            return tombstonesCollection;
        }

        /// <summary>
        /// While true, Save leaves ModifiedOn and CreatedOn as they are, so timestamps copied from
        /// the other side survive the save.
        /// </summary>
        private bool isSyncSave = false;

        /// <summary>
        /// True indicates this collection is being saved by the Sync(...) method
        /// </summary>
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }


        /// <summary>
        /// Raised with a total, a counter and a stage text at the start, for each item processed,
        /// and once more when done.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// Provides a comprehensive synchronization routine between the two collections.  Happens
        /// in a single pass through both collections.  Uses the delete audit trail.
        /// </summary>
        /// <param name="IncomingCollection"></param>
        /// <param name="syncDirection"></param>
        /// <param name="conflictDirective"></param>
        /// <param name="conflictHereCollection"></param>
        /// <param name="conflictThereCollection"></param>
        /// <returns></returns>
        public SyncStats Sync(
            SysNameFormatMasterCollection IncomingCollection,
            SyncDirection syncDirection,
            ConflictDirective conflictDirective,
            SysNameFormatMasterCollection conflictHereCollection,
            SysNameFormatMasterCollection conflictThereCollection
            )
        {
            System.Diagnostics.Stopwatch timer = new Stopwatch();
            timer.Start();
            SyncStats syncStats = new SyncStats();
            syncStats.CollectionName = this.es.Destination;
             
            // Validate
            if (IncomingCollection == null) {
                // Only the incoming side is checked; a null conflict collection is allowed unless
                // the directive is Record.
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // Under ConflictDirective.Record both conflict collections are needed; if either is
            // missing, the stats are returned with only CollectionName set and nothing is changed.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.Record)
            {
                return syncStats;
            }

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.Record)
            {
                return syncStats;
            }

            if(SyncProgress != null){
                SyncProgress.Invoke(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
            }

            // Track keys for entities that will be deleted, added, or modified
            List<SysNameFormatMaster> deleteClassesHereList = new List<SysNameFormatMaster>();
            List<SysNameFormatMaster> deleteClassesThereList = new List<SysNameFormatMaster>();
            List<SysNameFormatMaster> addClassesHereList = new List<SysNameFormatMaster>();
            List<SysNameFormatMaster> addClassesThereList = new List<SysNameFormatMaster>();
            List<SysNameFormatMaster> replaceClassesHereList = new List<SysNameFormatMaster>();
            List<SysNameFormatMaster> replaceClassesThereList = new List<SysNameFormatMaster>();
            List<SysNameFormatMaster> conflictClassesHereList = new List<SysNameFormatMaster>();
            List<SysNameFormatMaster> conflictClassesThereList = new List<SysNameFormatMaster>();
            
 	        // GetDictionary calls LoadAll on each side first, so both collections are reloaded and
 	        // any of their unsaved tombstones are discarded before comparing.
 	        Dictionary<System.Guid, SysNameFormatMaster> classesHereDictionary = this.GetDictionary();
            Dictionary<System.Guid, SysNameFormatMaster> classesThereDictionary = IncomingCollection.GetDictionary();
            
            SysNameFormatMasterTombstonesCollection tombstonesHere = this.GetTombstonesCollection();
            SysNameFormatMasterTombstonesCollection tombstonesThere = IncomingCollection.GetTombstonesCollection();

            // Tombstone rows of both sides are loaded so deletions made on either side can be
            // applied to both.
            tombstonesHere.LoadAll();
            tombstonesThere.LoadAll();
            
            // A tombstone from either side deletes the row on both sides; the two loops do the
            // same work, one for each side's tombstones.
            foreach (SysNameFormatMasterTombstones hereTombstone in tombstonesHere)
            {
                if (hereTombstone.DeletedPK != null)
                {
                    if (classesHereDictionary.ContainsKey(hereTombstone.DeletedPK.Value))
                    {
                        // A row changed after its deletion time is still deleted, but a copy also
                        // goes to the conflict list. For example, deleted at 09:00 and modified at
                        // 09:05 gives both a delete and a conflict.
                        if (classesHereDictionary[hereTombstone.DeletedPK.Value].ModifiedOn > hereTombstone.DeletedDate)
                        {
                            // Conflict Here
                            conflictClassesHereList.Add(classesHereDictionary[hereTombstone.DeletedPK.Value]);
                        }

                        // Delete Here
                        deleteClassesHereList.Add(classesHereDictionary[hereTombstone.DeletedPK.Value]);
                        // Removing the key here stops the later comparison from treating a deleted
                        // row as unique and adding it back to the other side.
                        classesHereDictionary.Remove(hereTombstone.DeletedPK.Value);
                    }

                    if (classesThereDictionary.ContainsKey(hereTombstone.DeletedPK.Value))
                    {
                        // Look for a delete conflict There
                        if (classesThereDictionary[hereTombstone.DeletedPK.Value].ModifiedOn > hereTombstone.DeletedDate)
                        {
                            // Conflict There
                            conflictClassesThereList.Add(classesThereDictionary[hereTombstone.DeletedPK.Value]);
                        }

                        // Delete There
                        deleteClassesThereList.Add(classesThereDictionary[hereTombstone.DeletedPK.Value]);
                        classesThereDictionary.Remove(hereTombstone.DeletedPK.Value);
                    }
                }
            }
            
            // A key already removed by the first loop is not found again, so a row tombstoned on
            // both sides is deleted and counted once.
            foreach (SysNameFormatMasterTombstones thereTombstone in tombstonesThere)
            {
                if (thereTombstone.DeletedPK != null)
                {
                    if (classesHereDictionary.ContainsKey(thereTombstone.DeletedPK.Value))
                    {
                        if (classesHereDictionary[thereTombstone.DeletedPK.Value].ModifiedOn > thereTombstone.DeletedDate)
                        {
                            // Conflict Here
                            conflictClassesHereList.Add(classesHereDictionary[thereTombstone.DeletedPK.Value]);
                        }

                        // Delete Here
                        deleteClassesHereList.Add(classesHereDictionary[thereTombstone.DeletedPK.Value]);
                        classesHereDictionary.Remove(thereTombstone.DeletedPK.Value);
                    }

                    if (classesThereDictionary.ContainsKey(thereTombstone.DeletedPK.Value))
                    {
                        if (classesThereDictionary[thereTombstone.DeletedPK.Value].ModifiedOn > thereTombstone.DeletedDate)
                        {
                            // Conflict There
                            conflictClassesThereList.Add(classesThereDictionary[thereTombstone.DeletedPK.Value]);
                        }

                        // Delete There
                        deleteClassesThereList.Add(classesThereDictionary[thereTombstone.DeletedPK.Value]);
                        classesThereDictionary.Remove(thereTombstone.DeletedPK.Value);
                    }
                }
            }
            
            #region Find Unique and Modified items
            // Find items in here that are not there
            foreach (var pair in classesHereDictionary)
            {
                // A key found only here is copied to the other side.
                if (!classesThereDictionary.ContainsKey(pair.Key))
                {
                    // Add to ThereKeysList
                    addClassesThereList.Add(pair.Value);
                }

                // Find items in both here and there
                if (classesThereDictionary.ContainsKey(pair.Key))
                {
                    // Find item's last modified here that are newer there
                    if (pair.Value.ModifiedOn > classesThereDictionary[pair.Key].ModifiedOn)
                    {
                        // Here must be newer by more than one second before it replaces there. For
                        // example, 10:00:02 against 10:00:00 gives 2 s and a replacement, while
                        // 10:00:00.5 against 10:00:00 changes neither side. A null ModifiedOn on
                        // either side makes the lifted comparison false, so such rows are never
                        // replaced.
                        if (((DateTime)pair.Value.ModifiedOn - (DateTime)classesThereDictionary[pair.Key].ModifiedOn).TotalSeconds > 1)
                        {
                            replaceClassesThereList.Add(classesHereDictionary[pair.Key]);
                        }
                    }
                }
            }

            // Find items in there that are not here
            foreach (var pair in classesThereDictionary)
            {
                // The mirror of the pass above: keys found only there are added here, and rows
                // newer there by more than one second replace those here.
                if (!classesHereDictionary.ContainsKey(pair.Key))
                {
                    // Add to HereKeysList
                    addClassesHereList.Add(pair.Value);
                }
                // Find items in both here and there
                if (classesHereDictionary.ContainsKey(pair.Key))
                {
                    if (pair.Value.ModifiedOn > classesHereDictionary[pair.Key].ModifiedOn)
                    {
                        //  There is newer
                        if (((DateTime)pair.Value.ModifiedOn - (DateTime)classesHereDictionary[pair.Key].ModifiedOn).TotalSeconds > 1)
                        {
                            replaceClassesHereList.Add(classesThereDictionary[pair.Key]);
                        }
                    }
                }
            }
            #endregion
            
            syncStats.CollectionName = this.es.Destination;

            // Counts are filled only for the side the direction will change, so a There-only sync
            // reports zero for every Here count.
            if (syncDirection == SyncDirection.Bi || syncDirection == SyncDirection.Here)
            {
                syncStats.RecordsAddedHere = addClassesHereList.Count;
                syncStats.RecordsConflictingHere = conflictClassesHereList.Count;
                syncStats.RecordsDeletedHere = deleteClassesHereList.Count;
                syncStats.RecordsUpdatedHere = replaceClassesHereList.Count;
            }

            if (syncDirection == SyncDirection.Bi || syncDirection == SyncDirection.There)
            {
                syncStats.RecordsAddedThere = addClassesThereList.Count;
                syncStats.RecordsConflictingThere = conflictClassesThereList.Count;
                syncStats.RecordsDeletedThere = deleteClassesThereList.Count;
                syncStats.RecordsUpdatedThere = replaceClassesThereList.Count;
            }

            syncStats.SyncDirection = syncDirection;

            // The counts are written to the console whatever the direction, including lists that
            // will not be applied.
            Console.WriteLine("ThisDeleteList = " + deleteClassesHereList.Count);
            Console.WriteLine("ThatDeleteList = " + deleteClassesThereList.Count);
            Console.WriteLine("AddToThisList = " + addClassesHereList.Count);
            Console.WriteLine("AddToThatList = " + addClassesThereList.Count);
            Console.WriteLine("ReplaceinThisList = " + replaceClassesHereList.Count);
            Console.WriteLine("ReplaceInThatList = " + replaceClassesThereList.Count);
            Console.WriteLine("ConflictsThis = " + conflictClassesHereList.Count);
            Console.WriteLine("ConflictsThat = " + conflictClassesThereList.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + timer.Elapsed);

            int progressCounter = 0;

            // After we have our delete, replace and add lists we need to commit the changes, but
 	        // from the correct direction.
            
            // The “do to here” list, used to force here to match there
            if(syncDirection == SyncDirection.Bi || syncDirection == SyncDirection.Here) {            
                // Deletions run from the end of the list; each MarkAsDeleted adds a tombstone to
                // the entity's own collection, which is written by the Save calls further down.
                for (int i = deleteClassesHereList.Count - 1; i >= 0; i--)
                {
                    if(SyncProgress != null){
                        SyncProgress.Invoke(this, new DALProgressEventArgs(deleteClassesHereList.Count - 1, progressCounter, "Deleting Items in This"));
                    }
                    deleteClassesHereList[i].MarkAsDeleted();
                    progressCounter++;
                }
            }

            progressCounter = 0;

            // The “do to there” list, used to force there to match here
            if(syncDirection == SyncDirection.Bi || syncDirection == SyncDirection.There) {
                // These entities come from IncomingCollection, so their tombstones go to the
                // incoming side's tombstone collection.
                for (int i = deleteClassesThereList.Count - 1; i >= 0; i--)
                {
                    if(SyncProgress != null){
                        SyncProgress.Invoke(this, new DALProgressEventArgs(deleteClassesThereList.Count - 1, progressCounter, "Deleting Items in That"));
                 }
                    deleteClassesThereList[i].MarkAsDeleted();
                    progressCounter++;
                }
            }

            progressCounter = 0;

            if(syncDirection == SyncDirection.Bi || syncDirection == SyncDirection.Here) {
                // Add unique entities from There
                foreach (var c in addClassesHereList)
                {
                    if(SyncProgress != null){
                        SyncProgress.Invoke(this, new DALProgressEventArgs(addClassesHereList.Count, progressCounter++, "Adding Items in This"));
                    }
                    // Every column whose property name the new row also has is copied, including
                    // the key, so the added row keeps the same FormatGUID as its source.
                    SysNameFormatMaster tempClass = this.AddNew();
                    foreach (esColumnMetadata column in c.es.Meta.Columns)
                    {
                        if (tempClass.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            tempClass.SetColumn(column.PropertyName, c.GetColumn(column.PropertyName));
                        }
                    }
                }
            }

            if(syncDirection == SyncDirection.Bi || syncDirection == SyncDirection.There) {
                progressCounter = 0;

                // Add unique entities from Here
                foreach (var h in addClassesThereList)
                {
                    if(SyncProgress != null){
                        SyncProgress.Invoke(this, new DALProgressEventArgs(addClassesThereList.Count, progressCounter++, "Adding Items in That"));
                    }
                    // The mirror of the add above, creating copies of rows that exist only here
                    // inside IncomingCollection.
                    SysNameFormatMaster tempClass = IncomingCollection.AddNew();
          
                    foreach (esColumnMetadata column in h.es.Meta.Columns)  
                    {
                        if(tempClass.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            tempClass.SetColumn(column.PropertyName, h.GetColumn(column.PropertyName));
                        }
                    }
                }
            }

            if(syncDirection == SyncDirection.Bi || syncDirection == SyncDirection.Here) {
                progressCounter = 0;

                // Replace older entities in Here with newer entities from There
                foreach (SysNameFormatMaster c in replaceClassesHereList)
                {
                    if(SyncProgress != null){
                        SyncProgress.Invoke(this, new DALProgressEventArgs(replaceClassesHereList.Count, progressCounter++, "Replacing Items in This"));
                    }
                    // The target is found by key in this collection. Key columns are skipped
                    // below, so only the non-key values are overwritten.
                    SysNameFormatMaster tempClass = this.FindByPrimaryKey(c.FormatGUID.Value);
                    foreach (esColumnMetadata column in c.es.Meta.Columns)
                    {
                        if (!column.IsInPrimaryKey && tempClass.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            tempClass.SetColumn(column.PropertyName, c.GetColumn(column.PropertyName));
                        }
                    }
                }
            }

            if(syncDirection == SyncDirection.Bi || syncDirection == SyncDirection.There) {
                progressCounter = 0;

                // Replace older entities in There with newer entities from Here
                foreach (var h in replaceClassesThereList)
                {
                    if(SyncProgress != null){
                        SyncProgress.Invoke(this, new DALProgressEventArgs(replaceClassesThereList.Count, progressCounter++, "Replacing Items in That"));
                    }
                    // The mirror of the replace above, updating the matching row in
                    // IncomingCollection from the newer row here.
                    SysNameFormatMaster tempClass = IncomingCollection.FindByPrimaryKey(h.FormatGUID.Value);

                    foreach (esColumnMetadata column in h.es.Meta.Columns)
                    {
                        if (!column.IsInPrimaryKey && tempClass.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            tempClass.SetColumn(column.PropertyName, h.GetColumn(column.PropertyName));
                        }
                    }
                }
            }

            progressCounter = 0;

            // Conflict rows are copied and saved whenever a conflict collection is given, whatever
            // the directive; with Record the earlier checks make sure both collections exist.
            if (conflictHereCollection != null)
            {
                foreach (SysNameFormatMaster c in conflictClassesHereList)
                {
                    if(SyncProgress != null){
                        SyncProgress.Invoke(this, new DALProgressEventArgs(conflictClassesHereList.Count, progressCounter++, "Updating Conflicts Tables"));
                    }
                    SysNameFormatMaster tempClass = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata column in c.es.Meta.Columns)
                    {
                        if (tempClass.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            tempClass.SetColumn(column.PropertyName, c.GetColumn(column.PropertyName));
                        }
                    }
                }

                // The conflict collection is saved at once and separately from the two synced
                // collections.
                conflictHereCollection.Save();
            }

            progressCounter = 0;

            if (conflictThereCollection != null)
            {
                foreach (SysNameFormatMaster h in conflictClassesThereList)
                {
                    if(SyncProgress != null){
                        SyncProgress.Invoke(this, new DALProgressEventArgs(conflictClassesThereList.Count, progressCounter++, "Updating Conflicts Tables"));
                    }
                    SysNameFormatMaster tempClass = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata column in h.es.Meta.Columns)
                    {
                        if (tempClass.es.Meta.Columns.FindByColumnName(column.PropertyName) != null)
                        {
                            tempClass.SetColumn(column.PropertyName, h.GetColumn(column.PropertyName));
                        }
                    }
                }
                conflictThereCollection.Save();
            }

            // Mark both collections as sync saves so ModifiedOn and CreatedOn are not restamped.
            this.isSyncSave = true;
            // The field is set directly on the other instance, which is allowed because it is the
            // same class.
            IncomingCollection.isSyncSave = true;
            // Each side is saved only if something changed; each Save writes its tombstones first
            // and then the rows.
            if (this.IsDirty) {
                this.Save();
            }

            if(IncomingCollection.IsDirty) {
                IncomingCollection.Save();
            }
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            timer.Stop();
            Console.WriteLine("Elapsed Time = " + timer.Elapsed);
            
            if(SyncProgress != null){
                SyncProgress.Invoke(this, new DALProgressEventArgs(10, 0, "Done"));
            }
            
            // The count of this side is reported unless it is empty. For example, 0 rows here and
            // 5 there gives 5.
            syncStats.FinalRecordCount = (this.Count != 0) ? this.Count : IncomingCollection.Count;
            syncStats.ElapsedTime = timer.Elapsed;
            
            return syncStats;
        }

        /// <summary>
        /// Saves the tombstones collection, stamps ModifiedOn and CreatedOn unless saving
        /// during a sync, then saves the collection.
        /// </summary>
        override public void Save()
        {
            try {
                // Tombstones go first, so the deletions recorded by MarkAsDeleted are stored
                // before the rows themselves are removed.
                this.GetTombstonesCollection().Save();
            }
            catch(Exception ex)
            {
                // Don't do anything, this is usually because it's a table
                // with no tombstone table, or it has no PK.
            }

            if (!this.isSyncSave)
            {
                foreach (SysNameFormatMaster item in this)
                {
                    // Modified and dirty rows both get ModifiedOn set; added rows also get
                    // CreatedOn.
                    if(item.es.IsModified) { item.ModifiedOn = System.DateTime.Now; }
                    if(item.es.IsDirty) { item.ModifiedOn = System.DateTime.Now; }
                    if(item.es.IsAdded) { item.CreatedOn = System.DateTime.Now; } 
                }
            }
            
            base.Save();
        }

        /// <summary>
        /// Discards pending tombstones and loads all rows.
        /// </summary>
        override public bool LoadAll()
        {
            // Unsaved tombstones are dropped so they do not outlive the rows that were reloaded.
            GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Discards pending tombstones and rejects the changes of the collection.
        /// </summary>
        override public void RejectChanges()
        {
            // The collection's tombstones are discarded as well as its row changes.
            GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Returns a Dictionary of the collection keyed on the PK.  Provided to expidite 
        /// data synchonization routines.  Performs a LoadAll() to ensure all data is loaded.
        /// </summary>
        /// <returns></returns>
        public Dictionary<System.Guid, SysNameFormatMaster> GetDictionary()
        {
            // Every call reloads the collection before building the map, so it reflects stored
            // data rather than unsaved edits.
            this.LoadAll();
            Dictionary<System.Guid, SysNameFormatMaster> dictionary = new Dictionary<System.Guid, SysNameFormatMaster>();

            foreach (SysNameFormatMaster entity in this)
            {
                // Value throws if a row has no FormatGUID, and Add throws if two rows share one.
                dictionary.Add(entity.FormatGUID.Value, entity);
            }
            
            return dictionary;
        }
        // Find object in collection.  Don't load the entire collection.
        public SysNameFormatMaster FindByPrimaryKey(System.Guid formatGUID)
        {
            // SingleOrDefault gives null when no row matches and throws if more than one row has
            // the key.
            return this.SingleOrDefault(e => e.FormatGUID == formatGUID);
        }
        
		#region Cast

		/// <summary>
		/// Allows you to cast an SysNameFormatMasterCollection collection object as an SysNameFormatMasterCollectionProxy object.
		/// </summary>
		static public implicit operator SysNameFormatMasterCollectionProxyStub(SysNameFormatMasterCollection coll) 
		{
			return new SysNameFormatMasterCollectionProxyStub(coll);
		}
		
		#endregion
		
	    #region SysNameFormatMasterCollectionWCFPacket Class
    
	    /// <summary>
	    /// Used to transport a SysNameFormatMasterCollection object over a WCF Connection.
	    /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        [System.Runtime.Serialization.KnownType(typeof(AldaVio.ProjectFile.DAL.SysNameFormatMaster))]
		public class SysNameFormatMasterCollectionWCFPacket : esCollectionWCFPacket<SysNameFormatMasterCollection>
	    {
			/// <summary>
			/// Unwraps the packet to the collection it carries.
			/// </summary>
			static public implicit operator SysNameFormatMasterCollection(SysNameFormatMasterCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			/// <summary>
			/// Wraps a collection in a new packet so it can be sent over WCF.
			/// </summary>
			static public implicit operator SysNameFormatMasterCollectionWCFPacket(SysNameFormatMasterCollection collection)
			{
				return new SysNameFormatMasterCollectionWCFPacket() { Collection = collection };
			}
		}
		#endregion
		
	}
}
