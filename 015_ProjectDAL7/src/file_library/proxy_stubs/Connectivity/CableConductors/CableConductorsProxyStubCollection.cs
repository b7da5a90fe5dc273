using System;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// This class is for a simplified serialization using [XmlType(TypeName="CableConductorsCollectionProxyStub")].
    /// This is useful for remoting scenarios and only required for web services when you actually use the 
    /// [XmlType(TypeName="CableConductorsCollectionProxyStub")] attribute on the server side (it's not required by default) when
    /// BusinessEntities run on the server side of a remoting boundry. 
    ///
    /// In short, on the server side when returning a BusinessEntity and only when if you'd like to use the [XmlType(TypeName="CableConductorsCollectionProxyStub")]
    /// attribute for additional serialization performance, you must return "proxy stubs" created from your collections.  You must be returning 
    /// one or more BusinessEntities inside of a collection or single entity.  Everything is wrapped in a parellel proxy object "CableConductorsCollectionProxyStub" 
    /// to support homogenity across the toolkit.
    ///
    /// For a single entity it would look like this:
    /// 
    /// public CableConductorsCollectionProxyStub GetOne(int id)
    /// {
    ///		CableConductors obj = new CableConductors();
    ///		obj.LoadByPrimaryKey(id);
    ///
    ///		CableConductorsCollection c = new CableConductorsCollection();
    ///		c.AttachEntity(obj);
    /// 
    ///		return new CableConductorsCollectionProxyStub(c);
    /// }
    ///
    /// For an array or List of objects:
    ///
    ///     public CableConductorsCollectionProxyStub GetArray()
    ///     {
    ///         CableConductorsCollection coll = new CableConductorsCollection();
    ///         coll.LoadAll();
    ///
    ///         return new CableConductorsCollectionProxyStub(coll);
    ///     }
    ///		
    /// On the client side the opposite has to be done, the above methods are usable from a visual studio web reference.
    /// You then must "unwrap" the types before binding them:
    ///
    /// For a single entity would look like this:
    /// 
    /// public CableConductorsProxyStub GetOne()
    /// {
    ///		WebService ws = new WebService();
    ///		CableConductorsCollectionProxyStub o = ws.GetOne();
    ///		
    ///		return o.Collection[0];
    /// }
    ///
    /// For an array or List of objects:
    ///
    ///     public CableConductorsCollection GetArray()
    ///     {
    ///         WebService ws = new WebService();
    ///         return ws.GetArray();
    ///     }
    ///
    ///	You may serialize this class using either the default xml serialization or 
    /// the [XmlType(TypeName="CableConductorsCollectionProxyStub")] when you want the greatest
    /// level of xml serialization efficiency.
    ///
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "CableConductorsCollectionProxyStub")]
    public class CableConductorsCollectionProxyStub
    {
        #region Constructors
        /// <summary>
        /// Leaves Collection empty. It is not public, so outside code must build a stub from an
        /// entity collection.
        /// </summary>
        protected CableConductorsCollectionProxyStub()
        {
        }

        public CableConductorsCollectionProxyStub(esEntityCollection<CableConductors> coll)
            : this(coll, false, false)
        {
        }

        public CableConductorsCollectionProxyStub(esEntityCollection<CableConductors> coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }
        #endregion

        /// <summary>
        /// Implicit conversion from CableConductorsCollectionProxyStub to CableConductorsCollection
        /// </summary>
        public static implicit operator CableConductorsCollection(CableConductorsCollectionProxyStub proxyStubCollection)
        {
            // Returns the cached collection from GetCollection, so repeated conversions give the
            // same instance.
            return proxyStubCollection.GetCollection();
        }

        /// <summary>
        /// Returns the type of the underlying CableConductors BusinessEntity object
        /// </summary>
        public Type GetEntityType()
        {
            return typeof(CableConductors);
        }

        #region Constructors
        /// <summary>
        /// Row rule: Unchanged rows are kept only when dirtyRowsOnly is false, Added and Modified
        /// rows are always kept, and any other state in the live list is skipped. Deleted rows are
        /// appended afterwards from DeletedEntities, so live rows come first. Example: 3 unchanged,
        /// 1 modified and 1 deleted with dirtyRowsOnly true gives 2 stubs.
        /// </summary>
        public CableConductorsCollectionProxyStub(esEntityCollection<CableConductors> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            foreach (CableConductors obj in coll)
            {
                switch (obj.RowState)
                {
                    case esDataRowState.Unchanged:
                        if (!dirtyRowsOnly) this.Collection.Add(new CableConductorsProxyStub(obj, dirtyColumnsOnly));
                        break;
                    case esDataRowState.Added:
                    case esDataRowState.Modified:
                        this.Collection.Add(new CableConductorsProxyStub(obj, dirtyColumnsOnly));
                        break;
                }
            }

            // No deleted-entities list means nothing is appended.
            if (((esEntityCollectionBase)coll).es.DeletedEntities != null)
            {
                foreach (CableConductors obj in ((esEntityCollectionBase)coll).es.DeletedEntities)
                {
                    this.Collection.Add(new CableConductorsProxyStub(obj, dirtyColumnsOnly));
                }
            }
        }
        #endregion

        #region GetCollection Method
        public CableConductorsCollection GetCollection()
        {
            // Built once and cached. Stubs added to Collection after the first call are not
            // reflected in the returned collection.
            if (this._coll == null)
            {
                this._coll = new CableConductorsCollection();

                foreach (CableConductorsProxyStub stub in this.Collection)
                {
                    // stub.Entity is never null, since its getter creates an entity when none is
                    // set.
                    this._coll.AttachEntity(stub.Entity);
                }
            }

            return this._coll;
        }
        #endregion

        #region Private Members
        [NonSerialized, XmlIgnore]
        private CableConductorsCollection _coll;
        #endregion

        #region Public Members
        /// <summary>
        /// Public field so XmlSerializer writes and reads it. It is initialized inline so the
        /// constructors can add to it directly.
        /// </summary>
        public List<CableConductorsProxyStub> Collection = new List<CableConductorsProxyStub>();
        #endregion
    }
}
