/*
 * Binds a typed collection of ProjectEquipment rows to a lazily created ProjectEquipmentQuery.
 * Whichever path supplies the query (the Query getter, Load, GetDynamicQuery or HookupQuery), it
 * passes through InitQuery before it runs.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Collections;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL {
	[Serializable]
	abstract public class esProjectEquipmentCollection : CollectionBase<ProjectEquipment>
	{
		private ProjectEquipmentQuery query;

		protected override EntitySpaces.Interfaces.IMetadata Meta {
			get { return ProjectEquipmentMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "ProjectEquipmentCollection";
		}

		[BrowsableAttribute(false)]
		public ProjectEquipmentQuery Query {
			get {
				if (query == null) {
					query = new ProjectEquipmentQuery();
					InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// Replaces any query held earlier, so later Query reads return the one passed in.
		/// </summary>
		public bool Load(ProjectEquipmentQuery query)	{
			this.query = query;

			InitQuery(this.query);

			return Query.Load();
		}

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery() {
			if (this.query == null) {
				query = new ProjectEquipmentQuery();
				InitQuery(query);
			}

			return this.query;
		}

		/// <summary>
		/// Routes load results to the collection's OnQueryLoaded. It lends the collection's
		/// connection only when the query has none, so a connection set on the query beforehand
		/// wins.
		/// </summary>
		protected void InitQuery(ProjectEquipmentQuery query) {
			query.OnLoadDelegate = base.OnQueryLoaded;

			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		protected override void HookupQuery(esDynamicQuery query) {
			this.InitQuery((ProjectEquipmentQuery)query);
		}
	}
}
