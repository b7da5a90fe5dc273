/*
 * Keeps two collections of related-project settings rows in step and records deletions as
 * tombstones. Sync reloads both sides into dictionaries keyed by RelProjSetGUID and applies the
 * tombstones from both sides first. It then sorts the remaining keys into add, replace and
 * conflict lists, applies them to the sides the direction allows, and saves. Save, LoadAll and
 * RejectChanges also act on the tombstone collection, which is created on first use, and the
 * isSyncSave flag tells Save to leave copied timestamps alone. Rows are matched on RelProjSetGUID
 * throughout, so that key must be set and unique.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AldaVio.ProjectFile.DAL
{


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Runtime.Serialization.CollectionDataContract]
	[System.Xml.Serialization.XmlType("RelatedProjectsSettingsCollection")]
	public class RelatedProjectsSettingsCollection : esRelatedProjectsSettingsCollection, IEnumerable<RelatedProjectsSettings>
	{
	    /// <summary>
	    /// Created on first use by GetTombstonesCollection; its DeletedPK and DeletedDate values
	    /// drive the delete passes of Sync.
	    /// </summary>
	    private AldaVio.ProjectFile.DAL.RelatedProjectsSettingsTombstonesCollection tombstonesCollection;

		public RelatedProjectsSettingsCollection() { }

		/// <summary>
		/// Only the connection name is copied from conn; the other connection settings stay as the
		/// base sets them.
		/// </summary>
		public RelatedProjectsSettingsCollection(EntitySpaces.Interfaces.esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

        /// <summary>
        /// Raised throughout Sync with a total, a position and a stage label; the total and
        /// position count only the current stage.
        /// </summary>
        public event AldaVio.ES.Common.DALSyncProgressHandler SyncProgress;

        
        /// <summary>
        /// Creates the tombstone collection on the first call and reuses it after that. It is given
        /// the same connection object as this collection, so tombstones are read and written where
        /// the rows are.
        /// </summary>
        public  AldaVio.ProjectFile.DAL.RelatedProjectsSettingsTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                this.tombstonesCollection = new AldaVio.ProjectFile.DAL.RelatedProjectsSettingsTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }
            return this.tombstonesCollection;
        }

	    /// <summary>
	    /// While true, Save does not stamp ModifiedOn or CreatedOn; Sync sets it on both
	    /// collections around its final saves.
	    /// </summary>
	    private bool isSyncSave = false;

        public bool IsSyncSave
        {
            get { return this.isSyncSave; }
            set { this.isSyncSave = value; }
        }

	    /// <summary>
	    /// This collection is "here" and IncomingCollection is "there", and rows are matched on
	    /// RelProjSetGUID. Changes go only to the sides syncDirection allows: Both or ThisIsMaster
	    /// change this collection, and Both or ThatIsMaster change IncomingCollection. Conflicting
	    /// rows are copied into each conflict collection that is non-null. Returns the counts of
	    /// changes for the affected sides, the elapsed time and a final row count.
	    /// </summary>
	    public AldaVio.ES.Common.SyncStats Sync(AldaVio.ProjectFile.DAL.RelatedProjectsSettingsCollection IncomingCollection, AldaVio.ES.Common.SyncDirection syncDirection, AldaVio.ES.Common.ConflictDirective conflictDirective, AldaVio.ProjectFile.DAL.RelatedProjectsSettingsCollection conflictHereCollection, AldaVio.ProjectFile.DAL.RelatedProjectsSettingsCollection conflictThereCollection)
		{
			System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
			sw.Start();

			AldaVio.ES.Common.SyncStats syncStats = new AldaVio.ES.Common.SyncStats();
			syncStats.CollectionName = this.es.Destination;

			// A null IncomingCollection is reported as NullReferenceException before anything is
			// loaded.
			if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");
			// With FavorThis, a missing conflict collection on either side ends the call here, and
			// the stats hold only the collection name.
			if (conflictHereCollection == null && conflictDirective == AldaVio.ES.Common.ConflictDirective.FavorThis) return syncStats;
			if (conflictThereCollection == null && conflictDirective == AldaVio.ES.Common.ConflictDirective.FavorThis) return syncStats;

			if (SyncProgress != null) SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(Count, 0, "Beginning Comparison"));

			List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings> deleteListHere = new List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings>();
			List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings> deleteListThere = new List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings>();
			List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings> addListHere = new List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings>();
			List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings> addListThere = new List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings>();
			List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings> replaceListHere = new List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings>();
			List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings> replaceListThere = new List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings>();
			List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings> conflictsHere = new List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings>();
			List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings> conflictsThere = new List<AldaVio.ProjectFile.DAL.RelatedProjectsSettings>();

			// GetDictionary calls LoadAll on each collection, so both sides are reloaded and
			// unsaved tombstone changes are rejected before the comparison.
			Dictionary<Guid, AldaVio.ProjectFile.DAL.RelatedProjectsSettings> dictionaryHere = this.GetDictionary();
			Dictionary<Guid, AldaVio.ProjectFile.DAL.RelatedProjectsSettings> dictionaryThere = IncomingCollection.GetDictionary();
			AldaVio.ProjectFile.DAL.RelatedProjectsSettingsTombstonesCollection HereTombstones = GetTombstonesCollection();
			AldaVio.ProjectFile.DAL.RelatedProjectsSettingsTombstonesCollection ThereTombstones = IncomingCollection.GetTombstonesCollection();
			HereTombstones.LoadAll();
			ThereTombstones.LoadAll();

		    // A tombstone on this side removes the row from both sides. A matching key in either
		    // dictionary goes to that side's delete list and is taken out of the dictionary, so
		    // the add and replace passes below never bring it back. A row edited after the
		    // deletion (ModifiedOn later than DeletedDate) is still deleted but is also listed as
		    // a conflict. Tombstones with a null DeletedPK are skipped.
		    foreach (AldaVio.ProjectFile.DAL.RelatedProjectsSettingsTombstones deleteHere in HereTombstones)
		    {
		        if (deleteHere.DeletedPK != null && dictionaryHere.ContainsKey(deleteHere.DeletedPK.Value))
		        {
		            if (dictionaryHere[deleteHere.DeletedPK.Value].ModifiedOn > deleteHere.DeletedDate)
		            {
		                conflictsHere.Add(dictionaryHere[deleteHere.DeletedPK.Value]);
		            }
		            deleteListHere.Add(dictionaryHere[deleteHere.DeletedPK.Value]);
		            dictionaryHere.Remove(deleteHere.DeletedPK.Value);
		        }
		        if (deleteHere.DeletedPK != null && dictionaryThere.ContainsKey(deleteHere.DeletedPK.Value))
		        {
		            if (dictionaryThere[deleteHere.DeletedPK.Value].ModifiedOn > deleteHere.DeletedDate)
		            {
		                conflictsThere.Add(dictionaryThere[deleteHere.DeletedPK.Value]);
		            }
		            deleteListThere.Add(dictionaryThere[deleteHere.DeletedPK.Value]);
		            dictionaryThere.Remove(deleteHere.DeletedPK.Value);
		        }
		    }

		    // Tombstones from the incoming side get the same handling. A key already removed by
		    // the pass above no longer matches, so a deletion recorded on both sides is counted
		    // once.
		    foreach (AldaVio.ProjectFile.DAL.RelatedProjectsSettingsTombstones deleteThere in ThereTombstones)
		    {
		        if (deleteThere.DeletedPK != null && dictionaryHere.ContainsKey(deleteThere.DeletedPK.Value))
		        {
		            if (dictionaryHere[deleteThere.DeletedPK.Value].ModifiedOn > deleteThere.DeletedDate)
		            {
		                conflictsHere.Add(dictionaryHere[deleteThere.DeletedPK.Value]);
		            }
		            deleteListHere.Add(dictionaryHere[deleteThere.DeletedPK.Value]);
		            dictionaryHere.Remove(deleteThere.DeletedPK.Value);
		        }
		        if (deleteThere.DeletedPK != null && dictionaryThere.ContainsKey(deleteThere.DeletedPK.Value))
		        {
		            if (dictionaryThere[deleteThere.DeletedPK.Value].ModifiedOn > deleteThere.DeletedDate)
		            {
		                conflictsThere.Add(dictionaryThere[deleteThere.DeletedPK.Value]);
		            }
		            deleteListThere.Add(dictionaryThere[deleteThere.DeletedPK.Value]);
		            dictionaryThere.Remove(deleteThere.DeletedPK.Value);
		        }
		    }

            // Keys left only here are added there. Keys on both sides are replaced there when this
            // copy is newer by more than one second. For example, here at t+3 s and there at t+1 s
            // differ by 2 s, so the row goes to replaceListThere, while a gap of 0.8 s counts as
            // equal. A null ModifiedOn on either side makes the comparison false, so .Value below
            // runs only when both are set.
            foreach (KeyValuePair<Guid, AldaVio.ProjectFile.DAL.RelatedProjectsSettings> pair in dictionaryHere)
            {
                if (!dictionaryThere.ContainsKey(pair.Key)) addListThere.Add(pair.Value);
                if (dictionaryThere.ContainsKey(pair.Key))
                {
                    if (pair.Value.ModifiedOn > dictionaryThere[pair.Key].ModifiedOn)
                    {
                        if ((pair.Value.ModifiedOn.Value - dictionaryThere[pair.Key].ModifiedOn.Value).TotalSeconds > 1) replaceListThere.Add(dictionaryHere[pair.Key]);
                    }
                }
            }

            // Mirror of the pass above: it fills addListHere and replaceListHere from the incoming
            // side.
            foreach (KeyValuePair<Guid, AldaVio.ProjectFile.DAL.RelatedProjectsSettings> pair in dictionaryThere)
            {
                if (!dictionaryHere.ContainsKey(pair.Key)) addListHere.Add(pair.Value);
                if (dictionaryHere.ContainsKey(pair.Key))
                {
                    if (pair.Value.ModifiedOn > dictionaryHere[pair.Key].ModifiedOn)
                    {
                        if ((pair.Value.ModifiedOn.Value - dictionaryHere[pair.Key].ModifiedOn.Value).TotalSeconds > 1) replaceListHere.Add(dictionaryThere[pair.Key]);
                    }
                }
            }

			syncStats.CollectionName = this.es.Destination;
			// The | joins two bool comparisons, so it gives the same result as ||. This side's
			// counts are filled only when the direction lets this side change; otherwise they stay
			// as SyncStats sets them.
			if (syncDirection == AldaVio.ES.Common.SyncDirection.Both | syncDirection == AldaVio.ES.Common.SyncDirection.ThisIsMaster)
			{
				syncStats.RecordsAddedHere = addListHere.Count;
				syncStats.RecordsConflictingHere = conflictsHere.Count;
				syncStats.RecordsDeletedHere = deleteListHere.Count;
				syncStats.RecordsUpdatedHere = replaceListHere.Count;
			}
			if (syncDirection == AldaVio.ES.Common.SyncDirection.Both | syncDirection == AldaVio.ES.Common.SyncDirection.ThatIsMaster)
			{
				syncStats.RecordsAddedThere = addListThere.Count;
				syncStats.RecordsConflictingThere = conflictsThere.Count;
				syncStats.RecordsDeletedThere = deleteListThere.Count;
				syncStats.RecordsUpdatedThere = replaceListThere.Count;
			}
			syncStats.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + deleteListHere.Count);
            Console.WriteLine("ThatDeleteList = " + deleteListThere.Count);
            Console.WriteLine("AddToThisList = " + addListHere.Count);
            Console.WriteLine("AddToThatList = " + addListThere.Count);
            Console.WriteLine("ReplaceinThisList = " + replaceListHere.Count);
            Console.WriteLine("ReplaceInThatList = " + replaceListThere.Count);
            Console.WriteLine("ConflictsThis = " + conflictsHere.Count);
            Console.WriteLine("ConflictsThat = " + conflictsThere.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed);

			int i = 0;
			int count = 0;

			if (syncDirection == AldaVio.ES.Common.SyncDirection.Both | syncDirection == AldaVio.ES.Common.SyncDirection.ThisIsMaster)
			{
				// Rows are only marked as deleted here; the deletes are written when the
				// collections are saved at the end.
				for (int j = deleteListHere.Count - 1; j >= 0; j--)
				{
					if (SyncProgress != null) SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(deleteListHere.Count - 1, count, "Deleting Items in This"));
					deleteListHere[j].MarkAsDeleted();
					count++;
				}
			}
			count = 0;
			if (syncDirection == AldaVio.ES.Common.SyncDirection.Both | syncDirection == AldaVio.ES.Common.SyncDirection.ThatIsMaster)
			{
				for (int j = deleteListThere.Count - 1; j >= 0; j--)
				{
					if (SyncProgress != null) SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(deleteListThere.Count - 1, count, "Deleting Items in That"));
					deleteListThere[j].MarkAsDeleted();
					count++;
				}
			}
			i = 0;
			if (syncDirection == AldaVio.ES.Common.SyncDirection.Both | syncDirection == AldaVio.ES.Common.SyncDirection.ThisIsMaster)
			{
				foreach (AldaVio.ProjectFile.DAL.RelatedProjectsSettings addHere in addListHere)
				{
					if (SyncProgress != null) SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(addListHere.Count, i++, "Adding Items in This"));
					// Every column is copied by property name, the key included, so the new row
					// keeps the incoming RelProjSetGUID, ModifiedOn and CreatedOn.
					AldaVio.ProjectFile.DAL.RelatedProjectsSettings addNew = this.AddNew();
					for (int j = 0; j < addHere.es.Meta.Columns.Count; j++)
					{
						addNew.SetColumn(addHere.es.Meta.Columns[j].PropertyName, addHere.GetColumn(addHere.es.Meta.Columns[j].PropertyName));
					}
				}
			}
			if (syncDirection == AldaVio.ES.Common.SyncDirection.Both | syncDirection == AldaVio.ES.Common.SyncDirection.ThatIsMaster)
			{
				i = 0;
				foreach (AldaVio.ProjectFile.DAL.RelatedProjectsSettings addThere in addListThere)
				{
					if (SyncProgress != null) SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(addListThere.Count, i++, "Adding Items in That"));
					AldaVio.ProjectFile.DAL.RelatedProjectsSettings addNew = IncomingCollection.AddNew();
					for (int j = 0; j < addThere.es.Meta.Columns.Count; j++)
					{
						addNew.SetColumn(addThere.es.Meta.Columns[j].PropertyName, addThere.GetColumn(addThere.es.Meta.Columns[j].PropertyName));
					}
				}
			}
			if (syncDirection == AldaVio.ES.Common.SyncDirection.Both | syncDirection == AldaVio.ES.Common.SyncDirection.ThisIsMaster)
			{
				i = 0;
				foreach (AldaVio.ProjectFile.DAL.RelatedProjectsSettings replaceHere in replaceListHere)
				{
					if (SyncProgress != null) SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(replaceListHere.Count, i++, "Replacing Items in This"));
					Guid replacementKey = replaceHere.RelProjSetGUID.Value;
					// The key came from a row present on both sides, so the lookup finds the
					// existing row here; SingleOrDefault would throw if the key were duplicated.
					AldaVio.ProjectFile.DAL.RelatedProjectsSettings replacement = this.FindByPrimaryKey(replacementKey);
					for (int j = 0; j < replaceHere.es.Meta.Columns.Count; j++)
					{
						// Key columns are skipped, so the matched row keeps its identity while
						// every other value, timestamps included, is overwritten.
						if (!replaceHere.es.Meta.Columns[j].IsInPrimaryKey)
						{
							replacement.SetColumn(replaceHere.es.Meta.Columns[j].PropertyName, replaceHere.GetColumn(replaceHere.es.Meta.Columns[j].PropertyName));
						}
					}

				}
			}
			if (syncDirection == AldaVio.ES.Common.SyncDirection.Both | syncDirection == AldaVio.ES.Common.SyncDirection.ThatIsMaster)
			{
				i = 0;
				foreach (AldaVio.ProjectFile.DAL.RelatedProjectsSettings replaceThere in replaceListThere)
				{
					if (SyncProgress != null) SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(replaceListThere.Count, i++, "Replacing Items in That"));
					Guid replacementKey = replaceThere.RelProjSetGUID.Value;
					AldaVio.ProjectFile.DAL.RelatedProjectsSettings replacement = IncomingCollection.FindByPrimaryKey(replacementKey);
					for (int j = 0; j < replaceThere.es.Meta.Columns.Count; j++)
					{
						if (!replaceThere.es.Meta.Columns[j].IsInPrimaryKey) replacement.SetColumn(replaceThere.es.Meta.Columns[j].PropertyName, replaceThere.GetColumn(replaceThere.es.Meta.Columns[j].PropertyName));
					}
				}
			}
			i = 0;
			// Conflicts are copied and saved whenever a conflict collection is given, whatever the
			// direction, and before either main collection is saved.
			if (conflictHereCollection != null)
			{
				foreach (AldaVio.ProjectFile.DAL.RelatedProjectsSettings conflictHere in conflictsHere)
				{
					if (SyncProgress != null) SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(conflictsHere.Count, i++, "Updating Conflicts Tables"));
					AldaVio.ProjectFile.DAL.RelatedProjectsSettings addNew = conflictHereCollection.AddNew();
					for (int j = 0; j < conflictHere.es.Meta.Columns.Count; j++)
					{
						addNew.SetColumn(conflictHere.es.Meta.Columns[j].PropertyName, conflictHere.GetColumn(conflictHere.es.Meta.Columns[j].PropertyName));
					}
				}
				conflictHereCollection.Save();
			}
			i = 0;
			if (conflictThereCollection != null)
			{
				foreach (AldaVio.ProjectFile.DAL.RelatedProjectsSettings conflictThere in conflictsThere)
				{
					if (SyncProgress != null) SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(conflictsThere.Count, i++, "Updating Conflicts Tables"));
					AldaVio.ProjectFile.DAL.RelatedProjectsSettings addNew = conflictThereCollection.AddNew();
					for (int j = 0; j < conflictThere.es.Meta.Columns.Count; j++)
					{
						addNew.SetColumn(conflictThere.es.Meta.Columns[j].PropertyName, conflictThere.GetColumn(conflictThere.es.Meta.Columns[j].PropertyName));
					}
				}
				conflictThereCollection.Save();
			}

            // The flag stops Save from restamping ModifiedOn and CreatedOn with the current time,
            // so copied rows keep the timestamps they had on the other side and the next Sync does
            // not see them as newer. Each side is saved only if it has pending changes.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
			if (this.IsDirty) this.Save();
			if (IncomingCollection.IsDirty) IncomingCollection.Save();
		    this.isSyncSave = false;
		    IncomingCollection.isSyncSave = false;

			sw.Stop();
			Console.WriteLine("Elapsed Time = " + sw.Elapsed);
			if (SyncProgress != null) SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(10, 0, "Done"));
            
            // Uses this collection's count unless it is empty, and the incoming count otherwise;
            // for example, 0 rows here and 12 there reports 12.
            syncStats.FinalRecordCount = (this.Count != 0) ? this.Count : IncomingCollection.Count;
			syncStats.ElapsedTime = sw.Elapsed;
			return syncStats;
		}

		/// <summary>
		/// Saves the tombstones first and ignores any exception from that save, so the rows are
		/// still saved. Outside a sync save, each modified or dirty row gets ModifiedOn set to the
		/// current local time and each added row gets CreatedOn set, before base.Save writes them.
		/// </summary>
		public override void Save()
		{
		    try
		    {
		        this.GetTombstonesCollection().Save();
		    }
		    catch (Exception) { }
            if (!isSyncSave)
            {
                foreach (AldaVio.ProjectFile.DAL.RelatedProjectsSettings row in this)
                {
                    if (row.es.IsModified) row.ModifiedOn = DateTime.Now;
                    if (row.es.IsDirty) row.ModifiedOn = DateTime.Now;
                    if (row.es.IsAdded) row.CreatedOn = DateTime.Now;
                }
            }
			base.Save();
		}

		/// <summary>
		/// Discards pending changes in the tombstone collection, then reloads the rows through the
		/// base LoadAll.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Undoes pending tombstones along with the row changes, so a rejected delete leaves no
		/// tombstone behind.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads the collection through LoadAll, then maps each row by RelProjSetGUID. A
		/// duplicate key makes Dictionary.Add throw ArgumentException, and a row with a null key
		/// throws InvalidOperationException from .Value.
		/// </summary>
		public Dictionary<Guid, AldaVio.ProjectFile.DAL.RelatedProjectsSettings> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, AldaVio.ProjectFile.DAL.RelatedProjectsSettings> dictionary = new Dictionary<Guid, AldaVio.ProjectFile.DAL.RelatedProjectsSettings>();
			foreach (AldaVio.ProjectFile.DAL.RelatedProjectsSettings obj in this)
			{
				dictionary.Add(obj.RelProjSetGUID.Value, obj);
			}
			return dictionary;
		}

		/// <summary>
		/// Scans the loaded rows in order. Returns null when no row matches and throws
		/// InvalidOperationException when more than one does.
		/// </summary>
		public AldaVio.ProjectFile.DAL.RelatedProjectsSettings FindByPrimaryKey(Guid relProjSetGUID)
		{
            return this.SingleOrDefault(e => e.RelProjSetGUID == relProjSetGUID);
		}

		#region IEnumerable<RelatedProjectsSettings> Members

		#endregion
	
		#region Collection Related Functions

		/// <summary>
		/// Wraps the collection in its proxy stub wherever a stub is expected.
		/// </summary>
		public static implicit operator RelatedProjectsSettingsCollectionProxyStub(RelatedProjectsSettingsCollection coll)
		{
			return new RelatedProjectsSettingsCollectionProxyStub(coll);
		}

		/// <summary>
		/// Carries the collection as a data contract. The two implicit conversions below let a
		/// packet and a collection stand in for each other.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute]
		[System.Runtime.Serialization.KnownType(typeof(AldaVio.ProjectFile.DAL.RelatedProjectsSettings))]
		public class RelatedProjectsSettingsCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<RelatedProjectsSettingsCollection>
		{
			public static implicit operator RelatedProjectsSettingsCollection(RelatedProjectsSettingsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator RelatedProjectsSettingsCollectionWCFPacket(RelatedProjectsSettingsCollection collection)
			{
				var packet = new RelatedProjectsSettingsCollectionWCFPacket();
				packet.Collection = collection;
				return packet;
			}
		}
		#endregion
	}
}
