/*
 * Provides the abstract base for a collection of LockCables entities. It owns one LockCablesQuery,
 * created on first need through either Query or GetDynamicQuery, and initialised with the
 * collection's load callback and connection.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esLockCablesCollection : CollectionBase<LockCables>
	{
		private LockCablesQuery query;

		protected esLockCablesCollection()
		{}

		protected override IMetadata Meta
		{
			get
			{	
				return LockCablesMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "LockCablesCollection";
		}
		
		[BrowsableAttribute( false )]
		public LockCablesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new LockCablesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		/// <summary>
		/// Replaces the stored query and initialises it before loading, so the results land in this
		/// collection.
		/// </summary>
		public bool Load(LockCablesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new LockCablesQuery();
				this.InitQuery(query);
			}
			
			return query;
		}

		protected void InitQuery(LockCablesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
						
			// Keeps a connection already set on the query; otherwise the collection's connection
			// is used.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if the query passed in is of another type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((LockCablesQuery)query);
		}
	}
}
