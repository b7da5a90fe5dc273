/*
 * Collection counterpart of the settings entity: it owns one lazily created ProjectSettingsQuery,
 * which it wires to its own load callback and connection before running. The framework reaches the
 * same query through GetDynamicQuery and HookupQuery.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]	
	abstract public class esProjectSettingsCollection : CollectionBase<ProjectSettings>
	{
	
		#region IMetadata

		override protected IMetadata Meta
		{
			get { return ProjectSettingsMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(ProjectSettingsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		#region esLoadByPrimaryKey
		public bool Load(ProjectSettingsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		#endregion
		
		/// <summary>
		/// Lets the base collection get the query, creating and initialising it if needed. It
		/// shares the field with the Query property.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new ProjectSettingsQuery();
				InitQuery(query);
			}
			return query;
		}
		
		/// <summary>
		/// The cast assumes the framework only passes queries of this entity's query type; any
		/// other type throws InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ProjectSettingsQuery)query);
		}
				
		[BrowsableAttribute(false)]
		public ProjectSettingsQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new ProjectSettingsQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		#endregion
		
		private ProjectSettingsQuery query;
	
		#region Collection Properties

		protected override string GetCollectionName()
		{
			return "ProjectSettingsCollection";
		}
		
		#endregion
	}
}
