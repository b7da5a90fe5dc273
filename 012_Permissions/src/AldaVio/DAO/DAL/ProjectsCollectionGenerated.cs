/*
 * Base class for a collection of Projects entities that lazily creates a ProjectsQuery. Every
 * query it takes, whether created here, passed to Load or handed over through HookupQuery, goes
 * through InitQuery. InitQuery points the query's load callback at the collection's OnQueryLoaded
 * and gives it the collection's connection if the query has none.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	abstract public class esProjectsCollection : CollectionBase<Projects>
	{	
		#region QueryBehavior
		protected override IMetadata Meta
		{
			get	{ return ProjectsMetadata.Meta(); }		
		}	

		protected override string GetCollectionName()
		{
			return "ProjectsCollection";
		}

		/// <summary>
		/// Created lazily by Query or GetDynamicQuery, or replaced by Load.
		/// </summary>
		ProjectsQuery query = null;	

		[Browsable(false)]
		public ProjectsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
				
		/// <summary>
		/// Stores the caller's query, wires it up and loads it. The Query getter then returns that
		/// same object, so the load runs on the caller's query rather than on a fresh one.
		/// </summary>
		public bool Load(ProjectsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ProjectsQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		
		/// <summary>
		/// Keeps a connection the query already has and only fills in this collection's connection
		/// when none is set.
		/// </summary>
		protected void InitQuery(ProjectsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}

		}
		#endregion
		
		#region HookupQuery
		
		/// <summary>
		/// Casts to ProjectsQuery, so a query of any other type throws InvalidCastException here.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ProjectsQuery)query);
		}
		#endregion
				
		protected esProjectsCollection()
		{
		}
	}
}
