/*
 * Defines the Cables entity of a project-file data layer built on EntitySpaces. On top of the
 * generated column base class it adds per-cable relations, text helpers and save-time key wiring.
 * The child collections, the Circuits parent and the cross-reference rows are each created lazily
 * on first access and cached in private fields. They are registered with the base entity as
 * pre-save or post-save dependents. When the cable is saved, ApplyPreSaveKeys copies the parent
 * circuit key in, and ApplyPostSaveKeys pushes CableGUID out to every newly added child. Prefetch
 * maps, hierarchical descriptors and binding descriptors expose the same relation and helper names
 * to the framework.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// The serialization attributes let the entity cross data-contract and XML boundaries. The
    /// relation properties below are all marked XmlIgnore, so XML output carries column data and
    /// the plain helper properties but not the lazily loaded related collections.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [DataContract]
    [KnownType(typeof(Cables))]
    [XmlType("Cables")]
    public class Cables : esCables
    {
        /// <summary>
        /// Gives every flag, counter and numeric column a concrete starting value (false, 0 or 0d),
        /// so a brand-new row never has these fields unset. CableGUID, the text columns and CktID
        /// are left untouched and stay unset until a caller assigns them.
        /// </summary>
        public Cables()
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
            this.Available = false;
            this.MultiCore = false;
            this.AvailableCores = false;
            this.IsBackbone = false;
            this.IsHorizontal = false;
            this.IsJumper = false;
            this.IsLockDelete = false;
            this.IsRiser = false;
            this.IsSDReversed = false;
            this.IsVirtual = false;
            this.IsBlindPatch = false;
            this.UserInt1 = 0;
            this.UserInt2 = 0;
            this.UserInt3 = 0;
            this.UserInt4 = 0;
            this.UserInt5 = 0;
            this.UserInt6 = 0;
            this.UserInt7 = 0;
            this.UserInt8 = 0;
            this.UserInt9 = 0;
            this.UserInt10 = 0;
            this.UserInt11 = 0;
            this.UserInt12 = 0;
            // CableID starts at 0 here, while relations and tombstones are all keyed by CableGUID.
            this.CableID = 0;
            this.Length = 0d;
            this.CktStrandNumber = 0;
            this.CktOrdinal = 0;
        }

        /// <summary>
        /// Before deferring to the base deletion, records a tombstone when the cable belongs to a
        /// CablesCollection, so the removal of this CableGUID can be tracked later. A cable that is
        /// not in a CablesCollection is marked deleted without any tombstone.
        /// </summary>
        public override void MarkAsDeleted()
        {
            CablesCollection coll = base.GetCollection() as CablesCollection;
            if (coll != null)
            {
                // The tombstone row gets its own fresh Guid as Id and stores the cable's key in
                // DeletedPK with the local time of deletion. It lives in the collection's
                // tombstone set, not in this entity.
                CablesTombstones tombstone = coll.GetTombstonesCollection().AddNew();
                tombstone.DeletedDate = DateTime.Now;
                tombstone.DeletedPK = this.CableGUID;
                tombstone.Id = Guid.NewGuid();
            }

            // The base call always runs, whether or not a tombstone was written.
            base.MarkAsDeleted();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        /// <summary>
        /// The framework uses this factory when it needs new rows of the same concrete type, for
        /// example while loading collections.
        /// </summary>
        override public esEntity CreateInstance()
        {
            return new Cables();
        }

        #region Static Quick Access Methods
        /// <summary>
        /// Deletes a row by key without loading it first. A stub entity carries only the key, and
        /// AcceptChanges makes it look like an unchanged existing row. MarkAsDeleted then turns
        /// that state into a delete, so Save issues a delete instead of an insert.
        /// </summary>
        static public void Delete(System.Guid cableGUID)
        {
            var obj = new Cables();
            obj.CableGUID = cableGUID;
            // Without this step the stub would still count as newly added, and marking an added
            // row as deleted gives Save nothing to send to the database.
            obj.AcceptChanges();
            // This also runs the tombstone logic above, which only writes a tombstone when the
            // stub belongs to a CablesCollection.
            obj.MarkAsDeleted();
            obj.Save();
        }

        /// <summary>
        /// Same key-only delete as the overload above, but the caller chooses the esSqlAccessType
        /// for the save, for example stored procedures versus dynamic SQL.
        /// </summary>
        static public void Delete(System.Guid cableGUID, esSqlAccessType sqlAccessType)
        {
            var obj = new Cables();
            obj.CableGUID = cableGUID;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }
        #endregion

        #region Implicit Casts
        /// <summary>
        /// Lets a Cables entity be passed wherever a CablesProxyStub is expected. Each conversion
        /// wraps the entity in a new stub object.
        /// </summary>
        public static implicit operator CablesProxyStub(Cables entity)
        {
            return new CablesProxyStub(entity);
        }
        #endregion

        #region Collection Properties
        #region CableConductorsCollectionByCableID

        /// <summary>
        /// Each access builds a new map describing how to prefetch conductor rows for many cables
        /// in one query. MyColumnName is the child's foreign-key column, and ParentColumnName is
        /// the cable key it matches.
        /// </summary>
        static public esPrefetchMap Prefetch_CableConductorsCollectionByCableID
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = CableConductorsCollectionByCableID_Delegate;
                map.PropertyName = "CableConductorsCollectionByCableID";
                // The child column CableID holds a cable's CableGUID, not the integer CableID
                // column of this table.
                map.MyColumnName = "CableID";
                map.ParentColumnName = "CableGUID";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Adds one join level to a prefetch chain. data.You is the query of the level below, or a
        /// new conductor query when this is the first level. A fresh Cables alias is inner-joined
        /// to the chain's root on CableGUID = child.CableID.
        /// </summary>
        static private void CableConductorsCollectionByCableID_Delegate(esPrefetchParameters data)
        {
            // NextAlias hands out distinct aliases so the same table can appear several times in
            // one chained join without name clashes.
            CablesQuery parent = new CablesQuery(data.NextAlias());
            // When data.You holds a query of another type, the "as" cast yields null and the join
            // condition below would then dereference null.
            CableConductorsQuery me = data.You != null ? data.You as CableConductorsQuery : new CableConductorsQuery(data.NextAlias());

            // The first level of a chain becomes the root that every later join is attached to.
            if (data.Root == null)
            {
                data.Root = me;
            }

            esDynamicQuerySerializable joinQuery = (esDynamicQuerySerializable)data.Root;
            // An inner join, so child rows whose CableID matches no cable are dropped from the
            // prefetch result.
            joinQuery.InnerJoin(parent).On(parent.CableGUID == me.CableID);
            // Handing the Cables alias on as the new "You" lets a further level join onto this
            // table in turn.
            data.You = parent;
        }

        /// <summary>
        /// Lazily built, cached list of conductor rows whose CableID equals this cable's CableGUID.
        /// The first get creates the collection and registers it to be saved after this cable. It
        /// loads from the database only when the cable has a key and lazy loading is on. Later gets
        /// return the same cached instance without re-querying.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CableConductorsCollection CableConductorsCollectionByCableID
        {
            get
            {
                if (_CableConductorsCollectionByCableID == null)
                {
                    _CableConductorsCollectionByCableID = new CableConductorsCollection();
                    // The child uses the same named connection as this cable, so both load and
                    // save against the same database.
                    _CableConductorsCollectionByCableID.es.Connection.Name = base.es.Connection.Name;
                    // Post-save registration means the child rows are written after the cable row,
                    // once CableGUID exists for ApplyPostSaveKeys to copy into newly added
                    // children.
                    base.SetPostSave("CableConductorsCollectionByCableID", _CableConductorsCollectionByCableID);

                    // A cable without a key gets an empty collection with no query and no
                    // foreign-key default. Its new children get CableID only when
                    // ApplyPostSaveKeys runs after the cable is saved.
                    if (this.CableGUID.HasValue)
                    {
                        // The foreign-key default below is added even when lazy loading is
                        // disabled, so rows created through this empty collection still point at
                        // the cable.
                        if (!base.es.IsLazyLoadDisabled)
                        {
                            _CableConductorsCollectionByCableID.Query.Where(_CableConductorsCollectionByCableID.Query.CableID == this.CableGUID);
                            _CableConductorsCollectionByCableID.Query.Load();
                        }

                        // Auto-hook up Foreign Keys
                        _CableConductorsCollectionByCableID.fks.Add("CableID", this.CableGUID);
                    }
                }

                return _CableConductorsCollectionByCableID;
            }

            // The setter only clears the cache. Assigning null drops the collection and its
            // post-save registration so the next get rebuilds and reloads it. Any non-null value
            // throws, and clearing an already empty cache raises no change notification.
            set
            {
                if (value != null) throw new Exception("'value' Must be null");

                if (_CableConductorsCollectionByCableID != null)
                {
                    base.RemovePostSave("CableConductorsCollectionByCableID");
                    _CableConductorsCollectionByCableID = null;

                    this.OnPropertyChanged("CableConductorsCollectionByCableID");
                }
            }

        }

        private CableConductorsCollection _CableConductorsCollectionByCableID;
        #endregion

        #region UpToDrawingsCollection
        /// <summary>
        /// Drawings linked to this cable through the CablesDrawingsCables cross-reference table,
        /// loaded by a single join. Unlike the direct child collections, no foreign-key default is
        /// registered, because rows added here are Drawings, not link rows. Links are created
        /// through AssociateDrawingsCollection instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DrawingsCollection UpToDrawingsCollection
        {
            get
            {
                if (_UpToDrawingsCollection == null)
                {
                    _UpToDrawingsCollection = new DrawingsCollection();
                    _UpToDrawingsCollection.es.Connection.Name = base.es.Connection.Name;
                    base.SetPostSave("UpToDrawingsCollection", _UpToDrawingsCollection);

                    // With lazy loading disabled, or when CableGUID has no value, the collection
                    // stays empty. It is still cached, so a later get does not retry the load even
                    // after a key is assigned.
                    if (!base.es.IsLazyLoadDisabled)
                    {

                        if (this.CableGUID.HasValue)
                        {
                            // Selects only Drawings columns (m.Select(m)). The link table "j" is
                            // used just to filter drawings to those whose DrawingGUID appears in a
                            // link row for this cable.
                            DrawingsQuery m = new DrawingsQuery("m");
                            CablesDrawingsCablesQuery j = new CablesDrawingsCablesQuery("j");
                            m.Select(m);
                            m.InnerJoin(j).On(m.DrawingGUID == j.DrawingID);
                            m.Where(j.CableID == this.CableGUID);

                            _UpToDrawingsCollection.Load(m);
                        }
                    }
                }

                return _UpToDrawingsCollection;
            }

            set
            {
                // Assigning null discards the cached drawings and their post-save registration, so
                // the next get runs the join again. Any other value throws.
                if (value != null) throw new Exception("'value' Must be null");

                if (_UpToDrawingsCollection != null)
                {
                    base.RemovePostSave("UpToDrawingsCollection");
                    _UpToDrawingsCollection = null;

                    this.OnPropertyChanged("UpToDrawingsCollection");
                }
            }
        }

        /// <summary>
        /// 'Associates' the Entity to a Collection via the CablesDrawingsCables cross-reference table.
        /// </summary>
        /// <remarks>
        /// Only available when this Entity is retrieved through queryReasons like Drawings.UpToCablesCollection,
        /// Cables.UpToDrawingsCollection, etc
        /// </remarks>
        /// <param name="entity">The new Drawings Entity to associate with.</param>
        public void AssociateDrawingsCollection(Drawings entity)
        {
            // The link-row collection is shared by Associate and Dissociate and saved after the
            // cable, so link inserts and deletes go out in the same save as the cable itself.
            if (_CablesDrawingsCablesCollection == null)
            {
                _CablesDrawingsCablesCollection = new CablesDrawingsCablesCollection();
                _CablesDrawingsCablesCollection.es.Connection.Name = base.es.Connection.Name;
                base.SetPostSave("CablesDrawingsCablesCollection", _CablesDrawingsCablesCollection);
            }

            // No duplicate check is made: associating the same drawing twice queues two identical
            // link rows.
            CablesDrawingsCables obj = _CablesDrawingsCablesCollection.AddNew();
            // If the cable has no CableGUID yet, this stays null until ApplyPostSaveKeys sets
            // CableID on added link rows after the cable is saved.
            obj.CableID = this.CableGUID;
            obj.DrawingID = entity.DrawingGUID;
        }

        /// <summary>
        /// 'Dissociates' the Entity from a Collection via the CablesDrawingsCables cross-reference table.
        /// </summary>
        /// <remarks>
        /// Only available when this Entity is retrieved through queryReasons like Drawings.UpToCablesCollection,
        /// Cables.UpToDrawingsCollection, etc
        /// </remarks>	
        /// <param name="entity">The new Drawings Entity to dissociate from.</param>
        public void DissociateDrawingsCollection(Drawings entity)
        {
            // Queues removal of a link by building a stub link row with the cable and drawing
            // keys. This uses the same accept-then-delete pattern as the static Delete, so saving
            // issues a delete for that key pair without loading the row first.
            if (_CablesDrawingsCablesCollection == null)
            {
                _CablesDrawingsCablesCollection = new CablesDrawingsCablesCollection();
                _CablesDrawingsCablesCollection.es.Connection.Name = base.es.Connection.Name;
                base.SetPostSave("CablesDrawingsCablesCollection", _CablesDrawingsCablesCollection);
            }

            CablesDrawingsCables obj = _CablesDrawingsCablesCollection.AddNew();
            obj.CableID = this.CableGUID;
            obj.DrawingID = entity.DrawingGUID;
            // AcceptChanges turns the new stub into an apparently existing row. Without it
            // MarkAsDeleted would only discard an unsaved insert and nothing would be deleted in
            // the database. Because the row is no longer "added", ApplyPostSaveKeys does not touch
            // its CableID.
            obj.AcceptChanges();
            obj.MarkAsDeleted();
        }
        private DrawingsCollection _UpToDrawingsCollection;
        private CablesDrawingsCablesCollection _CablesDrawingsCablesCollection;
        #endregion

        #region CablesDrawingsCablesCollectionByCableID

        /// <summary>
        /// Prefetch map for this cable's link rows in the drawing cross-reference table, matched on
        /// child CableID = CableGUID.
        /// </summary>
        static public esPrefetchMap Prefetch_CablesDrawingsCablesCollectionByCableID
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = CablesDrawingsCablesCollectionByCableID_Delegate;
                map.PropertyName = "CablesDrawingsCablesCollectionByCableID";
                map.MyColumnName = "CableID";
                map.ParentColumnName = "CableGUID";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Same chaining scheme as the conductor delegate, with CablesDrawingsCables rows as the
        /// child level.
        /// </summary>
        static private void CablesDrawingsCablesCollectionByCableID_Delegate(esPrefetchParameters data)
        {
            CablesQuery parent = new CablesQuery(data.NextAlias());
            CablesDrawingsCablesQuery me = data.You != null ? data.You as CablesDrawingsCablesQuery : new CablesDrawingsCablesQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            esDynamicQuerySerializable joinQuery = (esDynamicQuerySerializable)data.Root;
            joinQuery.InnerJoin(parent).On(parent.CableGUID == me.CableID);
            data.You = parent;
        }

        /// <summary>
        /// The raw link rows for this cable, as opposed to UpToDrawingsCollection, which returns
        /// the linked drawings. This collection is cached in a separate field from the one
        /// Associate and Dissociate use, so rows queued there do not appear here until reloaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CablesDrawingsCablesCollection CablesDrawingsCablesCollectionByCableID
        {
            get
            {
                if (_CablesDrawingsCablesCollectionByCableID == null)
                {
                    _CablesDrawingsCablesCollectionByCableID = new CablesDrawingsCablesCollection();
                    _CablesDrawingsCablesCollectionByCableID.es.Connection.Name = base.es.Connection.Name;
                    base.SetPostSave("CablesDrawingsCablesCollectionByCableID", _CablesDrawingsCablesCollectionByCableID);

                    if (this.CableGUID.HasValue)
                    {
                        if (!base.es.IsLazyLoadDisabled)
                        {
                            _CablesDrawingsCablesCollectionByCableID.Query.Where(_CablesDrawingsCablesCollectionByCableID.Query.CableID == this.CableGUID);
                            _CablesDrawingsCablesCollectionByCableID.Query.Load();
                        }

                        // Auto-hook up Foreign Keys
                        _CablesDrawingsCablesCollectionByCableID.fks.Add("CableID", this.CableGUID);
                    }
                }

                return _CablesDrawingsCablesCollectionByCableID;
            }

            set
            {
                if (value != null) throw new Exception("'value' Must be null");

                if (_CablesDrawingsCablesCollectionByCableID != null)
                {
                    base.RemovePostSave("CablesDrawingsCablesCollectionByCableID");
                    _CablesDrawingsCablesCollectionByCableID = null;

                    this.OnPropertyChanged("CablesDrawingsCablesCollectionByCableID");
                }
            }

        }

        private CablesDrawingsCablesCollection _CablesDrawingsCablesCollectionByCableID;
        #endregion

        #region DocumentsCollectionByFKCables

        /// <summary>
        /// Prefetch map for Documents rows pointing at this cable through the FK_Cables column.
        /// </summary>
        static public esPrefetchMap Prefetch_DocumentsCollectionByFKCables
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = DocumentsCollectionByFKCables_Delegate;
                map.PropertyName = "DocumentsCollectionByFKCables";
                // The map and the foreign-key default use the column name FK_Cables, while the
                // query property is FKCables.
                map.MyColumnName = "FK_Cables";
                map.ParentColumnName = "CableGUID";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Joins a Cables alias onto the document level of the chain on CableGUID = FKCables.
        /// </summary>
        static private void DocumentsCollectionByFKCables_Delegate(esPrefetchParameters data)
        {
            CablesQuery parent = new CablesQuery(data.NextAlias());
            DocumentsQuery me = data.You != null ? data.You as DocumentsQuery : new DocumentsQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            esDynamicQuerySerializable joinQuery = (esDynamicQuerySerializable)data.Root;
            joinQuery.InnerJoin(parent).On(parent.CableGUID == me.FKCables);
            data.You = parent;
        }

        /// <summary>
        /// Lazily loaded, cached Documents rows whose FKCables equals this cable's CableGUID. It
        /// follows the same create, register, load and foreign-key pattern as the conductor
        /// collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DocumentsCollection DocumentsCollectionByFKCables
        {
            get
            {
                if (_DocumentsCollectionByFKCables == null)
                {
                    _DocumentsCollectionByFKCables = new DocumentsCollection();
                    _DocumentsCollectionByFKCables.es.Connection.Name = base.es.Connection.Name;
                    base.SetPostSave("DocumentsCollectionByFKCables", _DocumentsCollectionByFKCables);

                    if (this.CableGUID.HasValue)
                    {
                        if (!base.es.IsLazyLoadDisabled)
                        {
                            _DocumentsCollectionByFKCables.Query.Where(_DocumentsCollectionByFKCables.Query.FKCables == this.CableGUID);
                            _DocumentsCollectionByFKCables.Query.Load();
                        }

                        // Auto-hook up Foreign Keys
                        _DocumentsCollectionByFKCables.fks.Add("FK_Cables", this.CableGUID);
                    }
                }

                return _DocumentsCollectionByFKCables;
            }

            set
            {
                if (value != null) throw new Exception("'value' Must be null");

                if (_DocumentsCollectionByFKCables != null)
                {
                    base.RemovePostSave("DocumentsCollectionByFKCables");
                    _DocumentsCollectionByFKCables = null;

                    this.OnPropertyChanged("DocumentsCollectionByFKCables");
                }
            }

        }

        private DocumentsCollection _DocumentsCollectionByFKCables;
        #endregion

        #region UpToSystemsCollection
        /// <summary>
        /// Systems linked to this cable through the SysnamesCablesSysnames cross-reference table.
        /// It is loaded once by a join and is empty when lazy loading is off or the cable has no
        /// key.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SystemsCollection UpToSystemsCollection
        {
            get
            {
                if (_UpToSystemsCollection == null)
                {
                    _UpToSystemsCollection = new SystemsCollection();
                    _UpToSystemsCollection.es.Connection.Name = base.es.Connection.Name;
                    base.SetPostSave("UpToSystemsCollection", _UpToSystemsCollection);

                    if (!base.es.IsLazyLoadDisabled)
                    {

                        if (this.CableGUID.HasValue)
                        {
                            // Keeps Systems columns only and filters them to those whose
                            // SysNameGUID appears in a link row carrying this cable's CableGUID.
                            SystemsQuery m = new SystemsQuery("m");
                            SysnamesCablesSysnamesQuery j = new SysnamesCablesSysnamesQuery("j");
                            m.Select(m);
                            m.InnerJoin(j).On(m.SysNameGUID == j.SysNameID);
                            m.Where(j.CableID == this.CableGUID);

                            _UpToSystemsCollection.Load(m);
                        }
                    }
                }

                return _UpToSystemsCollection;
            }

            set
            {
                if (value != null) throw new Exception("'value' Must be null");

                if (_UpToSystemsCollection != null)
                {
                    base.RemovePostSave("UpToSystemsCollection");
                    _UpToSystemsCollection = null;

                    this.OnPropertyChanged("UpToSystemsCollection");
                }
            }
        }

        /// <summary>
        /// 'Associates' the Entity to a Collection via the SysnamesCablesSysnames cross-reference table.
        /// </summary>
        /// <remarks>
        /// Only available when this Entity is retrieved through queryReasons like Systems.UpToCablesCollection,
        /// Cables.UpToSystemsCollection, etc
        /// </remarks>
        /// <param name="entity">The new Systems Entity to associate with.</param>
        public void AssociateSystemsCollection(Systems entity)
        {
            // Queues a new cable-to-system link row that is saved after the cable. Repeated calls
            // for the same system queue repeated rows.
            if (_SysnamesCablesSysnamesCollection == null)
            {
                _SysnamesCablesSysnamesCollection = new SysnamesCablesSysnamesCollection();
                _SysnamesCablesSysnamesCollection.es.Connection.Name = base.es.Connection.Name;
                base.SetPostSave("SysnamesCablesSysnamesCollection", _SysnamesCablesSysnamesCollection);
            }

            SysnamesCablesSysnames obj = _SysnamesCablesSysnamesCollection.AddNew();
            obj.CableID = this.CableGUID;
            obj.SysNameID = entity.SysNameGUID;
        }

        /// <summary>
        /// 'Dissociates' the Entity from a Collection via the SysnamesCablesSysnames cross-reference table.
        /// </summary>
        /// <remarks>
        /// Only available when this Entity is retrieved through queryReasons like Systems.UpToCablesCollection,
        /// Cables.UpToSystemsCollection, etc
        /// </remarks>	
        /// <param name="entity">The new Systems Entity to dissociate from.</param>
        public void DissociateSystemsCollection(Systems entity)
        {
            // Queues deletion of the cable-to-system link for this key pair through a stub row,
            // without reading the existing link.
            if (_SysnamesCablesSysnamesCollection == null)
            {
                _SysnamesCablesSysnamesCollection = new SysnamesCablesSysnamesCollection();
                _SysnamesCablesSysnamesCollection.es.Connection.Name = base.es.Connection.Name;
                base.SetPostSave("SysnamesCablesSysnamesCollection", _SysnamesCablesSysnamesCollection);
            }

            SysnamesCablesSysnames obj = _SysnamesCablesSysnamesCollection.AddNew();
            obj.CableID = this.CableGUID;
            obj.SysNameID = entity.SysNameGUID;
            // AcceptChanges before MarkAsDeleted makes the stub count as an existing row, so the
            // save sends a delete rather than dropping an unsaved insert.
            obj.AcceptChanges();
            obj.MarkAsDeleted();
        }
        private SystemsCollection _UpToSystemsCollection;
        private SysnamesCablesSysnamesCollection _SysnamesCablesSysnamesCollection;
        #endregion

        #region SysnamesCablesSysnamesCollectionByCableID

        /// <summary>
        /// Prefetch map for the system link rows whose CableID holds this cable's CableGUID.
        /// </summary>
        static public esPrefetchMap Prefetch_SysnamesCablesSysnamesCollectionByCableID
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = SysnamesCablesSysnamesCollectionByCableID_Delegate;
                map.PropertyName = "SysnamesCablesSysnamesCollectionByCableID";
                map.MyColumnName = "CableID";
                map.ParentColumnName = "CableGUID";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Same chaining as the other delegates, with SysnamesCablesSysnames as the child level.
        /// </summary>
        static private void SysnamesCablesSysnamesCollectionByCableID_Delegate(esPrefetchParameters data)
        {
            CablesQuery parent = new CablesQuery(data.NextAlias());
            SysnamesCablesSysnamesQuery me = data.You != null ? data.You as SysnamesCablesSysnamesQuery : new SysnamesCablesSysnamesQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            esDynamicQuerySerializable joinQuery = (esDynamicQuerySerializable)data.Root;
            joinQuery.InnerJoin(parent).On(parent.CableGUID == me.CableID);
            data.You = parent;
        }

        /// <summary>
        /// Raw system link rows for this cable, cached in its own field. It is separate from the
        /// collection that Associate and Dissociate fill.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SysnamesCablesSysnamesCollection SysnamesCablesSysnamesCollectionByCableID
        {
            get
            {
                if (_SysnamesCablesSysnamesCollectionByCableID == null)
                {
                    _SysnamesCablesSysnamesCollectionByCableID = new SysnamesCablesSysnamesCollection();
                    _SysnamesCablesSysnamesCollectionByCableID.es.Connection.Name = base.es.Connection.Name;
                    base.SetPostSave("SysnamesCablesSysnamesCollectionByCableID", _SysnamesCablesSysnamesCollectionByCableID);

                    if (this.CableGUID.HasValue)
                    {
                        if (!base.es.IsLazyLoadDisabled)
                        {
                            _SysnamesCablesSysnamesCollectionByCableID.Query.Where(_SysnamesCablesSysnamesCollectionByCableID.Query.CableID == this.CableGUID);
                            _SysnamesCablesSysnamesCollectionByCableID.Query.Load();
                        }

                        // Auto-hook up Foreign Keys
                        _SysnamesCablesSysnamesCollectionByCableID.fks.Add("CableID", this.CableGUID);
                    }
                }

                return _SysnamesCablesSysnamesCollectionByCableID;
            }

            set
            {
                if (value != null) throw new Exception("'value' Must be null");

                if (_SysnamesCablesSysnamesCollectionByCableID != null)
                {
                    base.RemovePostSave("SysnamesCablesSysnamesCollectionByCableID");
                    _SysnamesCablesSysnamesCollectionByCableID = null;

                    this.OnPropertyChanged("SysnamesCablesSysnamesCollectionByCableID");
                }
            }

        }

        private SysnamesCablesSysnamesCollection _SysnamesCablesSysnamesCollectionByCableID;
        #endregion

        #region TodoListCollectionByFKCables

        static public esPrefetchMap Prefetch_TodoListCollectionByFKCables
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = TodoListCollectionByFKCables_Delegate;
                map.PropertyName = "TodoListCollectionByFKCables";
                map.MyColumnName = "FK_Cables";
                map.ParentColumnName = "CableGUID";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        static private void TodoListCollectionByFKCables_Delegate(esPrefetchParameters data)
        {
            CablesQuery parent = new CablesQuery(data.NextAlias());
            TodoListQuery me = data.You != null ? data.You as TodoListQuery : new TodoListQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            esDynamicQuerySerializable joinQuery = (esDynamicQuerySerializable)data.Root;
            joinQuery.InnerJoin(parent).On(parent.CableGUID == me.FKCables);
            data.You = parent;
        }

        [System.Xml.Serialization.XmlIgnore]
        public TodoListCollection TodoListCollectionByFKCables
        {
            get
            {
                if (_TodoListCollectionByFKCables == null)
                {
                    _TodoListCollectionByFKCables = new TodoListCollection();
                    _TodoListCollectionByFKCables.es.Connection.Name = base.es.Connection.Name;
                    base.SetPostSave("TodoListCollectionByFKCables", _TodoListCollectionByFKCables);

                    if (this.CableGUID.HasValue)
                    {
                        if (!base.es.IsLazyLoadDisabled)
                        {
                            _TodoListCollectionByFKCables.Query.Where(_TodoListCollectionByFKCables.Query.FKCables == this.CableGUID);
                            _TodoListCollectionByFKCables.Query.Load();
                        }

                        // Auto-hook up Foreign Keys
                        _TodoListCollectionByFKCables.fks.Add("FK_Cables", this.CableGUID);
                    }
                }

                return _TodoListCollectionByFKCables;
            }

            set
            {
                if (value != null) throw new Exception("'value' Must be null");

                if (_TodoListCollectionByFKCables != null)
                {
                    base.RemovePostSave("TodoListCollectionByFKCables");
                    _TodoListCollectionByFKCables = null;

                    this.OnPropertyChanged("TodoListCollectionByFKCables");
                }
            }

        }

        private TodoListCollection _TodoListCollectionByFKCables;
        #endregion

        #region ViasCollectionByFKCables

        static public esPrefetchMap Prefetch_ViasCollectionByFKCables
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = ViasCollectionByFKCables_Delegate;
                map.PropertyName = "ViasCollectionByFKCables";
                // For Vias the map name matches the key that ApplyPostSaveKeys uses, FKCables.
                map.MyColumnName = "FKCables";
                map.ParentColumnName = "CableGUID";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Joins a Cables alias onto the Vias level of the chain on CableGUID = FKCables.
        /// </summary>
        static private void ViasCollectionByFKCables_Delegate(esPrefetchParameters data)
        {
            CablesQuery parent = new CablesQuery(data.NextAlias());
            ViasQuery me = data.You != null ? data.You as ViasQuery : new ViasQuery(data.NextAlias());

            if (data.Root == null)
            {
                data.Root = me;
            }

            esDynamicQuerySerializable joinQuery = (esDynamicQuerySerializable)data.Root;
            joinQuery.InnerJoin(parent).On(parent.CableGUID == me.FKCables);
            data.You = parent;
        }

        /// <summary>
        /// Lazily loaded, cached Vias rows whose FKCables equals this cable's CableGUID. Clearing
        /// it through the setter forces a reload on the next get.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ViasCollection ViasCollectionByFKCables
        {
            get
            {
                if (_ViasCollectionByFKCables == null)
                {
                    _ViasCollectionByFKCables = new ViasCollection();
                    _ViasCollectionByFKCables.es.Connection.Name = base.es.Connection.Name;
                    base.SetPostSave("ViasCollectionByFKCables", _ViasCollectionByFKCables);

                    if (this.CableGUID.HasValue)
                    {
                        if (!base.es.IsLazyLoadDisabled)
                        {
                            _ViasCollectionByFKCables.Query.Where(_ViasCollectionByFKCables.Query.FKCables == this.CableGUID);
                            _ViasCollectionByFKCables.Query.Load();
                        }

                        // Auto-hook up Foreign Keys
                        _ViasCollectionByFKCables.fks.Add("FKCables", this.CableGUID);
                    }
                }

                return _ViasCollectionByFKCables;
            }

            set
            {
                if (value != null) throw new Exception("'value' Must be null");

                if (_ViasCollectionByFKCables != null)
                {
                    base.RemovePostSave("ViasCollectionByFKCables");
                    _ViasCollectionByFKCables = null;

                    this.OnPropertyChanged("ViasCollectionByFKCables");
                }
            }

        }

        private ViasCollection _ViasCollectionByFKCables;
        #endregion

        #endregion

        #region Foreign Key Properties
        #region UpToCircuitsByCktID

        /// <summary>
        /// 'Holds' a single instance of the 'Circuits' object for the UpToCircuitsByCktID Many-to-One relationship.
        /// </summary>
        /// <remarks>
        /// Whenever an esCables object is set to contain a Circuits object for the first time, this property
        /// will be automatically populated with an instance of a Circuits Entity whose primary key(s) will be
        /// automatically set via the Circuits "Schema".  Subsequently, this member's members can be set just as
        /// in any other Entity object.  During the save operation, if this property is not empty then the instance
        /// of the Circuits object will be automatically saved before the primary esCables object with any required
        /// foreign key/source properties updated before the save.
        /// 
        /// Note: This property automatically detects whether this Entity was retrieved via these queryReasons:
        /// IBusinessEntity.UpTo..., or esCables.q.Include..., and will skip the re-query if
        /// the above has already taken place.
        /// 
        /// Use it as you would any Nullable&lt;esCables&gt; type!
        /// </remarks>	
        [System.Xml.Serialization.XmlIgnore]
        public Circuits UpToCircuitsByCktID
        {
            // The lazy-load check runs before the cache check, so while lazy loading is disabled
            // this always returns null, even after a circuit was assigned through the setter.
            get
            {
                // Load on demand...
                if (base.es.IsLazyLoadDisabled) return null;

                // Loads once, and only when CktID has a value. Without a CktID the getter returns
                // null each time and retries on later calls.
                if (_UpToCircuitsByCktID == null)
                {
                    if (this.CktID.HasValue)
                    {
                        _UpToCircuitsByCktID = new Circuits();
                        _UpToCircuitsByCktID.es.Connection.Name = base.es.Connection.Name;
                        // Pre-save registration makes the circuit save before the cable, so a key
                        // assigned during that save can be copied into CktID by ApplyPreSaveKeys.
                        base.SetPreSave("UpToCircuitsByCktID", _UpToCircuitsByCktID);

                        _UpToCircuitsByCktID.Query.Where(_UpToCircuitsByCktID.Query.CktGUID == this.CktID);
                        _UpToCircuitsByCktID.Query.Load();
                    }
                }

                return _UpToCircuitsByCktID;
            }

            set
            {
                // Any earlier registration is dropped first, so replacing or clearing the circuit
                // never leaves a stale parent queued for saving.
                base.RemovePreSave("UpToCircuitsByCktID");

                // Compares references before the field is overwritten. Assigning the same instance
                // again still rewrites CktID but raises no notification.
                bool changed = _UpToCircuitsByCktID != value;

                // Clearing the parent also clears the foreign key, so the cable's CktID goes back
                // to no value.
                if (value == null)
                {
                    this.CktID = default(Guid?);
                    _UpToCircuitsByCktID = null;
                }
                else
                {
                    // CktID takes the circuit's key as it is right now. If that key is still
                    // unset, ApplyPreSaveKeys refreshes it at save time.
                    this.CktID = value.CktGUID;
                    _UpToCircuitsByCktID = value;
                    base.SetPreSave("UpToCircuitsByCktID", _UpToCircuitsByCktID);
                }
                
                if (changed)
                {
                    this.OnPropertyChanged("UpToCircuitsByCktID");
                }
            }
        }
        #endregion
        #endregion

        #region CreateCollectionForPrefetch
        /// <summary>
        /// Used by the framework during prefetch to find the collection that prefetched rows go
        /// into. Reading the property creates, and may lazily load, the collection. Names that are
        /// not listed, including the many-to-many "UpTo" collections, yield null.
        /// </summary>
        protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
        {
            esEntityCollectionBase coll = null;

            switch (name)
            {
                case "CableConductorsCollectionByCableID":
                    coll = this.CableConductorsCollectionByCableID;
                    break;
                case "CablesDrawingsCablesCollectionByCableID":
                    coll = this.CablesDrawingsCablesCollectionByCableID;
                    break;
                case "DocumentsCollectionByFKCables":
                    coll = this.DocumentsCollectionByFKCables;
                    break;
                case "SysnamesCablesSysnamesCollectionByCableID":
                    coll = this.SysnamesCablesSysnamesCollectionByCableID;
                    break;
                case "TodoListCollectionByFKCables":
                    coll = this.TodoListCollectionByFKCables;
                    break;
                case "ViasCollectionByFKCables":
                    coll = this.ViasCollectionByFKCables;
                    break;
            }

            return coll;
        }
        #endregion

        #region GetHierarchicalProperties
        /// <summary>
        /// Lists the six direct child collections for hierarchical data binding. Each descriptor is
        /// given a new blank child entity, from which the column layout can be read even when the
        /// collection is empty.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

            props.Add(new esPropertyDescriptor(this, "CableConductorsCollectionByCableID", typeof(CableConductorsCollection), new CableConductors()));
            props.Add(new esPropertyDescriptor(this, "CablesDrawingsCablesCollectionByCableID", typeof(CablesDrawingsCablesCollection), new CablesDrawingsCables()));
            props.Add(new esPropertyDescriptor(this, "DocumentsCollectionByFKCables", typeof(DocumentsCollection), new Documents()));
            props.Add(new esPropertyDescriptor(this, "SysnamesCablesSysnamesCollectionByCableID", typeof(SysnamesCablesSysnamesCollection), new SysnamesCablesSysnames()));
            props.Add(new esPropertyDescriptor(this, "TodoListCollectionByFKCables", typeof(TodoListCollection), new TodoList()));
            props.Add(new esPropertyDescriptor(this, "ViasCollectionByFKCables", typeof(ViasCollection), new Vias()));

            return props;
        }
        #endregion

        #region ApplyPreSaveKeys
        
        /// <summary>
        /// Runs just before this cable is written. It refreshes CktID from the assigned circuit,
        /// which has already been saved ahead of the cable through the pre-save registration.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            // Deleted cables are skipped, since their foreign key no longer needs to match a
            // parent.
            if (!this.es.IsDeleted)
            {
                // Update Circuits's FK
                if (_UpToCircuitsByCktID != null)
                {
                    // Example: the circuit was assigned when its CktGUID was unset, so the setter
                    // stored no CktID. Once the circuit's save assigns a key, this line copies it
                    // so the cable row is written pointing at that circuit.
                    this.CktID = _UpToCircuitsByCktID.CktGUID;
                }
            }
        }
        #endregion

        #region ApplyPostSaveKeys
        /// <summary>
        /// Sets one property on the newly added entities of a collection only. Rows that already
        /// existed or were marked deleted keep their values, which is why the dissociation stubs
        /// made with AcceptChanges are not touched.
        /// </summary>
        private void Apply(esEntityCollectionBase coll, string key, object value)
        {
            foreach (esEntity e in coll)
            {
                // Rows the framework does not count as added are left as they are.
                if (e.es.IsAdded)
                {
                    e.SetProperty(key, value);
                }
            }
        }
        
        /// <summary>
        /// Runs after the cable is written and before its post-save dependents. It copies CableGUID
        /// into the foreign-key property of each new child in every collection that has been
        /// created. Collections never accessed are null and are skipped, so nothing is loaded here.
        /// </summary>
        protected override void ApplyPostSaveKeys()
        {
            if (_CableConductorsCollectionByCableID != null)
            {
                Apply(_CableConductorsCollectionByCableID, "CableID", this.CableGUID);
            }
            if (_CablesDrawingsCablesCollection != null)
            {
                Apply(_CablesDrawingsCablesCollection, "CableID", this.CableGUID);
            }
            if (_CablesDrawingsCablesCollectionByCableID != null)
            {
                Apply(_CablesDrawingsCablesCollectionByCableID, "CableID", this.CableGUID);
            }
            if (_DocumentsCollectionByFKCables != null)
            {
                Apply(_DocumentsCollectionByFKCables, "FKCables", this.CableGUID);
            }
            if (_SysnamesCablesSysnamesCollection != null)
            {
                Apply(_SysnamesCablesSysnamesCollection, "CableID", this.CableGUID);
            }
            if (_SysnamesCablesSysnamesCollectionByCableID != null)
            {
                Apply(_SysnamesCablesSysnamesCollectionByCableID, "CableID", this.CableGUID);
            }
            if (_TodoListCollectionByFKCables != null)
            {
                Apply(_TodoListCollectionByFKCables, "FKCables", this.CableGUID);
            }
            if (_ViasCollectionByFKCables != null)
            {
                Apply(_ViasCollectionByFKCables, "FKCables", this.CableGUID);
            }
        }
        #endregion

        #region Extended code-gen

        private Circuits _UpToCircuitsByCktID;
        /// <summary>
        /// Backing field for DBRef, a plain in-memory value that is not a table column. It is
        /// exposed to binding through GetLocalBindingProperties.
        /// </summary>
        private string dBRef;

        public string DBRef
        {
            get { return dBRef; }
            set { dBRef = value; }
        }

        private string handle;

        public string Handle
        {
            get { return handle; }
            set { handle = value; }
        }

        /// <summary>
        /// Plain in-memory text with no column behind it. Nothing in this class reads or parses it.
        /// </summary>
        private string coreDataString;

        public string CoreDataString
        {
            get { return coreDataString; }
            set { coreDataString = value; }
        }

        /// <summary>
        /// Joins source system and source location with "|". Null or empty parts become empty
        /// strings, so SRCSys "S" with no location yields "S|", and neither set yields "|".
        /// </summary>
        public string SrcSysNameLocationPair
        {
            get
            {
                return (string.IsNullOrEmpty(this.SRCSys) ? string.Empty : this.SRCSys) + "|"
                    + (string.IsNullOrEmpty(this.SRCLoc) ? string.Empty : this.SRCLoc);
            }
        }

        public string DestSysNameLocationPair
        {
            get
            {
                return (string.IsNullOrEmpty(this.DestSys) ? string.Empty : this.DestSys) + "|"
                    + (string.IsNullOrEmpty(this.DestLoc) ? string.Empty : this.DestLoc);
            }
        }

        /// <summary>
        /// Builds a display location from the source location and elevation. Example: SRCLoc "A.B"
        /// with SRCEl "E3" yields "A.B.E3" under the default delimiter. Only SRCEl "E3" yields
        /// "Location.E3". Only "A.B" yields "A.B". Neither yields the literal "Location.Elevation".
        /// </summary>
        public string QualifiedSrcLocation
        {
            get
            {
                string loc = null;

                // The empty-elevation branch never adds a delimiter. The location is returned
                // unchanged, or the fixed placeholder is used when it is empty too.
                if (string.IsNullOrEmpty(this.SRCEl))
                {
                    if (string.IsNullOrEmpty(this.SRCLoc))
                    {
                        // Fixed placeholder text used when both source location and elevation are
                        // missing.
                        loc = "Location.Elevation";
                    }
                    else
                    {
                        loc = this.SRCLoc;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(this.SRCLoc))
                    {
                        loc = "Location." + this.SRCEl;
                    }
                    else
                    {
                        // The delimiter comes from LocationDelimeter, which prefers the owning
                        // collection's setting. The "." fallback applies only when that value is
                        // null.
                        loc = this.SRCLoc + (LocationDelimeter == null ? "." : LocationDelimeter) + this.SRCEl;
                    }
                }

                return loc;
            }
        }

        /// <summary>
        /// Destination counterpart of QualifiedSrcLocation, with the same four cases. For example,
        /// DestEl "E1" with no DestLoc yields "Location.E1".
        /// </summary>
        public string QualifiedDestLocation
        {
            get
            {
                string loc = null;

                if (string.IsNullOrEmpty(this.DestEl))
                {
                    if (string.IsNullOrEmpty(this.DestLoc))
                    {
                        loc = "Location.Elevation";
                    }
                    else
                    {
                        loc = this.DestLoc;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(this.DestLoc))
                    {
                        loc = "Location." + this.DestEl;
                    }
                    else
                    {
                        loc = this.DestLoc + (LocationDelimeter == null ? "." : LocationDelimeter) + this.DestEl;
                    }
                }

                return loc;
            }
        }

        /// <summary>
        /// Manufacturer and type joined by "-". A missing part formats as empty, so only CableType
        /// "X" gives "-X", and neither gives "-".
        /// </summary>
        public string FullCableType
        {
            get
            {
                return string.Format("{0}-{1}", this.CableTypeManu, this.CableType);
            }
        }

        /// <summary>
        /// The Old* properties are plain in-memory strings, not columns. They are exposed to data
        /// binding with the other local properties, and nothing in this class sets or reads them.
        /// </summary>
        public string OldCableNo { get; set; }

        public string OldSrcSys { get; set; }

        public string OldSrcPin { get; set; }

        public string OldSrcLoc { get; set; }

        public string OldSrcEl { get; set; }

        public string OldSignalType { get; set; }

        public string OldDestSys { get; set; }

        public string OldDestPin { get; set; }

        public string OldDestLoc { get; set; }

        public string OldDestEl { get; set; }

        public string OldSrcConn { get; set; }

        public string OldDestConn { get; set; }

        /// <summary>
        /// Entity-level delimiter. It is used only when the cable is not inside a CablesCollection
        /// and defaults to ".".
        /// </summary>
        string locdelim = ".";

        /// <summary>
        /// The getter prefers the owning CablesCollection's delimiter and ignores the local field
        /// in that case. The setter only changes the local field. So inside a collection, setting
        /// this has no visible effect on what the getter returns.
        /// </summary>
        public string LocationDelimeter
        {
            get
            {
                // Collection membership is checked on every read, so moving the cable into or out
                // of a collection changes which delimiter applies.
                CablesCollection coll = this.GetCollection() as CablesCollection;
                if (coll == null) return locdelim;
                return coll.LocationDelimeter;
                
            }
            // Setting null here makes the Qualified*Location properties fall back to ".". The
            // CampusBuildingFloorRoom properties throw instead.
            set
            {
                locdelim = value;
            }
        }

        /// <summary>
        /// Does the same as the LocationDelimeter setter: it writes only the local field that is
        /// used outside a CablesCollection.
        /// </summary>
        public void SetLocationDelimOnEntityOnly(string locationDelimiter)
        {
            locdelim = locationDelimiter;
        }

        /// <summary>
        /// Plain in-memory value. Nothing in this class reads it, and it is not among the local
        /// binding properties.
        /// </summary>
        public string ElevationSlotDelimeter { get; set; }

        public bool IsSelected { get; set; }

        public string ErrorMessage { get; set; }

        public bool IsSrcPointed { get; set; }

        public bool IsDestPointed { get; set; }

        public string SrcInsertHandle { get; set; }

        public string DestInsertHandle { get; set; }

        /// <summary>
        /// Returns the campus/building/floor/room prefix of SRCLoc by counting delimiter-separated
        /// segments. With ".", "C.B.F.R" (four segments) is returned whole and "X.C.B.F.R" (five)
        /// yields "X.C.B.F". Any other count, such as "C.B", gives null, as does a null SRCLoc.
        /// </summary>
        public string SrcCampusBuildingFloorRoom
        {
            get
            {
                // A null or empty delimiter raises an exception before SRCLoc is examined, so
                // callers must make sure a delimiter is available, from the entity or its
                // collection.
                if (string.IsNullOrEmpty(LocationDelimeter))
                    throw new NullReferenceException("Set the LocationDelimiter property before calling this function");

                // An empty SRCLoc passes this check, splits into one segment and ends up returning
                // null below.
                if (this.SRCLoc == null) return null;

                // Split uses only the first character of the delimiter, while the five-segment
                // case below searches for the whole delimiter string. The two agree only for
                // one-character delimiters.
                string[] tuple = this.SRCLoc.Split(LocationDelimeter.ToCharArray()[0]);

                //if 4 then its C-B-F-R, else campus by default
                if (tuple.Length == 4)
                {
                    return SRCLoc;
                }
                else if (tuple.Length == 5)
                {
                    //if 5 then its S1-C-B-F-R
                    int index = this.SRCLoc.LastIndexOf(LocationDelimeter);
                    // Cuts at the last delimiter, dropping the final segment and keeping the first
                    // four.
                    return this.SRCLoc.Substring(0, index);
                }
                return null;
            }
        }

        

        /// <summary>
        /// Destination counterpart of SrcCampusBuildingFloorRoom with the same rules. "C.B.F.R" is
        /// returned whole, "X.C.B.F.R" yields "X.C.B.F", and other segment counts or a null DestLoc
        /// give null.
        /// </summary>
        public string DestCampusBuildingFloorRoom
        {
            get
            {
                if (string.IsNullOrEmpty(LocationDelimeter))
                    throw new NullReferenceException("Set the LocationDelimiter property before calling this function");

                if (this.DestLoc == null) return null;

                string[] tuple = this.DestLoc.Split(LocationDelimeter.ToCharArray()[0]);

                //if 4 then its C-B-F-R, else campus by default
                if (tuple.Length == 4)
                {
                    return DestLoc;
                }
                else if (tuple.Length == 5)
                {
                    //if 5 then its S1-C-B-F-R
                    int index = this.DestLoc.LastIndexOf(LocationDelimeter);
                    return this.DestLoc.Substring(0, index);
                }
                return null;
            }
        }

        /// <summary>
        /// These three properties return null in every case.
        /// </summary>
        public string SrcCampusBuildingFloor { get { return null; } }

        public string SrcCampusBuilding{ get { return null; } }

        public string SrcCampus { get { return null; } }

        #endregion

        #region HasLocalBindingProps
        /// <summary>
        /// Registers the non-column properties so data-binding views show them next to the table
        /// columns. Each descriptor gives the property name and its CLR type. Names must match the
        /// public properties exactly, as they are looked up by name.
        /// </summary>
        protected override List<esPropertyDescriptor> GetLocalBindingProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

            props.Add(new esPropertyDescriptor(this, "Handle", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "DBRef", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "CoreDataString", typeof(System.String)));

            props.Add(new esPropertyDescriptor(this, "SrcSysNameLocationPair", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "DestSysNameLocationPair", typeof(System.String)));

            props.Add(new esPropertyDescriptor(this, "QualifiedSrcLocation", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "QualifiedDestLocation", typeof(System.String)));

            props.Add(new esPropertyDescriptor(this, "OldCableNo", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "OldSrcSys", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "OldSrcPin", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "OldSrcLoc", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "OldSrcEl", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "OldSignalType", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "OldDestSys", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "OldDestPin", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "OldDestLoc", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "OldDestEl", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "OldSrcConn", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "OldDestConn", typeof(System.String)));

            props.Add(new esPropertyDescriptor(this, "IsSelected", typeof(bool)));
            props.Add(new esPropertyDescriptor(this, "FullCableType", typeof(System.String)));

            props.Add(new esPropertyDescriptor(this, "ErrorMessage", typeof(System.String)));

            props.Add(new esPropertyDescriptor(this, "IsSrcPointed", typeof(bool)));
            props.Add(new esPropertyDescriptor(this, "IsDestPointed", typeof(bool)));
            props.Add(new esPropertyDescriptor(this, "SrcInsertHandle", typeof(System.String)));
            props.Add(new esPropertyDescriptor(this, "DestInsertHandle", typeof(System.String)));

            // Str is the binding-friendly form of ToString, so grids can show the summary text as
            // a column.
            props.Add(new esPropertyDescriptor(this, "Str", typeof(System.String)));

            return props;
        }
        #endregion

        /// <summary>
        /// One-line summary such as "CableNo: 12 FROM: S1&gt;3 TO: S2&gt;4 ". It includes the
        /// systems and pins of both ends but no locations, and has a trailing space.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "CableNo: {0} FROM: {1}>{2} TO: {3}>{4} ",
                this.CableNo,
                this.SRCSys,
                this.SRCPin,
                this.DestSys,
                this.DestPin);
            }

        /// <summary>
        /// Identity text built from both ends, each as system|location|pin, with the ends joined by
        /// "-". Example: "S1|L1|3-S2|L2|4". Null parts format as empty, so "||-||" means every part
        /// is missing. A "|" or "-" inside a value can make different cables produce the same text.
        /// </summary>
        public string HashString
        {
            get
            {
                return string.Format(
                    "{0}|{1}|{2}-{3}|{4}|{5}",
                    this.SRCSys,
                    this.SRCLoc,
                    this.SRCPin,
                    this.DestSys,
                    this.DestLoc,
                    this.DestPin);
            }
        }

        /// <summary>
        /// Source-end part of HashString, for example "S1|L1|3", usable to compare one end alone.
        /// </summary>
        public string SrcHashString
        {
            get
            {
                return string.Format(
                    "{0}|{1}|{2}",
                    this.SRCSys,
                    this.SRCLoc,
                    this.SRCPin);
            }
        }

        /// <summary>
        /// Destination-end part of HashString, in the same system|location|pin order.
        /// </summary>
        public string DestHashString
        {
            get
            {
                return string.Format(
                    "{0}|{1}|{2}",
                    this.DestSys,
                    this.DestLoc,
                    this.DestPin);
            }
        }

        /// <summary>
        /// Two cables are equal when their CableGUID values match, whatever their other columns.
        /// Non-Cables objects and null are never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is Cables))
                return false;

            Cables cable = (Cables)obj;
            // Nullable equality also treats two unset keys as equal, so any two cables that have
            // not been given a CableGUID compare equal.
            return this.CableGUID.Equals(cable.CableGUID);
        }

        /// <summary>
        /// Swaps the source and destination ends: system, location, pin, elevation and connector.
        /// CableNo and every other column stay as they are.
        /// </summary>
        public void SwapSD()
        {
            // The clone is taken before any field changes, so the destination side can be filled
            // from its source fields after this entity's source fields have been overwritten.
            Cables cable = this.Clone<Cables>();

            this.SRCSys = cable.DestSys;
            this.SRCLoc = cable.DestLoc;
            this.SRCPin = cable.DestPin;
            this.SRCEl = cable.DestEl;
            this.SRCConn = cable.DestConn;

            // Reading this.SRCSys here would return the destination value already copied in above.
            // That is why the clone supplies the original source values.
            this.DestSys = cable.SRCSys;
            this.DestLoc = cable.SRCLoc;
            this.DestPin = cable.SRCPin;
            this.DestEl = cable.SRCEl;
            this.DestConn = cable.SRCConn;
        }

        /// <summary>
        /// Exposes ToString as a property, so bindings that only read properties can show the
        /// summary.
        /// </summary>
        public string Str
        {
            get
            {
                return this.ToString();
            }
        }

        /// <summary>
        /// Compares two cables by the system, pin and connector of each end. Locations, elevations
        /// and keys are ignored. With isSDReversed true, the other cable's ends are swapped first,
        /// so a cable S1|3|C1 to S2|4|C2 matches one running S2|4|C2 to S1|3|C1.
        /// </summary>
        public bool EqualsByExample(Cables c, bool isSDReversed)
        {
            var thisEnds = string.Format("{0}|{1}|{2}-{3}|{4}|{5}", this.SRCSys, this.SRCPin, this.SRCConn,
                this.DestSys, this.DestPin, this.DestConn);
            var otherEnds = string.Format("{0}|{1}|{2}-{3}|{4}|{5}", c.SRCSys, c.SRCPin, c.SRCConn,
                c.DestSys, c.DestPin, c.DestConn);

            // Only the other cable's text is reversed. This cable's source stays on the left of
            // both strings.
            if (isSDReversed)
                otherEnds = string.Format("{0}|{1}|{2}-{3}|{4}|{5}", c.DestSys, c.DestPin, c.DestConn,
                c.SRCSys, c.SRCPin, c.SRCConn);

            // Ordinal string comparison, so case differences or extra spaces in any part make the
            // cables unequal.
            return thisEnds == otherEnds;

        }


    }
}
