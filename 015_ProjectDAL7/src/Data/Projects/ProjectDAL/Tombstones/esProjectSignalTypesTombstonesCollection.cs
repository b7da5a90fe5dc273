/*
 * Abstract base collection for tombstone entities that supplies the table's metadata, the
 * collection name and query handling. Each query the collection runs is given the collection's
 * load callback and, if the query has none, its connection; Query and GetDynamicQuery share one
 * lazily created query.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esProjectSignalTypesTombstonesCollection : CollectionBase<ProjectSignalTypesTombstones>
	{
		protected esProjectSignalTypesTombstonesCollection() {}

		#region Connections / Transactions Logic
		protected void InitQuery(ProjectSignalTypesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			#region Setup Query Connection
			if(!query.es2.HasConnection)
			{
                query.es2.Connection = ((IEntityCollection)this).Connection;	
			}
			#endregion
		}

		/// <summary>
		/// Casts to ProjectSignalTypesTombstonesQuery, so a query of any other type throws
		/// InvalidCastException here.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ProjectSignalTypesTombstonesQuery)query);
		}
		#endregion

		#region Dynamic Query Logic
		/// <summary>
		/// Shares the cached query with the Query property, creating and initialising it on first
		/// use.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ProjectSignalTypesTombstonesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		#endregion

		#region Our Custom Methods

		protected override string GetCollectionName()
		{
			return "ProjectSignalTypesTombstonesCollection";
		}
		#endregion

		#region Public Properties
		
		override protected IMetadata Meta
		{
			get
			{
				return ProjectSignalTypesTombstonesMetadata.Meta();
			}	
		}	

		[BrowsableAttribute( false )]
		public ProjectSignalTypesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectSignalTypesTombstonesQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		#endregion

		/// <summary>
		/// The passed query replaces the cached one, so Query and GetDynamicQuery return it
		/// afterwards.
		/// </summary>
		public bool Load(ProjectSignalTypesTombstonesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		
		private ProjectSignalTypesTombstonesQuery query;
	}
}
