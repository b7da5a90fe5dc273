/*
 * Abstract base of the tombstone collection that ties it to the tombstone metadata and manages the
 * dynamic query used to fill it. Query, GetDynamicQuery and Load(query) share one stored query.
 * Each path passes that query through InitQuery, so loaded rows reach this collection's
 * OnQueryLoaded and the query uses this collection's connection unless it already has one.
 */
using System;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Collections;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esRelatedProjectsSettingsTombstonesCollection : CollectionBase<RelatedProjectsSettingsTombstones>
	{
		protected override IMetadata Meta
		{
			get {return RelatedProjectsSettingsTombstonesMetadata.Meta();}
		}
		
		protected override string GetCollectionName()
		{
			return "RelatedProjectsSettingsTombstonesCollection";
		}

		#region Query Logic
		private RelatedProjectsSettingsTombstonesQuery query;
		
		[System.ComponentModel.Browsable(false)]
		public RelatedProjectsSettingsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RelatedProjectsSettingsTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(RelatedProjectsSettingsTombstonesQuery query)
		{
			// The passed query replaces the stored one before it is run.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as the Query property, so both return the same stored query.
			if (this.query == null)
			{
				this.query = new RelatedProjectsSettingsTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(RelatedProjectsSettingsTombstonesQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			if (!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any other query type.
			this.InitQuery((RelatedProjectsSettingsTombstonesQuery)query);
		}
		#endregion
	}
}
