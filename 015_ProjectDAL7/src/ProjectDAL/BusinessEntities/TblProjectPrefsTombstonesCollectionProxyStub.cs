/*
 * Converts an entity collection to a serializable list of per-row stubs and back. The constructor
 * keeps rows by row state, then appends the collection's deleted entities. GetCollection builds a
 * collection from the stubs on first call and caches it in a non-serialized field. The implicit
 * conversion simply delegates to GetCollection.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Xml;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "TblProjectPrefsTombstonesCollectionProxyStub")]
	public class TblProjectPrefsTombstonesCollectionProxyStub
	{
        /// <summary>
        /// Excluded from binary and XML serialization, so a deserialized instance starts with null
        /// and rebuilds on first GetCollection call.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
		TblProjectPrefsTombstonesCollection _coll;

		public List<TblProjectPrefsTombstonesProxyStub> Collection = new List<TblProjectPrefsTombstonesProxyStub>();

		protected TblProjectPrefsTombstonesCollectionProxyStub() {}

		public TblProjectPrefsTombstonesCollectionProxyStub(esEntityCollection<TblProjectPrefsTombstones> coll)
            : this(coll, false, false)
		{
		}

		public TblProjectPrefsTombstonesCollectionProxyStub(esEntityCollection<TblProjectPrefsTombstones> coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }

		public static implicit operator TblProjectPrefsTombstonesCollection(TblProjectPrefsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(TblProjectPrefsTombstones);
		}

		public TblProjectPrefsTombstonesCollectionProxyStub(esEntityCollection<TblProjectPrefsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
        	foreach(TblProjectPrefsTombstones entity in coll)
        	{
        		// Rows in any state other than the three listed produce no stub.
        		switch (entity.RowState)
				{
                    case esDataRowState.Unchanged:
                        // Unchanged rows are kept only when dirtyRowsOnly is false; with it true,
                        // one unchanged and one modified row yield a single stub.
                        if (!dirtyRowsOnly)
                        {
                            Collection.Add(new TblProjectPrefsTombstonesProxyStub(entity, dirtyColumnsOnly));
                        }
						break;
                    case esDataRowState.Modified:
                    case esDataRowState.Added:
                        Collection.Add(new TblProjectPrefsTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
				}
        	}
        	
			// Deleted entities are appended after the other rows whatever dirtyRowsOnly is.
			if (coll.es.DeletedEntities != null)
			{
				foreach (TblProjectPrefsTombstones e in coll.es.DeletedEntities)
				{
					Collection.Add(new TblProjectPrefsTombstonesProxyStub(e, dirtyColumnsOnly));
				}
			}
		}

		public TblProjectPrefsTombstonesCollection GetCollection()
		{
			// Built once, so stubs added to Collection after the first call never reach the cached
			// collection.
			if (_coll == null)
			{
				_coll = new TblProjectPrefsTombstonesCollection();

				foreach (TblProjectPrefsTombstonesProxyStub stub in Collection)
				{
					_coll.AttachEntity(stub.Entity);
				}
			}

			return _coll;
		}
	}
}
