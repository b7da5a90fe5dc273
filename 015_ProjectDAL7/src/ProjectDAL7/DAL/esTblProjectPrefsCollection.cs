/*
 * Holds a collection of project-preferences rows on EntitySpaces CollectionBase, sharing the
 * entity's metadata. It keeps one query, which is created lazily by Query or GetDynamicQuery or
 * supplied to Load. Every path wires that query through InitQuery, so loads report to this
 * collection and the query inherits the collection's connection when it has none.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esTblProjectPrefsCollection : CollectionBase<TblProjectPrefs>
	{
		override protected IMetadata Meta
		{
			get
			{
				return TblProjectPrefsMetadata.Meta();
			}
		}

	    protected override string GetCollectionName()
	    {
	        return "TblProjectPrefsCollection";
	    }

		[Browsable(false)]
		public TblProjectPrefsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblProjectPrefsQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(TblProjectPrefsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblProjectPrefsQuery();
				this.InitQuery(query);
			}

			return this.query;
		}		

		protected void InitQuery(TblProjectPrefsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
        
		    if (!query.es2.HasConnection)
		    {
		        query.es2.Connection = ((IEntityCollection)this).Connection;
		    }
		}

		/// <summary>
		/// Lets the base class wire a query it holds; the cast throws InvalidCastException for a
		/// query of any other type.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((TblProjectPrefsQuery)query);
		}



		#region Protected Methods
		
		protected esTblProjectPrefsCollection()
		{
		}
			
		#endregion
		
		private TblProjectPrefsQuery query;
	}
}
