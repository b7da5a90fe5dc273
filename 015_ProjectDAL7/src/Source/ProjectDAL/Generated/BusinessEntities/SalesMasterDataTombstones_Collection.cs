/*
 * Base tombstone collection that lazily creates its query and binds it to the collection's
 * connection and load callback. It also supplies the collection name and its metadata.
 */
using System;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esSalesMasterDataTombstonesCollection : CollectionBase<SalesMasterDataTombstones>
	{

		#region Query Logic
		[BrowsableAttribute(false)]
		public SalesMasterDataTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SalesMasterDataTombstonesQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		public bool Load(SalesMasterDataTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return (this.Query.Load());
		}
		#endregion

		private SalesMasterDataTombstonesQuery query;
		
		#region Metadata
		
		protected override string GetCollectionName()
		{
			return "SalesMasterDataTombstonesCollection";
		}

		protected override IMetadata Meta
		{
			get
			{
				return SalesMasterDataTombstonesMetadata.Meta();
			}
		}
		#endregion
		
		/// <summary>
		/// Returns the same lazily created, initialised query as the Query property, so the base
		/// class and callers share one query.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()	
		{
			if(query == null)
			{
				query = new SalesMasterDataTombstonesQuery();
				this.InitQuery(query);
			}
			return query as esDynamicQuery;
		}
		
        #region Query Logic
		/// <summary>
		/// A connection already set on the query is kept; only a query without one gets the
		/// collection's connection.
		/// </summary>
		protected void InitQuery(SalesMasterDataTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }	
		}

		/// <summary>
		/// Casts to the tombstones query type, so a query of any other type throws
		/// InvalidCastException.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((SalesMasterDataTombstonesQuery)query);
		}
		#endregion		
	}
}
