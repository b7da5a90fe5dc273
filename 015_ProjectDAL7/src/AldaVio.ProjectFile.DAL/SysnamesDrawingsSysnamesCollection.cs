using System;
using System.ComponentModel;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates a collection of SysnamesDrawingsSysnames objects.
	/// </summary>
	[Serializable]
	public abstract class esSysnamesDrawingsSysnamesCollection : CollectionBase<SysnamesDrawingsSysnames>
	{
		#region IEsEntityCollection Members
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return SysnamesDrawingsSysnamesMetadata.Meta();
			}
		}
		
		override protected string GetCollectionName()
		{
			return "SysnamesDrawingsSysnamesCollection";
		}

		private SysnamesDrawingsSysnamesQuery query;
		/// <summary>
		/// Used for accessing the query object directly.
		/// </summary>
		[Browsable(false)]
		public SysnamesDrawingsSysnamesQuery Query
		{
			get
			{
				// Created lazily and bound through InitQuery, so it reports loads to this
				// collection and uses its connection.
				if (query == null)
				{
					query = new SysnamesDrawingsSysnamesQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// Loads the collection using an SysnamesDrawingsSysnamesQuery object. Useful for working with 
		/// Complex Where clauses including a mixture of AND's and OR's AND nested ( AND...( OR...)) clauses.
		/// http://www.entityspaces.net/portal/Querying/ComplextWhereClause.aspx
		/// </summary>
		/// <param name="query">This query instance to init with the SysnamesDrawingsSysnamesQuery instance.</param>
		/// <see cref="SysnamesDrawingsSysnamesQuery"/>
		public bool Load(SysnamesDrawingsSysnamesQuery query)
		{
			// Replaces any earlier query. From here on, Query returns the caller's instance.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Used internally for special purposes.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new SysnamesDrawingsSysnamesQuery();
				this.InitQuery(query);
			}
			return query;
		}

		/// <summary>
		/// Used internally.
		/// </summary>
		/// <param name="query">Used internally.</param>
		protected  void InitQuery(SysnamesDrawingsSysnamesQuery query)
		{
			// Loaded rows come back through OnQueryLoaded. A connection already set on the query
			// is kept; only a missing one takes the collection's.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		/// <summary>
		/// Used internally.
		/// </summary>
		/// <param name="query">Used internally.</param>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// Throws InvalidCastException for any other query type.
			this.InitQuery((SysnamesDrawingsSysnamesQuery)query);  
		}
		
		#endregion
	
	}
}
