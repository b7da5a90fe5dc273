/*
 * Wraps a collection of WorkOrderDetail entities in a serializable list of
 * WorkOrderDetailProxyStub items, and turns that list back into an entity collection. The
 * three-argument constructor chooses rows by row state and then appends the collection's deleted
 * entities. GetCollection attaches each stub's entity to a new WorkOrderDetailCollection and
 * caches it in a non-serialized field, so the first call fixes the result.
 */
using System;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "WorkOrderDetailCollectionProxyStub")]
	public class WorkOrderDetailCollectionProxyStub
	{
		#region Collection
		/// <summary>
		/// Leaves Collection as an empty list.
		/// </summary>
		protected WorkOrderDetailCollectionProxyStub()
		{
		}
			
		public WorkOrderDetailCollectionProxyStub(EntitySpaces.Core.esEntityCollection<WorkOrderDetail> coll)
			: this(coll, false, false)
		{
		}
			
		public WorkOrderDetailCollectionProxyStub(EntitySpaces.Core.esEntityCollection<WorkOrderDetail> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
			
		/// <summary>
		/// Goes through GetCollection, so repeated conversions of one stub return the same cached
		/// collection.
		/// </summary>
		public static implicit operator WorkOrderDetailCollection(WorkOrderDetailCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public System.Type GetEntityType()
		{
			return typeof(WorkOrderDetail);
		}
		#endregion
		
		#region Entities
		/// <summary>
		/// Order follows the constructor: live rows in enumeration order, then deleted entities.
		/// </summary>
		public System.Collections.Generic.List<WorkOrderDetailProxyStub> Collection = new System.Collections.Generic.List<WorkOrderDetailProxyStub>();
		#endregion
		
		#region Constructors
		public WorkOrderDetailCollectionProxyStub(EntitySpaces.Core.esEntityCollection<WorkOrderDetail> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(WorkOrderDetail entity in coll)
			{
				// Unchanged rows are kept only when dirtyRowsOnly is false; Added and Modified
				// rows are always kept; any other state adds nothing here.
				switch(entity.RowState)
				{								
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
							Collection.Add(new WorkOrderDetailProxyStub(entity, dirtyColumnsOnly));
						break;
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						Collection.Add(new WorkOrderDetailProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}
			
			// Deleted entities are added whatever dirtyRowsOnly says, so deletions always travel
			// with the stub.
			if(coll.es.DeletedEntities != null)
			{
				foreach(WorkOrderDetail entity in coll.es.DeletedEntities)
				{
					Collection.Add(new WorkOrderDetailProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		#endregion
		
		#region GetCollection
		[NonSerialized]
		[XmlIgnore]
		private WorkOrderDetailCollection _coll;
		
		public WorkOrderDetailCollection GetCollection()
		{
			// Built only once; stubs added to Collection after the first call are not attached.
			if(_coll == null)
			{
				_coll = new WorkOrderDetailCollection();
				
				foreach(WorkOrderDetailProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}
			
			return _coll;
		}					
		#endregion		
	}
}
