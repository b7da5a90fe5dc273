/*
 * Merges ProjectSettings records between this collection and an incoming one, matching rows by
 * their SettingD guid and using each side's tombstone table of deletions. Sync loads both sides
 * through GetDictionary, applies tombstones from both sides to schedule deletions and flag
 * conflicts, and then compares the remaining keys to schedule adds and replacements by ModifiedOn.
 * It then applies the planned changes in the chosen direction and writes conflicts into the
 * collections the caller passes in. Last, it saves both sides with isSyncSave set, so the
 * overriding Save keeps the copied timestamps instead of stamping the current time. The tombstone
 * collection is created lazily, shares this collection's connection, and is saved ahead of the
 * main rows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("ProjectSettingsCollection")]
	public class ProjectSettingsCollection : esProjectSettingsCollection, System.Collections.Generic.IEnumerable<ProjectSettings>
	{
		/// <summary>
		/// Stays null until GetTombstonesCollection first runs, so every member reaches it through
		/// that method.
		/// </summary>
		ProjectSettingsTombstonesCollection tombstonesCollection;
		/// <summary>
		/// Stays true only around the final saves in Sync, so that Save leaves ModifiedOn and
		/// CreatedOn exactly as they were copied from the other side.
		/// </summary>
		bool isSyncSave = false;
		public ProjectSettingsCollection()
		{}

		/// <summary>
		/// Only the connection name is taken from the element.
		/// </summary>
		public ProjectSettingsCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		public event DALSyncProgressHandler SyncProgress;

		public ProjectSettingsTombstonesCollection GetTombstonesCollection()
		{
			if(null == tombstonesCollection)
			{
				tombstonesCollection = new ProjectSettingsTombstonesCollection();
				// The tombstone rows are read and written over this collection's connection,
				// assigned once when the collection is created.
				tombstonesCollection.es.Connection = this.es.Connection; 
			}
			return tombstonesCollection;
		}

		public bool IsSyncSave
		{
			get{return isSyncSave;}
			set{isSyncSave = value;}
		}

		/// <summary>
		/// Changes both this collection and IncomingCollection and saves both. The returned
		/// SyncStats counts only the sides that the direction allows to change.
		/// </summary>
		public SyncStats Sync(ProjectSettingsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, ProjectSettingsCollection conflictHereCollection, ProjectSettingsCollection conflictThereCollection)
		{
			Stopwatch watch = new Stopwatch();
			watch.Start();
			SyncStats s = new SyncStats();
			s.CollectionName = this.es.Destination;

			if(null == IncomingCollection)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// Under KeepHere, a missing conflict collection on either side ends the sync before
			// any work, and the stats hold only the collection name. Under other directives a null
			// conflict collection just skips conflict recording.
			if(null == conflictHereCollection && 
				conflictDirective == ConflictDirective.KeepHere)
				return s;

			if(null == conflictThereCollection && 
				conflictDirective == ConflictDirective.KeepHere)
				return s;

			if(null != this.SyncProgress)
				this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Comparison"));

			List<ProjectSettings> thisDeleteList = new List<ProjectSettings>();
			List<ProjectSettings> thatDeleteList = new List<ProjectSettings>();
			List<ProjectSettings> addToThisList = new List<ProjectSettings>();
			List<ProjectSettings> addToThatList = new List<ProjectSettings>();
			List<ProjectSettings> replaceInThisList = new List<ProjectSettings>();
			List<ProjectSettings> replaceInThatList = new List<ProjectSettings>();
			List<ProjectSettings> conflictsThis = new List<ProjectSettings>();
			List<ProjectSettings> conflictsThat = new List<ProjectSettings>();

			// GetDictionary calls LoadAll on each collection first, so the comparison runs on
			// freshly loaded rows.
			Dictionary<System.Guid, ProjectSettings> dictThis = this.GetDictionary();
			Dictionary<System.Guid, ProjectSettings> dictThat = IncomingCollection.GetDictionary();

			ProjectSettingsTombstonesCollection tombsThis = this.GetTombstonesCollection();
			ProjectSettingsTombstonesCollection tombsThat = IncomingCollection.GetTombstonesCollection();

			tombsThis.LoadAll();
			tombsThat.LoadAll();

			// A tombstone from this side applies to both sides. A matching record is scheduled for
			// deletion and removed from its dictionary, so the add and replace passes below ignore
			// it. If the record was modified after the deletion, it is also logged as a conflict
			// but still deleted. Example: deleted at 10:00 and modified at 10:05 gives a conflict.
			// A null ModifiedOn makes the lifted comparison false, so no conflict is logged.
			foreach(ProjectSettingsTombstones tomb in tombsThis)
			{
				if(tomb.DeletedPK.HasValue)
				{
					if(dictThis.ContainsKey(tomb.DeletedPK.Value))
					{
						if(dictThis[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							conflictsThis.Add(dictThis[tomb.DeletedPK.Value]);
						}
						thisDeleteList.Add(dictThis[tomb.DeletedPK.Value]);
						dictThis.Remove(tomb.DeletedPK.Value);
					}
					if(dictThat.ContainsKey(tomb.DeletedPK.Value))
					{
						if(dictThat[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							conflictsThat.Add(dictThat[tomb.DeletedPK.Value]);
						}
						thatDeleteList.Add(dictThat[tomb.DeletedPK.Value]);
						dictThat.Remove(tomb.DeletedPK.Value);
					}
				}
			}

			// A key that the first loop already removed is no longer in either dictionary, so a
			// record deleted on both sides is scheduled only once.
			foreach(ProjectSettingsTombstones tomb in tombsThat)
			{
				if(tomb.DeletedPK.HasValue)
				{
					if(dictThis.ContainsKey(tomb.DeletedPK.Value))
					{
						if(dictThis[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							conflictsThis.Add(dictThis[tomb.DeletedPK.Value]);
						}
						thisDeleteList.Add(dictThis[tomb.DeletedPK.Value]);
						dictThis.Remove(tomb.DeletedPK.Value);
					}
					if(dictThat.ContainsKey(tomb.DeletedPK.Value))
					{
						if(dictThat[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							conflictsThat.Add(dictThat[tomb.DeletedPK.Value]);
						}
						thatDeleteList.Add(dictThat[tomb.DeletedPK.Value]);
						dictThat.Remove(tomb.DeletedPK.Value);
					}
				}
			}

			// A key found only here is added there. A key found on both sides is replaced there
			// only when this copy is newer by more than one second. Example: 10:00:00.5 against
			// 10:00:00 is 0.5 s, so nothing happens, while 10:00:02 causes a replace. A null
			// ModifiedOn on either side makes the comparison false.
			foreach(KeyValuePair<System.Guid, ProjectSettings> pair in dictThis)
			{
				if(!dictThat.ContainsKey(pair.Key))
				{
					addToThatList.Add(pair.Value);
				}

				if(dictThat.ContainsKey(pair.Key))
				{
					if(pair.Value.ModifiedOn > dictThat[pair.Key].ModifiedOn)
					{
						TimeSpan diff = pair.Value.ModifiedOn.Value - dictThat[pair.Key].ModifiedOn.Value;
						if(diff.TotalSeconds > 1)
						{
							replaceInThatList.Add(dictThis[pair.Key]);
						}
					}
				}
			}

			foreach(KeyValuePair<System.Guid, ProjectSettings> pair in dictThat)
			{
				if(!dictThis.ContainsKey(pair.Key))
				{
					addToThisList.Add(pair.Value);
				}

				if(dictThis.ContainsKey(pair.Key))
				{
					if(pair.Value.ModifiedOn > dictThis[pair.Key].ModifiedOn)
					{
						TimeSpan diff = pair.Value.ModifiedOn.Value - dictThis[pair.Key].ModifiedOn.Value;
						if(diff.TotalSeconds > 1)
						{
							replaceInThisList.Add(dictThat[pair.Key]);
						}
					}
				}
			}

			s.CollectionName = this.es.Destination;

			// Counters for a side the direction never writes to keep their default values.
			if(syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.IncomingToThis)
			{
				s.RecordsAddedHere = addToThisList.Count;
				s.RecordsConflictingHere = conflictsThis.Count;
				s.RecordsDeletedHere = thisDeleteList.Count;
				s.RecordsUpdatedHere = replaceInThisList.Count;
			}

			if(syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.ThisToIncoming)
			{
				s.RecordsAddedThere = addToThatList.Count;
				s.RecordsConflictingThere = conflictsThat.Count;
				s.RecordsDeletedThere = thatDeleteList.Count;
				s.RecordsUpdatedThere = replaceInThatList.Count;
			}

			s.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + addToThisList.Count);
			Console.WriteLine("AddToThatList = " + addToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + conflictsThis.Count);
			Console.WriteLine("ConflictsThat = " + conflictsThat.Count);
			Console.WriteLine("Elapsed Time to scan for changes = " + watch.Elapsed);

			// The progress counters are reset before each phase, so every phase reports progress
			// from zero.
			int i = 0, total = 0;

			//Delete in this collection
			if(syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.IncomingToThis)
			{
				// MarkAsDeleted only flags each row. The delete reaches storage when the owning
				// collection is saved below.
				for(int j = thisDeleteList.Count - 1; j >=0; j--)
				{
					if(null != this.SyncProgress)
						this.SyncProgress(this, new DALProgressEventArgs(thisDeleteList.Count - 1, total, "Deleting Items in This"));
					thisDeleteList[j].MarkAsDeleted();
					total++;
				}
			}

			total = 0;
			//Delete in that collection
			if(syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.ThisToIncoming)
			{
				for(int j = thatDeleteList.Count - 1; j >=0; j--)
				{
					if(null != this.SyncProgress)
						this.SyncProgress(this, new DALProgressEventArgs(thatDeleteList.Count - 1, total, "Deleting Items in That"));
					thatDeleteList[j].MarkAsDeleted();
					total++;
				}
			}

			i = 0;
			//add in this
			if(syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.IncomingToThis)
			{
				foreach(ProjectSettings setting in addToThisList)
				{
					if(null != this.SyncProgress)
						this.SyncProgress(this, new DALProgressEventArgs(addToThisList.Count, i++, "Adding Items in This"));
					// Every column that exists on the target is copied, including the primary key
					// and ModifiedOn. The new row therefore keeps the source SettingD and
					// timestamp, and the next Sync sees the two rows as equal.
					var newSetting = this.AddNew();
					foreach(esColumnMetadata meta in setting.es.Meta.Columns)
					{
						if(newSetting.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
							newSetting.SetColumn(meta.PropertyName, setting.GetColumn(meta.PropertyName));
					}
				}
			}

			if(syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.ThisToIncoming)
			{
				//add in that
				i = 0;
				foreach(ProjectSettings setting in addToThatList)
				{
					if(null != this.SyncProgress)
						this.SyncProgress(this, new DALProgressEventArgs(addToThatList.Count, i++, "Adding Items in That"));
					var newSetting = IncomingCollection.AddNew();
					foreach(esColumnMetadata meta in setting.es.Meta.Columns)
					{
						if(newSetting.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
							newSetting.SetColumn(meta.PropertyName, setting.GetColumn(meta.PropertyName));
					}
				}
			}

			if(syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.IncomingToThis)
			{
				i = 0;
				//update in this
				foreach(ProjectSettings setting in replaceInThisList)
				{
					if(null != this.SyncProgress)
						this.SyncProgress(this, new DALProgressEventArgs(replaceInThisList.Count, i++, "Replacing Items in This"));
					// The row is found among the rows loaded by GetDictionary. Key columns are
					// skipped, so only data columns are overwritten.
					var dalSetting = this.FindByPrimaryKey(setting.SettingD.Value);
					foreach(esColumnMetadata meta in setting.es.Meta.Columns)
					{
						if(!meta.IsInPrimaryKey && dalSetting.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
							dalSetting.SetColumn(meta.PropertyName, setting.GetColumn(meta.PropertyName));
					}
				}
			}

			if(syncDirection == SyncDirection.Bidirectional || 
				syncDirection == SyncDirection.ThisToIncoming)
			{
				//update in that
				i = 0;
				foreach(ProjectSettings setting in replaceInThatList)
				{
					if(null != this.SyncProgress)
						this.SyncProgress(this, new DALProgressEventArgs(replaceInThatList.Count, i++, "Replacing Items in That"));
					var dalSetting = IncomingCollection.FindByPrimaryKey(setting.SettingD.Value);
					foreach(esColumnMetadata meta in setting.es.Meta.Columns)
					{
						if(!meta.IsInPrimaryKey && dalSetting.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
							dalSetting.SetColumn(meta.PropertyName, setting.GetColumn(meta.PropertyName));
					}
				}
			}

			// Conflicts are recorded whatever the direction. Each conflict collection is saved
			// right away, before either main collection is saved.
			i = 0;
			//record conflicts here
			if(null != conflictHereCollection)
			{
				foreach(ProjectSettings setting in conflictsThis)
				{
					if(null != this.SyncProgress)
						this.SyncProgress(this, new DALProgressEventArgs(conflictsThis.Count, i++, "Updating Conflicts Tables"));
					var newSetting = conflictHereCollection.AddNew();
					foreach(esColumnMetadata meta in setting.es.Meta.Columns)
					{
						if(newSetting.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
							newSetting.SetColumn(meta.PropertyName, setting.GetColumn(meta.PropertyName));
					}
				}
				conflictHereCollection.Save();
			}

			i = 0;
			//record conflicts there
			if(null != conflictThereCollection)
			{
				foreach(ProjectSettings setting in conflictsThat)
				{
					if(null != this.SyncProgress)
						this.SyncProgress(this, new DALProgressEventArgs(conflictsThat.Count, i++, "Updating Conflicts Tables"));
					var newSetting = conflictThereCollection.AddNew();
					foreach(esColumnMetadata meta in setting.es.Meta.Columns)
					{
						if(newSetting.es.Meta.Columns.FindByColumnName(meta.PropertyName) != null)
							newSetting.SetColumn(meta.PropertyName, setting.GetColumn(meta.PropertyName));
					}
				}
				conflictThereCollection.Save();
			}

			// IncomingCollection is the same class, so its private flag can be set here. Without
			// the flag, Save would stamp every synced row with the current time, and the next Sync
			// would see the two sides differ.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			if(this.IsDirty)
				this.Save();
			if(IncomingCollection.IsDirty)
				IncomingCollection.Save();

			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			watch.Stop();
			Console.WriteLine("Elapsed Time = " + watch.Elapsed);
			if(null != this.SyncProgress)
				this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

			// Falls back to the incoming count only when this collection holds no rows.
			s.FinalRecordCount = this.Count == 0 ? IncomingCollection.Count : this.Count;
			s.ElapsedTime = watch.Elapsed;
			return s;
		}

		/// <summary>
		/// A failure while saving tombstones is swallowed, so the main rows are still saved.
		/// Outside a sync, a modified or dirty row gets ModifiedOn set to now, and an added row
		/// also gets CreatedOn.
		/// </summary>
		public override void Save()
		{
			try
			{
				GetTombstonesCollection().Save();
			}
			catch(Exception) {}
			if(!this.isSyncSave)
			{
				foreach(var entity in this)
				{
					if(entity.es.IsModified)
						entity.ModifiedOn = DateTime.Now;
					if(entity.es.IsDirty)
						entity.ModifiedOn = DateTime.Now;
					if(entity.es.IsAdded)
						entity.CreatedOn = DateTime.Now;
				}
			}
			base.Save();
		}

		/// <summary>
		/// Pending tombstone changes are discarded before reloading, so tombstones added but not
		/// yet saved are lost.
		/// </summary>
		public override bool LoadAll()
		{
			GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads the collection and then keys each row by SettingD. Dictionary.Add throws on a
		/// duplicate key, and a null SettingD throws on .Value.
		/// </summary>
		public Dictionary<System.Guid, ProjectSettings> GetDictionary()
		{
			this.LoadAll();
			Dictionary<System.Guid, ProjectSettings> dict = new Dictionary<Guid, ProjectSettings>();
			foreach(ProjectSettings s in this)
			{
				dict.Add(s.SettingD.Value, s);
			}
			return dict;
		}

		/// <summary>
		/// Scans the rows already in memory and never queries the database. It returns null when no
		/// row matches and throws when more than one row does.
		/// </summary>
		public ProjectSettings FindByPrimaryKey(Guid settingD)
		{
			return this.SingleOrDefault(e => e.SettingD.HasValue && e.SettingD.Value == settingD);
		}

		public static implicit operator ProjectSettingsCollectionProxyStub(ProjectSettingsCollection coll)
		{
			return new ProjectSettingsCollectionProxyStub(coll);
		}
		#region data contract
		/// <summary>
		/// Implicit conversions in both directions let this collection be passed where the WCF
		/// packet is expected, and back again.
		/// </summary>
		[DataContract,
		KnownType(typeof(ProjectSettings))
		]
		public class ProjectSettingsCollectionWCFPacket : esCollectionWCFPacket<ProjectSettingsCollection>
		{
			public static implicit operator ProjectSettingsCollection (ProjectSettingsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator ProjectSettingsCollectionWCFPacket (ProjectSettingsCollection collection)
			{
				ProjectSettingsCollectionWCFPacket packet = new ProjectSettingsCollectionWCFPacket();
				packet.Collection = (ProjectSettingsCollection)collection;
				return packet;
			}
		}
		#endregion
	}

}
