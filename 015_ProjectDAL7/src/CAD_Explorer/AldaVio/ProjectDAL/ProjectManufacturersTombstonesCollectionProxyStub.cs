/*
 * Converts an EntitySpaces collection of tombstone entities into a list of per-row proxy stubs
 * that can be serialized, and on the receiving side turns that list back into a collection. The
 * constructor chooses which rows go into Collection by their row state and appends the deleted
 * entities last. GetCollection builds a ProjectManufacturersTombstonesCollection from the stubs'
 * entities once and caches it. The implicit conversion goes through GetCollection.
 */
namespace AldaVio.ProjectFile.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Data.SqlTypes;
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;

    /// <summary>
    /// Used internally by AldaVio.ProjectFile.DAL for client server communications.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "ProjectManufacturersTombstonesCollectionProxyStub")]
	public class ProjectManufacturersTombstonesCollectionProxyStub
	{
        /// <summary>
        /// Excluded from both binary and XML serialization, so only Collection travels; it stays
        /// null until GetCollection first runs.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        private ProjectManufacturersTombstonesCollection _coll = null;
        
        public List<ProjectManufacturersTombstonesProxyStub> Collection = new List<ProjectManufacturersTombstonesProxyStub>();
           
        protected ProjectManufacturersTombstonesCollectionProxyStub() 
        { 
        }
        
        public ProjectManufacturersTombstonesCollectionProxyStub(esEntityCollection<ProjectManufacturersTombstones> coll) : this(coll, false, false)
        {      
        }

        public ProjectManufacturersTombstonesCollectionProxyStub(esEntityCollection<ProjectManufacturersTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
        {
        }
      
         public static implicit operator ProjectManufacturersTombstonesCollection(ProjectManufacturersTombstonesCollectionProxyStub proxyStubCollection)
         {
             return proxyStubCollection.GetCollection();
         }
         
        public Type GetEntityType()
        {
            return typeof(ProjectManufacturersTombstones);
        }
        
        public ProjectManufacturersTombstonesCollectionProxyStub(esEntityCollection<ProjectManufacturersTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {           
            foreach (ProjectManufacturersTombstones entity in coll)
            {
                // Added and Modified rows are always sent; Unchanged rows are skipped when
                // dirtyRowsOnly is true; a row in any state not listed here is never sent.
                switch (entity.RowState)
                {
                    case EntitySpaces.Interfaces.esDataRowState.Added:
                    case EntitySpaces.Interfaces.esDataRowState.Modified:
                        Collection.Add( new ProjectManufacturersTombstonesProxyStub(entity, dirtyColumnsOnly));
                        break;
                    case EntitySpaces.Interfaces.esDataRowState.Unchanged:
                        if (!dirtyRowsOnly)
                        {
                            Collection.Add( new ProjectManufacturersTombstonesProxyStub(entity, dirtyColumnsOnly));
                        }
                        break;
                }
            }
 
            // Deleted entities are read from a separate list on the collection rather than from
            // the loop above; they are added after the live rows and are sent even when
            // dirtyRowsOnly is true.
            if(((esEntityCollectionBase)(coll)).es.DeletedEntities != null)
            {
                foreach(ProjectManufacturersTombstones entity in ((esEntityCollectionBase)(coll)).es.DeletedEntities)
                {
                    // Always send deleted
                    Collection.Add( new ProjectManufacturersTombstonesProxyStub(entity, dirtyColumnsOnly));
                }
            }
        }
        
       public ProjectManufacturersTombstonesCollection GetCollection()
        {
            // The collection is built only on the first call and then reused, so stubs added to
            // Collection afterwards do not appear in a later result.
            if (_coll == null)
            {
                _coll = new ProjectManufacturersTombstonesCollection();
                foreach (ProjectManufacturersTombstonesProxyStub entity in Collection)
                {
                    _coll.AttachEntity(entity.Entity);
                }
            }

            return _coll;       
        }
    }
}
