/*
 * Ties the Chases collection to one ChasesQuery held in a private field, created on first use by
 * either the Query property or GetDynamicQuery so both return the same instance. Every query it
 * takes on passes through InitQuery, which routes load results to OnQueryLoaded and lends the
 * collection's connection when the query has none.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	abstract public class esChasesCollection : CollectionBase<Chases>
	{
		protected override IMetadata Meta
		{
			get { return ChasesMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "ChasesCollection";
		}

		[System.ComponentModel.Browsable(false)]
		public ChasesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ChasesQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces any earlier query, so later reads of Query return this one; passing null fails
		/// with a NullReferenceException inside InitQuery.
		/// </summary>
		public bool Load(ChasesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}		

		private ChasesQuery query;
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ChasesQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
		
		protected void InitQuery(ChasesQuery query)
		{			
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection) this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{		
			this.InitQuery((ChasesQuery)query);
		}
		
	}
}
