/*
 * Extends the generated SysnamesDrawingsSysnames collection with two-way synchronization,
 * timestamped saves and direct SQL helpers on the Sysnames_Drawings_Sysnames table. Sync loads
 * both collections into dictionaries keyed by SysDrawSysGUID and removes rows named by either
 * side's tombstone rows. It then sorts the remaining rows into add, replace, delete and conflict
 * lists and applies them according to the sync direction. A lazily created tombstones collection
 * shares this collection's connection, and Save, LoadAll and RejectChanges each act on it as well.
 * The isSyncSave flag is raised only around the final saves in Sync, so Save keeps the timestamps
 * copied from the other side.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;
#endregion

namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
	/// Marked for XmlSerializer, binary and DataContract serialization; enumerates
	/// SysnamesDrawingsSysnames entities.
	/// </summary>
	[Serializable, XmlType("SysnamesDrawingsSysnamesCollection"), CollectionDataContract]
	[DebuggerDisplay("Count = {Count}")]
	public class SysnamesDrawingsSysnamesCollection : esSysnamesDrawingsSysnamesCollection, IEnumerable<SysnamesDrawingsSysnames>, IEnumerable
	{
		/// <summary>
		/// Built on the first call to GetTombstonesCollection and reused afterwards, so the saves,
		/// reloads and rejects in this class all reach the same tombstone instance.
		/// </summary>
		SysnamesDrawingsSysnamesTombstonesCollection tombstonesCollection = null;
		/// <summary>
		/// True only while Sync saves both collections; Save reads it to leave ModifiedOn and
		/// CreatedOn as they were copied.
		/// </summary>
		bool isSyncSave = false;

		/// <summary>
		/// Raised by Sync with a total, a position and a phase text; every raise first checks for
		/// subscribers.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;

		// Constructor
		public SysnamesDrawingsSysnamesCollection()
		{

		}

		// Connection constructor
		public SysnamesDrawingsSysnamesCollection(esConnectionElement conn)
		{
			// Only the Name of the connection element is taken; no other setting of conn is read
			// here.
			this.es.Connection.Name = conn.Name;
		}

		/// <summary>
		/// The connection is assigned only when the tombstone collection is first created.
		/// </summary>
		public SysnamesDrawingsSysnamesTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new SysnamesDrawingsSysnamesTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}

		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}

		/// <summary>
		/// Here and This mean this collection; There and That mean IncomingCollection. Both sides
		/// and their tombstones are reloaded with LoadAll before comparing, and both are saved at
		/// the end when dirty.
		/// </summary>
		public SyncStats Sync(SysnamesDrawingsSysnamesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective,
			SysnamesDrawingsSysnamesCollection conflictHereCollection, SysnamesDrawingsSysnamesCollection conflictThereCollection)
		{
			// Times both the scan, printed midway, and the whole run.
			Stopwatch stopWatch = new Stopwatch();
			stopWatch.Start();

			// If there is no conflict directive, then there
			// should be conflict tables specified

			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;

			// Rejected before any loading or comparing is done.
			if (IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// With ConflictDirective.None both conflict collections must be given; if either is
			// null the empty stats return at once and nothing is loaded or saved. Under any other
			// directive, a null conflict collection only means those conflicts go unrecorded.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.None)
				return stats;

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.None)
				return stats;

			// Conflict Lists
			if (SyncProgress != null)
			{
				SyncProgress(this, new DALProgressEventArgs(
					this.Count, 0, @"Beginning Comparison"));
			}

			// This lists change this collection and That lists change IncomingCollection.
			List<SysnamesDrawingsSysnames> ThisDeleteList = new List<SysnamesDrawingsSysnames>();
			List<SysnamesDrawingsSysnames> ThatDeleteList = new List<SysnamesDrawingsSysnames>();

			List<SysnamesDrawingsSysnames> AddToThisList = new List<SysnamesDrawingsSysnames>();
			List<SysnamesDrawingsSysnames> AddToThatList = new List<SysnamesDrawingsSysnames>();

			List<SysnamesDrawingsSysnames> ReplaceinThisList = new List<SysnamesDrawingsSysnames>();
			List<SysnamesDrawingsSysnames> ReplaceInThatList = new List<SysnamesDrawingsSysnames>();

			List<SysnamesDrawingsSysnames> ConflictsThis = new List<SysnamesDrawingsSysnames>();
			List<SysnamesDrawingsSysnames> ConflictsThat = new List<SysnamesDrawingsSysnames>();

			// GetDictionary calls LoadAll first, so each side is read afresh from its own
			// connection.
			Dictionary<Guid, SysnamesDrawingsSysnames> dictThis = this.GetDictionary();
			Dictionary<Guid, SysnamesDrawingsSysnames> dictThat = IncomingCollection.GetDictionary();

			SysnamesDrawingsSysnamesTombstonesCollection tombsThis = this.GetTombstonesCollection();
			SysnamesDrawingsSysnamesTombstonesCollection tombsThat = IncomingCollection.GetTombstonesCollection();

			tombsThis.LoadAll();
			tombsThat.LoadAll();

			// First we need to process the Deleted Objects Tombstone lists in order to figure out deletes
			foreach (SysnamesDrawingsSysnamesTombstones t in tombsThis)
			{
				// Since it's deleted, we can look it up in the GUID dictionaries
				// If it exists, not as deleted, in the dictionary then we have a conflict
				if (t.DeletedPK.HasValue)
				{
					// A live row whose ModifiedOn is later than DeletedDate was edited after the
					// delete: it is logged as a conflict and still deleted. Example: deleted at
					// 10:00 and modified at 10:05 gives one conflict entry and one delete. If
					// either date is null the lifted comparison is false and no conflict is
					// logged.
					if (dictThis.ContainsKey(t.DeletedPK.Value))
					{
						if (dictThis[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
						{
							ConflictsThis.Add(dictThis[t.DeletedPK.Value]);
						}

						ThisDeleteList.Add(dictThis[t.DeletedPK.Value]);
						// Removing the key keeps a deleted row out of the add and replace passes
						// below.
						dictThis.Remove(t.DeletedPK.Value);
					}

					// The same tombstone deletes the matching row on the other side too, so a
					// delete made on either side reaches both.
					if (dictThat.ContainsKey(t.DeletedPK.Value))
					{
						if (dictThat[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
						{
							ConflictsThat.Add(dictThat[t.DeletedPK.Value]);
						}

						ThatDeleteList.Add(dictThat[t.DeletedPK.Value]);
						dictThat.Remove(t.DeletedPK.Value);
					}
				}
			}

			// First we need to process the Deleted Objects Tombstone lists in order to figure out deletes
			foreach (SysnamesDrawingsSysnamesTombstones t in tombsThat)
			{
				// Since it's deleted, we can look it up in the GUID dictionaries
				// If it exists, not as deleted, in the dictionary then we have a conflict
				if (t.DeletedPK.HasValue)
				{
					// Incoming tombstones are applied the same way; keys already removed by a
					// local tombstone are no longer found, so a row is listed for deletion at most
					// once per side.
					if (dictThis.ContainsKey(t.DeletedPK.Value))
					{
						if (dictThis[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
						{
							ConflictsThis.Add(dictThis[t.DeletedPK.Value]);
						}

						ThisDeleteList.Add(dictThis[t.DeletedPK.Value]);
						dictThis.Remove(t.DeletedPK.Value);
					}

					if (dictThat.ContainsKey(t.DeletedPK.Value))
					{
						if (dictThat[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
						{
							ConflictsThat.Add(dictThat[t.DeletedPK.Value]);
						}

						ThatDeleteList.Add(dictThat[t.DeletedPK.Value]);
						dictThat.Remove(t.DeletedPK.Value);
					}
				}
			}

			// Now that we have that all taken care of, let's go through and find the modifieds
			foreach (KeyValuePair<Guid, SysnamesDrawingsSysnames> thisx in dictThis)
			{
				// Don't exist remotly, so add as new
				if (!dictThat.ContainsKey(thisx.Key))
				{
					// Keys present only on this side are copied to IncomingCollection.
					AddToThatList.Add(thisx.Value);
				}

				// Exist, so see if one is newer than the other
				if (dictThat.ContainsKey(thisx.Key))
				{
					// This is newer, but by at least a second
					if (thisx.Value.ModifiedOn > dictThat[thisx.Key].ModifiedOn)
					{
						// Only a lead of more than one second counts as newer. Example: 10:00:01.5
						// here against 10:00:00 there is 1.5 s, so the incoming row is replaced;
						// 10:00:00.8 against 10:00:00 is 0.8 s and neither row changes. Both
						// .Value reads have values, because the lifted > is only true when both
						// dates do.
						TimeSpan span = thisx.Value.ModifiedOn.Value - dictThat[thisx.Key].ModifiedOn.Value;
						if (span.TotalSeconds > 1.0)
						{
							// Keys present on both sides never reach the add lists.
							ReplaceInThatList.Add(dictThis[thisx.Key]);
						}
					}
				}
			}

			// Mirror of the pass above, with IncomingCollection as the source and this collection
			// as the target.
			foreach (KeyValuePair<Guid, SysnamesDrawingsSysnames> thatx in dictThat)
			{
				// Don't exist remotly, so add as new
				if (!dictThis.ContainsKey(thatx.Key))
				{
					AddToThisList.Add(thatx.Value);
				}

				// Exist, so see if one is newer than the other
				if (dictThis.ContainsKey(thatx.Key))
				{
					// This is newer, but by at least a second
					if (thatx.Value.ModifiedOn > dictThis[thatx.Key].ModifiedOn)
					{
						TimeSpan span = thatx.Value.ModifiedOn.Value - dictThis[thatx.Key].ModifiedOn.Value;
						if (span.TotalSeconds > 1.0)
						{
							ReplaceinThisList.Add(dictThat[thatx.Key]);
						}
					}
				}
			}

			// Setup Stats
			stats.CollectionName = this.es.Destination;

			// Counts for this side are filled only when changes flow into it, so a Publish run
			// leaves the Here counts unset.
			if (syncDirection == SyncDirection.Recieve || syncDirection == SyncDirection.Bidirectional)
			{
				stats.RecordsAddedHere = AddToThisList.Count;
				stats.RecordsConflictingHere = ConflictsThis.Count;
				stats.RecordsDeletedHere = ThisDeleteList.Count;
				stats.RecordsUpdatedHere = ReplaceinThisList.Count;
			}

			if (syncDirection == SyncDirection.Publish || syncDirection == SyncDirection.Bidirectional)
			{
				stats.RecordsAddedThere = AddToThatList.Count;
				stats.RecordsConflictingThere = ConflictsThat.Count;
				stats.RecordsDeletedThere = ThatDeleteList.Count;
				stats.RecordsUpdatedThere = ReplaceInThatList.Count;
			}

			stats.SyncDirection = syncDirection;

			// Let's print list stats to stdout
			System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			System.Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
			System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			System.Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
			System.Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
			System.Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed);

			// i and x are reused as loop indexes and progress counters through all the apply
			// phases.
			int i = 0;
			int x = 0;

			// Handle Deletes
			if (syncDirection == SyncDirection.Recieve || syncDirection == SyncDirection.Bidirectional)
			{
				// The list is walked backwards while x counts up for progress. The reported total
				// is Count - 1, so with 5 deletes the last event reports total 4 at position 4.
				// MarkAsDeleted only flags the entity; the delete takes effect when the collection
				// is saved at the end.
				for (i = ThisDeleteList.Count - 1; i >= 0; i--)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(
							ThisDeleteList.Count - 1, x, @"Deleting Items in This"));
					}

					ThisDeleteList[i].MarkAsDeleted();
					x++;
				}
			}

			// Resets the progress counter for the other side.
			x = 0;
			if (syncDirection == SyncDirection.Publish || syncDirection == SyncDirection.Bidirectional)
			{
				for (i = ThatDeleteList.Count - 1; i >= 0; i--)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(
							ThatDeleteList.Count - 1, x, @"Deleting Items in That"));
					}

					ThatDeleteList[i].MarkAsDeleted();
					x++;
				}
			}

			// Handle Adds
			i = 0;
			if (syncDirection == SyncDirection.Recieve || syncDirection == SyncDirection.Bidirectional)
			{
				foreach (SysnamesDrawingsSysnames S in AddToThisList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(
							AddToThisList.Count, i++, @"Adding Items in This"));
					}

					// Every column the source has and the new entity's metadata also knows is
					// copied by property name, key columns included, so the new row keeps the same
					// SysDrawSysGUID and ModifiedOn.
					SysnamesDrawingsSysnames t = this.AddNew();

					foreach (esColumnMetadata c in S.es.Meta.Columns)
					{
						if (t.es.Meta.Columns.FindByColumnName(c.PropertyName) != null)
						{
							t.SetColumn(c.PropertyName, S.GetColumn(c.PropertyName));
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Publish || syncDirection == SyncDirection.Bidirectional)
			{
				i = 0;
				foreach (SysnamesDrawingsSysnames S in AddToThatList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(
							AddToThatList.Count, i++, @"Adding Items in That"));
					}

					// Same column copy, this time into IncomingCollection.
					SysnamesDrawingsSysnames t = IncomingCollection.AddNew();

					foreach (esColumnMetadata c in S.es.Meta.Columns)
					{
						if (t.es.Meta.Columns.FindByColumnName(c.PropertyName) != null)
						{
							t.SetColumn(c.PropertyName, S.GetColumn(c.PropertyName));
						}
					}
				}
			}

			// Handle Replacements
			if (syncDirection == SyncDirection.Recieve || syncDirection == SyncDirection.Bidirectional)
			{
				i = 0;
				foreach (SysnamesDrawingsSysnames S in ReplaceinThisList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(
							ReplaceinThisList.Count, i++, @"Replacing Items in This"));
					}

					// The target is found by the four-part key rather than by the dictionary GUID,
					// so S's DrawingID, FigureHandle and SysNameID must match a row here as well;
					// SingleOrDefault yields null for no match and throws for several.
					SysnamesDrawingsSysnames t = this.FindByPrimaryKey(S.DrawingID.Value, S.FigureHandle, S.SysDrawSysGUID.Value, S.SysNameID.Value);

					foreach (esColumnMetadata c in S.es.Meta.Columns)
					{
						// Key columns are skipped so the row keeps its identity; every other
						// shared column, ModifiedOn included, takes the newer side's value.
						if (!c.IsInPrimaryKey)
							if (t.es.Meta.Columns.FindByColumnName(c.PropertyName) != null)
							{
								t.SetColumn(c.PropertyName, S.GetColumn(c.PropertyName));
							}
					}
				}
			}

			if (syncDirection == SyncDirection.Publish || syncDirection == SyncDirection.Bidirectional)
			{
				i = 0;
				foreach (SysnamesDrawingsSysnames S in ReplaceInThatList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(
							ReplaceInThatList.Count, i++, @"Replacing Items in That"));
					}

					// Mirror of the replace step above, with IncomingCollection as the target.
					SysnamesDrawingsSysnames t = IncomingCollection.FindByPrimaryKey(S.DrawingID.Value, S.FigureHandle, S.SysDrawSysGUID.Value, S.SysNameID.Value);

					foreach (esColumnMetadata c in S.es.Meta.Columns)
					{
						if (!c.IsInPrimaryKey)
							if (t.es.Meta.Columns.FindByColumnName(c.PropertyName) != null)
							{
								t.SetColumn(c.PropertyName, S.GetColumn(c.PropertyName));
							}
					}
				}
			}

			i = 0;
			// Handle Conflicts
			if (conflictHereCollection != null)
			{
				// Conflict rows are copied whole into the here conflict collection, whatever the
				// sync direction, and saved before the main saves below.
				foreach (SysnamesDrawingsSysnames S in ConflictsThis)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(
							ConflictsThis.Count, i++, @"Updating Conflicts Tables"));
					}

					SysnamesDrawingsSysnames t = conflictHereCollection.AddNew();

					foreach (esColumnMetadata c in S.es.Meta.Columns)
					{
						if (t.es.Meta.Columns.FindByColumnName(c.PropertyName) != null)
						{
							t.SetColumn(c.PropertyName, S.GetColumn(c.PropertyName));
						}
					}
				}
				conflictHereCollection.Save();
			}

			i = 0;
			// Conflicts found on the incoming side go to conflictThereCollection.
			if (conflictThereCollection != null)
			{
				foreach (SysnamesDrawingsSysnames S in ConflictsThat)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(
							ConflictsThat.Count, i++, @"Updating Conflicts Tables"));
					}

					SysnamesDrawingsSysnames t = conflictThereCollection.AddNew();

					foreach (esColumnMetadata c in S.es.Meta.Columns)
					{
						if (t.es.Meta.Columns.FindByColumnName(c.PropertyName) != null)
						{
							t.SetColumn(c.PropertyName, S.GetColumn(c.PropertyName));
						}
					}
				}
				conflictThereCollection.Save();
			}

			// The flag is raised on both sides so their Save overrides keep the copied ModifiedOn
			// and CreatedOn values instead of stamping the current time.
			isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			// Each side is saved only when IsDirty reports pending changes.
			if (this.IsDirty) this.Save();
			if (IncomingCollection.IsDirty) IncomingCollection.Save();

			isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			stopWatch.Stop();
			System.Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed);

			if (SyncProgress != null)
			{
				// The final event uses a fixed total of 10 at position 0, not a record count.
				SyncProgress(this, new DALProgressEventArgs(
					10, 0, @"Done"));
			}

			// Uses this collection's Count, or the incoming Count when this one is empty: 0 here
			// and 12 there reports 12.
			stats.FinalRecordCount = (this.Count != 0 ? this.Count : IncomingCollection.Count);
			stats.ElapsedTime = stopWatch.Elapsed;

			return stats;
		}

		/// <summary>
		/// Tombstone, Timestamped save.
		/// </summary>
		public override void Save()
		{
			// Tombstone rows are saved first; any exception from that save is swallowed, so the
			// entity save below still runs.
			try
			{
				SysnamesDrawingsSysnamesTombstonesCollection tombs = this.GetTombstonesCollection();
				tombs.Save();
			}
			catch (Exception)
			{
			}

			// Outside a sync save, modified or dirty entities get ModifiedOn set to local
			// DateTime.Now and added ones also get CreatedOn; Sync's one-second rule compares
			// these values.
			if (!this.isSyncSave)
			{
				foreach (SysnamesDrawingsSysnames L in this)
				{
					if (L.es.IsModified) L.ModifiedOn = DateTime.Now;
					if (L.es.IsDirty) L.ModifiedOn = DateTime.Now;

					if (L.es.IsAdded) L.CreatedOn = DateTime.Now;
				}
			}
			
			base.Save();
		}

		public override bool LoadAll()
		{
			// Pending tombstone changes are dropped before the reload, so LoadAll, and
			// GetDictionary through it, discards unsaved tombstones.
			this.GetTombstonesCollection().RejectChanges();

			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			// Tombstone changes are rejected together with the entity changes.
			this.GetTombstonesCollection().RejectChanges();

			base.RejectChanges();
		}

		/// <summary>
		/// Reloads, then maps SysDrawSysGUID to entity. When two rows share a GUID the first one
		/// enumerated is kept, and the others take no part in Sync. A null SysDrawSysGUID makes
		/// .Value throw InvalidOperationException.
		/// </summary>
		public Dictionary<Guid, SysnamesDrawingsSysnames> GetDictionary()
		{
			this.LoadAll();

			Dictionary<Guid, SysnamesDrawingsSysnames> dict = new Dictionary<Guid, SysnamesDrawingsSysnames>();

			foreach (SysnamesDrawingsSysnames l in this)
			{
				if (!dict.ContainsKey(l.SysDrawSysGUID.Value))
					dict.Add(l.SysDrawSysGUID.Value, l);
			}
			return dict;
		}

		/// <summary>
		/// Linear LINQ scan over the loaded entities; FigureHandle uses string ==, so it is
		/// case-sensitive.
		/// </summary>
		public SysnamesDrawingsSysnames FindByPrimaryKey(Guid drawingID, string figureHandle, Guid sysDrawSysGUID, Guid sysNameID)
		{
			return this.SingleOrDefault(e => e.DrawingID == drawingID && 
											e.FigureHandle == figureHandle &&
											e.SysDrawSysGUID == sysDrawSysGUID &&
											e.SysNameID == sysNameID);
		}

		/// <summary>
		/// Lets the collection be passed wherever its proxy stub is expected, by wrapping it in a
		/// new stub.
		/// </summary>
		public static implicit operator SysnamesDrawingsSysnamesCollectionProxyStub(SysnamesDrawingsSysnamesCollection coll)
		{
			return new SysnamesDrawingsSysnamesCollectionProxyStub(coll);
		}

		/// <summary>
		///	Deletes all rows in a given drawing - mainly used for project update.
		/// </summary>
		/// <param name="drawingGUID"></param> 
		/// <returns>number of rows affected.</returns>
		/// <remarks>Auto-generated procedure.</remarks>
		public int DeleteSysnamesDrawingsSysnamesByDrawing(Guid drawingGUID)
		{
			// By convention, we'll put other connections in other databases
			string CatSchema = (string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".");

			string query = string.Empty;
			esParameters parms = new esParameters();
			parms.Add("drawingGUID", drawingGUID);

			// The drawing GUID is passed as a parameter; only the schema prefix, such as "dbo.",
			// or nothing when the schema is empty, is formatted into the SQL. The statement works
			// on the table directly and does not touch the entities loaded in this collection.
			query = string.Format("delete from {0}Sysnames_Drawings_Sysnames Where DrawingID = @drawingGUID", CatSchema);

			return this.ExecuteNonQuery(esQueryType.Text, query, parms); 
		}

		public int DeleteAllSysnamesDrawingsSysnames()
		{
			// By convention, we'll put other connections in other databases
			string CatSchema = (string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".");

			string query = string.Empty;

			// Removes every row in the table and returns the affected count.
			query = string.Format("delete from {0}Sysnames_Drawings_Sysnames", CatSchema);

			return this.ExecuteNonQuery(esQueryType.Text, query);
		}

		public int ExecCountAll()
		{
			// By convention, we'll put other connections in other databases
			string CatSchema = (string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".");

			string query = string.Empty;

			query = string.Format("select count(*) from {0}Sysnames_Drawings_Sysnames", CatSchema);

			// The scalar is cast straight to int, which matches SQL Server's int result for
			// count(*).
			return (int)this.ExecuteScalar(esQueryType.Text, query);
		}

		/// <summary>
		///	Deletes a row from the SysnamesDrawingsSysnamesCollection.
		/// </summary>
		/// <param name="drawingGUID"></param> 
		/// <param name="handleString"></param> 
		/// <returns>number of rows affected.</returns>
		/// <remarks>Auto-generated procedure.</remarks>
		public int DeleteSysnamesDrawingsSysnames(Guid drawingGUID, String handleString)
		{
			// By convention, we'll put other connections in other databases
			string CatSchema = (string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".");

			string query = string.Empty;
			esParameters parms = new esParameters();
			parms.Add("drawingGUID", drawingGUID);
			parms.Add("handleString", handleString);

			// Only rows matching both the drawing and the figure handle are deleted.
			query = string.Format("delete from {0}Sysnames_Drawings_Sysnames Where DrawingID = @drawingGUID AND FigureHandle = @handleString", CatSchema);

			return this.ExecuteNonQuery(esQueryType.Text, query, parms);
		}

		/// <summary>
		///	inserts a row to the SysnamesDrawingsSysnamesCollection.
		/// </summary>
		/// <returns>number of rows affected.</returns>
		/// <remarks>Auto-generated procedure.</remarks>
		public int InsertSysnamesDrawingsSysnames(Drawings drawingsItem, string figureHandle, Systems sys, Guid sysGuid)
		{
			// By convention, we'll put other connections in other databases
			string CatSchema = (string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".");

			esParameters parms = new esParameters();
			// A fresh SysDrawSysGUID is generated for each call, so inserting the same drawing,
			// handle and system twice gives two rows. ModifiedOn and CreatedOn are not in the
			// column list.
			string query = string.Format("INSERT INTO {0}Sysnames_Drawings_Sysnames (DrawingID, DrawingName, FigureHandle, SysName, SysNameID, SysDrawSysGUID) VALUES (@DrawingID, @DrawingName, @FigureHandle, @SysName, @SysNameID, @SysDrawSysGUID)", CatSchema);
			// DrawingGUID.Value throws InvalidOperationException when the drawing has no GUID.
			parms.Add("DrawingID", drawingsItem.DrawingGUID.Value);
			parms.Add("DrawingName", drawingsItem.DrawingName);
			parms.Add("FigureHandle", figureHandle);
			parms.Add("SysName", sys.Sysname);
			parms.Add("SysNameID", sysGuid);
			parms.Add("SysDrawSysGUID", Guid.NewGuid());

			return this.ExecuteNonQuery(esQueryType.Text, query, parms);
		}

		/// <summary>
		/// Wraps the collection for WCF DataContract transfer; the two implicit conversions let
		/// callers pass either the packet or the collection.
		/// </summary>
		[DataContract]
		[KnownType(typeof(SysnamesDrawingsSysnames))]
		public new class SysnamesDrawingsSysnamesCollectionWCFPacket : esCollectionWCFPacket<SysnamesDrawingsSysnamesCollection>
		{
			public static implicit operator SysnamesDrawingsSysnamesCollection(SysnamesDrawingsSysnamesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator SysnamesDrawingsSysnamesCollectionWCFPacket(SysnamesDrawingsSysnamesCollection collection)
			{
				return new SysnamesDrawingsSysnamesCollectionWCFPacket { Collection = collection };
			}
		}

	}
}
