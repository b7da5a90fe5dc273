/*
 * Base collection of PermissionsTombstones entities that makes sure its query reports back to it.
 * The query comes from the lazy Query getter, from GetDynamicQuery or from the argument to Load.
 * It is also connected when the framework calls HookupQuery. Each path goes through InitQuery,
 * which sets the load callback and lends the collection's connection if the query has none.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;	
	using System.Collections;
	using System.ComponentModel;

	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;


	[Serializable]
	public abstract class esPermissionsTombstonesCollection : CollectionBase<PermissionsTombstones>
	{		
		private PermissionsTombstonesQuery query;

		protected override IMetadata Meta
		{
			get { return PermissionsTombstonesMetadata.Meta(); }
		}
		protected override string GetCollectionName()
		{
			return "PermissionsTombstonesCollection";
		}
		
		#region Query Logic
		[Browsable(false)]
		public PermissionsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new PermissionsTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		public bool Load(PermissionsTombstonesQuery query)
		{
			this.query = query;			
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PermissionsTombstonesQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		
		protected void InitQuery(PermissionsTombstonesQuery query)
		{
			// Points query results at this collection's OnQueryLoaded.
			query.OnLoadDelegate = OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of another type is passed in.
			this.InitQuery((PermissionsTombstonesQuery)query);
		}
		
		#endregion
					
		protected esPermissionsTombstonesCollection()
		{
		}
	}
}
