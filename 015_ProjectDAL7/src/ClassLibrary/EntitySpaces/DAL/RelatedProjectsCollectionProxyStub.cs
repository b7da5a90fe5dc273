/*
 * Wraps a set of RelatedProjects entities in a list of per-entity proxy stubs so the set can be
 * serialized, and turns that list back into a RelatedProjectsCollection. The three-argument
 * constructor picks which entities to wrap from their row state, then appends the collection's
 * deleted entities. On the receiving side, GetCollection builds one collection from the stubs'
 * entities and caches it. The implicit conversion is a shortcut to that cache.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable()]
	[XmlType(TypeName = @"RelatedProjectsCollectionProxyStub")]
	public class RelatedProjectsCollectionProxyStub
	{
		[System.NonSerialized]
		[XmlIgnore]
		private RelatedProjectsCollection _coll = null;
		public List<RelatedProjectsProxyStub> Collection = new List<RelatedProjectsProxyStub>();
        protected RelatedProjectsCollectionProxyStub()
        {
		}		

		public RelatedProjectsCollectionProxyStub( esEntityCollection<RelatedProjects> coll) : this(coll, false, false)
        {
		}
		
		public RelatedProjectsCollectionProxyStub( esEntityCollection<RelatedProjects> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
        {
		}
		
		public static implicit operator RelatedProjectsCollection(RelatedProjectsCollectionProxyStub proxyStubCollection) 
		{
			return proxyStubCollection.GetCollection();
		}
		
		public Type GetEntityType()
		{
			return typeof(RelatedProjects);
		}
		
		public RelatedProjectsCollectionProxyStub(esEntityCollection<RelatedProjects> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
		    // Added and Modified rows are always wrapped, and Unchanged rows only when
		    // dirtyRowsOnly is false. Any other row state has no case and is skipped. For example,
		    // a collection of one Added and two Unchanged rows, with dirtyRowsOnly true, yields
		    // one stub.
		    foreach (RelatedProjects entity in coll)
            {
                switch (entity.RowState)
                {
                    case EntitySpaces.Interfaces.esDataRowState.Added:
                    case EntitySpaces.Interfaces.esDataRowState.Modified:
                        this.Collection.Add(new RelatedProjectsProxyStub(entity, dirtyColumnsOnly));
                        break;
                        
                    case EntitySpaces.Interfaces.esDataRowState.Unchanged:
                        if(!dirtyRowsOnly)
                            this.Collection.Add(new RelatedProjectsProxyStub(entity, dirtyColumnsOnly));
                        break;
                }
            }
            
            // Deleted entities are kept in es.DeletedEntities rather than in the enumeration, so
            // they are appended here whatever dirtyRowsOnly says.
            if(coll.es.DeletedEntities != null)
            {
                foreach (RelatedProjects entity in coll.es.DeletedEntities)
                {
                    this.Collection.Add(new RelatedProjectsProxyStub(entity, dirtyColumnsOnly));
                }
            }
        }
		
		public RelatedProjectsCollection GetCollection()
		{
			// The collection is built once and cached, so stubs added to Collection after the
			// first call will not appear in the returned collection.
			if(this._coll == null)
			{
                this._coll = new RelatedProjectsCollection();
				
			    foreach (RelatedProjectsProxyStub proxyStub in this.Collection)
			    {
				    this._coll.AttachEntity(proxyStub.Entity);
			    }
			}
			
			return this._coll;
		}		
	}
}
