/*
 * Base collection for next-numbers rows. It supplies the table metadata and a fixed collection
 * name, and keeps one NextNumbersQuery that is either created lazily or supplied through Load.
 * Before use, the query is always wired to this collection's load callback and its connection.
 */
using System;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esNextNumbersCollection
		: CollectionBase<NextNumbers>
	{
		protected override IMetadata Meta
		{
			get
			{
				return NextNumbersMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "NextNumbersCollection";
		}
		
		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public NextNumbersQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new NextNumbersQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(NextNumbersQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Returns the same lazily created query as the Query property, so framework calls and
		/// callers share one query object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new NextNumbersQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(NextNumbersQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// Casts the query to NextNumbersQuery, so any other query type throws
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((NextNumbersQuery)query);
		}
		#endregion
		
		private NextNumbersQuery query;
	}
}
