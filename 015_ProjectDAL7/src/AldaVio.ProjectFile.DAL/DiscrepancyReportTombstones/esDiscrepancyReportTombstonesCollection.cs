/*
 * Generated base collection of DiscrepancyReportTombstones entities, using the tombstones metadata
 * and keeping one DiscrepancyReportTombstonesQuery. Query and GetDynamicQuery return that query,
 * creating it on first use, and Load stores a caller's query in its place. InitQuery wires the
 * query to the collection's load callback and connection before it runs.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esDiscrepancyReportTombstonesCollection : CollectionBase<DiscrepancyReportTombstones>
	{
		private DiscrepancyReportTombstonesQuery query;

		protected override IMetadata Meta
		{
			get { return DiscrepancyReportTombstonesMetadata.Meta(); }
		}
		
		/// <summary>
		/// A fixed name returned to the base class for this collection type.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "DiscrepancyReportTombstonesCollection";
		}
		
		[System.ComponentModel.Browsable(false)]
		public DiscrepancyReportTombstonesQuery Query
        {
            get
            {
    		    if (this.query == null)
    		    {
        		    this.query = new DiscrepancyReportTombstonesQuery();
    				this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(DiscrepancyReportTombstonesQuery query)
		{			
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		
		/// <summary>
		/// Creates the query on first use, as the Query getter does, so both paths share one query
		/// instance.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
			    this.query = new DiscrepancyReportTombstonesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(DiscrepancyReportTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already has its own connection keeps it; otherwise it takes the
			// collection's connection.
			if (!query.es2.HasConnection)
			    query.es2.Connection = this.es.Connection;
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if a different query type is passed.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DiscrepancyReportTombstonesQuery)query);
		}
	}
}
