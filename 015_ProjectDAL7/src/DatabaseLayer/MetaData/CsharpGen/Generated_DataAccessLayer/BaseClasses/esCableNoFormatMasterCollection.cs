/*
 * Holds a list of CableNoFormatMaster entities and keeps one cached query that loads them. Query,
 * GetDynamicQuery and Load each create or take that query and pass it through InitQuery. InitQuery
 * points the query's load callback at this collection and gives it the collection's connection
 * unless it already has one. HookupQuery does the same for a query that the base class passes in
 * as esDynamicQuery.
 */
using System;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableNoFormatMasterCollection : CollectionBase<CableNoFormatMaster>
	{
		private CableNoFormatMasterQuery query;

		override protected string GetCollectionName()
		{
			return "CableNoFormatMasterCollection";
		}
	
		#region Query Logic		

		protected override IMetadata Meta
		{
			get { return CableNoFormatMasterMetadata.Meta(); }
		}
		
		[System.ComponentModel.Browsable(false)]
		public CableNoFormatMasterQuery Query
		{
			get
			{				
				if(query == null) 
				{
					query = new CableNoFormatMasterQuery();
					InitQuery(query);	
				}
				
				return query;
			}
		}
		
		public bool Load(CableNoFormatMasterQuery query)	
		{
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (query== null) 
			{
				query = new CableNoFormatMasterQuery();
				InitQuery(query);	
			}			
			return query;		
		}
		
		protected void InitQuery(CableNoFormatMasterQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the query is not a CableNoFormatMasterQuery.
			this.InitQuery((CableNoFormatMasterQuery)query);
		}

		#endregion
				
		
	}
}
