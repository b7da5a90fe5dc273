/*
 * Gives the AccountInfo collection its metadata, its name and one lazily created AccountInfoQuery
 * that it loads through. Every query it uses, whether created here or passed to Load, goes through
 * InitQuery. That way load results call back into this collection, and a query with no connection
 * borrows the collection's connection.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esAccountInfoCollection : CollectionBase<AccountInfo> 
	{
		override protected IMetadata Meta
		{
			get
			{
				return AccountInfoMetadata.Meta();
			}
		}
		
		override protected string GetCollectionName()
		{
			return "AccountInfoCollection";
		}

		[System.ComponentModel.Browsable(false)]
		public AccountInfoQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new AccountInfoQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(AccountInfoQuery query)
		{
			// The passed query replaces any held one, and InitQuery runs before Load so its
			// results reach this collection.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new AccountInfoQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}
		
		private AccountInfoQuery query;
		
		protected void InitQuery(AccountInfoQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((AccountInfoQuery)query);
		}
	}
}
