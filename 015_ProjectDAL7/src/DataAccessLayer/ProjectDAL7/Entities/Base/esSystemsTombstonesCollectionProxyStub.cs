/*
 * Serializable wrapper that flattens an entity collection into a list of per-entity proxy stubs
 * and rebuilds a collection from that list. The constructor chooses which rows to copy by their
 * row state. GetCollection creates the rebuilt collection once and caches it, and the implicit
 * conversion goes through it.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("SystemsTombstonesCollectionProxyStub")]
	public class SystemsTombstonesCollectionProxyStub
	{
		[NonSerialized, XmlIgnore]
		private SystemsTombstonesCollection _coll;

		public List<SystemsTombstonesProxyStub> Collection = new List<SystemsTombstonesProxyStub>();
		protected SystemsTombstonesCollectionProxyStub() {}
		public SystemsTombstonesCollectionProxyStub(esEntityCollection<SystemsTombstones> coll) : this(coll, false, false)
		{
		}

		public SystemsTombstonesCollectionProxyStub(esEntityCollection<SystemsTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		public static implicit operator SystemsTombstonesCollection(SystemsTombstonesCollectionProxyStub proxyStubCollection) 
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType() 
		{ 
			return typeof(SystemsTombstones); 
		}
	
		/// <summary>
		/// Unchanged rows are copied only when dirtyRowsOnly is false, while Added and Modified
		/// rows are always copied and other states are skipped. Deleted entities are appended
		/// afterwards from DeletedEntities. Example: one unchanged, one modified and one deleted
		/// entity with dirtyRowsOnly true gives two stubs.
		/// </summary>
		public SystemsTombstonesCollectionProxyStub(esEntityCollection<SystemsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (SystemsTombstones entity in coll)
			{
				switch(entity.RowState)
				{
					case esDataRowState.Unchanged: if (!dirtyRowsOnly) { Collection.Add(new SystemsTombstonesProxyStub(entity, dirtyColumnsOnly)); } break;
					case esDataRowState.Added:
					case esDataRowState.Modified: Collection.Add(new SystemsTombstonesProxyStub(entity, dirtyColumnsOnly)); break;
				}
			}

			if (coll.es.DeletedEntities != null)
			{
				foreach (SystemsTombstones entity in coll.es.DeletedEntities)
				{
					Collection.Add(new SystemsTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
	
		/// <summary>
		/// Built on the first call only, so entries added to Collection after that call are not
		/// attached to the returned collection.
		/// </summary>
		public SystemsTombstonesCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new SystemsTombstonesCollection();
		
				foreach (SystemsTombstonesProxyStub entityProxyStub in Collection)
				{
					_coll.AttachEntity(entityProxyStub.Entity);
				}
			}
		
			return _coll;
		}
	}

}
