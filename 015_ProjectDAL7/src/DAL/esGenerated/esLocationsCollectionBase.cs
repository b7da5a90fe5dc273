using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract base for the Locations collection. It supplies the metadata and collection name,
	/// and keeps a single LocationsQuery wired to this collection.
	/// </summary>
	[Serializable]
	abstract public class esLocationsCollection : CollectionBase<Locations>
	{
		protected override IMetadata Meta
		{
			get { return LocationsMetadata.Meta(); }
		}
	
		protected override string GetCollectionName()
		{
			return "LocationsCollection";
		}

        #region Dynamic Query Related		
        /// <summary>
		/// 	Query creates a query object on first use that can be modified and then
		/// 	loaded into this collection
		/// 	
		/// </summary>
		/// <returns>LocationsQuery</returns>
		[System.ComponentModel.Browsable( false )]
		public LocationsQuery Query
		{
			get
			{
				// The query is created lazily and reused, so conditions added through Query stay
				// on the same instance until Load runs.
				if( this.query == null )
				{
					this.query = new LocationsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
				
		/// <summary>
		/// 	Loads the collection from the given query; use with the Query property
		/// 	for advanced querying
		/// 	
		/// </summary>
		/// <returns>bool</returns>
		public bool Load(LocationsQuery query)
		{
			// Replaces any query created earlier through Query, so that query's conditions are
			// dropped. The given query is wired before it loads.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

        override protected esDynamicQuery GetDynamicQuery()
        {
            // Uses the same lazy creation as the Query getter, so both paths share one query
            // instance.
            if (this.query == null)
            {
                this.query = new LocationsQuery();
                this.InitQuery(query);
            }

            return this.query;
        }

        protected void InitQuery(LocationsQuery query)
        {
            // Set on every init, so a query built elsewhere still reports its loaded rows back to
            // this collection.
            query.OnLoadDelegate = OnQueryLoaded;
            
            // A connection already on the query is kept. The collection's connection only fills
            // the gap.
            if (!query.es2.HasConnection)
                query.es2.Connection = ((IEntityCollection)this).Connection;
        }

        override protected void HookupQuery(esDynamicQuery query)
        {
            // The cast throws if the query passed in is not a LocationsQuery.
            this.InitQuery((LocationsQuery)query);
        }
        #endregion

 		LocationsQuery query;		
	}
}
