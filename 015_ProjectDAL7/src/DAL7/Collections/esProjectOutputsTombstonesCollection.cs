/*
 * Base for the ProjectOutputsTombstones collection, which loads many rows through one cached
 * ProjectOutputsTombstonesQuery. That query shares the collection's connection and reports its
 * rows to OnQueryLoaded.
 */
using System;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectOutputsTombstonesCollection : CollectionBase<ProjectOutputsTombstones>
	{
		protected override string GetCollectionName()
		{
			return "ProjectOutputsTombstonesCollection";
		}

		#region Query Logic
        /// <summary>
        /// Only a query without its own connection receives the collection's connection.
        /// </summary>
        protected void InitQuery(ProjectOutputsTombstonesQuery query)
        {
            query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		#region Convenience Properties

		private ProjectOutputsTombstonesQuery query;		
		[System.ComponentModel.Browsable(false)]        
        public ProjectOutputsTombstonesQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new ProjectOutputsTombstonesQuery();
                    this.InitQuery(query);
				}
				return query;
			}
		}
		#endregion

		#region Parsers Methods

		public bool Load(ProjectOutputsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion

		override protected IMetadata Meta
		{
			get { return ProjectOutputsTombstonesMetadata.Meta(); }
		}

		/// <summary>
		/// Lazily creates the same cached query that the Query property returns, so both paths
		/// share one object.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new ProjectOutputsTombstonesQuery();
                this.InitQuery(query);
			}

			return query;
		}

		/// <summary>
		/// The cast throws InvalidCastException for any query that is not a
		/// ProjectOutputsTombstonesQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ProjectOutputsTombstonesQuery)query);
		}
				
		#endregion
	}
}
