/*
 * Packs a ProjectSettingsTombstones collection into a serializable list of per-entity
 * ProjectSettingsTombstonesProxyStub objects, then rebuilds a collection from that list. The
 * constructor chooses rows by row state and then appends the collection's deleted entities.
 * GetCollection, or the implicit conversion, attaches every stub's entity to a new collection,
 * which is built once and cached.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("ProjectSettingsTombstonesCollectionProxyStub")]
	public class ProjectSettingsTombstonesCollectionProxyStub
	{	
		/// <summary>
		/// Leaves Collection empty, to be filled after construction.
		/// </summary>
		protected ProjectSettingsTombstonesCollectionProxyStub()
		{
			
		}
		
		/// <summary>
		/// The chained overloads default both dirty flags to false.
		/// </summary>
		public ProjectSettingsTombstonesCollectionProxyStub(esEntityCollection<ProjectSettingsTombstones> coll) : this(coll, false, false)
		{
		}
		
		public ProjectSettingsTombstonesCollectionProxyStub(esEntityCollection<ProjectSettingsTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public static implicit operator ProjectSettingsTombstonesCollection(ProjectSettingsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		public System.Type GetEntityType()
		{
			return typeof(ProjectSettingsTombstones);
		}
		
		public ProjectSettingsTombstonesCollectionProxyStub(esEntityCollection<ProjectSettingsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{						
			// Unchanged rows are kept only when dirtyRowsOnly is false, Added and Modified rows
			// are always kept, and any other state is skipped here. For example, 2 unchanged, 1
			// modified and 1 deleted entity with dirtyRowsOnly true give 1 stub here and 1 from
			// DeletedEntities, 2 in all.
			foreach (ProjectSettingsTombstones entity in coll)
			{								
				switch (entity.RowState)
				{
					case esDataRowState.Unchanged:
						{
							if (!dirtyRowsOnly)
							{
								this.Collection.Add(new ProjectSettingsTombstonesProxyStub(entity, dirtyColumnsOnly));
							}
							break;
						}
					case esDataRowState.Added:
					case esDataRowState.Modified:
						{
							this.Collection.Add(new ProjectSettingsTombstonesProxyStub(entity, dirtyColumnsOnly));
							break;
						}
					default:
						break;
				}
			}
		
			// Deleted entities are read from DeletedEntities, and every one is added whatever
			// dirtyRowsOnly is.
			if (coll.es.DeletedEntities != null)
			{
				foreach (ProjectSettingsTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new ProjectSettingsTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}			
		}
	
		public ProjectSettingsTombstonesCollection GetCollection()
		{
			// The rebuilt collection is cached, so stubs added to Collection after the first call
			// do not appear in it.
			if (this._coll == null)
			{
				this._coll = new ProjectSettingsTombstonesCollection();
				foreach (ProjectSettingsTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);				
				}
			}
			
			return this._coll;
		}
	
		/// <summary>
		/// This public list is what gets serialized, and both the constructor and GetCollection
		/// read and write through it.
		/// </summary>
		public List<ProjectSettingsTombstonesProxyStub> Collection = new List<ProjectSettingsTombstonesProxyStub>();
			
		#region Member Variables	
		
		/// <summary>
		/// The rebuilt collection is not serialized; after deserialization GetCollection builds it
		/// again from Collection.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private ProjectSettingsTombstonesCollection _coll;
		
		#endregion
	}
}
