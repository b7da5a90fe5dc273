/*
 * Wraps a LockSysTombstonesCollection as a flat list of LockSysTombstonesProxyStub items that
 * serializers can carry, and rebuilds a collection from that list on the other side. The
 * three-argument constructor picks which rows go into Collection by row state and then appends the
 * deleted entities. GetCollection, or the implicit conversion, later attaches each stub's entity
 * to one lazily built collection.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;

namespace  AldaVio.ProjectFile.DAL
{
	[XmlType("LockSysTombstonesCollectionProxyStub")]
    [Serializable]
	public class LockSysTombstonesCollectionProxyStub 
    {
		#region Private Variables
        /// <summary>
        /// Built on the first GetCollection call and reused after that; excluded from both
        /// serializers, so only Collection travels.
        /// </summary>
        [XmlIgnore]
        [NonSerialized]
        private LockSysTombstonesCollection _coll;

        public List<LockSysTombstonesProxyStub> Collection = new List<LockSysTombstonesProxyStub>();
        #endregion

        #region Constructors
        protected LockSysTombstonesCollectionProxyStub()
		{
		}

        public LockSysTombstonesCollectionProxyStub(esEntityCollection<LockSysTombstones> coll) : this(coll, false, false)
        {
        }

        public LockSysTombstonesCollectionProxyStub(esEntityCollection<LockSysTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
        {
        }

        #endregion

        #region Implicit Operators
        public static implicit operator LockSysTombstonesCollection(LockSysTombstonesCollectionProxyStub proxyStubCollection)
        {
            return proxyStubCollection.GetCollection();
        }
        #endregion
        #region GetEntityType
        public System.Type GetEntityType()
        {
            return typeof(LockSysTombstones);
        }
        #endregion 

        #region Private Constructors
        /// <summary>
        /// Added and Modified rows are always copied, Unchanged rows only when dirtyRowsOnly is
        /// false, and rows in any other state are skipped here; deleted entities are then appended
        /// from DeletedEntities. Example: one unchanged, one modified and one deleted row give two
        /// stubs with dirtyRowsOnly true and three with it false.
        /// </summary>
        public LockSysTombstonesCollectionProxyStub(esEntityCollection<LockSysTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            int len = coll.Count;

            for (int i = 0; i < len; i++)
            {
                switch (coll[i].RowState)
                {
                    case EntitySpaces.Interfaces.esDataRowState.Unchanged:
                        if (!dirtyRowsOnly)
                        {
                            Collection.Add(new LockSysTombstonesProxyStub(coll[i], dirtyColumnsOnly));
                        }
                        break;
                    case EntitySpaces.Interfaces.esDataRowState.Added:
                    case EntitySpaces.Interfaces.esDataRowState.Modified:
                        Collection.Add(new LockSysTombstonesProxyStub(coll[i], dirtyColumnsOnly));
                        break;
                }
            }

            // So we can Save() back on the server
            if (coll.es.DeletedEntities != null)
            {
                foreach (LockSysTombstones entity in coll.es.DeletedEntities)
                {
                    Collection.Add(new LockSysTombstonesProxyStub(entity, dirtyColumnsOnly));
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Items added to Collection after the first call are not attached, because the cached
        /// collection is returned as it is.
        /// </summary>
        public LockSysTombstonesCollection GetCollection()
        {
            if (this._coll == null)
            {
                this._coll = new LockSysTombstonesCollection();
                foreach (LockSysTombstonesProxyStub proxy in this.Collection)
                {
                    _coll.AttachEntity( proxy.Entity );
                }
            }
            return this._coll;
        }

        #endregion
	}
}
