/*
 * Gives a SalesMasterData collection one query object, built lazily. Every path that creates or
 * takes a query runs it through InitQuery, which hooks the load callback and lends the
 * collection's connection.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSalesMasterDataCollection : CollectionBase<SalesMasterData>
	{
		protected override IMetadata Meta { get { return SalesMasterDataMetadata.Meta(); } }

		protected override string GetCollectionName() 
		{ 
			return "SalesMasterDataCollection"; 
		}

		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public SalesMasterDataQuery Query 
		{
			get 
			{
				if(this.query == null)
				{
					this.query = new SalesMasterDataQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Replaces any earlier query, so later reads of Query and GetDynamicQuery return this
		/// caller-built one.
		/// </summary>
		public bool Load(SalesMasterDataQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new SalesMasterDataQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		

		 SalesMasterDataQuery query;
		#endregion
			
		#region Updated / Deleted / Saved / Deep Save Helpers
		/// <summary>
		/// Only a query without a connection takes the collection's, so a query passed to Load
		/// keeps any connection it already has.
		/// </summary>
		protected void InitQuery(SalesMasterDataQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{ 
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((SalesMasterDataQuery)query);
		}
		#endregion	
	}
}
