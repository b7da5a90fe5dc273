/*
 * Collection base that keeps one query object shared by Query, Load and GetDynamicQuery and wires
 * every query it uses through InitQuery. InitQuery makes the query report loaded data to
 * OnQueryLoaded. It also gives the query the collection's connection when it has none.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;

using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using AldaVio.ProjectFile.DAL;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates a collection of SchemaVersion.
	/// </summary>				
	[Serializable]			
	abstract public class esSchemaVersionCollection : CollectionBase<SchemaVersion>
	{	
		#region Query Logic
		/// <summary>
		/// Created lazily by Query or GetDynamicQuery, or replaced by Load.
		/// </summary>
		private SchemaVersionQuery query;		
		
		override protected IMetadata Meta
		{
			get { return SchemaVersionMetadata.Meta(); }
		}
		
		[Browsable(false)]
		public SchemaVersionQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SchemaVersionQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
			
		}
		
		public bool Load(SchemaVersionQuery query)
		{
			// The caller's query replaces any earlier one, so Query returns it afterwards.
			this.query = query;			
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new SchemaVersionQuery();
				InitQuery(query);
			}

			return this.query;
		}
		
		#endregion
		
		#region Overrides
		override protected string GetCollectionName() 
		{
			return "SchemaVersionCollection";
		}

		protected void InitQuery(SchemaVersionQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query is kept.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// If the collection is a query, this value contains the query associated with the collection. 
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			// Throws InvalidCastException if the query is not a SchemaVersionQuery.
			this.InitQuery((SchemaVersionQuery)query);
		}
		#endregion
	}
}
