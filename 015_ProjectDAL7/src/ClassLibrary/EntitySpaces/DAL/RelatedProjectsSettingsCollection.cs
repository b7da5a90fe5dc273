/*
 * Base collection for RelatedProjectsSettings entities. It keeps a single query, created lazily or
 * supplied through Load, and wires it to the collection's load callback and connection in
 * InitQuery. GetDynamicQuery and HookupQuery are the base class's hooks for getting and wiring
 * that same query. The collection name comes from a fixed string.
 */
using System;  
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esRelatedProjectsSettingsCollection : CollectionBase<RelatedProjectsSettings>
	{
		#region Query Logic		
		RelatedProjectsSettingsQuery query;
		[BrowsableAttribute( false )]
		public RelatedProjectsSettingsQuery Query
		{
			get
			{
				if( query == null)
				{
					query = new RelatedProjectsSettingsQuery();	
					this.InitQuery(query);	
				}
					
				return query;
			}
		}
		
		public bool Load(RelatedProjectsSettingsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			// Load replaces the stored query, so Query and GetDynamicQuery afterwards return the
			// query passed here.
			return this.Query.Load();
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new RelatedProjectsSettingsQuery();	
				this.InitQuery(this.query);	
			}
			
			return this.query;
		}		
		
		protected void InitQuery(RelatedProjectsSettingsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			// The collection's connection is used only when the query has none of its own.
			if(!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base hands over a query of another type.
			this.InitQuery((RelatedProjectsSettingsQuery)query);
		}
		#endregion
		
		#region Helper Properties
		
		protected override IMetadata Meta
		{
			get { return RelatedProjectsSettingsMetadata.Meta(); }
		}
		#endregion
		
		protected override string GetCollectionName()
		{
			return "RelatedProjectsSettingsCollection";
		}
	}	
}
