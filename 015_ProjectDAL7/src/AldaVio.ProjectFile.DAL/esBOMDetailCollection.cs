/*
 * Loads BOMDetail rows through one query object, created lazily or supplied to Load, and bound to
 * this collection before use. Each path that hands out the query runs InitQuery first, so load
 * results go back to OnQueryLoaded.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esBOMDetailCollection : CollectionBase<BOMDetail>
	{
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return AldaVio.ProjectFile.DAL.BOMDetailMetadata.Meta();  }
		}

		protected override System.String GetCollectionName() 
        { 
			return "BOMDetailCollection";
		}
	
		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public BOMDetailQuery Query
		{
			get
			{
				// Query and GetDynamicQuery share this lazy creation, so whichever is read first
				// builds the single query both return.
				if (this.query == null)
				{
					this.query = new BOMDetailQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(BOMDetailQuery query)
		{
			// The caller's query replaces any earlier one, and Query then returns it because the
			// field is no longer null.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new BOMDetailQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(BOMDetailQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query is kept; only a query without one takes the
			// collection's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((EntitySpaces.Core.IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((BOMDetailQuery)query);
		}		
		#endregion
				
		private BOMDetailQuery query;
	}
}
