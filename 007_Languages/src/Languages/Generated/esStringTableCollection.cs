/*
 * Base collection for StringTable entities that keeps one StringTableQuery per instance. The query
 * is created on first use by Query or GetDynamicQuery, or it is supplied through Load. Every query
 * passes through InitQuery, which points its load callback back at this collection and gives it
 * the collection's connection when the query has none.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace AldaVio.Languages
{
    #region StringTableCollection
    
    [Serializable]
    abstract public class esStringTableCollection : esEntityCollection<StringTable>
    {
        #region Protected Members
        
		protected override IMetadata Meta
		{
			get
			{
				return StringTableMetadata.Meta();
			}
		}			
	
		protected override string GetCollectionName()
		{
			return "StringTableCollection";
		}			

        
        #endregion
        
		#region Query Logic
		#region Load Overrides

        
        [System.ComponentModel.Browsable(false)]
        public StringTableQuery Query
        {
            get
            {
                if(this.query == null)
                {
                    this.query = new StringTableQuery();
					this.InitQuery(this.query);
                }
                
                return this.query;
            }
        }
                
        
        /// <summary>
        /// Replaces any earlier query, so later reads of Query return this one. A null argument
        /// fails inside InitQuery before anything loads.
        /// </summary>
        public bool Load(StringTableQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }
        		
		#endregion
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new StringTableQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		
		protected void InitQuery(StringTableQuery query)
        {
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already set on the query is kept; only a query without one takes the
			// collection's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
        }
        
    	protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the framework passes any other
			// esDynamicQuery type.
			this.InitQuery((StringTableQuery)query);
		}
		#endregion
				
    	private StringTableQuery query;
    }
    #endregion
}
