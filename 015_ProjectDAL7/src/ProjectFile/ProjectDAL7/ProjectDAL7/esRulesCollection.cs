/*
 * Collection counterpart of the Rules entity. It keeps one RulesQuery, either created lazily or
 * supplied through Load, and initialises it so results load through this collection's
 * OnQueryLoaded, using the collection's connection when the query has none. GetDynamicQuery and
 * HookupQuery let the EntitySpaces base class reach and wire that same query.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	abstract public class esRulesCollection : CollectionBase<Rules>
	{
		private RulesQuery query;

		protected esRulesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "RulesCollection";
		}	

		#region Query Logic
		protected void InitQuery(RulesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!this.Query.es2.HasConnection)
			{
				this.Query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		[BrowsableAttribute( false )]
		public RulesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RulesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(RulesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return (Query.Load());
		}

		/// <summary>
		/// The cast throws InvalidCastException if the base class passes a query of another type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((RulesQuery)query);
		}
		
		/// <summary>
		/// Same lazy creation as Query: the field is assigned before InitQuery, which reads Query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new RulesQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		#endregion

		
		override protected IMetadata Meta
		{
			get 
			{
				return RulesMetadata.Meta();
			}
		}	
	}
}
