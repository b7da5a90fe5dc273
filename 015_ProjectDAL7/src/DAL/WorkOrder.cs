using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The navigation properties below are marked XmlIgnore, so XML serialization writes only the
	/// entity's own columns and never triggers lazy loads.
	/// </summary>
	[Serializable]
	[XmlType("WorkOrder")]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(WorkOrder))]
	public class WorkOrder : esWorkOrder
	{
		#region Constructor


        public WorkOrder()
        {
            // All twelve UserBool flags are assigned false here, so a new work order holds
            // explicit false values instead of leaving them unset.
            this.UserBool1       = false;
            this.UserBool2       = false;
            this.UserBool3       = false;
            this.UserBool4       = false;
            this.UserBool5       = false;
            this.UserBool6       = false;
            this.UserBool7       = false;
            this.UserBool8       = false;
            this.UserBool9       = false;
            this.UserBool10      = false;
            this.UserBool11      = false;
            this.UserBool12      = false;
        }
		#endregion

        #region MarkAsDeleted, Dirty


        /// <summary>
        /// The explicit cast throws if the owning collection is not a WorkOrderCollection. When
        /// GetCollection returns null, for an entity standing alone, no tombstone is written and
        /// only the base delete marking happens.
        /// </summary>
        public override void MarkAsDeleted()
        {
            DAL.WorkOrderCollection collection = (DAL.WorkOrderCollection)this.GetCollection();
            if (collection != null)
            {
                // The tombstone is added to the owning collection's tombstone collection, so it is
                // kept together with that collection.
                WorkOrderTombstones tombstone = collection.GetTombstonesCollection().AddNew();
                // DateTime.Now is local machine time, not UTC.
                tombstone.DeletedDate = System.DateTime.Now;
                // The tombstone records the deleted work order's key in DeletedPK and gets its own
                // new Guid as Id.
                tombstone.DeletedPK = this.WorkOrderGUID;
                tombstone.Id = Guid.NewGuid();
            }
            base.MarkAsDeleted();
        }

		/// <summary>
		/// RootHidden makes the debugger show the base view's entries directly, which the
		/// class-level DebuggerDisplay also reads through Debug.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
        {
			get { return base.Debug; }
		}
        #endregion
 
		
		/// <summary>
		/// Returning the derived type means instances the framework creates also get the
		/// constructor's UserBool defaults.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new WorkOrder();
		}
		
		
		#region Static Quick Access Methods

		/// <summary>
		/// Deletes by key without loading the row first. AcceptChanges moves the stub out of the
		/// added state, so MarkAsDeleted treats it as an existing row and Save issues a delete for
		/// that key.
		/// </summary>
		static public void Delete(System.Guid workOrderGUID)
		{
			WorkOrder entity = new WorkOrder();
			entity.WorkOrderGUID = workOrderGUID;
			entity.AcceptChanges();
            entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same as the overload above, except that sqlAccessType is passed to Save to choose how
		/// the delete statement is executed.
		/// </summary>
		static public void Delete(System.Guid workOrderGUID, esSqlAccessType sqlAccessType)
		{
			WorkOrder entity = new WorkOrder();
			entity.WorkOrderGUID = workOrderGUID;
			entity.AcceptChanges();
            entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#region esDefault

		/// <summary>
		/// Implicit conversion that wraps the entity in a new WorkOrderProxyStub, so a WorkOrder
		/// can be passed wherever the stub type is expected.
		/// </summary>
		public static implicit operator AldaVio.ProjectFile.DAL.WorkOrderProxyStub(WorkOrder entity)
		{
			return new AldaVio.ProjectFile.DAL.WorkOrderProxyStub(entity);
		}

		#endregion
		
		#region Query Logic
		

		#region DocumentsCollectionByFKWorkOrder - Delegate
		/// <summary>
		/// A new map is built on every read. It pairs the child column FK_WorkOrder with the parent
		/// column WorkOrderGUID as a single-column key.
		/// </summary>
		static public esPrefetchMap Prefetch_DocumentsCollectionByFKWorkOrder
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = DocumentsCollectionByFKWorkOrder_Delegate;
				map.PropertyName = "DocumentsCollectionByFKWorkOrder";
				map.MyColumnName = "FK_WorkOrder";
				map.ParentColumnName = "WorkOrderGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Builds one link of a prefetch join chain. The child query is reused from data.You, or
		/// created with a fresh alias on the first level, and becomes Root if none exists. The join
		/// to a new WorkOrder alias is added to Root, and that parent query is left in data.You for
		/// the next level to join from.
		/// </summary>
		static private void DocumentsCollectionByFKWorkOrder_Delegate(esPrefetchParameters data)
		{
			WorkOrderQuery parent = new WorkOrderQuery(data.NextAlias());
			DocumentsQuery me = data.You != null ? data.You as DocumentsQuery : new DocumentsQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}
			
            data.Root.InnerJoin(parent).On(parent.WorkOrderGUID == me.FKWorkOrder);
			data.You = parent;
		}
		#endregion

        [XmlIgnore]
        public DAL.DocumentsCollection DocumentsCollectionByFKWorkOrder
        {
            get
            {
                // The collection is created only once. It shares this entity's connection name and
                // is registered for post-save under the property name; the setter undoes that
                // registration.
                if(this._DocumentsCollectionByFKWorkOrder == null)
                {
                    this._DocumentsCollectionByFKWorkOrder = new DAL.DocumentsCollection();
                    this._DocumentsCollectionByFKWorkOrder.es.Connection.Name = this.es.Connection.Name;
                    this.SetPostSave("DocumentsCollectionByFKWorkOrder", this._DocumentsCollectionByFKWorkOrder);
                
					// 1:M
					if (this.WorkOrderGUID != null)
					{
                        // With lazy loading disabled the collection stays empty, but it still gets
                        // the foreign-key hookup below, so rows added to it will point at this
                        // work order.
                        if(!this.es.IsLazyLoadDisabled)
                        {
                            this._DocumentsCollectionByFKWorkOrder.Query.Where(this._DocumentsCollectionByFKWorkOrder.Query.FKWorkOrder == this.WorkOrderGUID);
   						    this._DocumentsCollectionByFKWorkOrder.Query.Load();
                        }
					    
					    // Auto-hookup Foreign Keys
						this._DocumentsCollectionByFKWorkOrder.fks.Add(DocumentsMetadata.ColumnNames.FKWorkOrder, this.WorkOrderGUID);
					}
                }

                return this._DocumentsCollectionByFKWorkOrder;
            }
			
			// Only null is accepted; any other value throws. Assigning null drops the cached
			// collection and its post-save entry so the next get rebuilds it. PropertyChanged
			// fires only if a collection had been cached.
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				if (this._DocumentsCollectionByFKWorkOrder != null) 
				{ 
					this.RemovePostSave("DocumentsCollectionByFKWorkOrder"); 
					this._DocumentsCollectionByFKWorkOrder = null;
					
					this.OnPropertyChanged("DocumentsCollectionByFKWorkOrder");
				} 
			} 			
        }

		#region TodoListCollectionByFKWorkOrder - Delegate
		static public esPrefetchMap Prefetch_TodoListCollectionByFKWorkOrder
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = TodoListCollectionByFKWorkOrder_Delegate;
				map.PropertyName = "TodoListCollectionByFKWorkOrder";
				map.MyColumnName = "FK_WorkOrder";
				map.ParentColumnName = "WorkOrderGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void TodoListCollectionByFKWorkOrder_Delegate(esPrefetchParameters data)
		{
			WorkOrderQuery parent = new WorkOrderQuery(data.NextAlias());
			TodoListQuery me = data.You != null ? data.You as TodoListQuery : new TodoListQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}
			
            data.Root.InnerJoin(parent).On(parent.WorkOrderGUID == me.FKWorkOrder);
			data.You = parent;
		}
		#endregion

        [XmlIgnore]
        public DAL.TodoListCollection TodoListCollectionByFKWorkOrder
        {
            get
            {
                if(this._TodoListCollectionByFKWorkOrder == null)
                {
                    this._TodoListCollectionByFKWorkOrder = new DAL.TodoListCollection();
                    this._TodoListCollectionByFKWorkOrder.es.Connection.Name = this.es.Connection.Name;
                    this.SetPostSave("TodoListCollectionByFKWorkOrder", this._TodoListCollectionByFKWorkOrder);
                
					// 1:M
					if (this.WorkOrderGUID != null)
					{
                        if(!this.es.IsLazyLoadDisabled)
                        {
                            this._TodoListCollectionByFKWorkOrder.Query.Where(this._TodoListCollectionByFKWorkOrder.Query.FKWorkOrder == this.WorkOrderGUID);
   						    this._TodoListCollectionByFKWorkOrder.Query.Load();
                        }
					    
					    // Auto-hookup Foreign Keys
						this._TodoListCollectionByFKWorkOrder.fks.Add(TodoListMetadata.ColumnNames.FKWorkOrder, this.WorkOrderGUID);
					}
                }

                return this._TodoListCollectionByFKWorkOrder;
            }
			
			set
			{
				// Same null-only reset rule as the Documents setter.
				if(value != null) throw new Exception("'value' Must be null");
				if (this._TodoListCollectionByFKWorkOrder != null) 
				{ 
					this.RemovePostSave("TodoListCollectionByFKWorkOrder"); 
					this._TodoListCollectionByFKWorkOrder = null;
					
					this.OnPropertyChanged("TodoListCollectionByFKWorkOrder");
				} 
			} 			
        }

		#region WorkOrderDetailCollectionByFKWorkOrder - Delegate
		/// <summary>
		/// Prefetch map for WorkOrderDetail children, keyed the same way as the other two maps.
		/// </summary>
		static public esPrefetchMap Prefetch_WorkOrderDetailCollectionByFKWorkOrder
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = WorkOrderDetailCollectionByFKWorkOrder_Delegate;
				map.PropertyName = "WorkOrderDetailCollectionByFKWorkOrder";
				map.MyColumnName = "FK_WorkOrder";
				map.ParentColumnName = "WorkOrderGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Same join-chain step, using a WorkOrderDetailQuery as the child side.
		/// </summary>
		static private void WorkOrderDetailCollectionByFKWorkOrder_Delegate(esPrefetchParameters data)
		{
			WorkOrderQuery parent = new WorkOrderQuery(data.NextAlias());
			WorkOrderDetailQuery me = data.You != null ? data.You as WorkOrderDetailQuery : new WorkOrderDetailQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}
			
            data.Root.InnerJoin(parent).On(parent.WorkOrderGUID == me.FKWorkOrder);
			data.You = parent;
		}
		#endregion

        [XmlIgnore]
        public DAL.WorkOrderDetailCollection WorkOrderDetailCollectionByFKWorkOrder
        {
            get
            {
                // Lazy WorkOrderDetail collection, built the same way as the other two child
                // collections.
                if(this._WorkOrderDetailCollectionByFKWorkOrder == null)
                {
                    this._WorkOrderDetailCollectionByFKWorkOrder = new DAL.WorkOrderDetailCollection();
                    this._WorkOrderDetailCollectionByFKWorkOrder.es.Connection.Name = this.es.Connection.Name;
                    this.SetPostSave("WorkOrderDetailCollectionByFKWorkOrder", this._WorkOrderDetailCollectionByFKWorkOrder);
                
					// 1:M
					if (this.WorkOrderGUID != null)
					{
                        if(!this.es.IsLazyLoadDisabled)
                        {
                            this._WorkOrderDetailCollectionByFKWorkOrder.Query.Where(this._WorkOrderDetailCollectionByFKWorkOrder.Query.FKWorkOrder == this.WorkOrderGUID);
   						    this._WorkOrderDetailCollectionByFKWorkOrder.Query.Load();
                        }
					    
					    // Auto-hookup Foreign Keys
						this._WorkOrderDetailCollectionByFKWorkOrder.fks.Add(WorkOrderDetailMetadata.ColumnNames.FKWorkOrder, this.WorkOrderGUID);
					}
                }

                return this._WorkOrderDetailCollectionByFKWorkOrder;
            }
			
			set
			{
				// Same null-only reset rule as the other collection setters.
				if(value != null) throw new Exception("'value' Must be null");
				if (this._WorkOrderDetailCollectionByFKWorkOrder != null) 
				{ 
					this.RemovePostSave("WorkOrderDetailCollectionByFKWorkOrder"); 
					this._WorkOrderDetailCollectionByFKWorkOrder = null;
					
					this.OnPropertyChanged("WorkOrderDetailCollectionByFKWorkOrder");
				} 
			} 			
        }

		[ XmlIgnore]
		public DAL.Customers UpToCustomersByFKCustomer
		{
			get
			{
                // While lazy loading is disabled this returns null even if a customer was assigned
                // through the setter and is cached.
                if(this.es.IsLazyLoadDisabled) return null;
                
				// Nothing is loaded when FKCustomer is null. Once loaded, the customer is
				// registered for pre-save so it can be saved before this work order.
				if(this._UpToCustomersByFKCustomer == null && FKCustomer != null)
				{
                    this._UpToCustomersByFKCustomer = new DAL.Customers();
                    this._UpToCustomersByFKCustomer.es.Connection.Name = this.es.Connection.Name;
                    this.SetPreSave("UpToCustomersByFKCustomer", this._UpToCustomersByFKCustomer);

					this._UpToCustomersByFKCustomer.Query.Where(this._UpToCustomersByFKCustomer.Query.Id == this.FKCustomer);
					this._UpToCustomersByFKCustomer.Query.Load();
				}
				
				return this._UpToCustomersByFKCustomer;
			}
			
			set
			{
				// The old pre-save entry is removed first, so at most one customer is registered
				// at a time.
				this.RemovePreSave("UpToCustomersByFKCustomer");
				
				// This is a reference comparison. Assigning the same instance again re-copies Id
				// into FKCustomer but raises no PropertyChanged.
				bool performDeepLoad = (this._UpToCustomersByFKCustomer != value);
				
				if(value == null)
				{
					// Clearing the parent also clears the foreign key column.
					this.FKCustomer = null;
					this._UpToCustomersByFKCustomer = null;
				}
				else
				{
					this.FKCustomer = value.Id;
					this._UpToCustomersByFKCustomer = value;
					this.SetPreSave("UpToCustomersByFKCustomer", this._UpToCustomersByFKCustomer);
				}
				
				if(performDeepLoad)
				{
					this.OnPropertyChanged("UpToCustomersByFKCustomer");
				}
			}
		}
		
		[ XmlIgnore]
		public DAL.ProjectInfo UpToProjectInfoByFKProjectGUID
		{
			get
			{
                // Same lazy rule as the customer property: null whenever lazy loading is disabled.
                if(this.es.IsLazyLoadDisabled) return null;
                
				// Loads the ProjectInfo whose ProejctInfoGUID equals FKProjectGUID, only when that
				// key is set and nothing is cached.
				if(this._UpToProjectInfoByFKProjectGUID == null && FKProjectGUID != null)
				{
                    this._UpToProjectInfoByFKProjectGUID = new DAL.ProjectInfo();
                    this._UpToProjectInfoByFKProjectGUID.es.Connection.Name = this.es.Connection.Name;
                    this.SetPreSave("UpToProjectInfoByFKProjectGUID", this._UpToProjectInfoByFKProjectGUID);

					this._UpToProjectInfoByFKProjectGUID.Query.Where(this._UpToProjectInfoByFKProjectGUID.Query.ProejctInfoGUID == this.FKProjectGUID);
					this._UpToProjectInfoByFKProjectGUID.Query.Load();
				}
				
				return this._UpToProjectInfoByFKProjectGUID;
			}
			
			set
			{
				// Mirrors the customer setter. FKProjectGUID follows the assigned entity's
				// ProejctInfoGUID, or becomes null when the entity is cleared.
				this.RemovePreSave("UpToProjectInfoByFKProjectGUID");
				
				bool performDeepLoad = (this._UpToProjectInfoByFKProjectGUID != value);
				
				if(value == null)
				{
					this.FKProjectGUID = null;
					this._UpToProjectInfoByFKProjectGUID = null;
				}
				else
				{
					this.FKProjectGUID = value.ProejctInfoGUID;
					this._UpToProjectInfoByFKProjectGUID = value;
					this.SetPreSave("UpToProjectInfoByFKProjectGUID", this._UpToProjectInfoByFKProjectGUID);
				}
				
				if(performDeepLoad)
				{
					this.OnPropertyChanged("UpToProjectInfoByFKProjectGUID");
				}
			}
		}
		
		#endregion
		
		#region Used internally by the entity's hierarchical properties

        /// <summary>
        /// Maps a property name to its collection by calling the getter, so this can create and,
        /// unless lazy loading is off, load it. Unknown names return null.
        /// </summary>
        protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
        {
            esEntityCollectionBase coll = null;

            switch (name)
            {
                case "DocumentsCollectionByFKWorkOrder":
                    coll = this.DocumentsCollectionByFKWorkOrder;
                    break;
                case "TodoListCollectionByFKWorkOrder":
                    coll = this.TodoListCollectionByFKWorkOrder;
                    break;
                case "WorkOrderDetailCollectionByFKWorkOrder":
                    coll = this.WorkOrderDetailCollectionByFKWorkOrder;
                    break;
            }

            return coll;
        }

		/// <summary>
		/// Builds a new list on each call, describing the three child collections with their
		/// collection type and a blank item instance. Building it does not touch the cached fields.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			props.Add(new esPropertyDescriptor(this, "DocumentsCollectionByFKWorkOrder", typeof(DAL.DocumentsCollection), new Documents()));
			props.Add(new esPropertyDescriptor(this, "TodoListCollectionByFKWorkOrder", typeof(DAL.TodoListCollection), new TodoList()));
			props.Add(new esPropertyDescriptor(this, "WorkOrderDetailCollectionByFKWorkOrder", typeof(DAL.WorkOrderDetailCollection), new WorkOrderDetail()));
		
			return props;
		}
		#endregion
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows. Copying the parent's key after it is saved keeps
			// FKCustomer in step with a key the parent got during that save.
			if(!this.es.IsDeleted && this._UpToCustomersByFKCustomer != null)
			{
				this.FKCustomer = this._UpToCustomersByFKCustomer.Id;
			}
			if(!this.es.IsDeleted && this._UpToProjectInfoByFKProjectGUID != null)
			{
				this.FKProjectGUID = this._UpToProjectInfoByFKProjectGUID.ProejctInfoGUID;
			}
		}
		
		private void Apply(esEntityCollectionBase coll, string key, object value)
		{
			foreach (esEntity e in coll)
			{
				// Only apply an AddNew, don't touch a loaded item
				if (e.es.IsAdded)
				{
					// Rows that are loaded or only modified keep their existing foreign key value.
					e.SetProperty(key, value);
				}
			}
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Only collections that have been accessed, and so cached, are updated. A child
			// collection that was never read is left alone.
			if(this._DocumentsCollectionByFKWorkOrder != null)
			{
				Apply(this._DocumentsCollectionByFKWorkOrder, "FKWorkOrder", this.WorkOrderGUID);
			}
			if(this._TodoListCollectionByFKWorkOrder != null)
			{
				Apply(this._TodoListCollectionByFKWorkOrder, "FKWorkOrder", this.WorkOrderGUID);
			}
			if(this._WorkOrderDetailCollectionByFKWorkOrder != null)
			{
				Apply(this._WorkOrderDetailCollectionByFKWorkOrder, "FKWorkOrder", this.WorkOrderGUID);
			}
		}

		/// <summary>
		/// Caches for the lazy child collections. Null means not yet created, and the setters
		/// return a field to null to force a rebuild.
		/// </summary>
		private DocumentsCollection _DocumentsCollectionByFKWorkOrder;
		private TodoListCollection _TodoListCollectionByFKWorkOrder;
		private WorkOrderDetailCollection _WorkOrderDetailCollectionByFKWorkOrder;
	}
}
