/*
 * Wraps a DiscrepancyReportTombstones collection as a serializable list of per-entity proxy stubs.
 * The constructor chooses which entities enter the list by their row state. GetCollection turns
 * the list back into a live collection, building it once and caching it.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable, XmlType("DiscrepancyReportTombstonesCollectionProxyStub")]
    public class DiscrepancyReportTombstonesCollectionProxyStub
    {
        /// <summary>
        /// Not serialized, so after deserialization it is null and GetCollection rebuilds it from
        /// Collection.
        /// </summary>
        [NonSerialized, XmlIgnore]
        private DiscrepancyReportTombstonesCollection _coll = null;

        public List<DiscrepancyReportTombstonesProxyStub> Collection = new List<DiscrepancyReportTombstonesProxyStub>();
        
        protected DiscrepancyReportTombstonesCollectionProxyStub()
        {
        }
        
        public DiscrepancyReportTombstonesCollectionProxyStub(esEntityCollection<DiscrepancyReportTombstones> coll) : this(coll, false, false) { }
        public DiscrepancyReportTombstonesCollectionProxyStub(esEntityCollection<DiscrepancyReportTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }
        
        public static implicit operator DiscrepancyReportTombstonesCollection(DiscrepancyReportTombstonesCollectionProxyStub proxyStubCollection)
        {
            return proxyStubCollection.GetCollection();
        }
        
        public Type GetEntityType()
        {
            return typeof(DiscrepancyReportTombstones);
        }
        
        /// <summary>
        /// Added and Modified entities are always copied, Unchanged ones only when dirtyRowsOnly is
        /// false, and any other state reaching the switch is skipped. Deleted entities come from
        /// es.DeletedEntities and are always appended. Example: with dirtyRowsOnly true, two
        /// Unchanged, one Modified and one deleted entity give two stubs.
        /// </summary>
        public DiscrepancyReportTombstonesCollectionProxyStub
            (esEntityCollection<DiscrepancyReportTombstones> coll, bool dirtyRowsOnly,bool dirtyColumnsOnly)
        {
            foreach (DiscrepancyReportTombstones obj in coll)
            {
            
                switch (obj.RowState)
                {
                    case EntitySpaces.Interfaces.esDataRowState.Modified:
                    case EntitySpaces.Interfaces.esDataRowState.Added:
                        Collection.Add(new DiscrepancyReportTombstonesProxyStub(obj, dirtyColumnsOnly));
                        break;
                    case EntitySpaces.Interfaces.esDataRowState.Unchanged:
                        if(!dirtyRowsOnly)
                            Collection.Add(new DiscrepancyReportTombstonesProxyStub(obj, dirtyColumnsOnly));
                        break;
                }
            }
            
            if (coll.es.DeletedEntities != null)
            {
                foreach (DiscrepancyReportTombstones obj in coll.es.DeletedEntities)
                {
                    Collection.Add(new DiscrepancyReportTombstonesProxyStub(obj, dirtyColumnsOnly));
                }
            }
        }
        
        /// <summary>
        /// Attaches each stub's entity as it is, so the returned collection shares those entity
        /// objects with the stubs. Once _coll exists, later changes to Collection are not picked
        /// up.
        /// </summary>
        public DiscrepancyReportTombstonesCollection GetCollection()
        {
            if (_coll == null)
            {
                _coll = new DiscrepancyReportTombstonesCollection();
            
                foreach (DiscrepancyReportTombstonesProxyStub entity in Collection)
                {
                    _coll.AttachEntity(entity.Entity);
                }
            }
            
            return _coll;
        }        
    }
    
}
