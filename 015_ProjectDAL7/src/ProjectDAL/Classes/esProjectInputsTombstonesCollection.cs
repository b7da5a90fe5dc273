/*
 * Holds the tombstone rows of a collection and supplies the query used to load them. Every query
 * the collection creates, receives, or is handed by the base class passes through InitQuery.
 * InitQuery sets OnQueryLoaded as the load callback and lends the collection's connection when the
 * query has none.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL {
	[Serializable]
	public abstract class esProjectInputsTombstonesCollection : CollectionBase<ProjectInputsTombstones> {

		ProjectInputsTombstonesQuery query;
		
		#region Source Table
		protected override IMetadata Meta {
			get {
				return ProjectInputsTombstonesMetadata.Meta();
			}
		}
		#endregion
		
		protected override string GetCollectionName() {
            return "ProjectInputsTombstonesCollection";
		}

		#region Query Logic
		[Browsable(false)]
		public ProjectInputsTombstonesQuery Query {
			get {
				if (query == null) {
					query = new ProjectInputsTombstonesQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(ProjectInputsTombstonesQuery query) {
			this.query = query;
			InitQuery(query);
			return Query.Load();
		}
		/// <summary>
		/// Reuses the same lazily created query as the Query property, so both see the same
		/// conditions.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery() {
			if (query == null) {
				query = new ProjectInputsTombstonesQuery();
				InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(ProjectInputsTombstonesQuery query) {
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection) {
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// Casts to the tombstone query type, so a query for any other table throws
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query) {
			InitQuery((ProjectInputsTombstonesQuery)query);
		}

		#endregion
		
	}
}
