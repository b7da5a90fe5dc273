/*
 * Packs an EntitySpaces collection of WorkOrder entities into a serializable list of
 * WorkOrderProxyStub items, and rebuilds a WorkOrderCollection from that list. The constructor
 * picks rows by their state and then appends the deleted entities. GetCollection turns the list
 * back into a collection on first use and caches it, and the implicit conversion goes through
 * GetCollection.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="WorkOrderCollectionProxyStub")]
	public class WorkOrderCollectionProxyStub
	{
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		private WorkOrderCollection _coll;

		public System.Collections.Generic.List<WorkOrderProxyStub> Collection = new System.Collections.Generic.List<WorkOrderProxyStub>();

		protected WorkOrderCollectionProxyStub() { }
		
		public WorkOrderCollectionProxyStub(EntitySpaces.Core.esEntityCollection<WorkOrder> coll) : this(coll, false, false) { }
		
		public WorkOrderCollectionProxyStub(EntitySpaces.Core.esEntityCollection<WorkOrder> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }
		
		public static implicit operator WorkOrderCollection(WorkOrderCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();	
		}
	
		public Type GetEntityType()
		{
			return typeof(WorkOrder);
		}

		/// <summary>
		/// Live rows are chosen by state: Added and Modified always go in, Unchanged only when
		/// dirtyRowsOnly is false, and any other state is skipped. Deleted entities follow the live
		/// ones, whatever the flags say.
		/// </summary>
		public WorkOrderCollectionProxyStub(EntitySpaces.Core.esEntityCollection<WorkOrder> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (WorkOrder entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Modified:
					case EntitySpaces.Interfaces.esDataRowState.Added:
						Collection.Add(new WorkOrderProxyStub(entity, dirtyColumnsOnly));
						break;
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							Collection.Add(new WorkOrderProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			}

			if (coll.es.DeletedEntities != null)
			{				
				foreach (WorkOrder entity in coll.es.DeletedEntities)
				{
					Collection.Add(new WorkOrderProxyStub(entity, dirtyColumnsOnly));
				}			
			}			
		}
		
		public WorkOrderCollection GetCollection()
		{
			// _coll is not serialized, so after deserialization it is null and gets built here.
			// Stubs added to Collection after the first call are not in the cached result.
			if (_coll == null)
			{
				_coll = new WorkOrderCollection();
				foreach (WorkOrderProxyStub proxyStub in this.Collection)
				{
					_coll.AttachEntity(proxyStub.Entity);
				}
			}
			return _coll;
		}
	}
}
