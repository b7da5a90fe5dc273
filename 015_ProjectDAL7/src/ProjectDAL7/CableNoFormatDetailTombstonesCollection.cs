/*
 * Abstract EntitySpaces collection base for the same rows, sharing the entity's metadata and the
 * same query pattern: a lazily created query that is wired to this collection's load callback and,
 * when it has none, to the collection's connection before it loads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableNoFormatDetailTombstonesCollection : CollectionBase<CableNoFormatDetailTombstones>
	{		
		protected esCableNoFormatDetailTombstonesCollection()
		{
		}

		protected override IMetadata Meta
		{
			get
			{
				return CableNoFormatDetailTombstonesMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "CableNoFormatDetailTombstonesCollection";
		}
			
		#region Query Logic
		[Browsable(false)]
		public CableNoFormatDetailTombstonesQuery Query
		{
			get	
			{ 
				if(null == query)
				{
					query = new CableNoFormatDetailTombstonesQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
	
		
		/// <summary>
		/// Makes the given query current, so later Query and GetDynamicQuery calls return it
		/// instead of creating one.
		/// </summary>
		public bool Load(CableNoFormatDetailTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
	
		private CableNoFormatDetailTombstonesQuery query;
	
		#region Dynamic Query Methods
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(null == query)
			{
				query = new CableNoFormatDetailTombstonesQuery();
				this.InitQuery(query);
			}
			return query;
		}
			
		protected void InitQuery(CableNoFormatDetailTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Casts to the concrete query type, so handing it any other esDynamicQuery throws
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((CableNoFormatDetailTombstonesQuery)query);
		}
		#endregion		
	}	
}
