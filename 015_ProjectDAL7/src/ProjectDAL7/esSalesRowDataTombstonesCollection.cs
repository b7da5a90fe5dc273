using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Shared base for the tombstone collection. It keeps one cached query that Query, Load and
	/// GetDynamicQuery all use.
	/// </summary>
	[Serializable]
	public abstract class esSalesRowDataTombstonesCollection : CollectionBase<SalesRowDataTombstones>
	{
		#region Static Quick Access Methods

		private SalesRowDataTombstonesQuery query;
		#endregion

		protected esSalesRowDataTombstonesCollection()
		{
		}

		protected override IMetadata Meta
		{
			get
			{
				return SalesRowDataTombstonesMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "SalesRowDataTombstonesCollection";
		}
		
		#region Query Logic
			
		/// <summary>
		/// Used internally by the entity's DynamicQuery mechanism.
		/// </summary>
		[Browsable(false)]
		public SalesRowDataTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new SalesRowDataTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Loads the <see cref="SalesRowDataTombstonesCollection"/> collection.
		/// </summary> 
		/// <returns>A <b>bool</b> instance that is <i>True</i> on success, else it is <i>False</i>.</returns>
		/// <param name="query">A SalesRowDataTombstonesQuery instance that carries information about the items to fetch.</param>
		public bool Load(SalesRowDataTombstonesQuery query)
		{
			// Replaces the cached query, so later reads of Query and GetDynamicQuery return this
			// one.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		
		/// <summary>
		/// Lazily creates the same cached query as Query, so the framework and callers always work
		/// on a single instance.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new SalesRowDataTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		
		
		protected void InitQuery(SalesRowDataTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			// The collection's connection is used only when the query has none of its own.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// Throws InvalidCastException if the query is not a SalesRowDataTombstonesQuery.
			this.InitQuery((SalesRowDataTombstonesQuery)query);
		}
		#endregion
	}
}
