/*
 * Merges this collection of RelatedProjects rows with an incoming collection and applies the
 * result to both databases. Sync reloads both sides into GUID-keyed dictionaries and applies each
 * side's tombstones first, so deleted keys drop out of the comparison. It sorts the remaining keys
 * into add, replace and conflict lists, applies the lists that the sync direction allows, and
 * saves both sides. Save stamps CreatedOn and ModifiedOn with the local time unless IsSyncSave is
 * set. Sync sets that flag around its own saves so that timestamps copied from the other side
 * survive. LoadAll and RejectChanges also drop pending changes in the tombstones collection, which
 * is created on first use with this collection's connection.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Linq;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("RelatedProjectsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	public class RelatedProjectsCollection : esRelatedProjectsCollection, IEnumerable<RelatedProjects>
	{
		/// <summary>
		/// Built on first use by GetTombstonesCollection, which gives it this collection's
		/// connection, so tombstones are read from and saved to the same database as the rows.
		/// </summary>
		private RelatedProjectsTombstonesCollection tombstonesCollection;
		/// <summary>
		/// When true, Save leaves CreatedOn and ModifiedOn as they are; Sync sets it on both
		/// collections only around its final two saves.
		/// </summary>
		private bool isSyncSave = false;

		#region Collection Class Constructors

		public RelatedProjectsCollection()
		{
		}

		/// <summary>
		/// Only the connection name is taken from conn; no other setting of the element is assigned
		/// here.
		/// </summary>
		public RelatedProjectsCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		#endregion

		#region Sync Event Code

		/// <summary>
		/// Sync raises this with a total, a current number and a message: once at the start, once
		/// per item it applies, and once at the end. Each raise is guarded by a null check, so no
		/// subscriber is needed.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;

		#endregion

		#region Instance Methods

		public RelatedProjectsTombstonesCollection GetTombstonesCollection()
		{
			if (this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new RelatedProjectsTombstonesCollection(); ;
				// The connection is assigned before the first LoadAll or Save, so tombstones come
				// from the same database as the rows.
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;

		}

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
		/// conflictHereCollection and conflictThereCollection receive copies of rows that were
		/// modified after a tombstone for their key. With SaveToConflictTables, either one being
		/// null ends the call before anything is loaded, returning stats with only CollectionName
		/// filled.
		/// </summary>
		public SyncStats Sync(
			RelatedProjectsCollection IncomingCollection,
			SyncDirection syncDirection,
			ConflictDirective conflictDirective,
			RelatedProjectsCollection conflictHereCollection,
			RelatedProjectsCollection conflictThereCollection
		)
		{
			System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();

			var RET_VAL = new SyncStats();
			watch.Start();

			RET_VAL.CollectionName = this.es.Destination;

			if (IncomingCollection == null)
			{
				throw new NullReferenceException("IncomingCollection cannot be null");
			}
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.SaveToConflictTables)
			{
				return RET_VAL;
			}
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.SaveToConflictTables)
			{
				return RET_VAL;
			}

			if (this.SyncProgress != null)
			{
				// The total is Count before GetDictionary loads anything, so it is 0 for a
				// collection that was not yet loaded.
				this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
			}

			// Here lists act on this collection and That lists on IncomingCollection. Nothing is
			// changed until the scan below has filled every list.
			List<RelatedProjects> HereDeleteList = new List<RelatedProjects>();
			List<RelatedProjects> ThatDeleteList = new List<RelatedProjects>();
			List<RelatedProjects> AddToHereList = new List<RelatedProjects>();
			List<RelatedProjects> AddToThatList = new List<RelatedProjects>();
			List<RelatedProjects> ReplaceInHereList = new List<RelatedProjects>();
			List<RelatedProjects> ReplaceInThatList = new List<RelatedProjects>();
			List<RelatedProjects> ConflictsHere = new List<RelatedProjects>();
			List<RelatedProjects> ConflictsThat = new List<RelatedProjects>();


			// Each call reloads its collection. A null RelatedProjGUID throws from .Value, and a
			// repeated one throws from Dictionary.Add.
			var Dict_This = this.GetDictionary();
			var Dict_That = IncomingCollection.GetDictionary();
			var Tombstones_This = this.GetTombstonesCollection();
			var Tombstones_That = IncomingCollection.GetTombstonesCollection();
			// Each tombstone's DeletedPK names the key of a row removed on that side, and its
			// DeletedDate says when.
			Tombstones_This.LoadAll();
			Tombstones_That.LoadAll();


			// A tombstone from this side is applied to both sides. Any row still holding that key
			// is queued for deletion and removed from its dictionary, so the later loops neither
			// add it back nor compare it. Example: a tombstone dated 10:00 against an incoming row
			// modified at 10:05 puts that row in ConflictsThat and also in ThatDeleteList, so the
			// row is still deleted.
			foreach (var item in Tombstones_This)
			{

				if (item.DeletedPK != null)
				{
					if (Dict_This.ContainsKey(item.DeletedPK.Value))
					{
						if (Dict_This[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
						{
							ConflictsHere.Add(Dict_This[item.DeletedPK.Value]);
						}
						HereDeleteList.Add(Dict_This[item.DeletedPK.Value]);
						Dict_This.Remove(item.DeletedPK.Value);
					}
					if (Dict_That.ContainsKey(item.DeletedPK.Value))
					{
						if (Dict_That[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
						{
							ConflictsThat.Add(Dict_That[item.DeletedPK.Value]);
						}
						ThatDeleteList.Add(Dict_That[item.DeletedPK.Value]);
						Dict_That.Remove(item.DeletedPK.Value);
					}
				}
			}


			// Same rules for the incoming side's tombstones. A key already handled by the previous
			// loop is in neither dictionary any more, so a key tombstoned on both sides is queued
			// only once.
			foreach (var item in Tombstones_That)
			{
				if (item.DeletedPK != null)
				{
					if (Dict_This.ContainsKey(item.DeletedPK.Value))
					{
						if (Dict_This[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
						{
							ConflictsHere.Add(Dict_This[item.DeletedPK.Value]);
						}
						HereDeleteList.Add(Dict_This[item.DeletedPK.Value]);
						Dict_This.Remove(item.DeletedPK.Value);
					}
					if (Dict_That.ContainsKey(item.DeletedPK.Value))
					{
						if (Dict_That[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
						{
							ConflictsThat.Add(Dict_That[item.DeletedPK.Value]);
						}
						ThatDeleteList.Add(Dict_That[item.DeletedPK.Value]);
						Dict_That.Remove(item.DeletedPK.Value);
					}
				}
			}


			// Keys found only here go to AddToThatList. A key found on both sides is replaced
			// there only when this side's ModifiedOn is more than one second newer: 10:00:00.5
			// here against 10:00:00 there differs by 0.5 s, so nothing is queued.
			foreach (var item in Dict_This)
			{
				if (!Dict_That.ContainsKey(item.Key))
				{
					AddToThatList.Add(item.Value);
				}
				else
				{
					// If either ModifiedOn is null, the lifted > comparison is false, so the pair
					// is skipped before .Value is read.
					if (Dict_This[item.Key].ModifiedOn > Dict_That[item.Key].ModifiedOn)
					{
						// Only add if modified date diff is greater than 1 second
						if ((Dict_This[item.Key].ModifiedOn.Value - Dict_That[item.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							ReplaceInThatList.Add(Dict_This[item.Key]);
						}
					}
				}
			}

			// Mirror of the loop above for the incoming side. A pair can pass the > test in only
			// one direction, so it is queued for replacement on one side at most.
			foreach (var item in Dict_That)
			{
				if (!Dict_This.ContainsKey(item.Key))
				{
					AddToHereList.Add(item.Value);
				}
				else
				{
					if (Dict_That[item.Key].ModifiedOn > Dict_This[item.Key].ModifiedOn)
					{
						// Only add if modified date diff is greater than 1 second
						if ((Dict_That[item.Key].ModifiedOn.Value - Dict_This[item.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							ReplaceInHereList.Add(Dict_That[item.Key]);
						}
					}
				}
			}
			RET_VAL.CollectionName = this.es.Destination;
			// Counters are filled only for the lists the direction will apply; with a one-way
			// direction the other side's counters keep their defaults.
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.ThatToThis)
			{
				RET_VAL.RecordsAddedHere = AddToHereList.Count;
				RET_VAL.RecordsConflictingHere = ConflictsHere.Count;
				RET_VAL.RecordsDeletedHere = HereDeleteList.Count;
				RET_VAL.RecordsUpdatedHere = ReplaceInHereList.Count;
			}

			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.ThisToThat)
			{
				RET_VAL.RecordsAddedThere = AddToThatList.Count;
				RET_VAL.RecordsConflictingThere = ConflictsThat.Count;
				RET_VAL.RecordsDeletedThere = ThatDeleteList.Count;
				RET_VAL.RecordsUpdatedThere = ReplaceInThatList.Count;
			}
			RET_VAL.SyncDirection = syncDirection;

			// The scan results go to standard output, not to SyncProgress.
			Console.WriteLine("ThisDeleteList = " + HereDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + AddToHereList.Count);
			Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + ReplaceInHereList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + ConflictsHere.Count);
			Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
			Console.WriteLine("Elapsed Time to scan for changes = " + watch.Elapsed);


			int RecordNumbers = 0;
			int i = 0;
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.ThatToThis)
			{
				// The rows in HereDeleteList are this collection's own objects, so marking them
				// here lets the Save at the end delete them. The progress numbers run from 0 to
				// Count - 1 against a total of Count - 1.
				for (i = HereDeleteList.Count - 1; i >= 0; i--)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(HereDeleteList.Count - 1, RecordNumbers, "Deleting Items in This"));
					}
					HereDeleteList[i].MarkAsDeleted();
					RecordNumbers++;
				}
			}
			RecordNumbers = 0;
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.ThisToThat)
			{
				// These rows came from IncomingCollection's dictionary, so marking them changes
				// that collection, which is saved below.
				for (i = ThatDeleteList.Count - 1; i >= 0; i--)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(ThatDeleteList.Count - 1, RecordNumbers, "Deleting Items in That"));
					}
					ThatDeleteList[i].MarkAsDeleted();
					RecordNumbers++;
				}
			}
			RecordNumbers = 0;

			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.ThatToThis)
			{
				// Rows are copied column by column by property name, primary key included, so the
				// added row keeps the same RelatedProjGUID on both sides. A column that
				// FindByColumnName does not find on the target is skipped.
				foreach (var item in AddToHereList)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(AddToHereList.Count, RecordNumbers++, "Adding Items in This"));
					}
					var NewRecord = this.AddNew();
					foreach (var col in item.es.Meta.Columns)
					{
						if (NewRecord.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							NewRecord.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}
			}
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.ThisToThat)
			{
				RecordNumbers = 0;
				foreach (var item in AddToThatList)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, RecordNumbers++, "Adding Items in That"));
					}
					var NewRecord = IncomingCollection.AddNew();
					foreach (var col in item.es.Meta.Columns)
					{
						if (NewRecord.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							NewRecord.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.ThatToThis)
			{
				RecordNumbers = 0;
				foreach (var item in ReplaceInHereList)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(ReplaceInHereList.Count, RecordNumbers++, "Replacing Items in This"));
					}
					// FindByPrimaryKey searches the rows loaded by GetDictionary, where this key
					// was seen during the scan. Primary-key columns are skipped, so every other
					// column is overwritten, ModifiedOn included.
					var TheItem = this.FindByPrimaryKey(item.RelatedProjGUID.Value);
					foreach (var col in item.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
							if (TheItem.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							{
								TheItem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
							}
					}
				}
			}
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.ThisToThat)
			{
				RecordNumbers = 0;
				foreach (var item in ReplaceInThatList)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, RecordNumbers++, "Replacing Items in That"));
					}
					// Same copy into the incoming collection's loaded row with the matching key.
					var TheItem = IncomingCollection.FindByPrimaryKey(item.RelatedProjGUID.Value);
					foreach (var col in item.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
							if (TheItem.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							{
								TheItem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
							}
					}
				}
			}
			RecordNumbers = 0;
			// Conflict rows are copied whenever a conflict collection is passed, whatever the
			// directive. That collection is saved here, before the two main saves.
			if (conflictHereCollection != null)
			{
				foreach (var item in ConflictsHere)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(ConflictsHere.Count, RecordNumbers++, "Updating Conflicts Tables"));
					}
					var TheItem = conflictHereCollection.AddNew();
					foreach (var col in item.es.Meta.Columns)
					{
						if (TheItem.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							TheItem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}

				conflictHereCollection.Save();
			}


			RecordNumbers = 0;
			if (conflictThereCollection != null)
			{
				foreach (var item in ConflictsThat)
				{
					if (this.SyncProgress != null)
					{
						this.SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, RecordNumbers++, "Updating Conflicts Tables"));
					}
					var TheItem = conflictThereCollection.AddNew();
					foreach (var col in item.es.Meta.Columns)
					{
						if (TheItem.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							TheItem.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}

				conflictThereCollection.Save();
			}

			// With the flag set, both Save overrides keep the ModifiedOn values copied from the
			// other side. Without it, every replaced row would be stamped with the current time
			// and look newer at the next sync.
			isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			// Each side is saved only if it has pending changes; its Save also writes that side's
			// tombstones.
			if (this.IsDirty)
				this.Save();
			if (IncomingCollection.IsDirty)
				IncomingCollection.Save();
			isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			watch.Stop();
			Console.WriteLine("Elapsed Time = " + watch.Elapsed);
			if (this.SyncProgress != null)
			{
				this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			}
			// This side's count, or the incoming side's count when this side holds no rows.
			RET_VAL.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
			RET_VAL.ElapsedTime = watch.Elapsed;

			return RET_VAL;
		}




		/// <summary>
		/// The tombstones are saved first, and any exception from that save is caught and dropped,
		/// so the rows below are saved either way.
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
			// Outside a sync, each modified or dirty row gets ModifiedOn = DateTime.Now and each
			// added row gets CreatedOn = DateTime.Now, both in local time.
			if (!isSyncSave)
			{
				foreach (var item in this)
				{
					if (item.es.IsModified)
						item.ModifiedOn = DateTime.Now;
					if (item.es.IsDirty)
						item.ModifiedOn = DateTime.Now;
					if (item.es.IsAdded)
						item.CreatedOn = DateTime.Now;
				}
			}
			base.Save();
		}
		/// <summary>
		/// GetDictionary calls this, so every Sync also drops unsaved tombstone changes on both
		/// sides before the tombstones are loaded.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads the collection, then keys every row by RelatedProjGUID. A null key throws from
		/// .Value, and a repeated key throws ArgumentException from Add.
		/// </summary>
		public Dictionary<Guid, RelatedProjects> GetDictionary()
		{
			this.LoadAll();
			var RET_VAL = new Dictionary<Guid, RelatedProjects>();
			foreach (var row in this)
			{
				RET_VAL.Add(row.RelatedProjGUID.Value, row);
			}
			return RET_VAL;
		}

		/// <summary>
		/// Searches only the rows already loaded, not the database. SingleOrDefault gives null when
		/// no row matches and throws when more than one does.
		/// </summary>
		public RelatedProjects FindByPrimaryKey(Guid relatedProjGUID)
		{
			return this.SingleOrDefault(e => e.RelatedProjGUID == relatedProjGUID);
		}

		#endregion



		/// <summary>
		/// Lets the collection be passed wherever a RelatedProjectsCollectionProxyStub is expected,
		/// by wrapping it in a new stub.
		/// </summary>
		public static implicit operator RelatedProjectsCollectionProxyStub(RelatedProjectsCollection coll)
		{
			return new RelatedProjectsCollectionProxyStub(coll);
		}
		#region RelatedProjectsCollectionWCFPacket Class

		/// <summary>
		/// Carries the collection across a WCF data contract. The two implicit operators convert
		/// between packet and collection in either direction.
		/// </summary>
		[DataContract]
		[KnownType(typeof(RelatedProjects))]
		public class RelatedProjectsCollectionWCFPacket : esCollectionWCFPacket<RelatedProjectsCollection>
		{
			#region Static Implicit Converters

			/// <summary>
			/// Returns the wrapped collection as it is; a null packet throws
			/// NullReferenceException.
			/// </summary>
			public static implicit operator RelatedProjectsCollection(RelatedProjectsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator RelatedProjectsCollectionWCFPacket(RelatedProjectsCollection collection)
			{
				return new RelatedProjectsCollectionWCFPacket() { Collection = collection };
			}

			#endregion
		}
		#endregion

	}
}
