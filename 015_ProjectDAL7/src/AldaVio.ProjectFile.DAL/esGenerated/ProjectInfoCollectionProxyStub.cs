/*
 * Packs a ProjectInfo collection into a list of ProjectInfoProxyStub wrappers for XML or binary
 * serialization, and rebuilds a ProjectInfoCollection from that list on the receiving side. The
 * three-argument constructor decides which rows go out: added and modified rows always, unchanged
 * rows unless dirtyRowsOnly is set, and every entity in the deleted list. GetCollection, also
 * reached through the implicit conversion, attaches each stub's entity to a new collection once
 * and caches the result.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("ProjectInfoCollectionProxyStub")]
    public class ProjectInfoCollectionProxyStub
	{
		#region Private Methods

		[NonSerialized]
		[XmlIgnore]	
		private ProjectInfoCollection _coll;
		
		/// <summary>
		/// Serialized list of row stubs, and the only state of this object that crosses the wire.
		/// </summary>
		public List<ProjectInfoProxyStub> Collection = new List<ProjectInfoProxyStub>();

		protected ProjectInfoCollectionProxyStub()
        {
		}

		public ProjectInfoCollectionProxyStub(esEntityCollection<ProjectInfo> coll)
			: this(coll, false, false)
        {
        }

		public ProjectInfoCollectionProxyStub(esEntityCollection<ProjectInfo> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
        {
        }
		
		/// <summary>
		/// Goes through GetCollection, so repeated casts return the same cached collection.
		/// </summary>
		public static implicit operator ProjectInfoCollection(ProjectInfoCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}		

		public Type GetEntityType()
		{
			return typeof(ProjectInfo);
		}
		
		public ProjectInfoCollectionProxyStub(esEntityCollection<ProjectInfo> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {			
			// A row in any state other than the three handled cases is not exported.
			foreach(ProjectInfo entity in coll)
			{			
				switch (entity.RowState)
				{	
					case esDataRowState.Added:
					case esDataRowState.Modified:
						Collection.Add(new ProjectInfoProxyStub(entity, dirtyColumnsOnly));
						break;
						
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							Collection.Add(new ProjectInfoProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			}

			// export the deleted entities too
            if (coll.es.DeletedEntities != null)
            {
                // Deleted entities are added whatever dirtyRowsOnly says.
                foreach (ProjectInfo deletedEntity in coll.es.DeletedEntities)
                {
                    Collection.Add(new ProjectInfoProxyStub(deletedEntity, dirtyColumnsOnly));
                }
            }

        }

		public ProjectInfoCollection GetCollection()
		{
			// Built only on the first call; stubs added to Collection after that do not reach the
			// cached collection.
			if (this._coll == null)
			{
				this._coll = new ProjectInfoCollection();
				
				foreach (ProjectInfoProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			
			return this._coll;
		}
		#endregion		
	}
}
