/*
 * Base collection of tombstone entities that shares the entity metadata and owns a single lazily
 * created query. Query and GetDynamicQuery both create that query on first use, and Load replaces
 * it with the caller's. Every path, including a query handed in by the framework through
 * HookupQuery, runs InitQuery, which attaches the collection's load callback and fills in its
 * connection.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using System.ComponentModel;
using System.Linq.Expressions;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSystemsTombstonesCollection : CollectionBase<SystemsTombstones>
	{
		protected esSystemsTombstonesCollection()
		{
		}

		#region IMetadataEntity
		override protected IMetadata Meta
		{
			get { return SystemsTombstonesMetadata.Meta(); }
		}
		protected override string GetCollectionName()
		{
			return "SystemsTombstonesCollection";
		}	
		#endregion
        
		#region Query Logic
		private SystemsTombstonesQuery query;

		[BrowsableAttribute(false)]
		public SystemsTombstonesQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new SystemsTombstonesQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		public bool Load(SystemsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return Query.Load();
		}
		
		/// <summary>
		/// Returns the same stored query as the Query property, creating it if neither has been
		/// used yet.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new SystemsTombstonesQuery();
				this.InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(SystemsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		/// <summary>
		/// The cast assumes the framework passes a SystemsTombstonesQuery; any other query type
		/// throws InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((SystemsTombstonesQuery)query);
		}
		#endregion
				
	}
}
