using System;
using System.Data.Common;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esUnassignedSystemsTombstonesCollection : CollectionBase<UnassignedSystemsTombstones>
	{
		protected override string GetCollectionName()
		{
			return "UnassignedSystemsTombstonesCollection";
		}

		#region Query Logic
		protected void InitQuery(UnassignedSystemsTombstonesQuery query)
		{
			// OnLoadDelegate routes loaded rows into this collection. The collection's connection
			// is used only when the query has none.
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast assumes the query is an UnassignedSystemsTombstonesQuery. Any other type
			// throws InvalidCastException.
			this.InitQuery((UnassignedSystemsTombstonesQuery)query);
		}
		#endregion

		private UnassignedSystemsTombstonesQuery query;

		/// <summary>
		///  Called by LoadAll and FillCollectionByCustomLoadMethod
		/// </summary>
		/// <returns>The query of this collection, created on first use</returns>
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Shares the same lazily created field as Query, so LoadAll and callers tuning Query
			// work on one query object.
			if (this.query == null)
			{
				this.query = new UnassignedSystemsTombstonesQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		/// <summary>
		/// Used to dynamically manipulate the query for this instance before load.
		/// </summary>
		/// <value>The query.</value>
		[Browsable(false)]
		public UnassignedSystemsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UnassignedSystemsTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Loads a collection using a query, if you use a query to initialize a
		/// collection then that collection will always use that query and reload
		/// from the database anytime its Load method is called. Useful for updating.
		/// </summary>
		/// <param name="query">Query to initialize the collection.</param>
		public bool Load(UnassignedSystemsTombstonesQuery query)
		{
			// Replaces any earlier query; reloads through Query use this one from now on.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#region Public Meta Data Properties

		protected override IMetadata Meta
		{
			get { return UnassignedSystemsTombstonesMetadata.Meta(); }
		}

		#endregion

		protected esUnassignedSystemsTombstonesCollection() { }
	}
}
