/*
 * Holds a set of OrphanedSystems entities and supplies them with a single OrphanedSystemsQuery.
 * That query is created lazily by Query or GetDynamicQuery, or it is supplied through Load. Every
 * path runs the query through InitQuery, which sets the query's load callback to this collection
 * and gives it the collection's connection when it has none.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esOrphanedSystemsCollection : CollectionBase<OrphanedSystems>
	{	
		protected esOrphanedSystemsCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "OrphanedSystemsCollection";
		}
		
		[BrowsableAttribute(false)]
		public OrphanedSystemsQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new OrphanedSystemsQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(OrphanedSystemsQuery query)
		{
		    this.query = query;
			InitQuery(this.query);
			return this.Query.Load();	
		}		
		
		/// <summary>
		/// Uses the same lazy creation as Query, so the base class and callers share one query
		/// object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				 query = new OrphanedSystemsQuery();
				 InitQuery(query);
			}
			return query;
		}
		
		protected void InitQuery(OrphanedSystemsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
						
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Casts the query to OrphanedSystemsQuery, so any other query type throws
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((OrphanedSystemsQuery)query);
		}

		private OrphanedSystemsQuery query;
		
		protected override IMetadata Meta
		{
			get { return OrphanedSystemsMetadata.Meta(); }
		}		
	}
}
