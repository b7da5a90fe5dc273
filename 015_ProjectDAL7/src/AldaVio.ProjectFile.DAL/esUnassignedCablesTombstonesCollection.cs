/*
 * Abstract base for the tombstone collection. It keeps one query in a field and creates it lazily
 * from Query or GetDynamicQuery. Every query it uses is wired to this collection's load callback
 * and, when the query has no connection, to the collection's connection.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUnassignedCablesTombstonesCollection : CollectionBase<UnassignedCablesTombstones>
	{
		protected override string GetCollectionName()
		{
			return "UnassignedCablesTombstonesCollection";
		}

		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public UnassignedCablesTombstonesQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new UnassignedCablesTombstonesQuery();
					InitQuery(query);
				}

				return query;
			}
		}
			
		public bool Load(UnassignedCablesTombstonesQuery query)
		{
			// Replaces the stored query, so later Query and GetDynamicQuery calls return the one
			// passed here.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new UnassignedCablesTombstonesQuery();
				InitQuery(query);
			}

			return query;
		}
		
		protected void InitQuery(UnassignedCablesTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
	
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
		
		#region HookupQuery
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast expects the tombstone query type; any other esDynamicQuery makes it throw
			// InvalidCastException.
			this.InitQuery((UnassignedCablesTombstonesQuery)query);
		}
		#endregion
		
		#region Abstract Properties
		protected override IMetadata Meta
		{
			get { return UnassignedCablesTombstonesMetadata.Meta(); }
		}
		#endregion	
		
		private UnassignedCablesTombstonesQuery query;
	}
}
