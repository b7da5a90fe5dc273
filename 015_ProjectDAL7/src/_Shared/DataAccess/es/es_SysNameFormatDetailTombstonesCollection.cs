/*
 * Base collection for tombstone entities, supplying the metadata and a fixed collection name. It
 * owns a single lazily created query that Query, Load and GetDynamicQuery share. Every query it
 * uses passes through InitQuery, which routes loaded rows to OnQueryLoaded and supplies the
 * collection's connection when the query has none.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSysNameFormatDetailTombstonesCollection : CollectionBase<SysNameFormatDetailTombstones>
	{
		private SysNameFormatDetailTombstonesQuery query;

		#region Protected Properties
	
		override protected IMetadata Meta
		{
			get {return SysNameFormatDetailTombstonesMetadata.Meta();}
		}
		
		#endregion
	
		override protected string GetCollectionName()
		{
			return "SysNameFormatDetailTombstonesCollection";
		}			

		#region Query Logic
		[Browsable(false)]
		public SysNameFormatDetailTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysNameFormatDetailTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		#endregion
		
		/// <summary>
		/// Queries the database and returns quantity of 0 or greater.
		/// </summary>
		/// <param name="query">An SysNameFormatDetailTombstonesQuery object</param>
		/// <returns>Returns true or false depending on if data was loaded.</returns>
		public bool Load(SysNameFormatDetailTombstonesQuery query)
		{
			// The passed query replaces the stored one, so later Query or GetDynamicQuery calls
			// return it.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Create if not exists
			if (this.query == null)
			{
				this.query = new SysNameFormatDetailTombstonesQuery();
				this.InitQuery(query);
			}

			return query;
		}

		/// <summary>
		/// Assigns the collection's connection only when the query has none, so a connection set
		/// beforehand is kept.
		/// </summary>
		protected void InitQuery(SysNameFormatDetailTombstonesQuery query)
		{
		    query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Casts to the tombstone query type, so a query of any other type throws
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((SysNameFormatDetailTombstonesQuery)query);
		}
	}
}
