/*
 * Turns a tombstone collection into a list of per-entity stubs for XML serialization, and rebuilds
 * a collection from that list. The constructor picks rows by their row state and then appends the
 * deleted entities. GetCollection attaches the stubs' entities to a new collection once and caches
 * the result.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Versioning;

namespace AldaVio.ProjectFile.DAL
{
	[XmlType("CircuitsTombstonesCollectionProxyStub")]
	[Serializable()]
	public class CircuitsTombstonesCollectionProxyStub
	{
		/// <summary>
		/// Excluded from both serializers; it is filled only by GetCollection.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private CircuitsTombstonesCollection _coll;
		
		/// <summary>
		/// A public field, so XmlSerializer writes and reads the stub list through it.
		/// </summary>
		public List<CircuitsTombstonesProxyStub> Collection = new List<CircuitsTombstonesProxyStub>();
		
		
		/// <summary>
		/// Parameterless constructor for the serializer; the list starts empty.
		/// </summary>
		protected CircuitsTombstonesCollectionProxyStub()
		{
		}	
		
		public CircuitsTombstonesCollectionProxyStub(esEntityCollection<CircuitsTombstones> coll) :
			this(coll, false, false)
		{
		}

		public CircuitsTombstonesCollectionProxyStub(esEntityCollection<CircuitsTombstones> coll, bool dirtyRowsOnly)
		    : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public static implicit operator CircuitsTombstonesCollection(CircuitsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		public Type GetEntityType()
		{
			return typeof(CircuitsTombstones);
		}
		
		/// <summary>
		/// Added and Modified rows are always kept, and Unchanged rows only when dirtyRowsOnly is
		/// false; other states are skipped here. dirtyColumnsOnly passes to each stub and limits
		/// which values it emits.
		/// </summary>
		public CircuitsTombstonesCollectionProxyStub(esEntityCollection<CircuitsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (CircuitsTombstones entity in (IEnumerable<CircuitsTombstones>)coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Modified:
					case esDataRowState.Added:
						Collection.Add(new CircuitsTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							Collection.Add(new CircuitsTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			}
			
			// Deleted entities are appended after the live rows whatever dirtyRowsOnly says, so
			// deletions always travel.
			if (coll.es.DeletedEntities != null)
			{
			    foreach (CircuitsTombstones deletedEntity in coll.es.DeletedEntities)
			    {
			        Collection.Add(new CircuitsTombstonesProxyStub(deletedEntity, dirtyColumnsOnly));
			    }
			}
		}		

		/// <summary>
		/// Built on the first call only; stubs added to Collection after that are not picked up.
		/// Each stub's own entity object is attached, not a copy.
		/// </summary>
		public CircuitsTombstonesCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new CircuitsTombstonesCollection();
				
				foreach (CircuitsTombstonesProxyStub proxyStubEntity in Collection)
				{					
					_coll.AttachEntity(proxyStubEntity.Entity);
				}
			}
			
			return _coll;
		}
	}
}
