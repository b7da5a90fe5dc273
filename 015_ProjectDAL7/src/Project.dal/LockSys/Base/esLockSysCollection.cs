/*
 * Base for collections of LockSys rows, giving them the LockSys metadata and one cached
 * LockSysQuery shared by every load path. Query, GetDynamicQuery and Load all create or accept
 * that query and pass it through InitQuery, which sets the load callback and lends the
 * collection's connection when the query has none. HookupQuery applies the same setup to a query
 * supplied by the base class.
 */
using System;
using System.ComponentModel;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esLockSysCollection : CollectionBase<LockSys>
	{
		protected override IMetadata Meta
		{
			get
			{
				return LockSysMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "LockSysCollection";
		}

		[Browsable(false)]
		public LockSysQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new LockSysQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(LockSysQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}


		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new LockSysQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(LockSysQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for a query that is not a LockSysQuery.
			this.InitQuery((LockSysQuery)query);
		}

		private LockSysQuery query;
	}
}
