/*
 * Abstract base for the tombstone collection. It keeps one dynamic query, created lazily or passed
 * to Load, wires that query to the collection's load callback and connection, and points the base
 * class to the shared tombstone metadata.
 */
using System;
using System.Collections;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esRelatedProjectsTombstonesCollection : CollectionBase<RelatedProjectsTombstones>
	{
        protected override string GetCollectionName()
        {
            return "RelatedProjectsTombstonesCollection";
        }
    
        #region Dyanmic Query Accessors
        
        [System.ComponentModel.Browsable(false)]
		public RelatedProjectsTombstonesQuery Query
	    {
			get
        	{
				if (this.query == null)
				{
					this.query = new RelatedProjectsTombstonesQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
	    }
	
		public bool Load(RelatedProjectsTombstonesQuery query)
		{
			this.query = query;
			
			InitQuery(this.query);

			return this.Query.Load();
		}
	
		/// <summary>
		/// Shares the same cached query field as Query, so a query built through either property is
		/// the one that loads.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new RelatedProjectsTombstonesQuery();
				InitQuery(this.query);		
			}
			return this.query;
		}
		
		override protected void HookupQuery( esDynamicQuery query )
		{
			// The cast throws InvalidCastException if a query of another type is passed in.
			InitQuery( (RelatedProjectsTombstonesQuery) query );
		}
		
        protected void InitQuery(RelatedProjectsTombstonesQuery query)
        {
            query.OnLoadDelegate = OnQueryLoaded;
			// Only a query without its own connection borrows the collection's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
				
			}
        }
		
		
		#endregion
		
		private RelatedProjectsTombstonesQuery query;
		
		protected override IMetadata Meta
		{
			get
			{
				return RelatedProjectsTombstonesMetadata.Meta();
			}
		}
	}	
}
