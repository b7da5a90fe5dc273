/*
 * Base for the Groups collection that supplies the Groups metadata and a collection name. It keeps
 * one GroupsQuery, created lazily or replaced by Load. InitQuery wires that query to the
 * collection's load callback and connection, so loaded rows fill this collection.
 */
using System.ComponentModel;

namespace AldaVio.Permissions.DAL
{
	[System.Serializable]
	public abstract class esGroupsCollection : AldaVio.Permissions.DAL.CollectionBase<Groups>
	{
		#region Query Logic
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{				
				return GroupsMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "GroupsCollection";
		} 
			
		[Browsable(false)]
		public GroupsQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new GroupsQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}

		/// <summary>
		/// Loads the collection via the GroupsQuery
		/// </summary>
		/// <param name = "query">A GroupsQuery instance</param>
		/// <returns>True if the collection is loaded</returns>
		public bool Load(GroupsQuery query)
		{
			this.query = query;
			InitQuery(this.query);		
			return this.Query.Load();
		}
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as Query, for the framework to obtain the query.
			if (this.query == null)
			{
				this.query = new GroupsQuery();
				InitQuery(this.query);
			}

			return this.query;
		}

		protected void InitQuery(GroupsQuery query)
		{
			query.OnLoadDelegate = base.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection =((EntitySpaces.Core.IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws when given a query of another type.
			this.InitQuery((GroupsQuery)query);
		}

		private GroupsQuery query = null;

#endregion
		
	}
}
