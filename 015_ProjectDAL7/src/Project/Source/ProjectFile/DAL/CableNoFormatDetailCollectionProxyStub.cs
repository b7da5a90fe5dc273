/*
 * Carries a collection of CableNoFormatDetail entities in a serializable form, wrapping each
 * entity as a CableNoFormatDetailProxyStub in the public Collection list. The constructors choose
 * which entities to carry from their row state and two flags. GetCollection turns the list back
 * into a CableNoFormatDetailCollection by attaching each stub's entity, and the implicit
 * conversion runs the same rebuild.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [XmlType(TypeName = "CableNoFormatDetailCollectionProxyStub")]
    public class CableNoFormatDetailCollectionProxyStub
    {
        #region Constructors

        /// <summary>
        /// Creates a stub whose Collection is empty.
        /// </summary>
        protected CableNoFormatDetailCollectionProxyStub()
        {
        }

        /// <summary>
        /// Both flags default to false, so unchanged rows are carried as well as changed ones.
        /// </summary>
        public CableNoFormatDetailCollectionProxyStub(esEntityCollection<CableNoFormatDetail> coll)
            : this(coll, false, false)
        {
        }

        public CableNoFormatDetailCollectionProxyStub(esEntityCollection<CableNoFormatDetail> coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }

        public static implicit operator CableNoFormatDetailCollection(CableNoFormatDetailCollectionProxyStub proxyStubCollection)
        {
            return proxyStubCollection.GetCollection();
        }

        public Type GetEntityType()
        {
            return typeof(CableNoFormatDetail);
        }

        public CableNoFormatDetailCollectionProxyStub(esEntityCollection<CableNoFormatDetail> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            foreach (CableNoFormatDetail entity in coll)
            {
                // Rows in any state other than Modified, Added or Unchanged are skipped here.
                // Deleted entities are taken separately from DeletedEntities below.
                switch (entity.RowState)
                {
                    case esDataRowState.Modified:
                    case esDataRowState.Added:
                        this.Collection.Add(new CableNoFormatDetailProxyStub(entity, dirtyColumnsOnly));
                        break;
                    case esDataRowState.Unchanged:
                        // With dirtyRowsOnly true, unchanged rows are dropped. For example, 3
                        // unchanged rows and 1 modified row yield 1 stub.
                        if (!dirtyRowsOnly)
                        {
                            this.Collection.Add(new CableNoFormatDetailProxyStub(entity, dirtyColumnsOnly));
                        }
                        break;
                }
            }

            // Deleted entities are always carried, whatever dirtyRowsOnly says, and they come
            // after all live rows in Collection.
            if (coll.es.DeletedEntities != null)
            {
                foreach (CableNoFormatDetail entity in coll.es.DeletedEntities)
                {
                    this.Collection.Add(new CableNoFormatDetailProxyStub(entity, dirtyColumnsOnly));
                }
            }
        }
        #endregion

        /// <summary>
        /// Excluded from both binary and XML serialization, so a deserialized stub rebuilds this
        /// cache from Collection on first use.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        private CableNoFormatDetailCollection _coll;

        public CableNoFormatDetailCollection GetCollection()
        {
            // Built only once, so stubs added to Collection after the first call do not appear in
            // the returned collection.
            if (_coll == null)
            {
                _coll = new CableNoFormatDetailCollection();
                foreach (CableNoFormatDetailProxyStub proxyStubEntity in this.Collection)
                    _coll.AttachEntity(proxyStubEntity.Entity);
            }
            return _coll;
        }

        /// <summary>
        /// Public field, so XmlSerializer writes and reads it.
        /// </summary>
        public List<CableNoFormatDetailProxyStub> Collection = new List<CableNoFormatDetailProxyStub>();
    }
} 
