/*
 * Turns an entity collection into a plain list of per-entity proxy stubs that serializers can
 * handle, and rebuilds a collection from that list. The three-argument constructor walks the live
 * entities by row state and then appends the collection's deleted entities. Each entity becomes
 * one stub carrying the column filter flag. Because _coll is never serialized, a deserialized
 * instance builds its collection lazily in GetCollection, and the implicit conversion goes through
 * the same path.
 */
#region Using directives

using System;

using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using AldaVio.ProjectFile.DAL;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Proxy stub class for the SalesRowDataTombstonesCollection collection class.
	/// </summary>	
	[Serializable, System.Xml.Serialization.XmlType("SalesRowDataTombstonesCollectionProxyStub")]								
	public class SalesRowDataTombstonesCollectionProxyStub 
	{						
		#region Constructors
		/// <summary>
		/// Used by serializers; the stub list starts empty and is filled through Collection.
		/// </summary>
		protected SalesRowDataTombstonesCollectionProxyStub() {}
		
		public SalesRowDataTombstonesCollectionProxyStub(esEntityCollection<SalesRowDataTombstones> coll) : this(coll, false, false) {}
		
		public SalesRowDataTombstonesCollectionProxyStub(esEntityCollection<SalesRowDataTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) {}
		
		public SalesRowDataTombstonesCollectionProxyStub(esEntityCollection<SalesRowDataTombstones> coll, 
			bool dirtyRowsOnly, bool dirtyColumnsOnly) 
		{
			//Pull only dirty rows if the filter is true
			foreach(SalesRowDataTombstones entity in coll)
			{
				// A row state other than the three listed matches no case, so that entity gets no
				// stub in this loop.
				switch(entity.RowState)
				{
					case esDataRowState.Added:		
					case esDataRowState.Modified: 
						this.Collection.Add(new SalesRowDataTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
						
					case esDataRowState.Unchanged:
						// Example: one Added and one Unchanged entity with dirtyRowsOnly true
						// yield one stub; with false they yield two.
						if(!dirtyRowsOnly)
							this.Collection.Add(new SalesRowDataTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}
			
			// Deleted entities are appended after every live row whatever dirtyRowsOnly is, so the
			// stub list holds the live rows first and then the deletions.
			if(coll.es.DeletedEntities != null)
			{
				foreach(SalesRowDataTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new SalesRowDataTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Cache for GetCollection; kept out of both serializers, so it is null after
		/// deserialization.
		/// </summary>
		[NonSerialized, System.Xml.Serialization.XmlIgnore]
		private SalesRowDataTombstonesCollection _coll;
		public List<SalesRowDataTombstonesProxyStub> Collection = new List<SalesRowDataTombstonesProxyStub>();			
			
		#region Operators
		public static implicit operator SalesRowDataTombstonesCollection(SalesRowDataTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		#endregion
		
		#region Utility
		public Type GetEntityType() { return typeof(SalesRowDataTombstones); }
		
		/// <summary>
		/// Built only on the first call. Stubs added to Collection after that are not reflected in
		/// the cached result.
		/// </summary>
		public SalesRowDataTombstonesCollection GetCollection()
		{					
			if (this._coll == null)
			{
				this._coll = new SalesRowDataTombstonesCollection();
				
				foreach (SalesRowDataTombstonesProxyStub stub in Collection)
				{
					// Reading stub.Entity creates an empty entity if the stub has none.
					_coll.AttachEntity(stub.Entity);
				}				
			}
			
			return this._coll;
		}
		#endregion
	}
}
