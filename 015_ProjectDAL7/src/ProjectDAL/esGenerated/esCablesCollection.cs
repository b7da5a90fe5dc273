/*
 * Gives a collection of Cables rows one lazily created CablesQuery, set up before use so that
 * loaded results reach the base collection and the query falls back to the collection's
 * connection.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCablesCollection : CollectionBase<Cables>
	{
		override protected IMetadata Meta
		{
			get { return CablesMetadata.Meta(); }
		}

		override protected string GetCollectionName()
		{
			return "CablesCollection";
		}

        [BrowsableAttribute(false)]
        public CablesQuery Query
        {
			get
			{
				// Query and GetDynamicQuery build the query the same way, so whichever runs first
				// creates the one instance both share.
				if (this.query == null) 
				{
					this.query = new CablesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
        }

		public bool Load(CablesQuery query)
		{
			// Later Query calls return this caller-supplied query.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (null == this.query) 
			{
				this.query = new CablesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		protected void InitQuery(CablesQuery query) 
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(base.OnQueryLoaded);
			// A connection already set on the query is kept.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		override protected void HookupQuery(esDynamicQuery query) 
		{
			this.InitQuery((CablesQuery)query);
		}

		private CablesQuery query;
	}
}
