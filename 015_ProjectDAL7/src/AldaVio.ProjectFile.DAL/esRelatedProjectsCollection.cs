/*
 * Provides the abstract base collection for RelatedProjects entities, using the same
 * RelatedProjectsMetadata as the entity and the query. A single query field backs Query, Load and
 * GetDynamicQuery. Each creates the query lazily and wires it through InitQuery, so loads fill
 * this collection and use its connection when the query has none.
 */
using System;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[ Serializable ]
	abstract public class esRelatedProjectsCollection : CollectionBase<RelatedProjects>
	{
		protected esRelatedProjectsCollection()
		{
		}

		protected override IMetadata Meta
		{
			get
			{
				return RelatedProjectsMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "RelatedProjectsCollection";
		}
		
		#region Query Logic
		protected void InitQuery(RelatedProjectsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				// Uses the collection's connection, not an entity's, when the query brings none of
				// its own.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		private RelatedProjectsQuery query;
		
		
		/// <summary>
		/// Used to dynamically re-query an existing collection.
		/// </summary>
		[BrowsableAttribute( false )]
		public RelatedProjectsQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new RelatedProjectsQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		
		/// <summary>
		/// Loads a query on this entity so you can re-query it.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public bool Load(RelatedProjectsQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as Query, so the base class and callers work on one shared query
			// object.
			if (query == null)
			{
				query = new RelatedProjectsQuery();
				InitQuery(query);
			}
			
			return query;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base passes a query of another type.
			InitQuery((RelatedProjectsQuery)query);
		}
	}
}
