/*
 * Gives the GroupsTombstones collection one stored query, created lazily by Query or
 * GetDynamicQuery or replaced by Load, and sends every query through InitQuery so that its results
 * come back through OnQueryLoaded using this collection's connection.
 */
namespace AldaVio.ProjectFile.DAL
{	
    using System;
    using System.ComponentModel;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
    using EntitySpaces.Core;

	[Serializable]
	public abstract class esGroupsTombstonesCollection : CollectionBase<GroupsTombstones>
	{
	    [BrowsableAttribute( false )]
	    public GroupsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new GroupsTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(GroupsTombstonesQuery query)
		{
		    // Load replaces any earlier query, so later reads of Query return the one passed in
		    // here.
		    this.query = query;
			this.InitQuery(this.query);
		    return this.Query.Load();
		}
		
		#region Private Methods
		
		protected override IMetadata Meta
		{
			get
			{
				return GroupsTombstonesMetadata.Meta();
			}
		}		
		
		override protected string GetCollectionName()
		{
			return "GroupsTombstonesCollection";
		}
		
		#endregion
		
		#region Dynamic Query Handler

        override protected esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new GroupsTombstonesQuery();
                this.InitQuery(query);
            }
            return query;
        }

		#endregion
		
		#region Query Logic

		protected void InitQuery(GroupsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			// A connection already set on the query is kept; only a query without one borrows this
			// collection's connection.
			if(!query.es2.HasConnection )
			   query.es2.Connection = base.Connection;
		}

		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of another type is passed in.
			this.InitQuery((GroupsTombstonesQuery)query);
		}
		#endregion

		private GroupsTombstonesQuery query;
	}
}
