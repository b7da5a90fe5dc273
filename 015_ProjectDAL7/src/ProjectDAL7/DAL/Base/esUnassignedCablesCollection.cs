/*
 * A collection of UnassignedCables whose query is created lazily or taken from the caller, then
 * bound to the collection's load callback and connection. The base class reaches that query
 * through GetDynamicQuery, or hands one in through HookupQuery; Load replaces the stored query
 * before running it.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUnassignedCablesCollection : CollectionBase<UnassignedCables>
	{
		override protected string GetCollectionName()
		{
            return "UnassignedCablesCollection";
		}

        #region Query Logic
		protected void InitQuery(UnassignedCablesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// Cast to UnassignedCablesQuery: a query of another type throws InvalidCastException here.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query) 
		{
			this.InitQuery((UnassignedCablesQuery)query);
		}

		private UnassignedCablesQuery query;
        #endregion
		
    	#region Dynamic Query API
		protected override IMetadata Meta
		{
			get
			{
				return UnassignedCablesMetadata.Meta();
			}
		}			
		
		[BrowsableAttribute( false )]
		public UnassignedCablesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new UnassignedCablesQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(UnassignedCablesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Works the same way as the Query getter: it creates and binds a query on first use and
		/// returns the stored one after that.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new UnassignedCablesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		#endregion
	}
}
