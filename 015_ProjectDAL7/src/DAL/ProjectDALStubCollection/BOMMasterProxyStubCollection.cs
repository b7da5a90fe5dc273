/*
 * Turns a collection of BOMMaster entities into a serializable list of per-entity proxy stubs, and
 * turns that list back into a BOMMasterCollection on demand. The constructor picks rows by row
 * state, then appends the collection's deleted entities. GetCollection attaches each stub's entity
 * to a new collection once and caches it. The implicit conversion uses that same cache.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.Linq;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[XmlType("BOMMasterCollectionProxyStub")]
	[Serializable]
	public class BOMMasterCollectionProxyStub
	{
		protected BOMMasterCollectionProxyStub() { }
		public BOMMasterCollectionProxyStub(esEntityCollection<BOMMaster> coll) : this(coll, false, false) { }
		public BOMMasterCollectionProxyStub(esEntityCollection<BOMMaster> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }
		public static implicit operator BOMMasterCollection(BOMMasterCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public System.Type GetEntityType()
		{
			return typeof(BOMMaster);
		}

		public BOMMasterCollectionProxyStub(esEntityCollection<BOMMaster> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(BOMMaster entity in coll)
			{
				bool includeRow = false;
				esDataRowState state = entity.RowState;
				switch(state)
				{
					case esDataRowState.Added:            includeRow = true; break;
					case esDataRowState.Modified:         includeRow = true; break;
					// With dirtyRowsOnly true, unchanged rows are skipped, leaving only added and
					// modified rows; other states are skipped here.
					case esDataRowState.Unchanged:        includeRow = !dirtyRowsOnly; break;
					default:							  break;
				}
				
				if(includeRow)
					Collection.Add(new BOMMasterProxyStub(entity, dirtyColumnsOnly));
			}

			// this is important so any deleted rows will be included
			if(coll.es.DeletedEntities != null) {
				// Deleted entities are added whatever dirtyRowsOnly is.
				foreach ( BOMMaster entity in coll.es.DeletedEntities )
				{
					Collection.Add(new BOMMasterProxyStub(entity, dirtyColumnsOnly));
				}
			}

		}

		public BOMMasterCollection GetCollection()
		{
			// Built once, so stubs added to Collection after the first call are not picked up.
			if (_coll == null)
			{
				_coll = new BOMMasterCollection();
				foreach(BOMMasterProxyStub entity in Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}
			return _coll;
		}

		/// <summary>
		/// Left out of serialization, so it is rebuilt after deserialization.
		/// </summary>
		[NonSerialized, XmlIgnore]
		BOMMasterCollection _coll; 

		public List<BOMMasterProxyStub>	Collection = new List<BOMMasterProxyStub>();
	}
}
