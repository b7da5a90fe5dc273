/*
 * Holds location rows and reconciles them against a second collection of the same table. Tombstone
 * rows carry deletions across, and ModifiedOn times decide which side wins. Sync reloads both
 * sides through GetDictionary and sorts every key into delete, add, replace and conflict lists. It
 * then applies the lists the sync direction allows, copies conflicts into separate collections,
 * and saves with isSyncSave set so that Save keeps the copied timestamps. Outside a sync, Save
 * stamps ModifiedOn and CreatedOn, and LoadAll snapshots each row's QualifiedLocation;
 * LoadByQualifiedLocation turns a delimited path into a query on five location levels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Marked for binary, data-contract and XML serialization; the debugger shows only the row
	/// count.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("LocationsCollection")]
	public class LocationsCollection : esLocationsCollection, IEnumerable<Locations>, IEnumerable
	{
		public LocationsCollection()
		{
		}

		/// <summary>
		/// Only the connection name is taken from the element; its other settings are not copied.
		/// </summary>
		public LocationsCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		#region SyncProgress

		public event DALSyncProgressHandler SyncProgress;

		#endregion

		/// <summary>
		/// Created on first use by GetTombstonesCollection and reused afterwards, so every
		/// tombstone load, save and reject on this instance acts on the same object.
		/// </summary>
		private LocationsTombstonesCollection tombstonesCollection;

		public LocationsTombstonesCollection GetTombstonesCollection()
		{
			if (null == tombstonesCollection)
			{
				tombstonesCollection = new LocationsTombstonesCollection();
				// Shares this collection's connection object, so tombstones are read from and
				// written to the same database as the rows they describe.
				tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}

		/// <summary>
		/// True only while Sync is saving, which makes Save skip its timestamping; Sync sets it on
		/// the incoming collection through the field directly.
		/// </summary>
		private bool isSyncSave;
		public bool IsSyncSave
		{
			get
			{ return isSyncSave; }
			set
			{ isSyncSave = value; }
		}

		/// <summary>
		/// Compares this collection with IncomingCollection, changes and saves both, and returns
		/// counts of rows added, updated, deleted and in conflict on each side. The counts for a
		/// side are filled only when syncDirection includes that side.
		/// </summary>
		public SyncStats Sync(LocationsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, LocationsCollection conflictHereCollection, LocationsCollection conflictThereCollection)
		{
			Stopwatch overalStopwatch = new Stopwatch();
			overalStopwatch.Start();

			SyncStats stats = new SyncStats();
			// Set before the parameter checks so that even the early-return stats name the table.
			stats.CollectionName = this.es.Destination;

			#region Parmeter Checking

			if (null == IncomingCollection)
			{
				// A missing incoming side throws before any loading or progress event.
				throw new NullReferenceException("IncomingCollection cannot be null");
			}

			// With ConflictDirective.None, a missing conflict collection for either side ends the
			// sync here, and the stats hold only the collection name. With any other directive a
			// null conflict collection is accepted, and its conflicts are simply not recorded.
			if ((null == conflictHereCollection) && (conflictDirective == ConflictDirective.None))
			{
				return stats;
			}

			if ((null == conflictThereCollection) && (conflictDirective == ConflictDirective.None))
			{
				return stats;
			}


			#endregion

			if (null != SyncProgress)
			{
				SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
			}

			List<Locations> thisDeleteList = new List<Locations>();
            List<Locations> thatDeleteList = new List<Locations>();
			List<Locations> addToThisList = new List<Locations>();
			List<Locations> addToThatList = new List<Locations>();
			List<Locations> replaceinThisList = new List<Locations>();
			List<Locations> replaceInThatList = new List<Locations>();
			List<Locations> conflictsThisDAL = new List<Locations>();
			List<Locations> conflictsThatDAL = new List<Locations>();

            // GetDictionary calls LoadAll on each side, so both are refreshed and their tombstone
            // changes rejected before keys are compared. A repeated or null LocationGuid makes
            // this throw.
            Dictionary<Guid, Locations> dictHere = this.GetDictionary();
            Dictionary<Guid, Locations> dictThere = IncomingCollection.GetDictionary();

            LocationsTombstonesCollection tombsHere = this.GetTombstonesCollection();
            LocationsTombstonesCollection tombsThere = IncomingCollection.GetTombstonesCollection();

            // Both tombstone sets are read in full, and a tombstone from either side applies to
            // both sides.
            tombsHere.LoadAll();
            tombsThere.LoadAll();

			#region Delete tombs

			// A row deleted on either side is queued for deletion on both. It also counts as a
			// conflict when it was modified after the tombstone's DeletedDate, e.g. ModifiedOn
			// 10:05 against DeletedDate 10:00; a null on either value never conflicts. A conflict
			// does not stop the deletion, it only adds a copy to the conflict collections.
			foreach (LocationsTombstones tomb in tombsHere)
			{
				// See if we have this row data here
                if (tomb.DeletedPK.HasValue)
                {
                    if (dictHere.ContainsKey(tomb.DeletedPK.Value))
                    {
                        // Looks like we do... Is it in conflict?
                        if (dictHere[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate) conflictsThisDAL.Add(dictHere[tomb.DeletedPK.Value]);
                        thisDeleteList.Add(dictHere[tomb.DeletedPK.Value]);
                        // Removing the key keeps the row out of the add and replace passes. It
                        // also stops the second tombstone loop from queuing the row again when
                        // both sides hold a tombstone for it.
                        dictHere.Remove(tomb.DeletedPK.Value);
                    }

                    if (dictThere.ContainsKey(tomb.DeletedPK.Value))
                    {
                        if (dictThere[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate) conflictsThatDAL.Add(dictThere[tomb.DeletedPK.Value]);
                        thatDeleteList.Add(dictThere[tomb.DeletedPK.Value]);
                        dictThere.Remove(tomb.DeletedPK.Value);
                    }
                }
			}

			// Same handling for the incoming side's tombstones; keys already removed above are
			// skipped.
			foreach (LocationsTombstones tomb in tombsThere)
			{
				// See if we have this row data here
                if (tomb.DeletedPK.HasValue)
                {
                    if (dictHere.ContainsKey(tomb.DeletedPK.Value))
                    {
                        // Looks like we do... Is it in conflict?
                        if (dictHere[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate) conflictsThisDAL.Add(dictHere[tomb.DeletedPK.Value]);
                        thisDeleteList.Add(dictHere[tomb.DeletedPK.Value]);
                        dictHere.Remove(tomb.DeletedPK.Value);
                    }

                    if (dictThere.ContainsKey(tomb.DeletedPK.Value))
                    {
                        if (dictThere[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate) conflictsThatDAL.Add(dictThere[tomb.DeletedPK.Value]);
                        thatDeleteList.Add(dictThere[tomb.DeletedPK.Value]);
                        dictThere.Remove(tomb.DeletedPK.Value);
                    }
                }
			}

			#endregion

			#region Determine Deltas

			// Keys found only here are queued to be added there. For a key on both sides, ours
			// replaces theirs only when it is more than one second newer: 10:00:02.5 against
			// 10:00:00 gives 2.5 s and is queued, while 10:00:00.8 against 10:00:00 gives 0.8 s
			// and is not. The lifted > is false when either ModifiedOn is null, so the Value calls
			// below run only when both are set.
			foreach (KeyValuePair<Guid, Locations> kvp in dictHere)
			{
				// See if they have this row data there
				if (!dictThere.ContainsKey(kvp.Key))
				{
					// Needs to be added there
					addToThatList.Add(kvp.Value);
				}
				if (dictThere.ContainsKey(kvp.Key))
				{
					// Is ours newer than the incoming?
					if (kvp.Value.ModifiedOn > dictThere[kvp.Key].ModifiedOn)
					{
						// Looks like it... Now see see if they have been modified by more than one second
						if ((kvp.Value.ModifiedOn.Value - dictThere[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							// This object should replace what is there
							replaceInThatList.Add(dictHere[kvp.Key]);
						}
					}
				}
			}

			// Mirror pass: keys found only there are added here, and incoming rows more than one
			// second newer replace ours. Rows whose times are equal or nearly equal are left alone
			// on both sides.
			foreach (KeyValuePair<Guid, Locations> kvp in dictThere)
			{
				// See if we have this row data here
				if (!dictHere.ContainsKey(kvp.Key))
				{
					// Needs to be added here
					addToThisList.Add(kvp.Value);
				}

				if (dictHere.ContainsKey(kvp.Key))
				{
					// Is the incoming newer than what we have?
					if (kvp.Value.ModifiedOn > dictHere[kvp.Key].ModifiedOn)
					{
						// Looks like it... Now see see if they have been modified by more than one second
						if ((kvp.Value.ModifiedOn.Value - dictHere[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)
						{
							// This object should replace what is here
							replaceinThisList.Add(dictThere[kvp.Key]);
						}
					}
				}
			}

			#endregion

			#region Report Stats

			stats.CollectionName = this.es.Destination;

			// A side's stats keep their default values unless the direction writes to that side.
			if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.Here)
			{
				stats.RecordsAddedHere = addToThisList.Count;
				stats.RecordsConflictingHere = conflictsThisDAL.Count;
				stats.RecordsDeletedHere = thisDeleteList.Count;
				stats.RecordsUpdatedHere = replaceinThisList.Count;
			}

			if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.There)
			{
				stats.RecordsAddedThere = addToThatList.Count;
				stats.RecordsConflictingThere = conflictsThatDAL.Count;
				stats.RecordsDeletedThere = thatDeleteList.Count;
				stats.RecordsUpdatedThere = replaceInThatList.Count;
			}

			stats.SyncDirection = syncDirection;

			#endregion

			// These console counts are printed whatever the direction, so they include lists that
			// will not be applied.
			Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + addToThisList.Count);
			Console.WriteLine("AddToThatList = " + addToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + replaceinThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + conflictsThisDAL.Count);
			Console.WriteLine("ConflictsThat = " + conflictsThatDAL.Count);
			Console.WriteLine("Elapsed Time to scan for changes = " + overalStopwatch.Elapsed);

            #region Make Changes where they are allowed; do no conflicts switch

            // Unit of Work pass 1/2/3/4/5/6/7
            int i = 0;
            int j = 0;
            // Delete This

			if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.Here )
            {
				// Rows are only marked here; the database delete happens in the Save at the end.
				// The progress total is Count - 1 while j starts at 0, so the last event reports a
				// position equal to the total.
				for (i = thisDeleteList.Count - 1; i >= 0; i--)
				{
					if (null != SyncProgress)
					{
						SyncProgress(this, new DALProgressEventArgs(thisDeleteList.Count - 1, j, "Deleting Items in This"));
					}

					thisDeleteList[i].MarkAsDeleted();
					j++;
				}
            }

            // Reset so the second delete pass reports positions from 0.
            j = 0;
            // Delete That
            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.There)
            {
				for (i = thatDeleteList.Count - 1; i >= 0; i--)
				{
					if (null != SyncProgress)
					{
						SyncProgress(this, new DALProgressEventArgs(thatDeleteList.Count - 1, j, "Deleting Items in That"));
					}

					thatDeleteList[i].MarkAsDeleted();
					j++;
				}
            }

			i = 0;
            // Add Here
			if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.Here)
			{
				foreach (Locations remoteItem in addToThisList)
				{
					if (null != SyncProgress)
					{
						SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, i++, "Adding Items in This"));
					}

					// Every column is copied, primary key included, so the new row keeps its
					// source's LocationGuid and matches it on the next sync. The copied ModifiedOn
					// survives because Save runs with isSyncSave set.
					Locations newThisItem = this.AddNew();

					foreach (esColumnMetadata colMeta in remoteItem.es.Meta.Columns)
					{
						newThisItem.SetColumn(colMeta.PropertyName, remoteItem.GetColumn(colMeta.PropertyName));
					}
				}// end foreach (Locations remoteItem in addToThisList)
			}

            // Add There
            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.There)
            {
                i = 0;

				foreach (Locations remoteItem in addToThatList)
				{
					if (null != SyncProgress)
					{
						SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, i++, "Adding Items in That"));
					}

					Locations newThatItem = IncomingCollection.AddNew();

					foreach (esColumnMetadata colMeta in remoteItem.es.Meta.Columns)
					{
						newThatItem.SetColumn(colMeta.PropertyName, remoteItem.GetColumn(colMeta.PropertyName));
					}
				}// end foreach (Locations remoteItem in addToThatList)
            }

			i = 0;
            // Replace Here
			if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.Here)
			{
				foreach (Locations remoteItem in replaceinThisList)
				{
					if (null != SyncProgress)
					{
						SyncProgress(this, new DALProgressEventArgs(replaceinThisList.Count, i++, "Replacing Items in This"));
					}

					// The target is looked up by LocationGuid among the rows GetDictionary loaded.
					// Primary key columns are skipped, so only data columns are overwritten.
					Locations toReplace = this.FindByPrimaryKey(remoteItem.LocationGuid.Value);

					foreach (esColumnMetadata colMeta in remoteItem.es.Meta.Columns)
					{
						if (colMeta.IsInPrimaryKey == false)
						{
							toReplace.SetColumn(colMeta.PropertyName, remoteItem.GetColumn(colMeta.PropertyName));
						}
					}
				}// end foreach (Locations remoteItem in replaceinThisList)
			}

            // Replace There
            if (syncDirection == SyncDirection.BiDirectional || syncDirection == SyncDirection.There)
            {
                i = 0;

				foreach (Locations remoteItem in replaceInThatList)
				{
					if (null != SyncProgress)
					{
						SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, i++, "Replacing Items in That"));
					}

					// Same lookup on the incoming side, again overwriting only the columns outside
					// the key.
					Locations toReplace = IncomingCollection.FindByPrimaryKey(remoteItem.LocationGuid.Value);

					foreach (esColumnMetadata colMeta in remoteItem.es.Meta.Columns)
					{
						if (colMeta.IsInPrimaryKey == false)
						{
							toReplace.SetColumn(colMeta.PropertyName, remoteItem.GetColumn(colMeta.PropertyName));
						}
					}
				}// end foreach (Locations remoteItem in replaceInThatList)
            }

			#endregion

			#region If Conflict Switch

			i = 0;

			// Put the conflicts
			if (null != conflictHereCollection)
			{
				foreach (Locations conflictItem in conflictsThisDAL)
				{
					if (null != SyncProgress)
					{
						SyncProgress(this, new DALProgressEventArgs(conflictsThisDAL.Count, i++, "Updating Conflicts Tables"));
					}

					// The conflict copy takes every column, the key included, so it can be traced
					// back to the row it came from.
					Locations newThisItem = conflictHereCollection.AddNew();

					foreach (esColumnMetadata colMeta in conflictItem.es.Meta.Columns)
					{
						newThisItem.SetColumn(colMeta.PropertyName, conflictItem.GetColumn(colMeta.PropertyName));
					}
				}

				// Commit all these changes to the respective collections
				conflictHereCollection.Save();
			}

			i = 0;
			// Put the conflicts
			if (null != conflictThereCollection)
			{
				foreach (Locations conflictItem in conflictsThatDAL)
				{
					if (null != SyncProgress)
					{
						SyncProgress(this, new DALProgressEventArgs(conflictsThatDAL.Count, i++, "Updating Conflicts Tables"));
					}

					Locations newThatItem = conflictThereCollection.AddNew();

					foreach (esColumnMetadata colMeta in conflictItem.es.Meta.Columns)
					{
						newThatItem.SetColumn(colMeta.PropertyName, conflictItem.GetColumn(colMeta.PropertyName));
					}
				}

				// Commit all these changes to the respective collections
				conflictThereCollection.Save();
			}

			#endregion

			// With the flag set, Save keeps the ModifiedOn and CreatedOn values copied from the
			// other side. Stamping them with the current time would make every synced row look
			// newer on the next run. Each side is saved only if it has pending changes.
			isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			if (this.IsDirty)
				this.Save();

			if (IncomingCollection.IsDirty)
				IncomingCollection.Save();

			// Cleared so that later ordinary saves stamp times again.
			isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			overalStopwatch.Stop();
			Console.WriteLine("Elapsed Time = " + overalStopwatch.Elapsed);

			if (null != SyncProgress)
			{
				// The final event uses a fixed total of 10 and position 0.
				SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			}

			// Reports this side's count, or the incoming side's count when this side is empty.
			stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = overalStopwatch.Elapsed;
			return stats;
		}

		#region Save (we override to track the modification times)

		/// <summary>
		/// Saves pending tombstones first and ignores any exception from that step, so rows still
		/// save without tombstone support. Outside a sync save, rows that are modified or dirty get
		/// ModifiedOn set to the local time now, and added rows get CreatedOn, before the base save
		/// writes them.
		/// </summary>
		public override void Save()
		{
			try
			{
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
				// No tombstone support
			}

			if (!isSyncSave)
			{
				foreach (Locations loc in this)
				{
					if (loc.es.IsModified)
					{
						loc.ModifiedOn = DateTime.Now;
					}

					if (loc.es.IsDirty)
					{
						loc.ModifiedOn = DateTime.Now;
					}

					if (loc.es.IsAdded)
					{
						loc.CreatedOn = DateTime.Now;
					}
				}
			}

			base.Save();
		}

		#endregion

		#region LoadAll (we override to rest old data tracking)

		/// <summary>
		/// Discards unsaved tombstone changes before reloading. After a successful load, SetOlds
		/// snapshots each row's QualifiedLocation; after a failed one no snapshot is taken and
		/// false is returned.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();

			if (base.LoadAll())
			{
				this.SetOlds();

				return true;
			}

			return false;
		}

		#endregion

		/// <summary>
		/// Rolls back tombstone changes together with the rows, so the two stay in step.
		/// </summary>
		public override void RejectChanges()
		{
			GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads the collection, then maps each LocationGuid to its row. Dictionary.Add throws on
		/// a repeated key, and Value throws when a row has no LocationGuid.
		/// </summary>
		public Dictionary<Guid, Locations> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, Locations> d = new Dictionary<Guid, Locations>();

			foreach (Locations item in this)
			{
				d.Add(item.LocationGuid.Value, item);
			}

			return d;
		}

		/// <summary>
		/// Searches only rows already in memory. It returns null when no row matches and throws
		/// when more than one does.
		/// </summary>
		public Locations FindByPrimaryKey(Guid locationGuid)
		{
			return this.SingleOrDefault(e => e.LocationGuid == locationGuid);
		}

		/// <summary>
		/// Wraps the collection in a new LocationsCollectionProxyStub wherever a stub is expected.
		/// </summary>
		public static implicit operator LocationsCollectionProxyStub(LocationsCollection coll)
		{
			return new LocationsCollectionProxyStub(coll);
		}

		#region WCF 4.5 Collection Data Contract

		/// <summary>
		/// Carries the collection over WCF. The two implicit conversions let callers use either
		/// form: one unwraps through Collection, the other wraps into a new packet.
		/// </summary>
		[DataContract, KnownType(typeof(Locations))]
		public class LocationsCollectionWCFPacket : esCollectionWCFPacket<LocationsCollection>
		{
			public static implicit operator LocationsCollection(LocationsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator LocationsCollectionWCFPacket(LocationsCollection collection)
			{
				return new LocationsCollectionWCFPacket { Collection = collection };
			}
		}

		#endregion

        #region Location Manager Additions

        /// <summary>
        /// LoadByQualifiedLocation splits on each character of this string, since it is passed
        /// through ToCharArray; the default splits on dots.
        /// </summary>
        private string locationDelimeter = ".";
        public string LocationDelimeter
        {
            get
            {
                return locationDelimeter;
            }

            set
            {
                locationDelimeter = value;
            }
        }

        /// <summary>
        /// Records each row's current QualifiedLocation as OldQualifiedLocation, so a later
        /// location change can be compared with the value that was loaded.
        /// </summary>
        public void SetOlds()
        {
            foreach (Locations loc in this)
            {
                loc.OldQualifiedLocation = loc.QualifiedLocation;
            }
        }

        /// <summary>
        /// Splits the path and loads the rows whose levels match it, requiring every level left out
        /// to be null. By default pieces are matched from the rack end: one piece is a rack, two
        /// are room and rack, and so on up to five for campus through rack. With campusPrecedent
        /// they are matched from the campus end, so 'A.B' means campus A, building B. More than
        /// five pieces return false without querying, and a null path throws from Split.
        /// </summary>
        public bool LoadByQualifiedLocation(string qualifiedLocation, bool campusPrecedent = false)
        {
            string[] pieces = qualifiedLocation.Split(LocationDelimeter.ToCharArray());
            LocationsQuery locQuery = new LocationsQuery("lq");

            if (!campusPrecedent)
            {
                switch (pieces.Length)
                {
                    case 0:
                        return false;
                    case 1:
                        // 'A' matches rack A, with room, floor, building and campus all null.
                        locQuery.Where(locQuery.Rack == pieces[0]);
                        locQuery.Where(locQuery.Room.IsNull());
                        locQuery.Where(locQuery.Floor.IsNull());
                        locQuery.Where(locQuery.Building.IsNull());
                        locQuery.Where(locQuery.Campus.IsNull());
                        break;
                    case 2:
                        locQuery.Where(locQuery.Room == pieces[0]);
                        locQuery.Where(locQuery.Rack == pieces[1]);
                        locQuery.Where(locQuery.Floor.IsNull());
                        locQuery.Where(locQuery.Building.IsNull());
                        locQuery.Where(locQuery.Campus.IsNull());
                        break;
                    case 3:
                        // 'A.B.C' matches floor A, room B, rack C, with building and campus null.
                        locQuery.Where(locQuery.Floor == pieces[0]);
                        locQuery.Where(locQuery.Room == pieces[1]);
                        locQuery.Where(locQuery.Rack == pieces[2]);
                        locQuery.Where(locQuery.Building.IsNull());
                        locQuery.Where(locQuery.Campus.IsNull());
                        break;
                    case 4:
                        locQuery.Where(locQuery.Campus.IsNull());
                        locQuery.Where(locQuery.Building == pieces[0]);
                        locQuery.Where(locQuery.Floor == pieces[1]);
                        locQuery.Where(locQuery.Room == pieces[2]);
                        locQuery.Where(locQuery.Rack == pieces[3]);
                        break;
                    case 5:
                        // Five pieces map the same way in both modes, campus first.
                        locQuery.Where(locQuery.Campus == pieces[0]);
                        locQuery.Where(locQuery.Building == pieces[1]);
                        locQuery.Where(locQuery.Floor == pieces[2]);
                        locQuery.Where(locQuery.Room == pieces[3]);
                        locQuery.Where(locQuery.Rack == pieces[4]);
                        break;
                    default:
                        return false;
                }
                // Returns whatever Load reports for the built query.
                return this.Load(locQuery);
            }
            else
            {
                switch (pieces.Length)
                {
                    case 0:
                        return false;
                    case 1:
                        // 'A' matches campus A alone, with every lower level null.
                        locQuery.Where(locQuery.Campus == pieces[0]);
                        locQuery.Where(locQuery.Building.IsNull());
                        locQuery.Where(locQuery.Floor.IsNull());
                        locQuery.Where(locQuery.Room.IsNull());
                        locQuery.Where(locQuery.Rack.IsNull());
                        break;
                    case 2:
                        locQuery.Where(locQuery.Campus == pieces[0]);
                        locQuery.Where(locQuery.Building == pieces[1]);
                        locQuery.Where(locQuery.Floor.IsNull());
                        locQuery.Where(locQuery.Room.IsNull());
                        locQuery.Where(locQuery.Rack.IsNull());
                        break;
                    case 3:
                        locQuery.Where(locQuery.Campus == pieces[0]);
                        locQuery.Where(locQuery.Building == pieces[1]);
                        locQuery.Where(locQuery.Floor == pieces[2]);
                        locQuery.Where(locQuery.Room.IsNull());
                        locQuery.Where(locQuery.Rack.IsNull());
                        break;
                    case 4:
                        locQuery.Where(locQuery.Campus == pieces[0]);
                        locQuery.Where(locQuery.Building == pieces[1]);
                        locQuery.Where(locQuery.Floor == pieces[2]);
                        locQuery.Where(locQuery.Room == pieces[3]);
                        locQuery.Where(locQuery.Rack.IsNull());
                        break;
                    case 5:
                        locQuery.Where(locQuery.Campus == pieces[0]);
                        locQuery.Where(locQuery.Building == pieces[1]);
                        locQuery.Where(locQuery.Floor == pieces[2]);
                        locQuery.Where(locQuery.Room == pieces[3]);
                        locQuery.Where(locQuery.Rack == pieces[4]);
                        break;
                    default:
                        return false;
                }
                return this.Load(locQuery);
            }
        }

        /// <summary>
        /// Runs the string as raw SQL text, fills the collection from its result and returns Load's
        /// result.
        /// </summary>
        public bool LoadFromSQLString(string sql)
        {
            return this.Load(esQueryType.SQL, sql);
        }

        #endregion
	}
}
