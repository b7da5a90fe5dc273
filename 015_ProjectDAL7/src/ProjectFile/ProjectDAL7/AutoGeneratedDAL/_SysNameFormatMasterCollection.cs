/*
 * Base collection for name format master rows: it names the collection, supplies table metadata,
 * and keeps one cached query that Query, Load and GetDynamicQuery share. InitQuery wires each
 * query it receives to the collection's load callback and, when the query has no connection, to
 * the collection's connection.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esSysNameFormatMasterCollection : CollectionBase<SysNameFormatMaster>
	{
		#region Protected Members
		
		protected override IMetadata Meta
		{
			get	{ return SysNameFormatMasterMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "SysNameFormatMasterCollection";
		}
		#endregion
		
		#region Query Logic
		
		[System.ComponentModel.Browsable(false)]
		public SysNameFormatMasterQuery Query
		{ 
			get
			{
				if(this.query == null)
				{
					this.query = new SysNameFormatMasterQuery();
					this.InitQuery(this.query);
				}
				
				return this.query; 
			}
		}

		public bool Load(SysNameFormatMasterQuery query)
		{
			// Replaces any cached query, so Query and GetDynamicQuery return this one afterwards.
			this.query = query;
			
			this.InitQuery(this.query);
			    
			return this.Query.Load();
		}
		
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new SysNameFormatMasterQuery();
				this.InitQuery(this.query);
			} 
			
		    return this.query;
		}
		

		protected void InitQuery(SysNameFormatMasterQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException when a query of any other type is passed.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((SysNameFormatMasterQuery)query);
		}

		#endregion
		
		private SysNameFormatMasterQuery query;
	}
}
