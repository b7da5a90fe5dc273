#region Using directives

using System;
using System.ComponentModel;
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
	/// This is a base class that provides the IEnumerable BaseCollection.
	/// </summary>	
	[Serializable]
	public abstract class esWorkOrderTombstonesCollection : CollectionBase<WorkOrderTombstones>
	{
		#region BaseCollection Methods
				
		protected override IMetadata Meta
		{
			get { return WorkOrderTombstonesMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "WorkOrderTombstonesCollection";
		}
		#endregion
		
        private WorkOrderTombstonesQuery query;
        
		/// <summary>
		/// Used to retrieve a filled collection of WorkOrderTombstones objects
		/// </summary>
		[BrowsableAttribute( false )]
		public WorkOrderTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WorkOrderTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Used as a shortcut hiding the execute methods not relevant to this usage
		/// </summary>
		public bool Load(WorkOrderTombstonesQuery query)
		{
			// The passed query replaces any cached one and is wired to this collection's load
			// callback before it runs.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		
		#region Dynamic Query
      
		/// <summary>
		/// This shares the cached query with the Query property, so both see the same filters and
		/// connection.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new WorkOrderTombstonesQuery();
				InitQuery(this.query);
			}
			return this.query;
		}	 
		
		#endregion	
		
		protected void InitQuery(WorkOrderTombstonesQuery query)
		{			
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// An existing connection on the query wins over the collection's own.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of another type is passed in.
			this.InitQuery((WorkOrderTombstonesQuery)query);
		}
	}
}
