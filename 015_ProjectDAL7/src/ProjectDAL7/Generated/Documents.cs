/*
 * Extends the Documents entity with delete tombstones, delete-by-key helpers, lazy many-to-one
 * parent navigation and a computed size column for data binding. Each of the eight parent getters
 * loads its parent once on first access, using a query filtered by the matching foreign key, and
 * caches it in a field. The getter then registers the parent under its property name with
 * SetPreSave. The setters keep the foreign key, the cached parent and that registration in step.
 * ApplyPreSaveKeys later copies each cached parent's current key back into its foreign key column.
 * MarkAsDeleted writes a tombstone to the owning collection before the base deletion runs.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, DataContract, XmlType("Documents"), KnownType(typeof(Documents))]
	[DebuggerDisplay("Data = {Debug}")]
	public partial class Documents : esDocuments
	{
		
		#region Constructor and Custom MarkAsDeleted
		/// <summary>
		/// Parameterless constructor; CreateInstance and both static Delete helpers build entities
		/// through it.
		/// </summary>
		public Documents() : base() { }
		
		/// <summary>
		/// A tombstone is written only when the entity belongs to a collection, so an entity
		/// deleted on its own, as in the static Delete helpers, leaves no tombstone row.
		/// </summary>
		public override void MarkAsDeleted()
		{
			DocumentsCollection myColl = (DocumentsCollection)this.GetCollection();
			if (myColl != null)
			{
				// The tombstone stores the deleted primary key, the local time of deletion and a
				// new random Guid as its own id, and is added to the collection's tombstone
				// collection.
				DocumentsTombstones entTomb = myColl.GetTombstonesCollection().AddNew();
				entTomb.DeletedDate = DateTime.Now;
				entTomb.DeletedPK = PKDoc;
				entTomb.Id = Guid.NewGuid();
			}   
			// The base call runs after the tombstone is recorded, so PKDoc is read before the
			// entity is flagged as deleted.
			base.MarkAsDeleted();
		}
		#endregion
		
		/// <summary>
		/// RootHidden makes the debugger show the array's items directly instead of nesting them
		/// under a Debug node; the class's DebuggerDisplay text also reads this property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		override protected esEntityDebuggerView[] Debug 
		{ 
			get
			{
				return base.Debug;
			}
		}
		
		/// <summary>
		/// Gives the framework a way to create new entities of this exact type, for example when
		/// filling a collection.
		/// </summary>
		override public esEntity CreateInstance()
		{
			return new Documents();
		}

		#region Static Quick Access Methods
		/// <summary>
		/// Deletes a row by key without loading it first: the entity carries only PKDoc,
		/// AcceptChanges makes it count as an existing unchanged row so MarkAsDeleted flags it for
		/// deletion, and Save sends the delete.
		/// </summary>
		static public void Delete(System.Guid pKDoc)
		{
			Documents obj = new Documents();
			obj.PKDoc = pKDoc;

			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same sequence as the other Delete overload, except that the given access type is passed
		/// through to Save.
		/// </summary>
		static public void Delete(System.Guid pKDoc, esSqlAccessType sqlAccessType)
		{
			Documents obj = new Documents();
			obj.PKDoc = pKDoc;

			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		
		#endregion
		
		/// <summary>
		/// Lets a Documents entity be passed wherever a DocumentsProxyStub is expected, by wrapping
		/// it in a new stub.
		/// </summary>
		static public implicit operator AldaVio.ProjectFile.DAL.DocumentsProxyStub (Documents entity)
		{
			return new AldaVio.ProjectFile.DAL.DocumentsProxyStub(entity);
		}
		
		 		
		#region Updated
		#region UpToBOMMasterByFKBOMMaster - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public BOMMaster UpToBOMMasterByFKBOMMaster
		{
			// Returns null whenever lazy loading is disabled, even if a parent is already cached.
			// Otherwise, the first read with FKBOMMaster set creates the parent, loads it by
			// BomMasterGUID and caches it; later reads return that cached object even if
			// FKBOMMaster has changed since.
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(this._UpToBOMMasterByFKBOMMaster == null && FKBOMMaster != null)
				{
					this._UpToBOMMasterByFKBOMMaster = new BOMMaster();
					// The parent uses the same named connection as this entity, so the lookup runs
					// against the same database.
					this._UpToBOMMasterByFKBOMMaster.es.Connection.Name = this.es.Connection.Name;
					// The parent is registered with SetPreSave before it is loaded, under the same
					// name the setter and RemovePreSave use.
					this.SetPreSave("UpToBOMMasterByFKBOMMaster", this._UpToBOMMasterByFKBOMMaster);
					this._UpToBOMMasterByFKBOMMaster.Query.Where(this._UpToBOMMasterByFKBOMMaster.Query.BomMasterGUID == this.FKBOMMaster);
					this._UpToBOMMasterByFKBOMMaster.Query.Load();
				}
				
				return this._UpToBOMMasterByFKBOMMaster;
			}
			
			// Drops any earlier registration first. Null clears both the foreign key and the
			// cache; a parent copies its BomMasterGUID into FKBOMMaster and is registered again.
			// The change notification fires only when the new value differs from the cached one by
			// the != operator.
			set
			{
				this.RemovePreSave("UpToBOMMasterByFKBOMMaster");
				
				bool changed = this._UpToBOMMasterByFKBOMMaster != value;

				if(value == null)
				{
					this.FKBOMMaster = null;
					this._UpToBOMMasterByFKBOMMaster = null;
				}
				else
				{
					this.FKBOMMaster = value.BomMasterGUID;
					this._UpToBOMMasterByFKBOMMaster = value;
					this.SetPreSave("UpToBOMMasterByFKBOMMaster", this._UpToBOMMasterByFKBOMMaster);
				}
				
				if (changed)
				{
					this.OnPropertyChanged("UpToBOMMasterByFKBOMMaster");
				}
			}
		}
		#endregion
		
		#region UpToCablesByFKCables - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public Cables UpToCablesByFKCables
		{
			get
			{
				// Same lazy-load pattern as the BOMMaster relation, matching Cables.CableGUID
				// against FKCables.
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(this._UpToCablesByFKCables == null && FKCables != null)
				{
					this._UpToCablesByFKCables = new Cables();
					this._UpToCablesByFKCables.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToCablesByFKCables", this._UpToCablesByFKCables);
					this._UpToCablesByFKCables.Query.Where(this._UpToCablesByFKCables.Query.CableGUID == this.FKCables);
					this._UpToCablesByFKCables.Query.Load();
				}
				
				return this._UpToCablesByFKCables;
			}
			
			set
			{
				// Assigning a Cables parent copies its CableGUID into FKCables; assigning null
				// clears FKCables.
				this.RemovePreSave("UpToCablesByFKCables");
				
				bool changed = this._UpToCablesByFKCables != value;

				if(value == null)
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
				
				if (changed)
				{
					this.OnPropertyChanged("UpToCablesByFKCables");
				}
			}
		}
		#endregion
		
		#region UpToCircuitsByFKCircuits - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public Circuits UpToCircuitsByFKCircuits
		{
			get
			{
				// Same lazy-load pattern, matching Circuits.CktGUID against FKCircuits.
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(this._UpToCircuitsByFKCircuits == null && FKCircuits != null)
				{
					this._UpToCircuitsByFKCircuits = new Circuits();
					this._UpToCircuitsByFKCircuits.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToCircuitsByFKCircuits", this._UpToCircuitsByFKCircuits);
					this._UpToCircuitsByFKCircuits.Query.Where(this._UpToCircuitsByFKCircuits.Query.CktGUID == this.FKCircuits);
					this._UpToCircuitsByFKCircuits.Query.Load();
				}
				
				return this._UpToCircuitsByFKCircuits;
			}
			
			set
			{
				this.RemovePreSave("UpToCircuitsByFKCircuits");
				
				bool changed = this._UpToCircuitsByFKCircuits != value;

				if(value == null)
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
				
				if (changed)
				{
					this.OnPropertyChanged("UpToCircuitsByFKCircuits");
				}
			}
		}
		#endregion
		
		#region UpToCustomersByFKCustomers - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public Customers UpToCustomersByFKCustomers
		{
			get
			{
				// Same lazy-load pattern, but the parent key column here is Customers.Id rather
				// than a GUID-named column.
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(this._UpToCustomersByFKCustomers == null && FKCustomers != null)
				{
					this._UpToCustomersByFKCustomers = new Customers();
					this._UpToCustomersByFKCustomers.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToCustomersByFKCustomers", this._UpToCustomersByFKCustomers);
					this._UpToCustomersByFKCustomers.Query.Where(this._UpToCustomersByFKCustomers.Query.Id == this.FKCustomers);
					this._UpToCustomersByFKCustomers.Query.Load();
				}
				
				return this._UpToCustomersByFKCustomers;
			}
			
			set
			{
				this.RemovePreSave("UpToCustomersByFKCustomers");
				
				bool changed = this._UpToCustomersByFKCustomers != value;

				if(value == null)
				{
					this.FKCustomers = null;
					this._UpToCustomersByFKCustomers = null;
				}
				else
				{
					// FKCustomers takes the customer's Id value.
					this.FKCustomers = value.Id;
					this._UpToCustomersByFKCustomers = value;
					this.SetPreSave("UpToCustomersByFKCustomers", this._UpToCustomersByFKCustomers);
				}
				
				if (changed)
				{
					this.OnPropertyChanged("UpToCustomersByFKCustomers");
				}
			}
		}
		#endregion
		
		#region UpToNamedPathsByFKNamedPaths - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public NamedPaths UpToNamedPathsByFKNamedPaths
		{
			get
			{
				// Same lazy-load pattern, matching NamedPaths.NamedPathGUID against FKNamedPaths.
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(this._UpToNamedPathsByFKNamedPaths == null && FKNamedPaths != null)
				{
					this._UpToNamedPathsByFKNamedPaths = new NamedPaths();
					this._UpToNamedPathsByFKNamedPaths.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToNamedPathsByFKNamedPaths", this._UpToNamedPathsByFKNamedPaths);
					this._UpToNamedPathsByFKNamedPaths.Query.Where(this._UpToNamedPathsByFKNamedPaths.Query.NamedPathGUID == this.FKNamedPaths);
					this._UpToNamedPathsByFKNamedPaths.Query.Load();
				}
				
				return this._UpToNamedPathsByFKNamedPaths;
			}
			
			set
			{
				this.RemovePreSave("UpToNamedPathsByFKNamedPaths");
				
				bool changed = this._UpToNamedPathsByFKNamedPaths != value;

				if(value == null)
				{
					this.FKNamedPaths = null;
					this._UpToNamedPathsByFKNamedPaths = null;
				}
				else
				{
					this.FKNamedPaths = value.NamedPathGUID;
					this._UpToNamedPathsByFKNamedPaths = value;
					this.SetPreSave("UpToNamedPathsByFKNamedPaths", this._UpToNamedPathsByFKNamedPaths);
				}
				
				if (changed)
				{
					this.OnPropertyChanged("UpToNamedPathsByFKNamedPaths");
				}
			}
		}
		#endregion
		
		#region UpToSalesMasterDataByFKSalesMasterData - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public SalesMasterData UpToSalesMasterDataByFKSalesMasterData
		{
			get
			{
				// Same lazy-load pattern, matching SalesMasterData.SalesMasterGUID against
				// FKSalesMasterData.
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(this._UpToSalesMasterDataByFKSalesMasterData == null && FKSalesMasterData != null)
				{
					this._UpToSalesMasterDataByFKSalesMasterData = new SalesMasterData();
					this._UpToSalesMasterDataByFKSalesMasterData.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToSalesMasterDataByFKSalesMasterData", this._UpToSalesMasterDataByFKSalesMasterData);
					this._UpToSalesMasterDataByFKSalesMasterData.Query.Where(this._UpToSalesMasterDataByFKSalesMasterData.Query.SalesMasterGUID == this.FKSalesMasterData);
					this._UpToSalesMasterDataByFKSalesMasterData.Query.Load();
				}
				
				return this._UpToSalesMasterDataByFKSalesMasterData;
			}
			
			set
			{
				this.RemovePreSave("UpToSalesMasterDataByFKSalesMasterData");
				
				bool changed = this._UpToSalesMasterDataByFKSalesMasterData != value;

				if(value == null)
				{
					this.FKSalesMasterData = null;
					this._UpToSalesMasterDataByFKSalesMasterData = null;
				}
				else
				{
					this.FKSalesMasterData = value.SalesMasterGUID;
					this._UpToSalesMasterDataByFKSalesMasterData = value;
					this.SetPreSave("UpToSalesMasterDataByFKSalesMasterData", this._UpToSalesMasterDataByFKSalesMasterData);
				}
				
				if (changed)
				{
					this.OnPropertyChanged("UpToSalesMasterDataByFKSalesMasterData");
				}
			}
		}
		#endregion
		
		#region UpToSystemsByFKSystems - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public Systems UpToSystemsByFKSystems
		{
			get
			{
				// Same lazy-load pattern, matching Systems.SysNameGUID against FKSystems.
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(this._UpToSystemsByFKSystems == null && FKSystems != null)
				{
					this._UpToSystemsByFKSystems = new Systems();
					this._UpToSystemsByFKSystems.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToSystemsByFKSystems", this._UpToSystemsByFKSystems);
					this._UpToSystemsByFKSystems.Query.Where(this._UpToSystemsByFKSystems.Query.SysNameGUID == this.FKSystems);
					this._UpToSystemsByFKSystems.Query.Load();
				}
				
				return this._UpToSystemsByFKSystems;
			}
			
			set
			{
				this.RemovePreSave("UpToSystemsByFKSystems");
				
				bool changed = this._UpToSystemsByFKSystems != value;

				if(value == null)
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
				
				if (changed)
				{
					this.OnPropertyChanged("UpToSystemsByFKSystems");
				}
			}
		}
		#endregion
		
		#region UpToWorkOrderByFKWorkOrder - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public WorkOrder UpToWorkOrderByFKWorkOrder
		{
			get
			{
				// Same lazy-load pattern, matching WorkOrder.WorkOrderGUID against FKWorkOrder.
				if(this.es.IsLazyLoadDisabled) return null;
				
				if(this._UpToWorkOrderByFKWorkOrder == null && FKWorkOrder != null)
				{
					this._UpToWorkOrderByFKWorkOrder = new WorkOrder();
					this._UpToWorkOrderByFKWorkOrder.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToWorkOrderByFKWorkOrder", this._UpToWorkOrderByFKWorkOrder);
					this._UpToWorkOrderByFKWorkOrder.Query.Where(this._UpToWorkOrderByFKWorkOrder.Query.WorkOrderGUID == this.FKWorkOrder);
					this._UpToWorkOrderByFKWorkOrder.Query.Load();
				}
				
				return this._UpToWorkOrderByFKWorkOrder;
			}
			
			set
			{
				// Setter follows the same rules as the other relations: deregister, update the key
				// and the cache, re-register, then notify only on change.
				this.RemovePreSave("UpToWorkOrderByFKWorkOrder");
				
				bool changed = this._UpToWorkOrderByFKWorkOrder != value;

				if(value == null)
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
				
				if (changed)
				{
					this.OnPropertyChanged("UpToWorkOrderByFKWorkOrder");
				}
			}
		}
		#endregion
		
		/// <summary>
		/// For each cached parent, overwrites the foreign key with that parent's key as it stands
		/// now, not the value copied when the parent was assigned or loaded. Deleted entities are
		/// skipped, and relations that were never read or set keep their stored key.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// The IsDeleted check is repeated for each relation. A parent is cached only after a
			// getter load or a non-null assignment.
			if(!this.es.IsDeleted && this._UpToBOMMasterByFKBOMMaster != null)
			{
				this.FKBOMMaster = this._UpToBOMMasterByFKBOMMaster.BomMasterGUID;
			}
			if(!this.es.IsDeleted && this._UpToCablesByFKCables != null)
			{
				this.FKCables = this._UpToCablesByFKCables.CableGUID;
			}
			if(!this.es.IsDeleted && this._UpToCircuitsByFKCircuits != null)
			{
				this.FKCircuits = this._UpToCircuitsByFKCircuits.CktGUID;
			}
			if(!this.es.IsDeleted && this._UpToCustomersByFKCustomers != null)
			{
				this.FKCustomers = this._UpToCustomersByFKCustomers.Id;
			}
			if(!this.es.IsDeleted && this._UpToNamedPathsByFKNamedPaths != null)
			{
				this.FKNamedPaths = this._UpToNamedPathsByFKNamedPaths.NamedPathGUID;
			}
			if(!this.es.IsDeleted && this._UpToSalesMasterDataByFKSalesMasterData != null)
			{
				this.FKSalesMasterData = this._UpToSalesMasterDataByFKSalesMasterData.SalesMasterGUID;
			}
			if(!this.es.IsDeleted && this._UpToSystemsByFKSystems != null)
			{
				this.FKSystems = this._UpToSystemsByFKSystems.SysNameGUID;
			}
			if(!this.es.IsDeleted && this._UpToWorkOrderByFKWorkOrder != null)
			{
				this.FKWorkOrder = this._UpToWorkOrderByFKWorkOrder.WorkOrderGUID;
			}
		}
		#endregion
		
		/// <summary>
		/// Reports the blob size in kilobytes of 1000 bytes, using integer division that rounds
		/// down. For example, 1536 bytes gives "1 KB" and 999 bytes gives "0 KB"; a null or empty
		/// blob also gives "0 KB".
		/// </summary>
		public string DocumentSize
		{
			get
			{
				if (DocumentBlob == null)
					return "0 KB";
					
				if (DocumentBlob.Length > 0)
					return (DocumentBlob.Length / 1000).ToString() + " KB";
				else
					return "0 KB";
			}
		}

		/// <summary>
		/// Adds DocumentSize to the entity's bindable properties as a string, so bound views can
		/// list it next to the table columns; it is the only extra property added here.
		/// </summary>
		protected override List<esPropertyDescriptor> GetLocalBindingProperties()
		{
			// create the list for override and extension
			List<esPropertyDescriptor> propDescList = new List<esPropertyDescriptor>();

			propDescList.Add(new esPropertyDescriptor(this, "DocumentSize", typeof(string)));

			return propDescList;
		}

	}
}
