/*
 * Abstract EntitySpaces collection base for WorkOrderDetail that holds one WorkOrderDetailQuery,
 * creates it lazily on first use, and wires its load callback and connection to this collection
 * before loading through it.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.DynamicQuery;

	

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esWorkOrderDetailCollection : AldaVio.ProjectFile.DAL.CollectionBase<WorkOrderDetail>
	{
		#region Convenience Methods

		/// <summary>
		/// Replaces any held query with the caller's, wires it, then loads; a null argument throws
		/// in InitQuery when the delegate is assigned.
		/// </summary>
		public bool Load(WorkOrderDetailQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion	
		
				
		#region Query Logic
			
		protected override IMetadata Meta 
		{
			get
			{
				return WorkOrderDetailMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "WorkOrderDetailCollection";
		}	
				
		
		[BrowsableAttribute(false)]  
		public WorkOrderDetailQuery Query
		{
			get
			{
				// Query and GetDynamicQuery share this lazy path, so both return the same wired
				// instance once it exists.
				if(null == this.query)
				{
					this.query = new WorkOrderDetailQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(null == this.query)
			{
				this.query = new WorkOrderDetailQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}	

		protected void InitQuery(WorkOrderDetailQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;
			
			// A connection already on the query is kept; only an unconnected query borrows the
			// collection's.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
				
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((WorkOrderDetailQuery)query);
		}
		#endregion
				
		#region Private Query
		
		private WorkOrderDetailQuery query;

		#endregion
	}
}
