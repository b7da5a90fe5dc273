/*
 * Abstract EntitySpaces collection base for BOMMaster entities that holds one BOMMasterQuery,
 * created on first use by Query or GetDynamicQuery. Every query that reaches the collection goes
 * through InitQuery, whether passed to Load, created lazily or handed over by HookupQuery, so its
 * load callback targets this collection.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esBOMMasterCollection : CollectionBase<BOMMaster>
	{
		private BOMMasterQuery query;

		protected override string GetCollectionName()
		{
			return "BOMMasterCollection";
		}

		#region Query Logic
		protected void InitQuery(BOMMasterQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			// A query that already has its own connection keeps it; only a query without one takes
			// the collection's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((BOMMasterQuery)query);
		}
		#endregion
	
		#region Linq Load Methods
		
		public bool Load(BOMMasterQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion 
		
		#region Query Logic
		
		[BrowsableAttribute( false )]
		public BOMMasterQuery Query
		{
			get
			{	
				if(null == this.query)
				{
					this.query = new BOMMasterQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}

		}
		
		protected override IMetadata Meta
		{
			get { return BOMMasterMetadata.Meta(); }
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{		
			if(null == this.query)
			{
				this.query = new BOMMasterQuery();
				this.InitQuery(this.query);				
			}
			return this.query;			
		}
		
		#endregion		

	}
}
