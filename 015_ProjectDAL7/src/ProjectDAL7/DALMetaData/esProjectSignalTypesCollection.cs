/*
 * Collection counterpart of the entity. It keeps one lazily created query, wires that query to the
 * collection's load callback and connection, and hands the same instance out through Query, Load,
 * GetDynamicQuery and HookupQuery.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esProjectSignalTypesCollection : CollectionBase<ProjectSignalTypes>
	{
		#region Convenience Methods
	
		protected override string GetCollectionName()
		{
			return "ProjectSignalTypesCollection";
        }
	
		#region Query Logic
		protected void InitQuery(ProjectSignalTypesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
        
		[BrowsableAttribute( false )]
		public ProjectSignalTypesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ProjectSignalTypesQuery();
					this.InitQuery(this.query);
				}
    
				return this.query;
			}
		}
		
		public bool Load(ProjectSignalTypesQuery query)
		{
			// Assigned first so the Query getter returns this object instead of building a new
			// one.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base class passes a query of any other
			// type.
			this.InitQuery((ProjectSignalTypesQuery)query);
		}
		
		#endregion
		
		#region esGetDynamicQuery
		/// <summary>
		/// Shares the lazy creation of the Query getter, so both return the same instance.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ProjectSignalTypesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		#endregion
		
		#region Protected Properties
		protected override IMetadata Meta
		{
			get
			{
				return ProjectSignalTypesMetadata.Meta();
			}
		}
		#endregion
		
		private ProjectSignalTypesQuery query;
	}
}
