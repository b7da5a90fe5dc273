/*
 * Represents a NamedPaths record and its zero-to-many link to Documents through the FK_NamedPaths
 * column. Deleting a record held in a collection also queues a tombstone with the key and deletion
 * time in that collection's tombstone collection. The related Documents collection is created on
 * first access and loaded by key unless lazy loading is disabled. It is also registered for
 * post-save, so newly added documents receive this record's NamedPathGUID when it is saved.
 * Prefetch support joins a Documents query to a NamedPaths query on the same key.
 */
namespace AldaVio.ProjectFile.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    
    [Serializable]
    [XmlType("NamedPaths")]
    [DataContract]
    [KnownType(typeof(NamedPaths))]
    [DebuggerDisplay("Data = {Debug}")]
    public class NamedPaths : esNamedPaths
    {
        
        /// <summary>
        /// Starts all twelve user flags at false rather than unset.
        /// </summary>
        public NamedPaths()
        {
            this.UserBool1 = false;
            this.UserBool2 = false;
            this.UserBool3 = false;
            this.UserBool4 = false;
            this.UserBool5 = false;
            this.UserBool6 = false;
            this.UserBool7 = false;
            this.UserBool8 = false;
            this.UserBool9 = false;
            this.UserBool10 = false;
            this.UserBool11 = false;
            this.UserBool12 = false;
        }
        
        /// <summary>
        /// A tombstone is added only when GetCollection returns a collection, so an entity outside
        /// any collection is deleted without one. The tombstone gets a new Guid Id, the current
        /// time and NamedPathGUID as DeletedPK.
        /// </summary>
        public override void MarkAsDeleted()
        {
            NamedPathsCollection coll = (NamedPathsCollection)this.GetCollection();
            if (coll != null)
            {
                NamedPathsTombstones tombstone = coll.GetTombstonesCollection().AddNew();
                tombstone.DeletedDate = DateTime.Now;
                tombstone.DeletedPK = this.NamedPathGUID;
                tombstone.Id = Guid.NewGuid();
            }
            base.MarkAsDeleted();
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        
        public override esEntity CreateInstance()
        {
            return new NamedPaths();
        }
        
        /// <summary>
        /// Builds an entity holding only the key. AcceptChanges marks it as an existing unchanged
        /// row, so MarkAsDeleted and Save issue a delete for that key instead of treating it as a
        /// new row.
        /// </summary>
        public static void Delete(System.Guid namedPathGUID)
        {
            NamedPaths obj = new NamedPaths();
            obj.NamedPathGUID = namedPathGUID;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }
        
        /// <summary>
        /// Same delete, with the access type passed on to Save.
        /// </summary>
        public static void Delete(System.Guid namedPathGUID, esSqlAccessType sqlAccessType)
        {
            NamedPaths obj = new NamedPaths();
            obj.NamedPathGUID = namedPathGUID;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }
        
        static public implicit operator NamedPathsProxyStub(NamedPaths entity) 
        {
            return new NamedPathsProxyStub(entity);
        }
        
        #region Prefetch
        
        /// <summary>
        /// Used when executing MyQueryObject.Prefetch
        /// </summary>
        static public esPrefetchMap Prefetch_DocumentsCollectionByFKNamedPaths
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = DocumentsCollectionByFKNamedPaths_Delegate;
                map.PropertyName = "DocumentsCollectionByFKNamedPaths";
                map.MyColumnName = "FK_NamedPaths";
                map.ParentColumnName = "NamedPathGUID";
                map.IsMultiPartKey = false;
                return map;
            }
        }
        
        /// <summary>
        /// Uses the caller's Documents query as the child when one is given, or else a new aliased
        /// one, which also becomes the root if none exists. It joins the root to a new NamedPaths
        /// query on NamedPathGUID equal to FKNamedPaths and hands that parent query on as the next
        /// child.
        /// </summary>
        static private void DocumentsCollectionByFKNamedPaths_Delegate(esPrefetchParameters data)
        {
            NamedPathsQuery parent = new NamedPathsQuery(data.NextAlias());
            DocumentsQuery me = data.You != null ? data.You as DocumentsQuery : new DocumentsQuery(data.NextAlias());
            
            if (data.Root == null)
            {
                data.Root =  me;
            }
            
			data.Root.InnerJoin(parent).On
			(
				parent.NamedPathGUID == me.FKNamedPaths 
			);
            data.You = parent;
        }
        #endregion
        
        #region DocumentsCollectionByFKNamedPaths - Zero To Many
        
        private DocumentsCollection _DocumentsCollectionByFKNamedPaths;
        
        [XmlIgnore]
        public DocumentsCollection DocumentsCollectionByFKNamedPaths
        {
            get
            {
                // Created once and cached. The connection name is copied, and the collection is
                // registered for post-save so ApplyPostSaveKeys can fill its foreign keys.
                if (_DocumentsCollectionByFKNamedPaths == null)
                {
                    _DocumentsCollectionByFKNamedPaths = new DocumentsCollection();
                    _DocumentsCollectionByFKNamedPaths.es.Connection.Name = this.es.Connection.Name;
                    this.SetPostSave("DocumentsCollectionByFKNamedPaths", _DocumentsCollectionByFKNamedPaths);
                    
                    // With no NamedPathGUID, nothing is loaded and no foreign key is recorded.
                    if (NamedPathGUID != null)
                    {
                        if (!this.es.IsLazyLoadDisabled) 
                        {
                            _DocumentsCollectionByFKNamedPaths.Query.Where(_DocumentsCollectionByFKNamedPaths.Query.FKNamedPaths == this.NamedPathGUID);
                            _DocumentsCollectionByFKNamedPaths.Query.Load();
                        }
                        
                        // Auto-hookup Foreign Keys
                        _DocumentsCollectionByFKNamedPaths.fks.Add("FK_NamedPaths", this.NamedPathGUID);
                    }
                }
                
                return _DocumentsCollectionByFKNamedPaths;
            }
            
            set 
            { 
                // Only null may be assigned. It drops the cached collection and its post-save
                // registration, so the next get builds and loads a fresh one.
                if (value != null) throw new Exception("'value' Must be null");
                
                if (_DocumentsCollectionByFKNamedPaths != null) 
                { 
                    this.RemovePostSave("DocumentsCollectionByFKNamedPaths");
                    _DocumentsCollectionByFKNamedPaths = null;
                    this.OnPropertyChanged("DocumentsCollectionByFKNamedPaths");
                } 
            } 	
        }
        
        /// <summary>
        /// Returns null for any name other than DocumentsCollectionByFKNamedPaths. For that name,
        /// the getter's lazy creation and loading apply.
        /// </summary>
        protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
        {
            esEntityCollectionBase coll = null;
            
            if (name == "DocumentsCollectionByFKNamedPaths")
            {
                coll = this.DocumentsCollectionByFKNamedPaths;
            }            
            return coll;
        }
        
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            props.Add(new esPropertyDescriptor(this, "DocumentsCollectionByFKNamedPaths", typeof(DocumentsCollection), new Documents()));
            return props;
        }
        #endregion
        
        #region esDeepSave Support
        /// <summary>
        /// Only entities still flagged as added receive the value, so existing rows keep theirs.
        /// </summary>
        private void Apply(esEntityCollectionBase coll, string key, object value)
        {
			foreach (esEntity e in coll)
			{
				if (e.es.IsAdded) e.SetProperty(key, value);
			}
        }
        
        /// <summary>
        /// Copies this record's NamedPathGUID into FKNamedPaths of newly added documents, and does
        /// nothing when the collection was never accessed.
        /// </summary>
        protected override void ApplyPostSaveKeys()
        {
            if (this._DocumentsCollectionByFKNamedPaths != null)
            {
                Apply(this._DocumentsCollectionByFKNamedPaths, "FKNamedPaths", this.NamedPathGUID); 
            }
        }
        #endregion
        
    }
}
