/*
 * Base collection of PermissionValueEnums entities that connects a PermissionValueEnumsQuery to
 * itself before loading. The query is either created lazily by Query or GetDynamicQuery, or
 * supplied to Load. Each of these paths passes it through InitQuery, which points the query's load
 * callback at this collection and gives it the collection's connection when it has none.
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
	public abstract class esPermissionValueEnumsCollection : CollectionBase<PermissionValueEnums>
	{		
		private PermissionValueEnumsQuery query;

		protected override IMetadata Meta
		{
			get { return PermissionValueEnumsMetadata.Meta(); }
		}
		protected override string GetCollectionName()
		{
			return "PermissionValueEnumsCollection";
		}
		
		#region Query Logic
		[Browsable(false)]
		public PermissionValueEnumsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new PermissionValueEnumsQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		public bool Load(PermissionValueEnumsQuery query)
		{
			this.query = query;			
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PermissionValueEnumsQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		
		protected void InitQuery(PermissionValueEnumsQuery query)
		{
			// Loaded rows are handed to this collection's OnQueryLoaded handler.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A connection already set on the query is kept; only a query without one borrows the
			// collection's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((PermissionValueEnumsQuery)query);
		}
		
		#endregion
					
		protected esPermissionValueEnumsCollection()
		{
		}
	}
}
