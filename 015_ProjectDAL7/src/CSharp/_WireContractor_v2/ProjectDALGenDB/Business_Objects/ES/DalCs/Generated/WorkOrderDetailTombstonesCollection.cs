/*
 * Serializable carrier for a WorkOrderDetailTombstones collection. The full constructor turns the
 * live collection into a list of per-row proxy stubs, filtered by row state, and GetCollection
 * turns that list back into a collection by attaching each stub's entity.
 */
#region Using directives

using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;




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
	/// Encapsulates a collection of WorkOrderDetailTombstones objects.
	///</summary>	
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="WorkOrderDetailTombstonesCollectionProxyStub")]
	public class WorkOrderDetailTombstonesCollectionProxyStub
	{

		#region Proxy Helper Methods

		protected WorkOrderDetailTombstonesCollectionProxyStub()
		{			
		}

		/// <summary>
		/// Keeps every row and every column.
		/// </summary>
		public WorkOrderDetailTombstonesCollectionProxyStub(esEntityCollection<WorkOrderDetailTombstones> coll) : this(coll, false, false)
		{	
		}

		public WorkOrderDetailTombstonesCollectionProxyStub(esEntityCollection<WorkOrderDetailTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{		
		}

		[NonSerialized]
		[XmlIgnore]
		WorkOrderDetailTombstonesCollection _coll;
		
		public List<WorkOrderDetailTombstonesProxyStub> Collection = new List<WorkOrderDetailTombstonesProxyStub>();
	
		#endregion
		
		#region Implicit Operators

		// implict conversion
		public static implicit operator WorkOrderDetailTombstonesCollection(WorkOrderDetailTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}		
		#endregion

		#region Public/Protected Methods

		public Type GetEntityType()
		{
			return typeof(WorkOrderDetailTombstones);
		}
		
		#endregion
		
		#region Private Methods

		/// <summary>
		/// Added and Modified rows are kept, Unchanged rows only when dirtyRowsOnly is false, and
		/// rows in any other state are skipped in this loop; dirtyColumnsOnly is passed to every
		/// stub.
		/// </summary>
		public WorkOrderDetailTombstonesCollectionProxyStub(esEntityCollection<WorkOrderDetailTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{		
			foreach (WorkOrderDetailTombstones entity in coll)
			{						
				switch (entity.RowState)
				{
					case esDataRowState.Added:
						this.Collection.Add(new WorkOrderDetailTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;

					case esDataRowState.Modified:
						this.Collection.Add(new WorkOrderDetailTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;

					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new WorkOrderDetailTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;

					default:
						break;
				}
			}
			
			// Now get the deleted items
			if (coll.es.DeletedEntities != null)
			{
				// Deleted entities are appended after the live rows whatever dirtyRowsOnly says;
				// e.g. two unchanged rows plus one deleted, with dirtyRowsOnly true, yield one
				// stub.
				foreach (WorkOrderDetailTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new WorkOrderDetailTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}					
		}		

		public WorkOrderDetailTombstonesCollection GetCollection()
		{
			// The rebuilt collection is cached, so stubs added to Collection after the first call
			// do not appear in it.
			if(this._coll == null)
			{
				this._coll = new WorkOrderDetailTombstonesCollection();
				foreach (WorkOrderDetailTombstonesProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
						
			}
						
			return this._coll;
		}
		#endregion
					
	}
	
}
