/*
 * Abstract base for the tombstone collection: it supplies the metadata and collection name, and
 * keeps one query object bound to the collection's connection and load callback. The base class
 * reaches that query through GetDynamicQuery or HookupQuery, and Load swaps in a caller's query
 * before running it.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esTblProjectPrefsTombstonesCollection : CollectionBase<TblProjectPrefsTombstones>
	{
		#region Protected Members

		protected override IMetadata Meta
		{
			get { return TblProjectPrefsTombstonesMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "TblProjectPrefsTombstonesCollection";
		}

		#endregion 			

		#region Query Logic
		protected void InitQuery(TblProjectPrefsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}

		/// <summary>
		/// The cast means any query handed in here must be a TblProjectPrefsTombstonesQuery,
		/// otherwise InvalidCastException is thrown.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((TblProjectPrefsTombstonesQuery)query);
		}
		#endregion

		private TblProjectPrefsTombstonesQuery query;

		[Browsable(false)]
		public TblProjectPrefsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblProjectPrefsTombstonesQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Stores the caller's query in place of the cached one and binds it to this collection, so
		/// later calls to Query and GetDynamicQuery return it.
		/// </summary>
		public bool Load(TblProjectPrefsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Lazily creates and binds the same cached query that Query returns, so the base class and
		/// callers share one object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblProjectPrefsTombstonesQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		
	}
}
