/*
 * Base collection for SysNameFormatMasterTombstones rows. It shares one cached query between the
 * Query property, Load and GetDynamicQuery, and InitQuery wires that query to this collection's
 * load callback and connection.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSysNameFormatMasterTombstonesCollection : CollectionBase<SysNameFormatMasterTombstones>
	{
	
		override protected IMetadata Meta
		{
			get
			{
				return SysNameFormatMasterTombstonesMetadata.Meta();
			}
		}

		override protected string GetCollectionName()
		{
			return "SysNameFormatMasterTombstonesCollection";
		}	
		
		#region Query Logic
		
		[System.ComponentModel.Browsable(false)]
		public SysNameFormatMasterTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new SysNameFormatMasterTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}	
		}
		
		public bool Load(SysNameFormatMasterTombstonesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Same lazy creation as Query, so the framework and callers work on the same query
		/// instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new SysNameFormatMasterTombstonesQuery();
				this.InitQuery(query);
			}

			return this.query;
		}		
		
		protected void InitQuery(SysNameFormatMasterTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// Keeps any connection the query already has and only falls back to the collection's
			// connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// Casts to SysNameFormatMasterTombstonesQuery, so a query of another type throws
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((SysNameFormatMasterTombstonesQuery)query);
		}
		
		#endregion
		
	
		private SysNameFormatMasterTombstonesQuery query;
	}
}
