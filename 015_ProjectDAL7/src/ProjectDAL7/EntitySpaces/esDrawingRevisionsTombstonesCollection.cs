/*
 * Abstract base for the DrawingRevisionsTombstones collection that ties it to the table's metadata
 * and manages the query used to load it. A query can arrive through the Query property, Load,
 * GetDynamicQuery or HookupQuery. Every one of these paths passes it through InitQuery. InitQuery
 * points the query's load callback at this collection and gives it the collection's connection
 * unless it already has one.
 */
using System;
using System.Collections;

using System.Data.SqlClient;
using System.Data.OleDb;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates a collection of <see cref="esDrawingRevisionsTombstones"/> objects.
	/// </summary>
	[Serializable]
	public abstract class esDrawingRevisionsTombstonesCollection : CollectionBase<DrawingRevisionsTombstones>
	{
        protected override IMetadata Meta
        {
		    get { return DrawingRevisionsTombstonesMetadata.Meta(); }
        }

        protected override string GetCollectionName()
        {
            return "DrawingRevisionsTombstonesCollection";
        }

		#region Query Logic

        [System.ComponentModel.Browsable(false)]
        public DrawingRevisionsTombstonesQuery Query
		{
			get
			{
				// The query is created lazily and kept, so conditions added through Query build up
				// on one query object until Load replaces it.
				if(this.query == null)
				{
					this.query = new DrawingRevisionsTombstonesQuery();
					this.InitQuery(query);	
				}
				
				return this.query;
			}
		}

		private DrawingRevisionsTombstonesQuery query;

        public bool Load(DrawingRevisionsTombstonesQuery query)
		{
			// The passed query replaces any earlier one and loads through this collection, so its
			// results land here.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
			
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new DrawingRevisionsTombstonesQuery();
				this.InitQuery(query);	
			}
				
			return this.query;
		}
		
		protected void InitQuery(DrawingRevisionsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query is kept; only a query without one borrows the
			// collection's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DrawingRevisionsTombstonesQuery)query);
		}
		#endregion
	}
}
