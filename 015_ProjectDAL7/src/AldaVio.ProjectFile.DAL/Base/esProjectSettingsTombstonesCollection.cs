/*
 * Defines the abstract base for collections of ProjectSettingsTombstones entities, each of which
 * owns one ProjectSettingsTombstonesQuery. Query, GetDynamicQuery and Load(query) all create or
 * replace that query. Each path passes the query through InitQuery, which attaches the
 * collection's load callback and, if the query has none, the collection's connection. HookupQuery
 * applies the same setup to a query handed in by the base class.
 */
using System;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectSettingsTombstonesCollection : CollectionBase<ProjectSettingsTombstones>
	{
		protected override string GetCollectionName()
		{
			return "ProjectSettingsTombstonesCollection";
		}

		#region Query Logic
		private ProjectSettingsTombstonesQuery query;
		
		[System.ComponentModel.Browsable(false)]
		public ProjectSettingsTombstonesQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new ProjectSettingsTombstonesQuery();	  
					this.InitQuery(query);
				}
				
				return query;
			}			
		}
		
		/// <summary>
		/// Replaces the held query, then runs it; Query returns that same query here.
		/// </summary>
		public bool Load(ProjectSettingsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Has the same lazy creation as Query, so the base class and callers share one query
		/// instance.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ProjectSettingsTombstonesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(ProjectSettingsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				// The connection comes from the collection, not from any entity inside it.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base class passes a query of another
			// type.
			this.InitQuery((ProjectSettingsTombstonesQuery)query);
		}		
		#endregion			
		
		#region Protected Properties
		
		override protected IMetadata Meta
		{
			get { return ProjectSettingsTombstonesMetadata.Meta(); }
		}
		#endregion	

	}
}
