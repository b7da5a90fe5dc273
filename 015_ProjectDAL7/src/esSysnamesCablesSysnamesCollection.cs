/*
 * Abstract base for a collection of SysnamesCablesSysnames entities that keeps one query per
 * collection. Query, Load and GetDynamicQuery each create or take that query and pass it through
 * InitQuery. InitQuery sets the collection's load callback and supplies the collection's
 * connection when the query has none. HookupQuery applies the same wiring to a query handed in by
 * the base.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.SqlTypes;

using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esSysnamesCablesSysnamesCollection : CollectionBase<SysnamesCablesSysnames>
	{	
		#region QueryLogic

		protected void InitQuery(SysnamesCablesSysnamesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		#region Linq Load Temp Story 4724

		/// <summary>
		/// Shared by Query, Load and GetDynamicQuery, so conditions added through Query apply to
		/// the next Load.
		/// </summary>
		private SysnamesCablesSysnamesQuery query;
	
		public bool Load(SysnamesCablesSysnamesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		#endregion

        [BrowsableAttribute(false)]
		public SysnamesCablesSysnamesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					 this.query = new SysnamesCablesSysnamesQuery();	
					 this.InitQuery(this.query);
				}
					 
					 return this.query;
			}
		}
		
		/// <summary>
		/// Same lazy creation as Query, so the base and callers see one instance.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
		    if (this.query == null)
		    {
		        this.query = new SysnamesCablesSysnamesQuery();
				this.InitQuery(this.query);
		    }
			return this.query;
		}
		#endregion
		
		
		protected override IMetadata Meta
		{
			get
			{
				return SysnamesCablesSysnamesMetadata.Meta();
			}
		}
		
		
		/// <summary>
		/// Fixed name reported to the base class.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "SysnamesCablesSysnamesCollection";
		}
		
		
		/// <summary>
		/// The cast throws InvalidCastException if the base passes a query of another type.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			InitQuery((SysnamesCablesSysnamesQuery)query);
		}
	}
}
