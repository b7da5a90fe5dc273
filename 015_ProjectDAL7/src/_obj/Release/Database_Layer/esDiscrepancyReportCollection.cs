/*
 * Gives the discrepancy-report collection the same query wiring as the single entity. It keeps one
 * cached query, created lazily by Query or GetDynamicQuery and attached through InitQuery.
 * InitQuery points results at the collection's OnQueryLoaded and lends the collection's connection
 * when the query has none. Load(query) swaps in a caller's query before loading.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDiscrepancyReportCollection : CollectionBase< DiscrepancyReport >
	{
		protected override IMetadata Meta
		{
			get { return DiscrepancyReportMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "DiscrepancyReportCollection";
		}
				
		[Browsable(false)]
		public DiscrepancyReportQuery Query
		{
			get
			{
				if (this.query == null) 
				{
            		this.query = new DiscrepancyReportQuery();
					this.InitQuery(query);
				}
					
				return this.query;
			}
		}
		
		public bool Load(DiscrepancyReportQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null) 
			{
        		this.query = new DiscrepancyReportQuery();
				this.InitQuery(query);
			}
				
			return this.query;
		}
	
		protected void InitQuery(DiscrepancyReportQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Casts to DiscrepancyReportQuery, so passing a query of any other type throws
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DiscrepancyReportQuery)query);
		}
	
    	private DiscrepancyReportQuery query;
	}
}
