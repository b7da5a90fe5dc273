/*
 * Base for the tombstone collection, keeping one query per collection that is created when first
 * needed. InitQuery connects each query, whether built here, passed to Load or handed over by the
 * base class through HookupQuery, to this collection's load callback and, if the query has none,
 * to the collection's connection.
 */
using System;
using EntitySpaces.Core;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCablesDrawingsCablesTombstonesCollection : CollectionBase<CablesDrawingsCablesTombstones>
	{
		[BrowsableAttribute( false )]
		public CablesDrawingsCablesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablesDrawingsCablesTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces any stored query with the caller's, so later GetDynamicQuery calls return it.
		/// </summary>
		public bool Load(CablesDrawingsCablesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#region Housekeeping methods
		override protected IMetadata Meta
		{
			get 
			{
				return CablesDrawingsCablesTombstonesMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
		    return "CablesDrawingsCablesTombstonesCollection";
		}
		
		/// <summary>
		/// Shares the lazily created query with the Query property.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CablesDrawingsCablesTombstonesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(CablesDrawingsCablesTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((CablesDrawingsCablesTombstonesQuery)query);
		}

		#endregion
		
		private CablesDrawingsCablesTombstonesQuery query;
	}
}
