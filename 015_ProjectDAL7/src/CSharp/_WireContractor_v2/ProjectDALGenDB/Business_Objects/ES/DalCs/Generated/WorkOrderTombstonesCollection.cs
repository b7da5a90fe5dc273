/*
 * Concrete collection of WorkOrderTombstones entities plus its serialization helpers. The
 * collection adds a primary-key lookup, converts implicitly to
 * WorkOrderTombstonesCollectionProxyStub, and nests a WCF packet that wraps it for data-contract
 * transport, with implicit conversions both ways. The proxy stub flattens a collection into
 * per-row proxy stubs filtered by row state, and GetCollection attaches their entities to a new
 * collection that is cached after the first call.
 */
#region Using directives

using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Collections.Generic;


using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Data.SqlClient;

using AldaVio.ES.Common;


#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates a collection of WorkOrderTombstones objects.
	///</summary>	
	[Serializable]
	[DataContract]
	[System.Xml.Serialization.XmlType("WorkOrderTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	public class WorkOrderTombstonesCollection : esWorkOrderTombstonesCollection, System.Collections.Generic.IEnumerable<WorkOrderTombstones>
	{	
		#region Methods
		
		#region FindByPrimaryKey
		
		/// <summary>
		/// 	Finds the specified <see cref="WorkOrderTombstones"/> instance in this collection based on it's Primary Key value.
		/// </summary>
		/// <returns>
		/// 	 <para>Success: Returns an instance of <see cref="WorkOrderTombstones"/> if it is in this collection, otherwise <c><see langword="null"/></c></para>
		/// 	 <para>Failure: Returns <c><see langword="null"/></c></para>
		/// </returns>
		public WorkOrderTombstones FindByPrimaryKey(System.Guid id)
		{
			// SingleOrDefault returns null when no entity matches and throws
			// InvalidOperationException when more than one shares the key; an entity whose Id is
			// null never matches.
			return System.Linq.Enumerable.SingleOrDefault(this, x => (x.Id == id));
		}

		#endregion
		
		#endregion

		#region Implicit Operators

		/// <summary>
		/// Converts a collection to its equivalent proxy stub. 
		///</summary>	
		/// <returns>Returns a proxy stub equivalent to the collection.</returns>
		public static implicit operator WorkOrderTombstonesCollectionProxyStub(WorkOrderTombstonesCollection coll)
		{			
			// Uses the one-argument constructor, so dirtyRowsOnly and dirtyColumnsOnly are both
			// false and unchanged rows are kept alongside added, modified and deleted ones.
			return new WorkOrderTombstonesCollectionProxyStub(coll);
		}
		#endregion
		
#region Collection Wrappers

		/// <summary>
		/// KnownType lets the data-contract serializer accept WorkOrderTombstones items inside the
		/// packet; the two operators let code pass either the packet or the collection where the
		/// other is expected.
		/// </summary>
		[DataContract]
		[KnownType(typeof(WorkOrderTombstones))]
		public class WorkOrderTombstonesCollectionWCFPacket : esCollectionWCFPacket<WorkOrderTombstonesCollection>
		{
			public static implicit operator WorkOrderTombstonesCollection(WorkOrderTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator WorkOrderTombstonesCollectionWCFPacket(WorkOrderTombstonesCollection collection)
			{
				WorkOrderTombstonesCollectionWCFPacket packet = new WorkOrderTombstonesCollectionWCFPacket();
				packet.Collection = collection;
				return packet;
			}
		}

	#endregion

}

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="WorkOrderTombstonesCollectionProxyStub")]
	public class WorkOrderTombstonesCollectionProxyStub
	{

		#region Proxy Helper Methods

		protected WorkOrderTombstonesCollectionProxyStub()
		{			
		}

		public WorkOrderTombstonesCollectionProxyStub(esEntityCollection<WorkOrderTombstones> coll) : this(coll, false, false)
		{	
		}

		public WorkOrderTombstonesCollectionProxyStub(esEntityCollection<WorkOrderTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{		
		}

		[NonSerialized]
		[XmlIgnore]
		WorkOrderTombstonesCollection _coll;
		
		public List<WorkOrderTombstonesProxyStub> Collection = new List<WorkOrderTombstonesProxyStub>();
	
		#endregion
		
		#region Implicit Operators

		public static implicit operator WorkOrderTombstonesCollection(WorkOrderTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}		
		#endregion

		#region Public/Protected Methods

		public Type GetEntityType()
		{
			return typeof(WorkOrderTombstones);
		}
		
		#endregion
		
		#region Private Methods

		/// <summary>
		/// Live rows in Added or Modified state always get a stub and Unchanged rows only when
		/// dirtyRowsOnly is false; deleted entities are added afterwards whatever dirtyRowsOnly
		/// says.
		/// </summary>
		public WorkOrderTombstonesCollectionProxyStub(esEntityCollection<WorkOrderTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{		
			foreach (WorkOrderTombstones entity in coll)
			{						
				switch (entity.RowState)
				{
					case esDataRowState.Added:
						this.Collection.Add(new WorkOrderTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;

					case esDataRowState.Modified:
						this.Collection.Add(new WorkOrderTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;

					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new WorkOrderTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;

					default:
						break;
				}
			}
			
			// Now get the deleted items
			if (coll.es.DeletedEntities != null)
			{
				foreach (WorkOrderTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new WorkOrderTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}					
		}		

		public WorkOrderTombstonesCollection GetCollection()
		{
			// Built once from the stubs and cached; later changes to Collection are not picked up,
			// and the implicit operator above returns this same cached instance.
			if(this._coll == null)
			{
				this._coll = new WorkOrderTombstonesCollection();
				foreach (WorkOrderTombstonesProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
						
			}
						
			return this._coll;
		}
		#endregion
					
	}

}
