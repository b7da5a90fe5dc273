/*
 * Base for a typed collection of DrawingStatesEnum entities that owns at most one
 * DrawingStatesEnumQuery at a time. The Query property, GetDynamicQuery, Load and HookupQuery all
 * route through InitQuery. InitQuery attaches the collection's OnQueryLoaded callback and lends
 * the collection's connection to any query that has none.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esDrawingStatesEnumCollection : CollectionBase<DrawingStatesEnum>
    {
		private DrawingStatesEnumQuery query;

        protected override IMetadata Meta
        {
            get
            {
                return DrawingStatesEnumMetadata.Meta();
            }
        }

        protected override string GetCollectionName()
        {
            return "DrawingStatesEnumCollection";
        }	
	
		#region Query Logic
		
		[Browsable(false)]
		public DrawingStatesEnumQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DrawingStatesEnumQuery();
					// Wiring happens once, when the query is created; later reads return the same
					// configured instance.
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(DrawingStatesEnumQuery query)
		{
	        // Replaces any held query with the caller's, so later reads of Query return this
	        // instance and Query.Load runs against it.
	        this.query = query;
			this.InitQuery(this.query);
            return this.Query.Load();
		}
	
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new DrawingStatesEnumQuery();
				this.InitQuery(query);
			}

			return this.query;
		}		

		protected void InitQuery(DrawingStatesEnumQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
            // A connection already set on the query is kept; only a query without one takes the
            // collection's.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DrawingStatesEnumQuery)query);
		}
		#endregion

		protected esDrawingStatesEnumCollection()
		{
		}
	}
}
