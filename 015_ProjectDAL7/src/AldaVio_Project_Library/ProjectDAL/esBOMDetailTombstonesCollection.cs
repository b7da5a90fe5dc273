/*
 * Abstract base for the BOMDetailTombstones collection that binds it to its metadata and to a
 * lazily created BOMDetailTombstonesQuery. Query and GetDynamicQuery both create the query on
 * first use and pass it through InitQuery. InitQuery routes load results back to this collection
 * and gives the query the collection's connection if it has none. Load swaps in a query built by
 * the caller before loading.
 */
using System;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esBOMDetailTombstonesCollection : CollectionBase<BOMDetailTombstones>
	{
		#region MetadataGuid
		
		protected override IMetadata Meta { get { return BOMDetailTombstonesMetadata.Meta(); }}
		
		#endregion
		
		#region Query Logic
		
		protected override string GetCollectionName()
		{
			return "BOMDetailTombstonesCollection";
		}

		[BrowsableAttribute( false )]
		public BOMDetailTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new BOMDetailTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(BOMDetailTombstonesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new BOMDetailTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion
		
		#region Protected Query
		
		private BOMDetailTombstonesQuery query = null;
		
		/// <summary>
		/// The connection is filled in only when missing, so a query that carries its own
		/// connection keeps it.
		/// </summary>
		protected void InitQuery(BOMDetailTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			    query.es2.Connection = this.Connection;
		}
		
		#endregion
				
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			InitQuery((BOMDetailTombstonesQuery)query);
		}
		
	}
}
