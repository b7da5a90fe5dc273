/*
 * Base collection type for AccountInfoTombstones rows that binds a typed query to the collection.
 * The query is created lazily by Query or by GetDynamicQuery, or it is supplied through Load.
 * Every path runs InitQuery, so loaded rows arrive through OnQueryLoaded on this collection's
 * connection.
 */
using System;	
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using NetDataContrib = EntitySpaces.DynamicQuery;



using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esAccountInfoTombstonesCollection : CollectionBase<AccountInfoTombstones>
	{
		
		protected override String GetCollectionName()
		{
			return "AccountInfoTombstonesCollection";
		}
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return AccountInfoTombstonesMetadata.Meta();
			}
		}
		
		AccountInfoTombstonesQuery query;
		
		[Browsable(false)]
		public AccountInfoTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new AccountInfoTombstonesQuery();
					InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(AccountInfoTombstonesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
	
		/// <summary>
		/// Shares the cached query with the Query property, so criteria added through either one
		/// apply to the same query.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new AccountInfoTombstonesQuery();
				InitQuery(this.query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(AccountInfoTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base passes a query of any other type.
			InitQuery((AccountInfoTombstonesQuery)query);
		}
	}
}
