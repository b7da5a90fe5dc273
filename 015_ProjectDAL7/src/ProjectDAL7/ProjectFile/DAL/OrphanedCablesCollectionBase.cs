/*
 * Collection base for OrphanedCables entities that shares the entity's metadata and keeps one
 * lazily created query, wired to the collection's load callback and connection. Query, Load,
 * GetDynamicQuery and HookupQuery all route through InitQuery, so any query the collection runs
 * reports back to it.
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
	public abstract class esOrphanedCablesCollection : CollectionBase<OrphanedCables>
	{		
		protected esOrphanedCablesCollection()
		{
		}

		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
				return OrphanedCablesMetadata.Meta();
			}
		}

		
		protected override string GetCollectionName()
		{
			return "OrphanedCablesCollection";
		}

		
		[BrowsableAttribute(false)]
		public OrphanedCablesQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new OrphanedCablesQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(OrphanedCablesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		
		/// <summary>
		/// Lazily creates the query when the base collection asks for it, in the same way as Query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new OrphanedCablesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(OrphanedCablesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		
		/// <summary>
		/// Casts to OrphanedCablesQuery, so a query of another type throws InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((OrphanedCablesQuery)query);
		}
		#endregion

		#region Private Properties
		
		private OrphanedCablesQuery query;
		#endregion
	}
}
