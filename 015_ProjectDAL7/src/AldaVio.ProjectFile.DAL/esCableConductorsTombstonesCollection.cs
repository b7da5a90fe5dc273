/*
 * Builds a query for the CableConductorsTombstones collection on first need and keeps it for
 * reuse. Every route that hands out or takes a query (Query, Load, GetDynamicQuery, HookupQuery)
 * passes through InitQuery. InitQuery routes load results back through OnQueryLoaded and gives the
 * query this collection's connection.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'CableConductorsTombstones' table
	/// </summary>
	
	[Serializable]
	public abstract class esCableConductorsTombstonesCollection : CollectionBase<CableConductorsTombstones>
	{
	    protected override IMetadata Meta
        {
	        get { return CableConductorsTombstonesMetadata.Meta(); }
	    }

		protected override string GetCollectionName()
		{
            return "CableConductorsTombstonesCollection";
		}
    
	    #region Query Logic
        [BrowsableAttribute( false )]
		public CableConductorsTombstonesQuery Query
		{
			get
			{
			    // The query is created only on the first read; later reads return the same cached
			    // instance.
			    if(query == null)
			    { 
					query = new CableConductorsTombstonesQuery();
					InitQuery(query);
				}
				return this.query;
			}
		}
		
		public bool Load(CableConductorsTombstonesQuery query)
		{
			// The caller's query replaces any cached one, so later reads of Query return it.
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new CableConductorsTombstonesQuery();
				InitQuery(query);
			}

			return this.query;
		}
		
		protected void InitQuery(CableConductorsTombstonesQuery query)
		{
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
		}
	    #endregion
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if any other query type is passed in.
			this.InitQuery((CableConductorsTombstonesQuery)query);
		}
		
		
		/// <summary>
		/// Holds the cached query; it stays null until Query, Load or GetDynamicQuery first needs
		/// it.
		/// </summary>
		private CableConductorsTombstonesQuery query;
	}
}
