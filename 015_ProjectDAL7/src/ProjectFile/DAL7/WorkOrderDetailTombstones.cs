/*
 * Concrete entity and collection types for the tombstone table, built on the es base classes. They
 * add static delete helpers, an in-memory primary-key lookup, and conversions to proxy stubs and
 * to a WCF packet. Delete builds a temporary entity that holds only the key, marks it unchanged
 * and then deleted, and saves it, so the row is never loaded first.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Entity class <see cref="WorkOrderDetailTombstones"/>.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(WorkOrderDetailTombstones))]
	[XmlType("WorkOrderDetailTombstones")]
	public class WorkOrderDetailTombstones : esWorkOrderDetailTombstones
	{
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
	
		#region IEntity Members

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new WorkOrderDetailTombstones();
		}
			
		#endregion
		
		#region Static Quick Access Methods
		public static void Delete(System.Guid id)
		{
			// AcceptChanges comes before MarkAsDeleted so that the freshly set key is treated as
			// an existing, unchanged row rather than a new one when it is marked deleted.
			var obj = new WorkOrderDetailTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}
		
		/// <summary>
		/// Same steps as the overload above, but Save receives the caller's access type, either
		/// dynamic SQL or stored procedure.
		/// </summary>
		public static void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var obj = new WorkOrderDetailTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
				
		/// <summary>
		/// Each conversion wraps the entity in a new proxy stub.
		/// </summary>
		public static implicit operator WorkOrderDetailTombstonesProxyStub(WorkOrderDetailTombstones entity)
		{
			return new WorkOrderDetailTombstonesProxyStub(entity);
		}
		#endregion
	}
	
	[Serializable]
	[XmlType("WorkOrderDetailTombstonesCollection")]
	[CollectionDataContract]
	[DebuggerDisplay("Count = {Count}")]
	public class WorkOrderDetailTombstonesCollection : esWorkOrderDetailTombstonesCollection, IEnumerable<WorkOrderDetailTombstones>
	{		
		/// <summary>
		/// Searches only items already in the collection. Items with a null Id never match. The
		/// call returns null when no item matches and throws InvalidOperationException when two or
		/// more items share the id.
		/// </summary>
		public WorkOrderDetailTombstones FindByPrimaryKey(System.Guid id)
    	{
			return (from e in this where e.Id == id select e).SingleOrDefault();		
		}
		
		public static implicit operator WorkOrderDetailTombstonesCollectionProxyStub(WorkOrderDetailTombstonesCollection coll)
		{
			return new WorkOrderDetailTombstonesCollectionProxyStub(coll);
		}
		
		/// <summary>
        /// For WCF
        /// </summary>
		[DataContract]
		[KnownType(typeof(WorkOrderDetailTombstones))]		
		public class WorkOrderDetailTombstonesCollectionWCFPacket: EntitySpaces.Core.esCollectionWCFPacket<WorkOrderDetailTombstonesCollection>
		{	
			public static implicit operator WorkOrderDetailTombstonesCollection(WorkOrderDetailTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			/// <summary>
			/// Wraps the collection in a new packet on every conversion.
			/// </summary>
			public static implicit operator WorkOrderDetailTombstonesCollectionWCFPacket(WorkOrderDetailTombstonesCollection collection)
			{
				return new WorkOrderDetailTombstonesCollectionWCFPacket() {Collection = collection};
			}		
		}	
	}
}
