/*
 * Extends the generated collection for the Sysnames_Cables_Sysnames table with two-way
 * synchronisation, tombstone tracking, timestamping on save and a few raw SQL helpers. Sync
 * indexes both collections by SysCabSysGUID through GetDictionary and applies both sides'
 * tombstones. It then works out adds and updates by comparing ModifiedOn, applies them according
 * to SyncDirection and saves both collections. The lazily created tombstones collection is saved
 * or reset together with the rows by Save, LoadAll and RejectChanges. The isSyncSave flag is set
 * only around Sync's saves and tells Save to leave the copied ModifiedOn and CreatedOn values
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using AldaVio.ES.Common;
namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// DebuggerDisplay shows the row count, and the data-contract and XML type attributes let the
	/// collection serialize under its own name.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Runtime.Serialization.CollectionDataContractAttribute]
	[System.Xml.Serialization.XmlType("SysnamesCablesSysnamesCollection")]
	public class SysnamesCablesSysnamesCollection : esSysnamesCablesSysnamesCollection, IEnumerable<SysnamesCablesSysnames>
	{	
		public SysnamesCablesSysnamesCollection()
		{
		}

		/// <summary>
		/// Only the connection name is taken from conn; no other setting of the element is read
		/// here.
		/// </summary>
		public SysnamesCablesSysnamesCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		/// <summary>
		/// Raised by Sync with a total, a position and a stage message; every raise first checks
		/// that a handler is attached.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;

		private SysnamesCablesSysnamesTombstonesCollection tombstonesCollection;

		/// <summary>
		/// Created on first use and given this collection's connection, so every later call returns
		/// the same instance and any tombstones it holds.
		/// </summary>
		public SysnamesCablesSysnamesTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new SysnamesCablesSysnamesTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}

		/// <summary>
		/// True only while Sync saves both collections; Save checks it to skip stamping timestamps.
		/// </summary>
		private bool isSyncSave;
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
		/// Here means this collection and there means IncomingCollection. Returns counts of what
		/// was planned for each side, the final row count and the elapsed time.
		/// </summary>
		public SyncStats Sync(SysnamesCablesSysnamesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, SysnamesCablesSysnamesCollection conflictHereCollection, SysnamesCablesSysnamesCollection conflictThereCollection)
		{
			Stopwatch sw = new Stopwatch();
			sw.Start();

			SyncStats syncStats = new SyncStats();

			syncStats.CollectionName = this.es.Destination;

			// The incoming side is required; its rows and tombstones are read below.
			if (IncomingCollection == null)
			{
				throw new NullReferenceException("IncomingCollection cannot be null");
			}

			// With KeepThisOrKeepThatRecordAutomatically, a missing conflict collection on either
			// side ends Sync at once, returning stats with only CollectionName set and nothing
			// changed.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.KeepThisOrKeepThatRecordAutomatically)
			{
				return syncStats;
			}
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.KeepThisOrKeepThatRecordAutomatically)
			{
				return syncStats;
			}

			if (SyncProgress != null)
			{
				SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
			}

			List<SysnamesCablesSysnames> thisDeleteList = new List<SysnamesCablesSysnames>();
			List<SysnamesCablesSysnames> thatDeleteList = new List<SysnamesCablesSysnames>();
			List<SysnamesCablesSysnames> addToThisList = new List<SysnamesCablesSysnames>();
			List<SysnamesCablesSysnames> addToThatList = new List<SysnamesCablesSysnames>();
			List<SysnamesCablesSysnames> replaceInThisList = new List<SysnamesCablesSysnames>();
			List<SysnamesCablesSysnames> replaceInThatList = new List<SysnamesCablesSysnames>();
			List<SysnamesCablesSysnames> conflictsThisList = new List<SysnamesCablesSysnames>();
			List<SysnamesCablesSysnames> conflictsThatList = new List<SysnamesCablesSysnames>();


			// GetDictionary calls LoadAll on each collection, so both dictionaries are built from
			// freshly loaded rows keyed by SysCabSysGUID.
			Dictionary<Guid, SysnamesCablesSysnames> thisDictionary = this.GetDictionary();
			Dictionary<Guid, SysnamesCablesSysnames> thatDictionary = IncomingCollection.GetDictionary();

			SysnamesCablesSysnamesTombstonesCollection tombstonesInThis = this.GetTombstonesCollection();
			SysnamesCablesSysnamesTombstonesCollection tombstonesInThat = IncomingCollection.GetTombstonesCollection();
			// Both tombstone sets are loaded in full because a deletion recorded on either side
			// must be applied to both.
			tombstonesInThis.LoadAll();
			tombstonesInThat.LoadAll();

			//Figure out deletes
			foreach (SysnamesCablesSysnamesTombstones tombstone in tombstonesInThis)
			{
				// Tombstones with no DeletedPK are skipped. A tombstone removes the matching row
				// from whichever side still holds it.
				if (tombstone.DeletedPK != null)
				{
					if (thisDictionary.ContainsKey(tombstone.DeletedPK.Value))
					{
						// A row edited after its tombstone's DeletedDate counts as a conflict but
						// is still deleted. If either date is null, the lifted comparison is false
						// and no conflict is recorded.
						if (thisDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							conflictsThisList.Add(thisDictionary[tombstone.DeletedPK.Value]);
						}
						thisDeleteList.Add(thisDictionary[tombstone.DeletedPK.Value]);
						// Removing the key keeps the add and update passes below from seeing the
						// row again. A second tombstone for the same key then finds nothing.
						thisDictionary.Remove(tombstone.DeletedPK.Value);
					}
					if (thatDictionary.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (thatDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							conflictsThatList.Add(thatDictionary[tombstone.DeletedPK.Value]);
						}
						thatDeleteList.Add(thatDictionary[tombstone.DeletedPK.Value]);
						thatDictionary.Remove(tombstone.DeletedPK.Value);
					}
				}
			}
			// The incoming side's tombstones are handled exactly like this side's, so a deletion
			// made on either side reaches both.
			foreach (SysnamesCablesSysnamesTombstones tombstone in tombstonesInThat)
			{
				if (tombstone.DeletedPK != null)
				{
					if (thisDictionary.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (thisDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							conflictsThisList.Add(thisDictionary[tombstone.DeletedPK.Value]);
						}
						thisDeleteList.Add(thisDictionary[tombstone.DeletedPK.Value]);
						thisDictionary.Remove(tombstone.DeletedPK.Value);
					}
					if (thatDictionary.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (thatDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							conflictsThatList.Add(thatDictionary[tombstone.DeletedPK.Value]);
						}
						thatDeleteList.Add(thatDictionary[tombstone.DeletedPK.Value]);
						thatDictionary.Remove(tombstone.DeletedPK.Value);
					}
				}
			}

			//Figure out adds/updates on both sides

			foreach (KeyValuePair<Guid, SysnamesCablesSysnames> item in thisDictionary)
			{
				// A key that exists only here is copied there.
				if (!thatDictionary.ContainsKey(item.Key))
				{
					addToThatList.Add(item.Value);
				}
				if (thatDictionary.ContainsKey(item.Key))
				{
					// A row is replaced only when it is newer by more than one second. For
					// example, 12.0 s here against 10.5 s there gives 1.5 and a replace there,
					// while 12.0 against 11.4 gives 0.6 and no change. A null ModifiedOn on either
					// side makes the comparison false, so .Value is only reached when both dates
					// are present.
					if (item.Value.ModifiedOn > thatDictionary[item.Key].ModifiedOn)
					{
						if ((item.Value.ModifiedOn.Value - thatDictionary[item.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							replaceInThatList.Add(thisDictionary[item.Key]);
						}
					}
				}
			}
			// Mirror of the pass above, working from the incoming side. A key cannot qualify for
			// replacement in both passes, because each requires its own side to be strictly newer.
			foreach (KeyValuePair<Guid, SysnamesCablesSysnames> item in thatDictionary)
			{
				if (!thisDictionary.ContainsKey(item.Key))
				{
					addToThisList.Add(item.Value);
				}
				if (thisDictionary.ContainsKey(item.Key))
				{
					if (item.Value.ModifiedOn > thisDictionary[item.Key].ModifiedOn)
					{
						if ((item.Value.ModifiedOn.Value - thisDictionary[item.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							replaceInThisList.Add(thatDictionary[item.Key]);
						}
					}
				}
			}


			#region Create our SyncStats

			syncStats.CollectionName = this.es.Destination;
			// Here-side counts are filled for BiDiretional or Undetermined, and there-side counts
			// for BiDiretional or FromThisToThat. The apply steps below use the same conditions,
			// so Undetermined changes only this collection.
			if (syncDirection == SyncDirection.BiDiretional || syncDirection == SyncDirection.Undetermined)
			{
				syncStats.RecordsAddedHere = addToThisList.Count;
				syncStats.RecordsConflictingHere = conflictsThisList.Count;
				syncStats.RecordsDeletedHere = thisDeleteList.Count;
				syncStats.RecordsUpdatedHere = replaceInThisList.Count;
			}
			if (syncDirection == SyncDirection.BiDiretional || syncDirection == SyncDirection.FromThisToThat)
			{
				syncStats.RecordsAddedThere = addToThatList.Count;
				syncStats.RecordsConflictingThere = conflictsThatList.Count;
				syncStats.RecordsDeletedThere = thatDeleteList.Count;
				syncStats.RecordsUpdatedThere = replaceInThatList.Count;
			}
			syncStats.SyncDirection = syncDirection;
			#endregion


			// Console diagnostics of the planned work and of the time taken to scan for changes.
			System.Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
			System.Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);
			System.Console.WriteLine("AddToThisList = " + addToThisList.Count);
			System.Console.WriteLine("AddToThatList = " + addToThatList.Count);
			System.Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
			System.Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
			System.Console.WriteLine("ConflictsThis = " + conflictsThisList.Count);
			System.Console.WriteLine("ConflictsThat = " + conflictsThatList.Count);
			System.Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

			int count;
			int progress;
			count = 0;
			progress = 0;

			//Do the Deleting --------------
			if (syncDirection == SyncDirection.BiDiretional || syncDirection == SyncDirection.Undetermined)
			{
				// MarkAsDeleted only flags each row; the rows are removed from the store when Save
				// runs at the end. The progress total is reported as Count - 1.
				for (int i = thisDeleteList.Count - 1; i >= 0; i--)
				{

					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(thisDeleteList.Count - 1, progress, "Deleting Items in This"));
					}

					thisDeleteList[i].MarkAsDeleted();
					progress++;
				}
			}

			progress = 0;
			if (syncDirection == SyncDirection.BiDiretional || syncDirection == SyncDirection.FromThisToThat)
			{
				for (int i = thatDeleteList.Count - 1; i >= 0; i--)
				{

					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(thatDeleteList.Count - 1, progress, "Deleting Items in That"));
					}

					thatDeleteList[i].MarkAsDeleted();
					progress++;
				}
			}

			//Do the Adds ------------------
			count = 0;
			if (syncDirection == SyncDirection.BiDiretional || syncDirection == SyncDirection.Undetermined)
			{
				foreach (SysnamesCablesSysnames item in addToThisList)
				{

					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, count++, "Adding Items in This"));
					}

					// Every column whose property name exists on the new row is copied,
					// SysCabSysGUID included, so the added row keeps the same identity on both
					// sides.
					SysnamesCablesSysnames newsys = this.AddNew();
					foreach (esColumnMetadata columnMetadata in item.es.Meta.Columns)
					{
						if (newsys.es.Meta.Columns.FindByColumnName(columnMetadata.PropertyName) != null)
						{
							newsys.SetColumn(columnMetadata.PropertyName, item.GetColumn(columnMetadata.PropertyName));
						}
					}
				}
			}
			if (syncDirection == SyncDirection.BiDiretional || syncDirection == SyncDirection.FromThisToThat)
			{
				count = 0;
				foreach (SysnamesCablesSysnames item in addToThatList)
				{

					if (SyncProgress != null)
					{
					    SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, count++, "Adding Items in That"));
					}
				    
                    // Same column-by-column copy as above, but into the incoming collection.
                    SysnamesCablesSysnames newSys = IncomingCollection.AddNew();
					foreach (esColumnMetadata columnMetadata in item.es.Meta.Columns)
					{
						if (newSys.es.Meta.Columns.FindByColumnName(columnMetadata.PropertyName) != null)
						{
							newSys.SetColumn(columnMetadata.PropertyName, item.GetColumn(columnMetadata.PropertyName));
						}
					}
				}

			}

			//Do the replaces --------------
			if (syncDirection == SyncDirection.BiDiretional || syncDirection == SyncDirection.Undetermined)
			{
				count = 0;
				foreach (SysnamesCablesSysnames item in replaceInThisList)
				{

					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, count++, "Replacing Items in This"));
					}

					// The target row is located by the full four-part key. SingleOrDefault throws
					// if more than one row matches.
					SysnamesCablesSysnames sys = this.FindByPrimaryKey(item.CableID.Value
						, item.FigureHandle
						, item.SysCabSysGUID.Value
						, item.SysNameID.Value);
					foreach (esColumnMetadata columnMetadata in item.es.Meta.Columns)
					{
						// Key columns are skipped because they already match. Only the other
						// values, ModifiedOn among them, are overwritten.
						if (!columnMetadata.IsInPrimaryKey && sys.es.Meta.Columns.FindByColumnName(columnMetadata.PropertyName) != null)
						{
							sys.SetColumn(columnMetadata.PropertyName, item.GetColumn(columnMetadata.PropertyName));
						}
					}
				}
			}
			if (syncDirection == SyncDirection.BiDiretional || syncDirection == SyncDirection.FromThisToThat)
			{
				count = 0;
				foreach (SysnamesCablesSysnames item in replaceInThatList)
				{

					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, count++, "Replacing Items in That"));
					}

					SysnamesCablesSysnames sys = IncomingCollection.FindByPrimaryKey(item.CableID.Value
						, item.FigureHandle
						, item.SysCabSysGUID.Value
						, item.SysNameID.Value);
					foreach (esColumnMetadata columnMetadata in item.es.Meta.Columns)
					{
						if (!columnMetadata.IsInPrimaryKey && sys.es.Meta.Columns.FindByColumnName(columnMetadata.PropertyName) != null)
						{
							sys.SetColumn(columnMetadata.PropertyName, item.GetColumn(columnMetadata.PropertyName));
						}
					}
				}
			}

			//Track and process conflicts here and there
			count = 0;
			// Conflicts are copied out whatever the sync direction, and each conflict collection
			// is saved here, before the main collections.
			if (conflictHereCollection != null)
			{
				foreach (SysnamesCablesSysnames item in conflictsThisList)
				{

					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(conflictsThisList.Count, count++, "Updating Conflicts Tables"));
					}

					SysnamesCablesSysnames conflictSys = conflictHereCollection.AddNew();
					foreach (esColumnMetadata columnMetadata in item.es.Meta.Columns)
					{
						if (conflictSys.es.Meta.Columns.FindByColumnName(columnMetadata.PropertyName) != null)
						{
							conflictSys.SetColumn(columnMetadata.PropertyName, item.GetColumn(columnMetadata.PropertyName));
						}
					}
				}
				conflictHereCollection.Save();
			}

			count = 0;
			if (conflictThereCollection != null)
			{
				foreach (SysnamesCablesSysnames item in conflictsThatList)
				{

					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(conflictsThatList.Count, count++, "Updating Conflicts Tables"));
					}

					SysnamesCablesSysnames conflictSys = conflictThereCollection.AddNew();
					foreach (esColumnMetadata columnMetadata in item.es.Meta.Columns)
					{
						if (conflictSys.es.Meta.Columns.FindByColumnName(columnMetadata.PropertyName) != null)
						{
							conflictSys.SetColumn(columnMetadata.PropertyName, item.GetColumn(columnMetadata.PropertyName));
						}
					}
				}
				conflictThereCollection.Save();
			}

			//Save the changes.
			this.isSyncSave = true;
			// Both flags are set so that Save keeps the ModifiedOn values copied from the other
			// side. Restamping them would make those rows look newer at the next Sync.
			IncomingCollection.isSyncSave = true;

			// Only collections with pending changes are saved.
			if (this.IsDirty)
			{
				this.Save();
			}
			if (IncomingCollection.IsDirty)
			{
				IncomingCollection.Save();
			}

			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			sw.Stop();
			System.Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
			
			if (SyncProgress != null)
			{
			    SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			}

			// This collection's count is reported unless it is empty, in which case the incoming
			// count is used.
			syncStats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
			syncStats.ElapsedTime = sw.Elapsed;
			
			return syncStats;
		}

		/// <summary>
		/// Tombstone changes are saved first, and any exception from that save is discarded so the
		/// rows are still saved.
		/// </summary>
		public override void Save()
		{
			try
			{
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
				//Ignore the collection access errors
			}

			// Outside a sync save, a modified or dirty row gets ModifiedOn set to the current
			// local time and an added row gets CreatedOn set. Sync's later ModifiedOn comparisons
			// depend on this.
			if (!isSyncSave)
			{
				foreach (SysnamesCablesSysnames item in this)
				{
					if (item.es.IsModified)
					{
						item.ModifiedOn = DateTime.Now;
					}
					if (item.es.IsDirty)
					{
						item.ModifiedOn = DateTime.Now;
					}
					if (item.es.IsAdded)
					{
						item.CreatedOn = DateTime.Now;
					}
				}
			}

			base.Save();
		}

		/// <summary>
		/// Pending tombstone changes are discarded before the rows are reloaded, keeping the two in
		/// step.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Tombstone changes are rolled back together with the row changes.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads the collection, then keys each row by SysCabSysGUID. Dictionary.Add throws on a
		/// duplicate GUID, and .Value throws on a row with a null one.
		/// </summary>
		public Dictionary<Guid, SysnamesCablesSysnames> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, SysnamesCablesSysnames> dict = new Dictionary<Guid, SysnamesCablesSysnames>();
			foreach (SysnamesCablesSysnames item in this)
			{
				dict.Add(item.SysCabSysGUID.Value, item);
			}

			return dict;
		}

		/// <summary>
		/// Linear search of the loaded rows on all four key columns; returns null when no row
		/// matches.
		/// </summary>
		public SysnamesCablesSysnames FindByPrimaryKey(Guid cableID, System.String figureHandle, Guid sysCabSysGUID, Guid sysNameID)
		{
			return this.SingleOrDefault(e => e.CableID == cableID && e.FigureHandle == figureHandle && e.SysCabSysGUID == sysCabSysGUID && e.SysNameID == sysNameID);
		}

		/// <summary>
		/// Wraps the collection in its proxy stub type.
		/// </summary>
		public static implicit operator SysnamesCablesSysnamesCollectionProxyStub(SysnamesCablesSysnamesCollection coll)
		{
			return new SysnamesCablesSysnamesCollectionProxyStub(coll);
		}


		/// <summary>
		/// Parameterised delete of every row for one cable. The table name gets the connection's
		/// schema plus a dot when a schema is set. Returns the ExecuteNonQuery result.
		/// </summary>
		public int DeleteSysNameCablesSysNamesByCable(Guid cableGUID)
		{
			string schemaPrefix = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";
			string sql = string.Empty;
			esParameters esParams = new esParameters();
			esParams.Add("cableGUID", cableGUID);
			sql = string.Format("delete from {0}Sysnames_Cables_Sysnames Where CableID = @cableGUID",schemaPrefix);
			return this.ExecuteNonQuery(esQueryType.Text, sql, esParams);
		}

		/// <summary>
		/// Inserts one row straight into the table. Null or empty text fields become empty strings,
		/// and each call draws a new SysCabSysGUID, so repeated calls add separate rows.
		/// </summary>
		public int InsertSysNameCablesSysNames(Cables c, Guid sysNameGuid, string figureHandle)
		{
			string schemaPrefix = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";
			esParameters esParams = new esParameters();
			string sql = string.Format("INSERT INTO {0}Sysnames_Cables_Sysnames (CableNumber, DestPin, DestSys, DrawingName, FigureHandle, SrcPin, SrcSys, SysNameID, CableID, SysCabSysGUID) VALUES (@CableNumber, @DestPin, @DestSys, @DrawingName, @FigureHandle, @SrcPin, @SrcSys, @SysNameID, @CableID, @SysCabSysGUID)", schemaPrefix);

			esParams.Add("CableNumber", string.IsNullOrEmpty(c.CableNo) ? String.Empty : c.CableNo);
			esParams.Add("DestPin", string.IsNullOrEmpty(c.DestPin) ? String.Empty : c.DestPin);
			esParams.Add("DestSys", string.IsNullOrEmpty(c.DestSys) ? String.Empty : c.DestSys);
			esParams.Add("DrawingName", string.IsNullOrEmpty(c.Sheet) ? String.Empty : c.Sheet);
			esParams.Add("FigureHandle", string.IsNullOrEmpty(figureHandle) ? String.Empty : figureHandle);
			esParams.Add("SrcPin", string.IsNullOrEmpty(c.SRCPin) ? String.Empty : c.SRCPin);
			esParams.Add("SrcSys", string.IsNullOrEmpty(c.SRCSys) ? String.Empty : c.SRCSys);
			esParams.Add("SysNameID", sysNameGuid);
			esParams.Add("CableID", c.CableGUID);
			esParams.Add("SysCabSysGUID", Guid.NewGuid());

			return this.ExecuteNonQuery(esQueryType.Text, sql, esParams);
		}

		/// <summary>
		/// Removes every row in the table, with the same schema prefixing as above.
		/// </summary>
		public int DeleteAllSysNameCablesSysNames()
		{
			string schemaPrefix = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";
			string sql = string.Empty;
			esParameters esParams = new esParameters();
			sql = string.Format("delete from {0}Sysnames_Cables_Sysnames", schemaPrefix);
			return this.ExecuteNonQuery(esQueryType.Text, sql);
		}

		/// <summary>
		/// Returns count(*) for the table, cast directly from the ExecuteScalar result to int.
		/// </summary>
		public int ExecCountAll()
		{
			string schemaPrefix = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";
			string sql = string.Empty;
			sql = string.Format("select count(*) from {0}Sysnames_Cables_Sysnames", schemaPrefix);
			return (int)this.ExecuteScalar(esQueryType.Text, sql);
		}

		#region Nested Classes

		/// <summary>
		/// A data-contract envelope for sending the collection over WCF. The two implicit
		/// conversions wrap a collection in a packet and unwrap it again.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute]
		[System.Runtime.Serialization.KnownTypeAttribute(typeof(SysnamesCablesSysnames))]
		new public class SysnamesCablesSysnamesCollectionWCFPacket : esCollectionWCFPacket<SysnamesCablesSysnamesCollection>
		{
			public static implicit operator SysnamesCablesSysnamesCollection(SysnamesCablesSysnamesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator SysnamesCablesSysnamesCollectionWCFPacket(SysnamesCablesSysnamesCollection collection)
			{
				SysnamesCablesSysnamesCollectionWCFPacket packet = new SysnamesCablesSysnamesCollectionWCFPacket();
				packet.Collection = collection;
				return packet;
			}
		}

		#endregion end Nested Classes
	}
}
