/*
 * Abstract collection counterpart of the UnassignedSystems entity. It holds one
 * UnassignedSystemsQuery, created lazily or supplied through Load, and binds it with InitQuery.
 * Loaded rows then reach this collection's OnQueryLoaded, and the query inherits the collection's
 * Connection when it has none.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]	
	public abstract class esUnassignedSystemsCollection : CollectionBase<UnassignedSystems>
	{
		protected esUnassignedSystemsCollection()
		{
	

		}		
		
		#region Query Logic
		
		protected void InitQuery(UnassignedSystemsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
			{
                query.es2.Connection = this.Connection;
			}
		}
		
		[Browsable(false)]
		public UnassignedSystemsQuery Query
		{
			
			get
			{
				if (this.query == null)
				{
					this.query = new UnassignedSystemsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}	

		///
		/// <summary>
		///  Convenience method provided to load a collection of esUnassignedSystems instances
		///  based upon the loaded Query.
		/// </summary>
		/// 
		public bool Load(UnassignedSystemsQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}

		/// <summary>
		/// Uses the same lazily created field as the Query property, so both hand back one
		/// instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{

			if (this.query == null)
			{
				this.query = new UnassignedSystemsQuery();
				this.InitQuery(this.query);
			}
			return query;
		}

		/// <summary>
		/// A query of any other type makes the cast throw InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((UnassignedSystemsQuery)query);
		}
		#endregion
	
		override protected string GetCollectionName()
		{
			return "UnassignedSystemsCollection";
		}

		#region 3.0 API Support

		protected override IMetadata Meta
		{
			get {  return UnassignedSystemsMetadata.Meta(); }
		}

		#endregion

		private UnassignedSystemsQuery query;
	}
}
