/*
 * Base class for a collection of RulesTombstones entities. It keeps a single query object that the
 * collection loads through. Query, Load and GetDynamicQuery all hand back that field, creating it
 * and binding it with InitQuery when it is missing. HookupQuery lets the framework bind a query it
 * passes in.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esRulesTombstonesCollection : CollectionBase<RulesTombstones>
	{
		private RulesTombstonesQuery query;

        protected override IMetadata Meta
        {
            get { return RulesTombstonesMetadata.Meta(); }
        }

		protected override string GetCollectionName()
		{
			return "RulesTombstonesCollection";
		}

		#region Query Logic
		
		[Browsable(false)]
		public RulesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RulesTombstonesQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Replaces the stored query with the one given, then binds it and loads.
		/// </summary>
		public bool Load(RulesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new RulesTombstonesQuery();
				this.InitQuery(query);
			}
			
			return query;
		}
		
		protected void InitQuery(RulesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			    query.es2.Connection = this.es.Connection;
		}
		
		/// <summary>
		/// The cast throws if the framework passes any query type other than RulesTombstonesQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((RulesTombstonesQuery)query);
		}
		#endregion
		
	}
}
