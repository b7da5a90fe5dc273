/*
 * Abstract base for a collection of Circuits entities that owns one lazily created CircuitsQuery.
 * Every path that supplies or creates that query runs InitQuery, which wires the load callback and
 * borrows the collection's connection when the query has none.
 */
#region Using directives

using System;

using System.Collections;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Data.Linq;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCircuitsCollection : CollectionBase<Circuits>
	{
		protected override IMetadata Meta
		{
			get { return CircuitsMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "CircuitsCollection";
		}

	    #region Query Logic
		[BrowsableAttribute( false )]
		public CircuitsQuery Query
		{
			get
			{
				if( this.query == null )
				{
					this.query = new CircuitsQuery();
					this.InitQuery( this.query );
				}

				return this.query;
			}
		}

		/// <summary>
		/// Replaces any earlier query with the caller's. A null argument fails inside InitQuery.
		/// Otherwise Query returns the passed object, so its Load result is returned.
		/// </summary>
		public bool Load(CircuitsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if( this.query == null )
			{
				this.query = new CircuitsQuery();
				this.InitQuery( query );
			}

			return this.query;
		}

		protected void InitQuery(CircuitsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery( query as CircuitsQuery );
		}
		#endregion
		
		private CircuitsQuery query;
	}
}
