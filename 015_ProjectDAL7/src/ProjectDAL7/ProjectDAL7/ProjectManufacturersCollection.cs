/*
 * An abstract base for a collection of ProjectManufacturers entities that uses the same metadata
 * as the entity. Whether a query comes from Query, GetDynamicQuery, Load or HookupQuery, it passes
 * through InitQuery. That gives it this collection's OnQueryLoaded callback and, when it has no
 * connection, the collection's connection.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectManufacturersCollection : CollectionBase<ProjectManufacturers>
	{
		private ProjectManufacturersQuery query;

		override protected IMetadata Meta
		{
			get 
			{ 
				return ProjectManufacturersMetadata.Meta();
			}
		}
		
		override protected string GetCollectionName()
		{
			return "ProjectManufacturersCollection";
		}

 		#region Query Logic
		[BrowsableAttribute( false )]
		public ProjectManufacturersQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new ProjectManufacturersQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}

		public bool Load(ProjectManufacturersQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}			

		/// <summary>
		/// Shares the cached field with Query, so both return the same query object.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new ProjectManufacturersQuery();
				this.InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(ProjectManufacturersQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}	
		#endregion
		
		/// <summary>
		/// The cast throws InvalidCastException for any query that is not a
		/// ProjectManufacturersQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ProjectManufacturersQuery)query);
		}
	}
}
