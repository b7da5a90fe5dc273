/*
 * Converts a collection of SysnamesDrawingsSysnamesTombstones entities into a serializable list of
 * per-entity proxy stubs, and rebuilds a collection from that list. The three-argument constructor
 * walks the source collection, keeps entities by row state, then appends the collection's deleted
 * entities. The two flags decide whether unchanged rows and unchanged columns are carried. On the
 * receiving side, GetCollection attaches each stub's entity to a new collection and caches it; the
 * implicit conversion uses the same path.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	//--------------------------------------
	// ProxyStubs for distributed architectures. Serializes a collection with the minimal
	// amount of state transfered to the client
	//--------------------------------------
	[Serializable]
	[XmlType("SysnamesDrawingsSysnamesTombstonesCollectionProxyStub")]
	public class SysnamesDrawingsSysnamesTombstonesCollectionProxyStub
	{
		/// <summary>
		/// Excluded from binary and XML serialization, so it is null after deserialization until
		/// GetCollection builds it.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private SysnamesDrawingsSysnamesTombstonesCollection _coll;
		/// <summary>
		/// Public so that XML serialization includes it; this list is the only state that travels.
		/// </summary>
		public List<SysnamesDrawingsSysnamesTombstonesProxyStub> Collection = new List<SysnamesDrawingsSysnamesTombstonesProxyStub>();
		//--------------------------------------
		// ProxyStub's must always have a constructor that takes no args
		//--------------------------------------
		protected SysnamesDrawingsSysnamesTombstonesCollectionProxyStub()
		{
		}
		//--------------------------------------
		// Primarily for server side use
		//--------------------------------------
		public SysnamesDrawingsSysnamesTombstonesCollectionProxyStub(esEntityCollection<SysnamesDrawingsSysnamesTombstones> coll)
			: this(coll, false, false)
		{
		}
		//--------------------------------------
		// Primarily for server side use
		//--------------------------------------
		public SysnamesDrawingsSysnamesTombstonesCollectionProxyStub(esEntityCollection<SysnamesDrawingsSysnamesTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		//--------------------------------------
		// Primarily for server side use
		//--------------------------------------
		public static implicit operator SysnamesDrawingsSysnamesTombstonesCollection(SysnamesDrawingsSysnamesTombstonesCollectionProxyStub proxyStubCollection)
		{
			// Each conversion returns the same cached collection that GetCollection builds.
			return proxyStubCollection.GetCollection();
		}
		//--------------------------------------
		// Client side use
		//--------------------------------------
		public Type GetEntityType()
		{
			return typeof(SysnamesDrawingsSysnamesTombstones);
		}
		//--------------------------------------
		// Primarily for server side use
		//--------------------------------------
		public SysnamesDrawingsSysnamesTombstonesCollectionProxyStub(esEntityCollection<SysnamesDrawingsSysnamesTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Entities in any row state other than Added, Modified or Unchanged are not copied.
			foreach (SysnamesDrawingsSysnamesTombstones entity in  coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Added:
						Collection.Add(new SysnamesDrawingsSysnamesTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Modified:
						Collection.Add(new SysnamesDrawingsSysnamesTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						// With dirtyRowsOnly true, a collection of three unchanged entities and
						// one modified entity yields one stub.
						if (!dirtyRowsOnly)
						{
							Collection.Add(new SysnamesDrawingsSysnamesTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			}
			// Deleted entities are held apart from the enumerated ones, so they are appended after
			// the live rows whether or not dirtyRowsOnly is set.
			if (coll.es.DeletedEntities != null)
			{
				foreach (SysnamesDrawingsSysnamesTombstones entity in coll.es.DeletedEntities)
				{
					Collection.Add(new SysnamesDrawingsSysnamesTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		//--------------------------------------
		// Called Client Side to send the SysnamesDrawingsSysnamesTombstonesCollection to the Server
		//--------------------------------------
		public SysnamesDrawingsSysnamesTombstonesCollection GetCollection()
		{
			// Built on the first call only, so stubs added to Collection later do not reach the
			// returned collection.
			if (_coll == null)
			{
				_coll = new SysnamesDrawingsSysnamesTombstonesCollection();
				foreach (SysnamesDrawingsSysnamesTombstonesProxyStub proxyStub in this.Collection)
				{
					_coll.AttachEntity(proxyStub.Entity);
				}
			}
			return _coll;
		}
	}
}
