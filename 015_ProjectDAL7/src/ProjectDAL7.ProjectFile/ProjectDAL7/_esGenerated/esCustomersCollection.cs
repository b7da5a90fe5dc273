/*
 * Holds a list of Customers entities and the CustomersQuery that fills it. The query is created
 * lazily and given a callback to this collection's OnQueryLoaded. It also gets the collection's
 * connection, unless it already has one of its own.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCustomersCollection : CollectionBase<Customers>
	{
		protected override string GetCollectionName()
		{
			return "CustomersCollection";
		}

		private CustomersQuery query;

		[System.ComponentModel.Browsable(false)]
		public CustomersQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new CustomersQuery();
					InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(CustomersQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new CustomersQuery();
				InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(CustomersQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}	
		
		/// <summary>
		/// The cast requires the incoming query to be a CustomersQuery; any other query type throws
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((CustomersQuery)query);
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return CustomersMetadata.Meta();
			}
		}
	}
}
