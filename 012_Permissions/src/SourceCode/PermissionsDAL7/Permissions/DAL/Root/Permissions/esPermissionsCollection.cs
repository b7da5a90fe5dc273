/*
 * Base collection of Permissions entities, loaded through a PermissionsQuery. Load, Query and
 * GetDynamicQuery share one query field and create a query lazily when none is set. InitQuery
 * wires each query's load callback to this collection and lends the collection's connection only
 * when the query has none.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	abstract public class esPermissionsCollection : CollectionBase<Permissions>
	{
		public bool Load(PermissionsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#region esPermissionsQuery Dynamic Query Serialization
		
		///<summary>
		/// Makes it easier to access the PermissionsQuery object that was passed as a parameter to the Load() method.
		///</summary>
		[Browsable(false)]
		public PermissionsQuery Query
		{
			get
			{
				if (this.query == null)
                {
                    this.query = new PermissionsQuery();
					this.InitQuery(this.query);
                }

				return this.query;
			}
		}	
		
        private PermissionsQuery query = null;
        protected override IMetadata Meta { get { return PermissionsMetadata.Meta(); } }

        /// <summary>
        /// The fixed name "PermissionsCollection" is what the base class receives as this
        /// collection's name.
        /// </summary>
        protected override string GetCollectionName()
        {
            return "PermissionsCollection";
        }

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
            {
                this.query = new PermissionsQuery();
				this.InitQuery(query);
            }
			
			return this.query;
		}
		#endregion
	
		#region Query Logic
		protected void InitQuery(PermissionsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		#endregion

		protected override void HookupQuery(esDynamicQuery query)
		{
		    // The cast throws InvalidCastException if the base passes a query of another type.
		    this.InitQuery((PermissionsQuery)query);
		}
	}
}
