/*
 * Collection of Drawings rows that can be merged with a second collection by DrawingGUID. Sync
 * loads both sides and their tombstones, then removes tombstoned records on either side. It
 * compares what is left by presence and ModifiedOn and applies deletions, additions and updates in
 * the chosen direction by copying matching columns. It copies conflicts into optional collections
 * and saves both sides. Save writes pending tombstones first and stamps ModifiedOn/CreatedOn,
 * except while Sync has set isSyncSave, so copied timestamps survive. LoadAll and RejectChanges
 * discard unsaved tombstones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("DrawingsCollection")]
	public class DrawingsCollection : esDrawingsCollection, IEnumerable<Drawings>
	{
		public DrawingsCollection()
		{
		}

		public DrawingsCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		public event DALSyncProgressHandler SyncProgress;

		/// <summary>
		/// Created on first use and given this collection's connection object, so tombstones are
		/// read and saved through the same database connection.
		/// </summary>
		private DrawingsTombstonesCollection tombstonesCollection;
		public DrawingsTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				this.tombstonesCollection = new DrawingsTombstonesCollection();
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}

			return this.tombstonesCollection;
		}

		/// <summary>
		/// Sync sets this on both collections around its own saves so that Save keeps the
		/// ModifiedOn/CreatedOn values copied from the other side instead of overwriting them with
		/// the current time.
		/// </summary>
		bool isSyncSave = false;
		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}

		/// <summary>
		/// Merges this collection ("this"/"here") with IncomingCollection ("that"/"there") and
		/// returns counts of what was applied. A null IncomingCollection throws. Both collections
		/// are reloaded from the store, so unsaved changes on either side are discarded before
		/// comparison.
		/// </summary>
		public SyncStats Sync(DrawingsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, DrawingsCollection conflictHereCollection, DrawingsCollection conflictThereCollection)
		{
			Stopwatch hiResTimer = new Stopwatch();
			hiResTimer.Start();

			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;

			// Deal with Errors
			if (IncomingCollection == null)
			{ throw new NullReferenceException("IncomingCollection cannot be null"); }

			// With ConflictDirective.None, both conflict collections must be supplied; if either
			// is null, the method returns stats holding only CollectionName and changes nothing.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.None)
			{ return stats; }

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.None)
			{ return stats; }

			if (SyncProgress != null)
			{ SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison")); }

			// Create Lists
			List<Drawings> thisDeleteList = new List<Drawings>();
			List<Drawings> thatDeleteList = new List<Drawings>();

			List<Drawings> addToThisList = new List<Drawings>();
			List<Drawings> addToThatList = new List<Drawings>();

			List<Drawings> replaceInThisList = new List<Drawings>();
			List<Drawings> replaceInThatList = new List<Drawings>();

			List<Drawings> conflictsThisList = new List<Drawings>();
			List<Drawings> conflictsThatList = new List<Drawings>();

			// GetDictionary reloads each collection through LoadAll, which also discards pending
			// tombstones, and only then are the tombstone tables loaded below.
			Dictionary<Guid, Drawings> thisDictionary = GetDictionary();
			Dictionary<Guid, Drawings> thatDictionary = IncomingCollection.GetDictionary();

			DrawingsTombstonesCollection thisTombstones = GetTombstonesCollection();
			DrawingsTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();

			thisTombstones.LoadAll();
			thatTombstones.LoadAll();

			// Scan This Tombstones
			foreach (var ts in thisTombstones)
			{
				// A tombstoned key found on either side is queued for deletion there and removed
				// from that dictionary, so the difference scans below never re-add or update it.
				// Removal also stops the same key from being queued twice when both sides hold a
				// tombstone for it. A record edited after its deletion time is listed as a
				// conflict but is still deleted.
				if (ts.DeletedPK != null)
				{
					if (thisDictionary.ContainsKey(ts.DeletedPK.Value))
					{
						if (thisDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
						{ conflictsThisList.Add(thisDictionary[ts.DeletedPK.Value]); }
						thisDeleteList.Add(thisDictionary[ts.DeletedPK.Value]);
						thisDictionary.Remove(ts.DeletedPK.Value);
					}
					if (thatDictionary.ContainsKey(ts.DeletedPK.Value))
					{
						if (thatDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
						{ conflictsThatList.Add(thatDictionary[ts.DeletedPK.Value]); }
						thatDeleteList.Add(thatDictionary[ts.DeletedPK.Value]);
						thatDictionary.Remove(ts.DeletedPK.Value);
					}
				}
			}

			// Scan That Tombstones
			foreach (var ts in thatTombstones)
			{
				if (ts.DeletedPK != null)
				{
					if (thisDictionary.ContainsKey(ts.DeletedPK.Value))
					{
						if (thisDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
						{ conflictsThisList.Add(thisDictionary[ts.DeletedPK.Value]); }
						thisDeleteList.Add(thisDictionary[ts.DeletedPK.Value]);
						thisDictionary.Remove(ts.DeletedPK.Value);
					}
					if (thatDictionary.ContainsKey(ts.DeletedPK.Value))
					{
						if (thatDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
						{ conflictsThatList.Add(thatDictionary[ts.DeletedPK.Value]); }
						thatDeleteList.Add(thatDictionary[ts.DeletedPK.Value]);
						thatDictionary.Remove(ts.DeletedPK.Value);
					}
				}
			}


			// Process This Scan For Differences
			foreach (var pair in thisDictionary)
			{
				// A key only here is added there. When both sides hold the key, the copy here
				// replaces the one there only if it is newer by more than one second: 10:00:01.2
				// against 10:00:00.5 differs by 0.7 s and is skipped. If either ModifiedOn is
				// null, the lifted comparison is false, so .Value below is only reached when both
				// are set.
				if (!thatDictionary.ContainsKey(pair.Key))
				{
					addToThatList.Add(pair.Value);
				}

				if (thatDictionary.ContainsKey(pair.Key))
				{
					if (pair.Value.ModifiedOn > thatDictionary[pair.Key].ModifiedOn)
					{
						if ((pair.Value.ModifiedOn.Value - thatDictionary[pair.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							replaceInThatList.Add(thisDictionary[pair.Key]);
						}
					}
				}
			}

			// Process That Scan For Differences
			foreach (var pair in thatDictionary)
			{
				if (!thisDictionary.ContainsKey(pair.Key))
				{
					addToThisList.Add(pair.Value);
				}

				if (thisDictionary.ContainsKey(pair.Key))
				{
					if (pair.Value.ModifiedOn > thisDictionary[pair.Key].ModifiedOn)
					{
						if ((pair.Value.ModifiedOn.Value - thisDictionary[pair.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							replaceInThisList.Add(thatDictionary[pair.Key]);
						}
					}
				}
			}

			// Report Counts
			stats.CollectionName = this.es.Destination;
			// RightToLeft fills only the "Here" figures and LeftToRight only the "There" figures;
			// Both fills all eight.
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.RightToLeft)
			{
				stats.RecordsAddedHere = addToThisList.Count;
				stats.RecordsConflictingHere = conflictsThisList.Count;
				stats.RecordsDeletedHere = thisDeleteList.Count;
				stats.RecordsUpdatedHere = replaceInThisList.Count;
			}
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.LeftToRight)
			{
				stats.RecordsAddedThere = addToThatList.Count;
				stats.RecordsConflictingThere = conflictsThatList.Count;
				stats.RecordsDeletedThere = thatDeleteList.Count;
				stats.RecordsUpdatedThere = replaceInThatList.Count;
			}
			stats.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);

			Console.WriteLine("AddToThisList = " + addToThisList.Count);
			Console.WriteLine("AddToThatList = " + addToThatList.Count);

			Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);

			Console.WriteLine("ConflictsThis = " + conflictsThisList.Count);
			Console.WriteLine("ConflictsThat = " + conflictsThatList.Count);

			Console.WriteLine("Elapsed Time to scan for changes = " + hiResTimer.Elapsed);

			int thisCount = 0;
			int thatCount = 0;

			// Perform Deletions
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.RightToLeft)
			{
				// Deletions only mark entities; the rows are removed when the collection is saved
				// near the end of this method.
				for (int i = thisDeleteList.Count - 1; i >= 0; i--)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(thisDeleteList.Count - 1, thatCount, "Deleting Items in This"));
					}
					thisDeleteList[i].MarkAsDeleted();
					thatCount++;
				}
			}

			thatCount = 0;

			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.LeftToRight)
			{
				for (int i = thatDeleteList.Count - 1; i >= 0; i--)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(thatDeleteList.Count - 1, thatCount, "Deleting Items in That"));
					}
					thatDeleteList[i].MarkAsDeleted();
					thatCount++;
				}
			}

			thisCount = 0;

			// Process Additions
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.RightToLeft)
			{
				foreach (var item in addToThisList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, thisCount++, "Adding Items in This"));
					}

					// Every column whose property name also exists on the target is copied,
					// including the key, so the new row keeps the same DrawingGUID as its source.
					Drawings target = AddNew();
					foreach (esColumnMetadata col in item.es.Meta.Columns)
					{
						if (target.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							target.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.LeftToRight)
			{
				thisCount = 0;
				foreach (var item in addToThatList)
				{
					if (SyncProgress != null)
					{ SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, thisCount++, "Adding Items in That")); }

					Drawings target = IncomingCollection.AddNew();
					foreach (esColumnMetadata col in item.es.Meta.Columns)
					{
						if (target.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							target.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}
			}

			// Process Updates
			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.RightToLeft)
			{
				thisCount = 0;
				foreach (var item in replaceInThisList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, thisCount++, "Replacing Items in This"));
					}

					// The target always exists, because replace candidates come only from keys
					// present in both dictionaries. Key columns are skipped so the target keeps
					// its identity while taking the newer values.
					Drawings target = this.FindByPrimaryKey(item.DrawingGUID.Value);
					foreach (esColumnMetadata col in item.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
						{
							if (target.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							{
								target.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
							}
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Both || syncDirection == SyncDirection.LeftToRight)
			{
				thisCount = 0;
				foreach (var item in replaceInThatList)
				{
					if (SyncProgress != null)
					{SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, thisCount++, "Replacing Items in That"));}

					Drawings target = IncomingCollection.FindByPrimaryKey(item.DrawingGUID.Value);
					foreach (esColumnMetadata col in item.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
						{
							if (target.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
							{
								target.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
							}
						}
					}
				}
			}

			// Fill Out Conflicts Lists
			thisCount = 0;
			// Conflict rows are copied and saved whenever a conflict collection is supplied,
			// regardless of syncDirection.
			if (conflictHereCollection != null)
			{
				foreach (var item in conflictsThisList)
				{
					if (SyncProgress != null)
					{ SyncProgress(this, new DALProgressEventArgs(conflictsThisList.Count, thisCount++, "Updating Conflicts Tables")); }

					Drawings target = conflictHereCollection.AddNew();
					foreach (esColumnMetadata col in item.es.Meta.Columns)
					{
						if (target.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							target.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}
				conflictHereCollection.Save();
			}

			thisCount = 0;
			if (conflictThereCollection != null)
			{ 
				foreach (var item in conflictsThatList)
				{
					if (SyncProgress != null)
					{ SyncProgress(this, new DALProgressEventArgs(conflictsThatList.Count, thisCount++, "Updating Conflicts Tables")); }

					Drawings target = conflictThereCollection.AddNew();
					foreach (esColumnMetadata col in item.es.Meta.Columns)
					{
						if (target.es.Meta.Columns.FindByColumnName(col.PropertyName) != null)
						{
							target.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
						}
					}
				}
				conflictThereCollection.Save();
			}

			// Now if we did any deletions, additions, or updates we need to save
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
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

			hiResTimer.Stop();
			Console.WriteLine("Elapsed Time = " + hiResTimer.Elapsed);

			if (SyncProgress != null)
			{ SyncProgress(this, new DALProgressEventArgs(10, 0, "Done")); }


			// Reports this collection's size, falling back to the incoming size when this side
			// ended up empty.
			stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = hiResTimer.Elapsed;
			return stats;
		}

		/// <summary>
		/// Saves tombstones first and ignores any exception from that step. Outside Sync, a
		/// modified or dirty item gets ModifiedOn set to the current local time, and an added item
		/// gets CreatedOn, plus ModifiedOn when it also reports dirty.
		/// </summary>
		public override void Save()
		{
			try { this.GetTombstonesCollection().Save(); }
			catch (Exception){}

			if (!isSyncSave)
			{
				foreach (var item in this)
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

		public override bool LoadAll()
		{
			// Pending tombstones are dropped before the reload so a deletion that was never saved
			// is not later written against reloaded rows.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		#region Dictionary
		/// <summary>
		/// Reloads from the store before building the map. A null DrawingGUID throws on .Value, and
		/// a duplicate key throws on Add.
		/// </summary>
		public Dictionary<Guid, Drawings> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, Drawings> target = new Dictionary<Guid, Drawings>();
			foreach (Drawings item in this)
			{
				target.Add(item.DrawingGUID.Value, item);
			}
			return target;
		}
		#endregion

		#region LINQ Extensions
		/// <summary>
		/// Linear search over the loaded items: returns null when nothing matches and throws if
		/// more than one item has the key.
		/// </summary>
		public Drawings FindByPrimaryKey(Guid drawingGUID)
		{
			return this.SingleOrDefault(e => e.DrawingGUID == drawingGUID);
		}
		#endregion

		#region Proxy Stub
		public static implicit operator DrawingsCollectionProxyStub(DrawingsCollection coll)
		{
			return new DrawingsCollectionProxyStub(coll);
		}
		#endregion

		#region LINQ Extensions

		/// <summary>
		/// Returns the first drawing whose DrawingPath matches exactly, using ordinal,
		/// case-sensitive comparison, or null when none does or the collection is empty.
		/// </summary>
		public Drawings GetFromFilePath(string pathAndName)
		{
			if (this.Count > 0)
			{
				foreach (Drawings drawing in this)
				{
					if (drawing.DrawingPath == pathAndName)
					{ return drawing; }					
				}
			}
			return null;
		}

		public Drawings GetFromDrawingName(string name)
		{
			if (this.Count > 0)
			{
				foreach (Drawings drawing in this)
				{
					if (drawing.DrawingName == name)
					{ return drawing; }
				}
			}
			return null;
		}
		#endregion

		#region Specialty Methods

		public bool LoadFromSQLString(string sql)
		{
			return this.Load(esQueryType.Text, sql);
		}

		public int GetTotalCount()
		{
			// A schema of "dbo" gives "dbo.Drawings"; a null or empty schema gives just
			// "Drawings".
			string schemaPrefix = string.IsNullOrEmpty(this.es.Connection.Schema) ? string.Empty : this.es.Connection.Schema + ".";
			string sql = "Select " + " Count(*) FROM " + schemaPrefix + "Drawings";

			// The scalar result is converted to int, so a count above Int32.MaxValue would
			// overflow.
			return Convert.ToInt32(this.ExecuteScalar(esQueryType.Text, sql));
		}
		#endregion

		/// <summary>
		/// WCF transport wrapper: the implicit conversions let a DrawingsCollection be passed and
		/// received wherever the packet type is expected.
		/// </summary>
		[DataContract]
		[KnownType(typeof(Drawings))]
		public class DrawingsCollectionWCFPacket : esCollectionWCFPacket<DrawingsCollection>
		{
            public static implicit operator DrawingsCollection(DrawingsCollection.DrawingsCollectionWCFPacket packet)
			{ return packet.Collection;	}
            public static implicit operator DrawingsCollection.DrawingsCollectionWCFPacket(DrawingsCollection collection)
			{ return new DrawingsCollection.DrawingsCollectionWCFPacket { Collection = collection }; }
		}

	}
}
