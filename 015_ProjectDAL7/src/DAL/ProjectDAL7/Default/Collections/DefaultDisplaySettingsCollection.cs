/*
 * Synchronizes two sets of default display settings records, keyed by their GUID, between this
 * collection and an incoming one. Sync loads both sides and their tombstone tables and turns each
 * tombstone into a deletion, flagging records edited after the delete as conflicts. It then queues
 * additions for keys found on one side only, and replacements where one copy is more than a second
 * newer. The sync direction decides which side receives changes, and conflict copies go to
 * collections the caller supplies. The isSyncSave flag is raised around the final saves so that
 * Save keeps the copied timestamps instead of stamping the current time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using System.Data.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("DefaultDisplaySettingsCollection")]
	[CollectionDataContract]
	public class DefaultDisplaySettingsCollection : esDefaultDisplaySettingsCollection, IEnumerable<DefaultDisplaySettings>
	{
		/// <summary>
		/// Created on first use by GetTombstonesCollection and shares this collection's connection;
		/// LoadAll, RejectChanges and Save act on it alongside the main rows.
		/// </summary>
		private DefaultDisplaySettingsTombstonesCollection tombstonesCollection;
        /// <summary>
        /// While true, Save leaves ModifiedOn and CreatedOn untouched; Sync sets it on both
        /// collections only around its own saves.
        /// </summary>
        private bool isSyncSave = false;

		public DefaultDisplaySettingsCollection()
		{
		}
        /// <summary>
        /// Copies only the connection name from the given element onto this collection's
        /// connection.
        /// </summary>
        public DefaultDisplaySettingsCollection(esConnectionElement conn)
        {
            this.es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Wraps the collection for transfer as a WCF data contract; the two implicit conversions
        /// let a packet and a collection stand in for each other.
        /// </summary>
        [DataContract]
        [KnownType(typeof(DefaultDisplaySettings))]
        public class DefaultDisplaySettingsCollectionWCFPacket : esCollectionWCFPacket<DefaultDisplaySettingsCollection>
        {
            public static implicit operator DefaultDisplaySettingsCollection(DefaultDisplaySettingsCollectionWCFPacket packet)
            {
                return packet.Collection;
            }

            public static implicit operator DefaultDisplaySettingsCollectionWCFPacket(DefaultDisplaySettingsCollection collection)
            {
                DefaultDisplaySettingsCollectionWCFPacket packet = new DefaultDisplaySettingsCollectionWCFPacket();
                packet.Collection = collection;
                return packet;
            }
        }

        
        /// <summary>
        /// Raised throughout Sync with a total, a current index and a stage message; the closing
        /// "Done" event reports a total of 10 and an index of 0.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// Creates the tombstone collection lazily on the first call and hands it the same
        /// connection object, so tombstones are read and written against the same store as the
        /// records.
        /// </summary>
        public DefaultDisplaySettingsTombstonesCollection GetTombstonesCollection()
        {
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new DefaultDisplaySettingsTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }

            return this.tombstonesCollection;
        }

        /// <summary>
        /// Read by Save to decide whether to restamp timestamps; set it to true before saving
        /// copied rows whose timestamps must be kept.
        /// </summary>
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
		/// Here means this collection and There means IncomingCollection. The returned stats only
		/// report the work. The changes themselves are applied to both collections and to the
		/// conflict collections and saved before returning. Both sides are reloaded from storage by
		/// GetDictionary first, so the comparison works on stored rows.
		/// </summary>
		public SyncStats Sync(DefaultDisplaySettingsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, DefaultDisplaySettingsCollection conflictHereCollection, DefaultDisplaySettingsCollection conflictThereCollection)
		{

			Stopwatch sw = new Stopwatch();
			sw.Start();

			SyncStats s = new SyncStats();
			s.CollectionName = this.es.Destination;

			if (IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// With StoreConflictHere both conflict collections are required; if either is missing,
			// the method returns before touching anything, with only CollectionName set in the
			// stats.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.StoreConflictHere)
				return s;

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.StoreConflictHere)
				return s;

			if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));


			// Each side gets its own delete, add, replace and conflict list. The lists are filled
			// during the scan and applied only afterwards, so the dictionaries are not changed
			// while they are being enumerated.
			List<DefaultDisplaySettings> deleteMeListHere = new List<DefaultDisplaySettings>();
			List<DefaultDisplaySettings> deleteMeListThere = new List<DefaultDisplaySettings>();

		    List<DefaultDisplaySettings> addMeListHere = new List<DefaultDisplaySettings>();
		    List<DefaultDisplaySettings> addMeListThere = new List<DefaultDisplaySettings>();

		    List<DefaultDisplaySettings> replaceMeListHere = new List<DefaultDisplaySettings>();
		    List<DefaultDisplaySettings> replaceMeListThere = new List<DefaultDisplaySettings>();

		    List<DefaultDisplaySettings> conflictsHere = new List<DefaultDisplaySettings>();
		    List<DefaultDisplaySettings> conflictsThere = new List<DefaultDisplaySettings>();

			// GetDictionary calls LoadAll, which also rejects pending tombstone changes, and it
			// throws if two records share a GUID or one has a null GUID.
			Dictionary<Guid, DefaultDisplaySettings> dictionaryHere = this.GetDictionary();
			Dictionary<Guid, DefaultDisplaySettings> dictionaryThere = IncomingCollection.GetDictionary();

            // Process tombstones!
            DefaultDisplaySettingsTombstonesCollection tombstonesCollectionHere = this.GetTombstonesCollection();
            DefaultDisplaySettingsTombstonesCollection tombstonesCollectionThere = IncomingCollection.GetTombstonesCollection();

            // Tombstones from both sides are loaded, and a tombstone on either side deletes the
            // matching record on both sides.
            tombstonesCollectionHere.LoadAll();
            tombstonesCollectionThere.LoadAll();

            foreach (DefaultDisplaySettingsTombstones t in tombstonesCollectionHere)
            {
                if (t.DeletedPK != null)
                {
                    // A record modified after the tombstone's DeletedDate is recorded as a
                    // conflict but is deleted anyway. Removing it from the dictionary keeps the
                    // add and replace passes below from restoring or updating it.
                    if (dictionaryHere.ContainsKey((Guid)t.DeletedPK))
                    {
                        if (dictionaryHere[(Guid)t.DeletedPK].ModifiedOn > t.DeletedDate)
                            conflictsHere.Add(dictionaryHere[(Guid)t.DeletedPK]);
                        
                        deleteMeListHere.Add(dictionaryHere[(Guid)t.DeletedPK]);
                        dictionaryHere.Remove((Guid)t.DeletedPK);
                    }
                                                    
                    if(dictionaryThere.ContainsKey((Guid)t.DeletedPK))
                    {
                        if (dictionaryThere[(Guid)t.DeletedPK].ModifiedOn > t.DeletedDate)
                            conflictsThere.Add(dictionaryThere[(Guid)t.DeletedPK]);
                        
                        deleteMeListThere.Add(dictionaryThere[(Guid)t.DeletedPK]);
                        dictionaryThere.Remove((Guid)t.DeletedPK);
                    }
                }
            }
            // Same handling for tombstones that came with IncomingCollection; a key already
            // removed by the first loop is not found again, so it is not queued twice.
            foreach (DefaultDisplaySettingsTombstones t in tombstonesCollectionThere)
            {
                if (t.DeletedPK != null)
                {
                    if(dictionaryHere.ContainsKey((Guid)t.DeletedPK))
                    {
                        if (dictionaryHere[(Guid)t.DeletedPK].ModifiedOn > t.DeletedDate)
                            conflictsHere.Add(dictionaryHere[(Guid)t.DeletedPK]);

                        deleteMeListHere.Add(dictionaryHere[(Guid)t.DeletedPK]);
                        dictionaryHere.Remove((Guid)t.DeletedPK);
                    }

                    if (dictionaryThere.ContainsKey((Guid)t.DeletedPK))
                    {
                        if (dictionaryThere[(Guid)t.DeletedPK].ModifiedOn > t.DeletedDate)
                            conflictsThere.Add(dictionaryThere[(Guid)t.DeletedPK]);

                        deleteMeListThere.Add(dictionaryThere[(Guid)t.DeletedPK]);
                        dictionaryThere.Remove((Guid)t.DeletedPK);
                    }
                }
            }

			// Process Here:
			foreach (KeyValuePair<Guid, DefaultDisplaySettings> kvp in dictionaryHere)
			{
                // A key missing on the other side is queued to be added there.
                if (!dictionaryThere.ContainsKey(kvp.Key))
					addMeListThere.Add(kvp.Value);

                if (dictionaryThere.ContainsKey(kvp.Key))
                {
					if (kvp.Value.ModifiedOn > dictionaryThere[kvp.Key].ModifiedOn)
					{
						TimeSpan ts = (TimeSpan)(kvp.Value.ModifiedOn - dictionaryThere[kvp.Key].ModifiedOn);

						// Replacement needs the newer copy to lead by more than one second. Here
						// at 10:00:02.0 against there at 10:00:00.5 gives 1.5 s, so there is
						// replaced. A 0.8 s lead is ignored.
						if (ts.TotalSeconds > 1.0)
							replaceMeListThere.Add(dictionaryHere[kvp.Key]);
					}
                }
			}

            // Process there:
			foreach (KeyValuePair<Guid, DefaultDisplaySettings> kvp in dictionaryThere)
			{
                // Mirror of the pass above; a key on both sides whose ModifiedOn values are within
                // a second of each other is left alone by both passes.
                if (!dictionaryHere.ContainsKey(kvp.Key))
					addMeListHere.Add(kvp.Value);

				if (dictionaryHere.ContainsKey(kvp.Key))
				{
					if (kvp.Value.ModifiedOn > dictionaryHere[kvp.Key].ModifiedOn)
					{
						TimeSpan ts = (TimeSpan)(kvp.Value.ModifiedOn - dictionaryHere[kvp.Key].ModifiedOn);

						if (ts.TotalSeconds > 1.0)
							replaceMeListHere.Add(dictionaryThere[kvp.Key]);
					}
                }
			}

            s.CollectionName = this.es.Destination;            
            
            // Counts for a side are filled only when the direction writes to that side; otherwise
            // they stay unset.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.StoreHere)
            {
                s.RecordsAddedHere = addMeListHere.Count;
                s.RecordsConflictingHere = conflictsHere.Count;
                s.RecordsDeletedHere = deleteMeListHere.Count;
                s.RecordsUpdatedHere = replaceMeListHere.Count;
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.StoreThere)
            {
                s.RecordsAddedThere = addMeListThere.Count;
                s.RecordsConflictingThere = conflictsThere.Count;
                s.RecordsDeletedThere = deleteMeListThere.Count;
                s.RecordsUpdatedThere = replaceMeListThere.Count;
            }

            s.SyncDirection = syncDirection;

			// The planned counts and the time taken by the scan are written to the console.
			Console.WriteLine("ThisDeleteList = " + deleteMeListHere.Count.ToString());
			Console.WriteLine("ThatDeleteList = " + deleteMeListThere.Count.ToString());
			Console.WriteLine("AddToThisList = " + addMeListHere.Count.ToString());
			Console.WriteLine("AddToThatList = " + addMeListThere.Count.ToString());
			Console.WriteLine("ReplaceinThisList = " + replaceMeListHere.Count.ToString());
			Console.WriteLine("ReplaceInThatList = " + replaceMeListThere.Count.ToString());
			Console.WriteLine("ConflictsThis = " + conflictsHere.Count.ToString());
			Console.WriteLine("ConflictsThat = " + conflictsThere.Count.ToString());
			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

            int i = 0;
            int j = 0;

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.StoreHere)
			{
				// Deletes run backwards over the list and only mark entities; the rows are removed
				// when the collections are saved below.
				for(int k = deleteMeListHere.Count-1; k >=0; k--)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(deleteMeListHere.Count - 1, j, "Deleting Items in This"));

					deleteMeListHere[k].MarkAsDeleted();
					j++;
				}
			}

			j = 0;
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.StoreThere)
			{
				for (int k = deleteMeListThere.Count - 1; k >= 0; k--)
				{
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(deleteMeListThere.Count - 1, j, "Deleting Items in That"));

					deleteMeListThere[k].MarkAsDeleted();
					j++;
				}
			}

			i=0;
            
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.StoreHere)
            {
                foreach (DefaultDisplaySettings d in addMeListHere)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(addMeListHere.Count, i++, "Adding Items in This"));	

                    // New entities are filled column by column by PropertyName, copying only
                    // columns the target's metadata also has. This includes the primary key, so
                    // the record keeps its GUID on the other side.
                    DefaultDisplaySettings item = this.AddNew();

                    foreach (esColumnMetadata meta in d.es.Meta.Columns)
                    {
                        if (item.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
                        {
                            item.SetColumn(meta.PropertyName, d.GetColumn(meta.PropertyName));
                        }
                    }
                }
            }
            
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.StoreThere)
            {
                i = 0;
                
                foreach (DefaultDisplaySettings d in addMeListThere)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(addMeListThere.Count, i++, "Adding Items in That"));

                    DefaultDisplaySettings item = IncomingCollection.AddNew();

                    foreach (esColumnMetadata meta in d.es.Meta.Columns)
                    {
                        if (item.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
                        {
                            item.SetColumn(meta.PropertyName, d.GetColumn(meta.PropertyName));
                        }
                    }
                }
			}

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.StoreHere)
            {
                i = 0;
                foreach (DefaultDisplaySettings d in replaceMeListHere)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(replaceMeListHere.Count, i++, "Replacing Items in This"));	

                    // The existing entity is found by GUID and every non-key column is
                    // overwritten, so the newer copy wins wholesale, including its ModifiedOn.
                    DefaultDisplaySettings item = this.FindByPrimaryKey((Guid)d.DefaultDisplaySettingsGUID);

                    foreach (esColumnMetadata meta in d.es.Meta.Columns)
                    {
                        if (!meta.IsInPrimaryKey)
                        {
                            if (item.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
                            {
                                item.SetColumn(meta.PropertyName, d.GetColumn(meta.PropertyName));
                            }
                        }
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.StoreThere)
            {
                i = 0;
                foreach (DefaultDisplaySettings d in replaceMeListThere)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(replaceMeListThere.Count, i++, "Replacing Items in That"));	

                    DefaultDisplaySettings item = IncomingCollection.FindByPrimaryKey((Guid)d.DefaultDisplaySettingsGUID);

                    foreach (esColumnMetadata meta in d.es.Meta.Columns)
                    {
                        if (!meta.IsInPrimaryKey)
                        {
                            if (item.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
                            {
                                item.SetColumn(meta.PropertyName, d.GetColumn(meta.PropertyName));
                            }
                        }
                    }
                }
			}

			i=0;
			// Conflict copies are written and saved whenever a conflict collection is supplied,
			// whatever syncDirection is.
			if (conflictHereCollection != null)
			{
                foreach (DefaultDisplaySettings d in conflictsHere)
                {
					if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(conflictsHere.Count, i++, "Updating Conflicts Tables"));

					DefaultDisplaySettings item = conflictHereCollection.AddNew();

                    foreach (esColumnMetadata meta in d.es.Meta.Columns)
                    {
                        if (item.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
                        {
                            item.SetColumn(meta.PropertyName, d.GetColumn(meta.PropertyName));
                        }
                    }
                }

                conflictHereCollection.Save();
			}

			i=0;
			if (conflictThereCollection != null)
			{
				foreach (DefaultDisplaySettings d in conflictsThere)
				{
					if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(conflictsThere.Count, i++, "Updating Conflicts Tables"));	

					DefaultDisplaySettings item = conflictThereCollection.AddNew();

                    foreach (esColumnMetadata meta in d.es.Meta.Columns)
                    {
                        if (item.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
                        {
                            item.SetColumn(meta.PropertyName, d.GetColumn(meta.PropertyName));
                        }
                    }
                }

                conflictThereCollection.Save();
			}

            // Raising isSyncSave on both sides makes Save keep the copied ModifiedOn and CreatedOn
            // values. Without it, the saved rows would get the current time and look newer than
            // their source on the next sync.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // Each side is saved only if it has pending changes; Save also saves that side's
            // tombstone collection first.
            if (this.IsDirty)
                this.Save();

            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            isSyncSave = false;
            IncomingCollection.isSyncSave = false;
			sw.Stop();
			Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));	

            
            // When this collection is empty, FinalRecordCount falls back to the incoming side's
            // count.
            s.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
            s.ElapsedTime = sw.Elapsed;

			return s;
		}

        /// <summary>
        /// Tombstones are saved first, and any exception from doing so is swallowed, so a tombstone
        /// failure does not stop the record save.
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

            // Outside a sync save, modified or dirty entities get ModifiedOn set to now and added
            // ones get CreatedOn set to now; ModifiedOn drives the newer-than comparison in Sync.
            if (!isSyncSave)
            {
                foreach (DefaultDisplaySettings d in this)
                {
                    if (d.es.IsModified)
                        d.ModifiedOn = DateTime.Now;

                    if (d.es.IsDirty)
                        d.ModifiedOn = DateTime.Now;

                    if (d.es.IsAdded)
                        d.CreatedOn = DateTime.Now;
                }
            }

            base.Save();
        }

        

        /// <summary>
        /// Pending tombstone changes are discarded before the records are reloaded.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Reverts pending tombstone changes together with the record changes.
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

		/// <summary>
		/// Reloads from storage and keys each record by its GUID; Dictionary.Add throws on a
		/// duplicate GUID, and the cast throws on a null one.
		/// </summary>
		public Dictionary<Guid, DefaultDisplaySettings> GetDictionary()
		{
            this.LoadAll();
			Dictionary<Guid, DefaultDisplaySettings> dictionary = new Dictionary<Guid, DefaultDisplaySettings>();

			foreach (DefaultDisplaySettings item in this)
			{
				dictionary.Add((Guid)item.DefaultDisplaySettingsGUID, item);
			}

			return dictionary;
		}

		/// <summary>
		/// Scans the in-memory items linearly; returns null when no item matches and throws if more
		/// than one does.
		/// </summary>
		public DefaultDisplaySettings FindByPrimaryKey(System.Guid defaultDisplaySettingsGUID)
		{
			return this.SingleOrDefault(e => e.DefaultDisplaySettingsGUID == defaultDisplaySettingsGUID);
		}

        /// <summary>
        /// Wraps the collection in its proxy stub wherever a stub is expected.
        /// </summary>
        public static implicit operator DefaultDisplaySettingsCollectionProxyStub(DefaultDisplaySettingsCollection coll)
        {
            return new DefaultDisplaySettingsCollectionProxyStub(coll);
        }
	}
}
