/*
 * Serializable wrapper for a Rules collection. The constructor turns the selected entities into
 * RulesProxyStub items; GetCollection rebuilds a RulesCollection from those stubs on its first
 * call and caches the result.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("RulesCollectionProxyStub")]
	public class RulesCollectionProxyStub
	{
		public RulesCollectionProxyStub(esEntityCollection<Rules> coll) : this(coll, false, false)
		{
		}
		
		public RulesCollectionProxyStub(esEntityCollection<Rules> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		[NonSerialized]
		[XmlIgnore]
		private RulesCollection _coll;

		public List<RulesProxyStub> Collection = new List<RulesProxyStub>(); 

		/// <summary>
		/// Parameterless constructor for serializers, which then fill Collection.
		/// </summary>
		protected RulesCollectionProxyStub()
		{
		}
		
		public static implicit operator RulesCollection(RulesCollectionProxyStub proxyStubCollection)
		{
		    return proxyStubCollection.GetCollection();
		} 
			
		public System.Type GetEntityType()
		{
		    return typeof(Rules);
		}
		
		/// <summary>
		/// Unchanged rows are kept unless dirtyRowsOnly is set, Added and Modified rows are kept in
		/// either case, rows in other states are skipped, and the collection's deleted entities are
		/// appended last. Example: one Unchanged, one Modified and one deleted entity with
		/// dirtyRowsOnly true give two stubs.
		/// </summary>
		public RulesCollectionProxyStub(esEntityCollection<Rules> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (Rules entity in coll)
			{
				switch (entity.RowState)
				{
		 			case esDataRowState.Unchanged:
		 			{
						if(!dirtyRowsOnly)
							this.Collection.Add(new RulesProxyStub(entity, dirtyColumnsOnly));
						break;
		 			}
					case esDataRowState.Added:
		 			case esDataRowState.Modified:
		 			{
						this.Collection.Add(new RulesProxyStub(entity, dirtyColumnsOnly));
						break;
		 			}
		 			default:
		 				continue;
				}
			}
			
			if (coll.es.DeletedEntities != null)
			{
				foreach (Rules entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new RulesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		
		public RulesCollection GetCollection()
		{
			// The collection is built only once; stubs added to Collection after the first call do
			// not appear in the cached result.
			if (null == this._coll)
			{
				this._coll = new RulesCollection();
				foreach (RulesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			return this._coll;
		}
	}
}
