/*
 * Abstract collection base with the same query plumbing as the entity. Query and GetDynamicQuery
 * share one lazily created field, Load replaces that field, and every query is hooked through
 * InitQuery, which sets the load callback and fills in the collection's connection when the query
 * has none.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Versioning;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCircuitsTombstonesCollection : CollectionBase<CircuitsTombstones>
	{
		protected override IMetadata Meta
		{
			get
			{
				return CircuitsTombstonesMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
		    return "CircuitsTombstonesCollection";
		}
		#region Query Logic
		
		[BrowsableAttribute(false)]
		public CircuitsTombstonesQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new CircuitsTombstonesQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(CircuitsTombstonesQuery query)
		{
			this.query = query;
			
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Uses the same lazy creation as Query, so the base class and callers work on the same
		/// query instance.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new CircuitsTombstonesQuery();
				this.InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(CircuitsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}	
		
		/// <summary>
		/// The cast throws InvalidCastException when the base hands over a query of another type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((CircuitsTombstonesQuery)query);
		}
		
		#endregion
			
		/// <summary>
		/// Shared by Query, Load and GetDynamicQuery; it starts null.
		/// </summary>
		private CircuitsTombstonesQuery query;
	}
}
