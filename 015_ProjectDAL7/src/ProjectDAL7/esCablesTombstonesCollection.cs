/*
 * The base collection for tombstone entities. It owns one lazily created query, hooks each query
 * to the collection's load callback and connection, and reads column metadata from
 * CablesTombstonesMetadata. Query, Load, GetDynamicQuery and HookupQuery all go through InitQuery,
 * so a query reaching this collection through them has both set.
 */
using System;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esCablesTombstonesCollection : CollectionBase<CablesTombstones>
	{
		protected override string GetCollectionName()
		{
			return "CablesTombstonesCollection";
		}		
		
		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public CablesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablesTombstonesQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
				
			}
		}
		
		public bool Load(CablesTombstonesQuery query)
		{
			this.query = query;
			
			this.InitQuery(this.query);
			
			return this.Query.Load();
		}
		
		/// <summary>
		/// Creates the query lazily, the same way as the Query getter, and exposes it to the base
		/// class.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CablesTombstonesQuery();
				this.InitQuery(this.query);
			}
				
			return this.query;
		}
				
		protected void InitQuery(CablesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = (this as IEntityCollection).Connection;
			}
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base class passes any other query type.
			this.InitQuery((CablesTombstonesQuery)query);
		}
		#endregion

		#region Properties
		override protected IMetadata Meta
		{
			get { return CablesTombstonesMetadata.Meta(); }
		}
		
		#endregion	
		
		private CablesTombstonesQuery query;
	}
}
