/*
 * Turns a collection of Chases entities into a serializable list of per-row stubs, and turns that
 * list back into a live collection. The three-argument constructor walks the source collection,
 * keeps unchanged rows only when dirtyRowsOnly is false, keeps added and modified rows in every
 * case, and then appends the collection's deleted entities. GetCollection builds a
 * ChasesCollection from the stubs' entities on first use and caches it in _coll.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
[Serializable]
[XmlType("ChasesCollectionProxyStub")]
public class ChasesCollectionProxyStub 
{
	/// <summary>
	/// Cache for GetCollection; it is excluded from serialization, so a received stub rebuilds it
	/// on its first call.
	/// </summary>
	[NonSerialized] [XmlIgnore] private ChasesCollection _coll;
	public List<ChasesProxyStub> Collection = new List<ChasesProxyStub>();

	protected ChasesCollectionProxyStub() { }

	/// <summary>
    /// Use this constructor when Passing a ProxyStub over a remoting boundary.
	/// </summary>
	public ChasesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<Chases> coll)
        : this(coll, false, false)
    {
    }

    public ChasesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<Chases> coll, bool dirtyRowsOnly)
        : this(coll, dirtyRowsOnly, false)
    {
    }
    
    /// <summary>
    /// Goes through GetCollection, so repeated conversions return the same cached instance.
    /// </summary>
    public static implicit operator ChasesCollection(ChasesCollectionProxyStub proxyStubCollection)
    {
        return proxyStubCollection.GetCollection();
    }
    
    public System.Type GetEntityType()
    {
        return typeof(Chases);
    }

    public ChasesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<Chases> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
    {
        foreach (Chases entity in coll)
        {
            switch (entity.RowState)
            {
                // Rows in any state not named in this switch are skipped.
                case EntitySpaces.Interfaces.esDataRowState.Unchanged:
                    if(!dirtyRowsOnly)
                        this.Collection.Add(new ChasesProxyStub(entity, dirtyColumnsOnly));
                    break;
                    
                case EntitySpaces.Interfaces.esDataRowState.Added:
                case EntitySpaces.Interfaces.esDataRowState.Modified:
                    // This is lame, but it's the most straight forward
                    this.Collection.Add(new ChasesProxyStub(entity, dirtyColumnsOnly));
                    break;
            }
        }

        // Pickup the deleted guys
        if (coll.es.DeletedEntities != null)
        {
            // Deleted entities are added whatever dirtyRowsOnly says, so deletions always travel
            // with the stubs.
            foreach (Chases entity in coll.es.DeletedEntities)
            {
                this.Collection.Add(new ChasesProxyStub(entity, dirtyColumnsOnly));
            }
        }

	} // public ChasesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<Chases> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
   
	
	public ChasesCollection GetCollection()
	{
        // Once built, later additions to Collection are not reflected in the returned collection.
        if(this._coll == null)
        {
            this._coll = new ChasesCollection();

            foreach (ChasesProxyStub entityProxy in this.Collection)
            {
                _coll.AttachEntity(entityProxy.Entity);
            }
        }
        return _coll;
	}
} // END public class ChasesCollectionProxyStub

}
