/*
 * Extends the generated project-outputs collection with two-way synchronisation against another
 * collection of the same table, using tombstone rows to carry deletions. Sync loads both sides
 * into GUID-keyed dictionaries. It matches each side's tombstones against both sides to find
 * deletes and conflicts, and compares ModifiedOn to choose adds and replacements. It then applies
 * the chosen changes for the requested direction, writes conflict copies, and saves both
 * collections with timestamp stamping switched off. Save, LoadAll and RejectChanges are overridden
 * so the lazily created tombstone collection is saved or discarded alongside the rows, and
 * implicit conversions wrap the collection as a WCF packet or proxy stub.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data.Common;
using EntitySpaces.Interfaces ;
using EntitySpaces.Core ;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;
using System.Xml.Serialization;

	
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ProjectOutputsCollection")]	
	[CollectionDataContract]
	public class ProjectOutputsCollection : esProjectOutputsCollection, IEnumerable<ProjectOutputs>
	{
		public ProjectOutputsCollection()
		{
		}

		/// <summary>
		/// Binds the collection to a named connection; GetTombstonesCollection copies this
		/// collection's connection when it first creates the tombstones, so set the connection
		/// before that first call.
		/// </summary>
		public ProjectOutputsCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		/// <summary>
		/// Raised with a total, a position and a stage message at the start, inside each apply
		/// loop, and once at the end with 10, 0 and "Done".
		/// </summary>
		public event AldaVio.ES.Common.DALSyncProgressHandler SyncProgress;
		/// <summary>
		/// Created on first request and then reused; it is given this collection's connection
		/// object, so tombstone rows are read and written through the same connection.
		/// </summary>
		ProjectOutputsTombstonesCollection tombstonesCollection;
		public ProjectOutputsTombstonesCollection GetTombstonesCollection()
		{
			if(tombstonesCollection==null)
			{
				tombstonesCollection = new ProjectOutputsTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}
		/// <summary>
		/// While true, Save skips stamping ModifiedOn and CreatedOn, so values copied from the
		/// other side during Sync are stored unchanged.
		/// </summary>
		private bool isSyncSave = false;
		public bool IsSyncSave { get { return isSyncSave;} set { isSyncSave = value;}}
		/// <summary>
		/// Compares this collection with IncomingCollection and applies the differences to one or
		/// both of them; the conflict collections receive copies of rows that were edited after a
		/// tombstone deleted them. GetDictionary reloads both sides from their stores before the
		/// comparison.
		/// </summary>
		public AldaVio.ES.Common.SyncStats Sync(ProjectOutputsCollection IncomingCollection, AldaVio.ES.Common.SyncDirection syncDirection, AldaVio.ES.Common.ConflictDirective conflictDirective, ProjectOutputsCollection conflictHereCollection, ProjectOutputsCollection conflictThereCollection)
		{
			//Start a stopwatch to record how long things took.
			System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
			stopwatch.Start();
			AldaVio.ES.Common.SyncStats stats = new AldaVio.ES.Common.SyncStats();
			stats.CollectionName = this.es.Destination;
			
			//Check some parameters
			if (IncomingCollection == null )
				throw new NullReferenceException("IncomingCollection cannot be null");
			// With the TrackChanged directive, a missing conflict collection ends the sync at
			// once: the returned stats carry only the collection name, and nothing is changed or
			// saved.
			if (conflictHereCollection == null && conflictDirective == AldaVio.ES.Common.ConflictDirective.TrackChanged)
				return stats;
			if (conflictThereCollection == null && conflictDirective == AldaVio.ES.Common.ConflictDirective.TrackChanged)
				return stats;


			if (SyncProgress != null)
				SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));
			
			//Create a bunch of lists to put the items in that need to be updated.
			List<AldaVio.ProjectFile.DAL.ProjectOutputs> ThisDeleteList = new List<ProjectOutputs>();
			List<AldaVio.ProjectFile.DAL.ProjectOutputs> ThatDeleteList = new List<ProjectOutputs>();
			List<AldaVio.ProjectFile.DAL.ProjectOutputs> AddToThisList = new List<ProjectOutputs>();
			List<AldaVio.ProjectFile.DAL.ProjectOutputs> AddToThatList = new List<ProjectOutputs>();
			List<AldaVio.ProjectFile.DAL.ProjectOutputs> RelaceInThisList = new List<ProjectOutputs>();
			List<AldaVio.ProjectFile.DAL.ProjectOutputs> ReplaceInThatList = new List<ProjectOutputs>();
			List<AldaVio.ProjectFile.DAL.ProjectOutputs> ConflictsThisList = new List<ProjectOutputs>();
			List<AldaVio.ProjectFile.DAL.ProjectOutputs> ConflictsThatList = new List<ProjectOutputs>();

			//Load two dictionaries of the PK's with data rows to make this go much faster.
			Dictionary<System.Guid, ProjectOutputs> ThisDic = this.GetDictionary();
			Dictionary<System.Guid, ProjectOutputs> ThatDic = IncomingCollection.GetDictionary();


			//Look through the tombstones for deletes
			ProjectOutputsTombstonesCollection thisTombstones = this.GetTombstonesCollection();
			ProjectOutputsTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();
			// Tombstones are read from each store here, so only tombstones that have already been
			// saved take part in the comparison.
			thisTombstones.LoadAll();
			thatTombstones.LoadAll();

			// Tombstone delete check 
			foreach (ProjectOutputsTombstones tomb in thisTombstones)
			{
				//Check This, see if the item that was deleted matches data we have (ignore empty data)
				if (tomb.DeletedPK!=null && ThisDic.ContainsKey(tomb.DeletedPK.Value))
				{
					//If the date on the item in This was modifed after the tombstone was deleted -- its a conflict 
					if (ThisDic[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						ConflictsThisList.Add(ThisDic[tomb.DeletedPK.Value]);
					// A conflicting row is still queued for deletion; the conflict list keeps it
					// only so that a copy can be written to a conflict collection.
					ThisDeleteList.Add(ThisDic[tomb.DeletedPK.Value]);
					//Done check - remove the item from the dictionary.
					ThisDic.Remove(tomb.DeletedPK.Value);
				}
				if (tomb.DeletedPK!=null && ThatDic.ContainsKey(tomb.DeletedPK.Value))
				{
					//If the date on the item in That was modifed after the tombstone was deleted -- its a conflict 
					if (ThatDic[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						ConflictsThatList.Add(ThatDic[tomb.DeletedPK.Value]);
					ThatDeleteList.Add(ThatDic[tomb.DeletedPK.Value]);
					// Removing the key keeps the row out of the add and update checks below, and
					// stops a second tombstone for the same key from listing the row twice.
					ThatDic.Remove(tomb.DeletedPK.Value);
				}
			}
			// Doa other collection too.
			foreach (ProjectOutputsTombstones tomb in thatTombstones)
			{
				//Check This, see if the item that was deleted matches data we have (ignore empty data)
				if (tomb.DeletedPK!=null && ThisDic.ContainsKey(tomb.DeletedPK.Value))
				{
					if (ThisDic[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						ConflictsThisList.Add(ThisDic[tomb.DeletedPK.Value]);
					ThisDeleteList.Add(ThisDic[tomb.DeletedPK.Value]);
					ThisDic.Remove(tomb.DeletedPK.Value);
				}
				if (tomb.DeletedPK!=null && ThatDic.ContainsKey(tomb.DeletedPK.Value))
				{
					if (ThatDic[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						ConflictsThatList.Add(ThatDic[tomb.DeletedPK.Value]);
					ThatDeleteList.Add(ThatDic[tomb.DeletedPK.Value]);
					ThatDic.Remove(tomb.DeletedPK.Value);
				}
			}
			// Add to That check
			foreach (KeyValuePair<System.Guid, ProjectOutputs> pair in ThisDic)
			{
				// A key present only here is copied to the incoming side. Keys deleted through
				// tombstones were already removed from both dictionaries, so they are never
				// re-added.
				if (!ThatDic.ContainsKey(pair.Key))
					AddToThatList.Add(pair.Value);
				//Update Check
				if (ThatDic.ContainsKey(pair.Key))
				{
					// A replacement needs this side to be newer by more than one second. Example:
					// 10:00:05 here against 10:00:03 there is 2 s, so the row goes to
					// ReplaceInThatList; 10:00:03.5 against 10:00:03 is 0.5 s, so nothing is
					// replaced.
					if (pair.Value.ModifiedOn > ThatDic[pair.Key].ModifiedOn)
					{
						TimeSpan t = (DateTime) pair.Value.ModifiedOn - (DateTime) ThatDic[pair.Key].ModifiedOn;
						if (t.TotalSeconds>1.0)
							ReplaceInThatList.Add(ThisDic[pair.Key]);
					}
				}
			}
			// Add to This check 
			foreach (KeyValuePair<System.Guid, ProjectOutputs> pair in ThatDic)
			{
				// Mirrors the loop above: rows found only in the incoming collection are added
				// here, and incoming rows newer by more than one second replace the local copy.
				if (!ThisDic.ContainsKey(pair.Key))
					AddToThisList.Add(pair.Value);
				//Update check 
				if (ThisDic.ContainsKey(pair.Key))
				{
					if (pair.Value.ModifiedOn > ThisDic[pair.Key].ModifiedOn)
					{
						TimeSpan t = (DateTime) pair.Value.ModifiedOn - (DateTime) ThisDic[pair.Key].ModifiedOn;
						if (t.TotalSeconds>1.0)
							RelaceInThisList.Add(ThatDic[pair.Key]);
					}
				}
			}

			stats.CollectionName = this.es.Destination;
			// Stats count only the sides that the direction changes: TrackChanges writes into this
			// collection, IncomingTrackingChanges into IncomingCollection, and Bidirectional into
			// both. All lists are filled either way; the direction only decides what is applied.
			if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.TrackChanges)
			{
				stats.RecordsAddedHere = AddToThisList.Count;
				stats.RecordsConflictingHere = ConflictsThisList.Count;
				stats.RecordsDeletedHere = ThisDeleteList.Count;
				stats.RecordsUpdatedHere = RelaceInThisList.Count;
			}
			if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.IncomingTrackingChanges)
			{
				stats.RecordsAddedThere = AddToThatList.Count;
				stats.RecordsConflictingThere = ConflictsThatList.Count;
				stats.RecordsDeletedThere = ThatDeleteList.Count;
				stats.RecordsUpdatedThere = ReplaceInThatList.Count;
			}
			stats.SyncDirection = syncDirection;

			
			// Counts for every list are printed whatever the direction, including lists that will
			// not be applied.
			Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count.ToString());
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count.ToString());
			Console.WriteLine("AddToThisList = " + AddToThisList.Count.ToString());
			Console.WriteLine("AddToThatList = " + AddToThatList.Count.ToString());
			Console.WriteLine("ReplaceinThisList = " + RelaceInThisList.Count.ToString());
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count.ToString());
			Console.WriteLine("ConflictsThis = " + ConflictsThisList.Count.ToString());
			Console.WriteLine("ConflictsThat = "+ ConflictsThatList.Count.ToString());
			Console.WriteLine("Elapsed Time to scan for changes = " + stopwatch.Elapsed.ToString());
			//Once we have checked everything now make the changes to the collections
			int i = 0;
			int j = 0;


			// Deleting here only marks rows; they leave the store when their collection is saved
			// at the end of Sync.
			if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.TrackChanges)
			{
				for (i=ThisDeleteList.Count-1;i>=0;i--) // Bottom up to avoid lazy loading problems
				{
					if (SyncProgress != null)
						SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ThisDeleteList.Count-1, j, "Deleting Items in This"));
					ThisDeleteList[i].MarkAsDeleted();
					j++;
				}
			}
			j=0;
			if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.IncomingTrackingChanges)
			{
				for (i=ThatDeleteList.Count-1;i>=0;i--) // Bottom up to avoid lazy loading problems
				{
					if (SyncProgress != null)
						SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ThatDeleteList.Count-1, j, "Deleting Items in That"));
					ThatDeleteList[i].MarkAsDeleted();
					j++;
				}
			}
			i=0;
	
				if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.TrackChanges)
				{
					// Do ADD To This List
					foreach (ProjectOutputs AddToThis in AddToThisList)
					{
						if (SyncProgress != null)
							SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
						// Every column, key included, is copied, so the new row keeps the
						// OutputGUID and the timestamps of its source row.
						AldaVio.ProjectFile.DAL.ProjectOutputs tmp = this.AddNew();
						foreach (esColumnMetadata column in AddToThis.es.Meta.Columns)
						{
							tmp.SetColumn(column.PropertyName, AddToThis.GetColumn(column.PropertyName));
						}
					}
				}
				if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.IncomingTrackingChanges)
				{
					i = 0;
					foreach (ProjectOutputs AddToThat in AddToThatList)
					{
						if (SyncProgress != null)
							SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
						AldaVio.ProjectFile.DAL.ProjectOutputs tmp = IncomingCollection.AddNew();
						foreach (esColumnMetadata column in AddToThat.es.Meta.Columns)
						{
							tmp.SetColumn(column.PropertyName, AddToThat.GetColumn(column.PropertyName));
						}
							
					}
				}

				if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.TrackChanges)
				{
					i = 0;
					foreach (ProjectOutputs ReplaceInThis in RelaceInThisList)
					{
						if (SyncProgress != null)
							SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(RelaceInThisList.Count, i++, "Replacing Items in This"));
						// The row is looked up by key in the target collection, and only non-key
						// columns are overwritten, so it keeps its identity and takes the newer
						// side's ModifiedOn.
						Guid guid = (Guid)ReplaceInThis.OutputGUID;
						AldaVio.ProjectFile.DAL.ProjectOutputs 	tmp = this.FindByPrimaryKey(guid);
						foreach (esColumnMetadata column in ReplaceInThis.es.Meta.Columns)
						{
							if (!column.IsInPrimaryKey)
								tmp.SetColumn(column.PropertyName, ReplaceInThis.GetColumn(column.PropertyName));
						}
					}
				}
				if (syncDirection == AldaVio.ES.Common.SyncDirection.Bidirectional || syncDirection == AldaVio.ES.Common.SyncDirection.IncomingTrackingChanges)
				{
					i = 0;
					foreach (ProjectOutputs ReplaceInThat in ReplaceInThatList)
					{
						if (SyncProgress != null)
							SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
						Guid guid = (Guid)ReplaceInThat.OutputGUID;
						AldaVio.ProjectFile.DAL.ProjectOutputs 	tmp = IncomingCollection.FindByPrimaryKey(guid);
						foreach (esColumnMetadata column in ReplaceInThat.es.Meta.Columns)
						{
							if (!column.IsInPrimaryKey)
								tmp.SetColumn(column.PropertyName, ReplaceInThat.GetColumn(column.PropertyName));
						}
					}
				}

				i = 0;
				// Conflict copies are written whenever a conflict collection is passed, whatever
				// the directive. Each conflict collection is saved straight away, before the two
				// main collections.
				if (conflictHereCollection != null)
				{
					foreach (ProjectOutputs conflictHere in ConflictsThisList)
					{
						if (SyncProgress != null)
							SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ConflictsThisList.Count, i++, "Updating Conflicts Tables"));
						AldaVio.ProjectFile.DAL.ProjectOutputs tmp = conflictHereCollection.AddNew();
						foreach(esColumnMetadata column in conflictHere.es.Meta.Columns)
						{
							tmp.SetColumn(column.PropertyName, conflictHere.GetColumn(column.PropertyName));
						}
					}
					conflictHereCollection.Save();
				}

				i = 0;
				if (conflictThereCollection != null)
				{
					foreach (ProjectOutputs conflictThat in ConflictsThatList)
					{
						if (SyncProgress != null)
							SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(ConflictsThatList.Count, i++, "Updating Conflicts Tables"));
						AldaVio.ProjectFile.DAL.ProjectOutputs tmp = conflictThereCollection.AddNew();
						foreach(esColumnMetadata column in conflictThat.es.Meta.Columns)
						{
							tmp.SetColumn(column.PropertyName, conflictThat.GetColumn(column.PropertyName));
						}
					}
					conflictThereCollection.Save();
				}
				

		
				// With isSyncSave set on both sides, Save keeps the ModifiedOn and CreatedOn
				// values copied above instead of stamping the current time; the flags are cleared
				// after both saves.
				this.isSyncSave = true;
				IncomingCollection.isSyncSave = true;
				if (this.IsDirty)
					this.Save();
				if (IncomingCollection.IsDirty)
					IncomingCollection.Save();

				isSyncSave = false;
				IncomingCollection.isSyncSave = false;
				stopwatch.Stop();
				Console.WriteLine("Elapsed Time = "  + stopwatch.Elapsed.ToString());
				if (SyncProgress != null)
					SyncProgress(this, new AldaVio.ES.Common.DALProgressEventArgs(10, 0, "Done"));
				// Reports this collection's count, falling back to the incoming count when this
				// side has no rows.
				stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
				stats.ElapsedTime = stopwatch.Elapsed;
				return stats;		


		}

		/// <summary>
		/// Saves pending tombstones first. It then stamps timestamps on changed rows unless a sync
		/// is saving, and finally saves the rows.
		/// </summary>
		public override void Save()
		{
			try 
			{
				// Any exception from saving the tombstones is caught and ignored, so the row save
				// below still runs.
				GetTombstonesCollection().Save();
			}
			catch(Exception)
			{
			
			}
			if (!isSyncSave)
			{
				foreach (ProjectOutputs item in this)
				{
					// Modified and dirty rows both get ModifiedOn set to local time; added rows
					// also get CreatedOn.
					if (item.es.IsModified)
					{
						item.ModifiedOn = System.DateTime.Now;
					}
					if (item.es.IsDirty)
					{
						item.ModifiedOn = System.DateTime.Now;
					}
					if (item.es.IsAdded)
					{
						item.CreatedOn = System.DateTime.Now;
					}
				}
			}
			base.Save();
		}
		public override bool LoadAll()
		{
			// Discards unsaved tombstone changes before reloading the rows from the store.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll ();
		}

		public override void RejectChanges()
		{
			// Undoing the row changes also drops any tombstones that have not been saved.
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads the collection, then indexes every row by OutputGUID. Dictionary.Add throws on a
		/// duplicate key, and the cast to Guid needs every OutputGUID to hold a value. Removing
		/// entries from the returned dictionary, as Sync does, leaves the collection untouched.
		/// </summary>
		public Dictionary<System.Guid, ProjectOutputs> GetDictionary()
		{
			this.LoadAll();
			Dictionary<System.Guid, ProjectOutputs> rValue= new Dictionary<System.Guid,ProjectOutputs>();
			foreach (ProjectOutputs item in this)
			{
				rValue.Add((Guid)item.OutputGUID, item);
			}
			return rValue;
		}

		public ProjectOutputs FindByPrimaryKey(System.Guid outputGUID)
		{			
			// Scans the rows one by one; returns null when no row matches and throws
			// InvalidOperationException when more than one row has the key.
			return this.SingleOrDefault(e => e.OutputGUID == outputGUID);
		}
		
		/// <summary>
		/// Data-contract wrapper for sending the collection over WCF; its implicit operators let a
		/// packet and a collection stand in for each other.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute]
		[System.Runtime.Serialization.KnownType(typeof(AldaVio.ProjectFile.DAL.ProjectOutputs))]
		public class ProjectOutputsCollectionWCFPacket : esCollectionWCFPacket<ProjectOutputsCollection>
		{
public static implicit operator ProjectOutputsCollection(ProjectOutputsCollectionWCFPacket packet)
{
	return packet.Collection;
}

public static implicit operator ProjectOutputsCollectionWCFPacket(ProjectOutputsCollection collection)
{
	return new ProjectOutputsCollectionWCFPacket { Collection = collection };
}
		}

		/// <summary>
		/// Wraps the collection in a new proxy stub wherever a stub is expected.
		/// </summary>
		public static implicit operator ProjectOutputsCollectionProxyStub(ProjectOutputsCollection coll)
		{
			return new ProjectOutputsCollectionProxyStub(coll);
		}
	}
	
	

}
