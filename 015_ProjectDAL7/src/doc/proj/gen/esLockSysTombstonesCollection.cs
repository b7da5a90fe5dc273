using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Generated base for collections of LockSysTombstones. It shares the single metadata instance
	/// with the entity and query classes.
	/// </summary>
	[Serializable]
	public abstract class esLockSysTombstonesCollection : CollectionBase<LockSysTombstones>
	{
		#region IMetadata Members

		protected override IMetadata Meta
		{
			get
			{
				return LockSysTombstonesMetadata.Meta();
			}
		}
		

		#endregion
		
		#region Query Logic
		
		protected override string GetCollectionName()
		{
			// A fixed name, independent of the runtime subclass.
			return "LockSysTombstonesCollection";
		}

		LockSysTombstonesQuery query;
		
		/// <summary>
		/// Return an LockSysTombstonesQuery object that may be populated with custom filters.
		/// </summary>
		[BrowsableAttribute( false )]
		public LockSysTombstonesQuery Query
		{
			get
			{
				// GetDynamicQuery and Query share this lazily created query, so filters set
				// through either apply to the same load.
				if(this.query == null)
				{
					this.query = new LockSysTombstonesQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

        /// <summary>
        /// Loads this esLockSysTombstonesCollection with the outter join LockSysTombstonesQuery instance.
        /// </summary>
        /// <example>
        /// <code>
        /// LockSysTombstonesQuery query = new LockSysTombstonesQuery();
        /// query.OuterJoin(....)
        /// query.OuterJoin(....)
        /// query.Where(query.XXXX == <em>something</em>)
        /// 
        /// // Load is overloaded, by passing in an esQuery "query" parameter the collection
        /// // will be loaded per the specs defined in the query object.  This affords the
        /// // developer great flexibility in that filters can be added in order to return
        /// // DISTINCT sets, sums avgs, etc.
        /// 
        /// entityCollection.Load(query);
        /// </code>
        /// </example>
        /// <param name="query">An esQuery instance to be used as the query.</param>
        public bool Load(LockSysTombstonesQuery query)
        {
            // The given query replaces the cached one and is initialized before loading.
            this.query = query;
            this.InitQuery(query);
            return this.Query.Load();
        }
		
		/// <summary>
		/// Returns the collection's query, creating it when needed.
		/// </summary>
        protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new LockSysTombstonesQuery();
                this.InitQuery(query);
            }

            return this.query;
        }
		
		/// <summary>
		/// Used internally by the entity's Query property.
		/// </summary>
		/// <param name="query"></param>
		protected void InitQuery(LockSysTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// The collection's connection is used only when the query has none of its own.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

        protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
        {
            // A query of any other type throws InvalidCastException.
            this.InitQuery((LockSysTombstonesQuery)query);
        }
		
		#endregion
	}
}
