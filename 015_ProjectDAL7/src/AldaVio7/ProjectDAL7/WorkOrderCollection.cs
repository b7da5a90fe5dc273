/*
 * Gives the work-order collection its metadata, its name and a single lazily created query that it
 * shares with the base class. Every query goes through InitQuery, whether it is built on demand,
 * passed to Load or handed to HookupQuery, so that loaded rows reach OnQueryLoaded.
 */
using System;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esWorkOrderCollection : CollectionBase<WorkOrder>
	{
		protected override IMetadata Meta
		{
			get
			{
				return WorkOrderMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{ 
			return "WorkOrderCollection"; 
		} 

		// Query Method
		[System.ComponentModel.Browsable(false)]
		public WorkOrderQuery Query
		{
			get
			{
				if(this.query == null) 
				{
					this.query = new WorkOrderQuery();
			        this.InitQuery(query);
				}
				return this.query;
			}
		}
		public bool Load(WorkOrderQuery query)
		{
		    // This replaces any earlier query, so later reads of Query return this instance.
		    this.query = query;
			this.InitQuery(this.query);
		    return Query.Load();
		}

		private WorkOrderQuery query;

		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new WorkOrderQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}


		protected void InitQuery(WorkOrderQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection already set on the query is kept and is not overwritten by the
			// collection's.
			if (!query.es2.HasConnection)
			{
                query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((WorkOrderQuery)query);
		}

		protected esWorkOrderCollection()
		{
		}
		
	}
}
