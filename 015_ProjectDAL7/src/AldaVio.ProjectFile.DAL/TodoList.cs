using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using System.Linq;
using System.Linq.Expressions;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [DataContract]
    [KnownType(typeof(TodoList))]
    [XmlType("TodoList")]
    public class TodoList : esTodoList
    {
        /// <summary>
        /// New rows start with all twelve UserBool flags explicitly false instead of unset, so a
        /// save writes false for each of them unless the caller changes it.
        /// </summary>
        public TodoList()
        {
            UserBool1 = false;
            UserBool2 = false;
            UserBool3 = false;
            UserBool4 = false;
            UserBool5 = false;
            UserBool6 = false;
            UserBool7 = false;
            UserBool8 = false;
            UserBool9 = false;
            UserBool10 = false;
            UserBool11 = false;
            UserBool12 = false;
        }

        /// <summary>
        /// Records a tombstone in the owning collection before deferring to the base deletion. Each
        /// call adds one tombstone.
        /// </summary>
        public override void MarkAsDeleted()
        {
            TodoListCollection todoLists = this.GetCollection() as TodoListCollection;
            if (todoLists != null)
            {
                // The tombstone is created through the collection's own tombstone collection, so
                // it is saved together with that collection rather than by this entity.
                TodoListTombstones tombstone = todoLists.GetTombstonesCollection().AddNew();

                // DateTime.Now records local time, not UTC.
                tombstone.DeletedDate = DateTime.Now;
                // DeletedPK keeps the deleted row's key, while Id gets a fresh Guid so that
                // several tombstones for the same key stay distinct rows.
                tombstone.DeletedPK = this.TodoGUID;
                tombstone.Id = Guid.NewGuid();
            }

            // The base call comes after the tombstone is added, so the tombstone exists even
            // though the entity is now flagged as deleted.
            base.MarkAsDeleted();
        }

        #region Convenience Properties

        /// <summary>
        /// RootHidden makes the debugger list the array entries directly under the entity instead
        /// of behind an extra Debug node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        #endregion

        #region Factory

        /// <summary>
        /// Factory hook the EntitySpaces base uses when it needs a fresh entity of this concrete
        /// type, for example when filling a collection.
        /// </summary>
        override public esEntity CreateInstance()
        {
            return new TodoList();
        }
        
        public static void Delete(System.Guid todoGUID)
        {
            TodoList s = new TodoList()
            {
                TodoGUID = todoGUID,
            };
            s.AcceptChanges();
            s.MarkAsDeleted();
            s.Save();
            return;
        }
        
        /// <summary>
        /// Same as the single-argument Delete, but the esSqlAccessType is passed to Save, which
        /// chooses how the delete is sent to the database.
        /// </summary>
        public static void Delete(System.Guid todoGUID, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            TodoList s = new TodoList()
            {
                TodoGUID = todoGUID,
            };
            s.AcceptChanges();
            s.MarkAsDeleted();
            s.Save(sqlAccessType);
            return;
        }
        
        #endregion

        #region Proxy Implicit Cast Operator

        public static implicit operator TodoListProxyStub(TodoList entity)
        {
            return new TodoListProxyStub(entity);
        }

        #endregion


        #region UpTo   FK_BOMMaster_TODOList - Many-To-One


        /// <summary>
        /// Many-To-One
        /// </summary>
        [XmlIgnore]
        public AldaVio.ProjectFile.DAL.BOMMaster UpToBOMMasterByFKBOMMaster
        {
            get
            {
                // The check comes before the cache test, so while lazy loading is disabled the
                // getter returns null even if a parent was assigned or loaded earlier.
                if (es.IsLazyLoadDisabled) return null;

                // Loads at most once per entity. After a load, later reads return the cached
                // instance until the setter replaces it.
                if(this._UpToBOMMasterByFKBOMMaster == null)
                {
                    // With a null FKBOMMaster nothing is cached and null is returned, so a later
                    // read tries again once the key is set.
                    if (this.FKBOMMaster.HasValue)
                    {
                        this._UpToBOMMasterByFKBOMMaster = new AldaVio.ProjectFile.DAL.BOMMaster();
                        // Copies the connection name so the parent query runs against the same
                        // named connection as this entity.
                        this._UpToBOMMasterByFKBOMMaster.es.Connection.Name = this.es.Connection.Name;
                        // Registers the parent under the property name. That is the same key the
                        // setter removes, so one registration per navigation property is kept.
                        this.SetPreSave("UpToBOMMasterByFKBOMMaster", this._UpToBOMMasterByFKBOMMaster);
                        this._UpToBOMMasterByFKBOMMaster.Query.Where(this._UpToBOMMasterByFKBOMMaster.Query.BomMasterGUID == this.FKBOMMaster);
                        // The result of Load is not checked. If no BOMMaster row matches, the
                        // empty instance stays cached and is returned instead of null.
                        this._UpToBOMMasterByFKBOMMaster.Query.Load();
                    }
                }

                return this._UpToBOMMasterByFKBOMMaster;
            }

            set
            {
                // The old registration is dropped first, so clearing or replacing the parent never
                // leaves the previous instance registered.
                this.RemovePreSave("UpToBOMMasterByFKBOMMaster");

                // Compares references. Assigning the same instance again gives changed == false,
                // so no PropertyChanged is raised, though the registration is still renewed below.
                bool changed = this._UpToBOMMasterByFKBOMMaster != value;

                if (value == null)
                {
                    // Assigning null clears both the foreign key column and the cache. A later
                    // read then returns null because FKBOMMaster has no value.
                    this.FKBOMMaster = null;
                    this._UpToBOMMasterByFKBOMMaster = null;
                }
                else
                {
                    // The foreign key takes the parent's current BomMasterGUID. ApplyPreSaveKeys
                    // copies it again before a save in case that key changes later.
                    this.FKBOMMaster = value.BomMasterGUID;
                    this._UpToBOMMasterByFKBOMMaster = value;
                    this.SetPreSave("UpToBOMMasterByFKBOMMaster", this._UpToBOMMasterByFKBOMMaster);
                }
            
                // The notification names the navigation property. Any notice for FKBOMMaster
                // itself depends on that property's own setter.
                if(changed)
                    this.OnPropertyChanged("UpToBOMMasterByFKBOMMaster");
            }
        }
        #endregion


        #region UpTo   FK_Cables_TODOList - Many-To-One


        /// <summary>
        /// Many-To-One
        /// </summary>
        [XmlIgnore]
        public AldaVio.ProjectFile.DAL.Cables UpToCablesByFKCables
        {
            get
            {
                if (es.IsLazyLoadDisabled) return null;

                if(this._UpToCablesByFKCables == null)
                {
                    // Same lazy load as the BOMMaster property, keyed by FKCables against
                    // Cables.CableGUID, with the same null and disabled-lazy-load rules.
                    if (this.FKCables.HasValue)
                    {
                        this._UpToCablesByFKCables = new AldaVio.ProjectFile.DAL.Cables();
                        this._UpToCablesByFKCables.es.Connection.Name = this.es.Connection.Name;
                        this.SetPreSave("UpToCablesByFKCables", this._UpToCablesByFKCables);
                        this._UpToCablesByFKCables.Query.Where(this._UpToCablesByFKCables.Query.CableGUID == this.FKCables);
                        this._UpToCablesByFKCables.Query.Load();
                    }
                }

                return this._UpToCablesByFKCables;
            }

            set
            {
                // Mirrors the BOMMaster setter: unregister, compare references, then rewrite
                // FKCables and the cache.
                this.RemovePreSave("UpToCablesByFKCables");

                bool changed = this._UpToCablesByFKCables != value;

                if (value == null)
                {
                    this.FKCables = null;
                    this._UpToCablesByFKCables = null;
                }
                else
                {
                    this.FKCables = value.CableGUID;
                    this._UpToCablesByFKCables = value;
                    this.SetPreSave("UpToCablesByFKCables", this._UpToCablesByFKCables);
                }
            
                if(changed)
                    this.OnPropertyChanged("UpToCablesByFKCables");
            }
        }
        #endregion


        #region UpTo   FK_Circuits_TODOList - Many-To-One


        /// <summary>
        /// Many-To-One
        /// </summary>
        [XmlIgnore]
        public AldaVio.ProjectFile.DAL.Circuits UpToCircuitsByFKCircuits
        {
            get
            {
                if (es.IsLazyLoadDisabled) return null;

                if(this._UpToCircuitsByFKCircuits == null)
                {
                    // Loads the Circuits row whose CktGUID equals FKCircuits, following the same
                    // caching and null rules as the other parents.
                    if (this.FKCircuits.HasValue)
                    {
                        this._UpToCircuitsByFKCircuits = new AldaVio.ProjectFile.DAL.Circuits();
                        this._UpToCircuitsByFKCircuits.es.Connection.Name = this.es.Connection.Name;
                        this.SetPreSave("UpToCircuitsByFKCircuits", this._UpToCircuitsByFKCircuits);
                        this._UpToCircuitsByFKCircuits.Query.Where(this._UpToCircuitsByFKCircuits.Query.CktGUID == this.FKCircuits);
                        this._UpToCircuitsByFKCircuits.Query.Load();
                    }
                }

                return this._UpToCircuitsByFKCircuits;
            }

            set
            {
                this.RemovePreSave("UpToCircuitsByFKCircuits");

                bool changed = this._UpToCircuitsByFKCircuits != value;

                if (value == null)
                {
                    this.FKCircuits = null;
                    this._UpToCircuitsByFKCircuits = null;
                }
                else
                {
                    this.FKCircuits = value.CktGUID;
                    this._UpToCircuitsByFKCircuits = value;
                    this.SetPreSave("UpToCircuitsByFKCircuits", this._UpToCircuitsByFKCircuits);
                }
            
                if(changed)
                    this.OnPropertyChanged("UpToCircuitsByFKCircuits");
            }
        }
        #endregion


        #region UpTo   FK_Drawing_TODOList - Many-To-One


        /// <summary>
        /// Many-To-One
        /// </summary>
        [XmlIgnore]
        public AldaVio.ProjectFile.DAL.Drawings UpToDrawingsByFKDrawings
        {
            get
            {
                if (es.IsLazyLoadDisabled) return null;

                if(this._UpToDrawingsByFKDrawings == null)
                {
                    // Loads the Drawings row whose DrawingGUID equals FKDrawings. Nothing is
                    // cached while FKDrawings is null.
                    if (this.FKDrawings.HasValue)
                    {
                        this._UpToDrawingsByFKDrawings = new AldaVio.ProjectFile.DAL.Drawings();
                        this._UpToDrawingsByFKDrawings.es.Connection.Name = this.es.Connection.Name;
                        this.SetPreSave("UpToDrawingsByFKDrawings", this._UpToDrawingsByFKDrawings);
                        this._UpToDrawingsByFKDrawings.Query.Where(this._UpToDrawingsByFKDrawings.Query.DrawingGUID == this.FKDrawings);
                        this._UpToDrawingsByFKDrawings.Query.Load();
                    }
                }

                return this._UpToDrawingsByFKDrawings;
            }

            set
            {
                this.RemovePreSave("UpToDrawingsByFKDrawings");

                bool changed = this._UpToDrawingsByFKDrawings != value;

                if (value == null)
                {
                    this.FKDrawings = null;
                    this._UpToDrawingsByFKDrawings = null;
                }
                else
                {
                    this.FKDrawings = value.DrawingGUID;
                    this._UpToDrawingsByFKDrawings = value;
                    this.SetPreSave("UpToDrawingsByFKDrawings", this._UpToDrawingsByFKDrawings);
                }
            
                if(changed)
                    this.OnPropertyChanged("UpToDrawingsByFKDrawings");
            }
        }
        #endregion


        #region UpTo   FK_ProjectInfoGUID_Todo - Many-To-One


        /// <summary>
        /// Many-To-One
        /// </summary>
        [XmlIgnore]
        public AldaVio.ProjectFile.DAL.ProjectInfo UpToProjectInfoByProjectID
        {
            get
            {
                if (es.IsLazyLoadDisabled) return null;

                if(this._UpToProjectInfoByProjectID == null)
                {
                    // The parent key column here is ProjectID, matched against
                    // ProjectInfo.ProejctInfoGUID rather than a column with an FK prefix.
                    if (this.ProjectID.HasValue)
                    {
                        this._UpToProjectInfoByProjectID = new AldaVio.ProjectFile.DAL.ProjectInfo();
                        this._UpToProjectInfoByProjectID.es.Connection.Name = this.es.Connection.Name;
                        this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
                        this._UpToProjectInfoByProjectID.Query.Where(this._UpToProjectInfoByProjectID.Query.ProejctInfoGUID == this.ProjectID);
                        this._UpToProjectInfoByProjectID.Query.Load();
                    }
                }

                return this._UpToProjectInfoByProjectID;
            }

            set
            {
                this.RemovePreSave("UpToProjectInfoByProjectID");

                bool changed = this._UpToProjectInfoByProjectID != value;

                if (value == null)
                {
                    this.ProjectID = null;
                    this._UpToProjectInfoByProjectID = null;
                }
                else
                {
                    // Setting a ProjectInfo writes its ProejctInfoGUID into ProjectID. Setting
                    // null clears ProjectID.
                    this.ProjectID = value.ProejctInfoGUID;
                    this._UpToProjectInfoByProjectID = value;
                    this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
                }
            
                if(changed)
                    this.OnPropertyChanged("UpToProjectInfoByProjectID");
            }
        }
        #endregion


        #region UpTo   FKSystems_TODOList - Many-To-One


        /// <summary>
        /// Many-To-One
        /// </summary>
        [XmlIgnore]
        public AldaVio.ProjectFile.DAL.Systems UpToSystemsByFKSystems
        {
            get
            {
                if (es.IsLazyLoadDisabled) return null;

                if(this._UpToSystemsByFKSystems == null)
                {
                    // Loads the Systems row whose SysNameGUID equals FKSystems, cached in the same
                    // way as the other parents.
                    if (this.FKSystems.HasValue)
                    {
                        this._UpToSystemsByFKSystems = new AldaVio.ProjectFile.DAL.Systems();
                        this._UpToSystemsByFKSystems.es.Connection.Name = this.es.Connection.Name;
                        this.SetPreSave("UpToSystemsByFKSystems", this._UpToSystemsByFKSystems);
                        this._UpToSystemsByFKSystems.Query.Where(this._UpToSystemsByFKSystems.Query.SysNameGUID == this.FKSystems);
                        this._UpToSystemsByFKSystems.Query.Load();
                    }
                }

                return this._UpToSystemsByFKSystems;
            }

            set
            {
                this.RemovePreSave("UpToSystemsByFKSystems");

                bool changed = this._UpToSystemsByFKSystems != value;

                if (value == null)
                {
                    this.FKSystems = null;
                    this._UpToSystemsByFKSystems = null;
                }
                else
                {
                    this.FKSystems = value.SysNameGUID;
                    this._UpToSystemsByFKSystems = value;
                    this.SetPreSave("UpToSystemsByFKSystems", this._UpToSystemsByFKSystems);
                }
            
                if(changed)
                    this.OnPropertyChanged("UpToSystemsByFKSystems");
            }
        }
        #endregion


        #region UpTo   FKWorkOrder_TODOList - Many-To-One


        /// <summary>
        /// Many-To-One
        /// </summary>
        [XmlIgnore]
        public AldaVio.ProjectFile.DAL.WorkOrder UpToWorkOrderByFKWorkOrder
        {
            get
            {
                if (es.IsLazyLoadDisabled) return null;

                if(this._UpToWorkOrderByFKWorkOrder == null)
                {
                    // Loads the WorkOrder row whose WorkOrderGUID equals FKWorkOrder. Returns null
                    // while FKWorkOrder is null or lazy loading is disabled.
                    if (this.FKWorkOrder.HasValue)
                    {
                        this._UpToWorkOrderByFKWorkOrder = new AldaVio.ProjectFile.DAL.WorkOrder();
                        this._UpToWorkOrderByFKWorkOrder.es.Connection.Name = this.es.Connection.Name;
                        this.SetPreSave("UpToWorkOrderByFKWorkOrder", this._UpToWorkOrderByFKWorkOrder);
                        this._UpToWorkOrderByFKWorkOrder.Query.Where(this._UpToWorkOrderByFKWorkOrder.Query.WorkOrderGUID == this.FKWorkOrder);
                        this._UpToWorkOrderByFKWorkOrder.Query.Load();
                    }
                }

                return this._UpToWorkOrderByFKWorkOrder;
            }

            set
            {
                this.RemovePreSave("UpToWorkOrderByFKWorkOrder");

                bool changed = this._UpToWorkOrderByFKWorkOrder != value;

                if (value == null)
                {
                    this.FKWorkOrder = null;
                    this._UpToWorkOrderByFKWorkOrder = null;
                }
                else
                {
                    this.FKWorkOrder = value.WorkOrderGUID;
                    this._UpToWorkOrderByFKWorkOrder = value;
                    this.SetPreSave("UpToWorkOrderByFKWorkOrder", this._UpToWorkOrderByFKWorkOrder);
                }
            
                if(changed)
                    this.OnPropertyChanged("UpToWorkOrderByFKWorkOrder");
            }
        }
        #endregion

        #region Save Extensions
        #region Save Up References

        /// <summary>
        /// Copies the key of every cached parent into its foreign key column so the saved row
        /// points at that parent's current key. Parents that were never read or assigned are
        /// skipped, and their columns keep whatever value they hold. For example, assigning a
        /// Cables and then changing its CableGUID before saving still stores the new CableGUID in
        /// FKCables.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
        // Deleted entities are skipped, so a delete never rewrites foreign key columns.
        if (!this.es.IsDeleted && this._UpToBOMMasterByFKBOMMaster != null)
        {
            this.FKBOMMaster = this._UpToBOMMasterByFKBOMMaster.BomMasterGUID;
        }

        if (!this.es.IsDeleted && this._UpToCablesByFKCables != null)
        {
            this.FKCables = this._UpToCablesByFKCables.CableGUID;
        }

        if (!this.es.IsDeleted && this._UpToCircuitsByFKCircuits != null)
        {
            this.FKCircuits = this._UpToCircuitsByFKCircuits.CktGUID;
        }

        if (!this.es.IsDeleted && this._UpToDrawingsByFKDrawings != null)
        {
            this.FKDrawings = this._UpToDrawingsByFKDrawings.DrawingGUID;
        }

        // ProjectID is refreshed from ProejctInfoGUID, matching the pairing used by the getter and
        // setter above.
        if (!this.es.IsDeleted && this._UpToProjectInfoByProjectID != null)
        {
            this.ProjectID = this._UpToProjectInfoByProjectID.ProejctInfoGUID;
        }

        if (!this.es.IsDeleted && this._UpToSystemsByFKSystems != null)
        {
            this.FKSystems = this._UpToSystemsByFKSystems.SysNameGUID;
        }

        // The last of the seven parents follows the same rule: refreshed only when cached and the
        // entity is not deleted.
        if (!this.es.IsDeleted && this._UpToWorkOrderByFKWorkOrder != null)
        {
            this.FKWorkOrder = this._UpToWorkOrderByFKWorkOrder.WorkOrderGUID;
        }

        }
        #endregion
        #endregion
    }

}
