/*
 * Generated base for the tombstone collection: it supplies the shared metadata, a collection name,
 * and a query that is created lazily and wired to the collection. Query, Load, GetDynamicQuery and
 * HookupQuery all pass through InitQuery. Any query the collection uses therefore reports its
 * loads to the collection and takes the collection's connection when it has none of its own.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableNoFormatMasterTombstonesCollection : CollectionBase<CableNoFormatMasterTombstones>
	{
		protected override string GetCollectionName()
		{
			return "CableNoFormatMasterTombstonesCollection";
		}
		protected override IMetadata Meta
		{
			get { return CableNoFormatMasterTombstonesMetadata.Meta(); }
		}
		#region Query Logic
								
		#region Query
		
		[System.ComponentModel.Browsable(false)]
		public CableNoFormatMasterTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CableNoFormatMasterTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(CableNoFormatMasterTombstonesQuery query)
		{
			// Replaces any stored query, so later reads of Query return this one.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Same lazy creation as Query, returned as the base query type.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new CableNoFormatMasterTombstonesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(CableNoFormatMasterTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (query.es2.HasConnection == false)
				query.es2.Connection = ((EntitySpaces.Core.IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for a query of any other type.
			this.InitQuery((CableNoFormatMasterTombstonesQuery)query);
		}
		
		CableNoFormatMasterTombstonesQuery query;		
		#endregion
				
		#endregion
	}
}
