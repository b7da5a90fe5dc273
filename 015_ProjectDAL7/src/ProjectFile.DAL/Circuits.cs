using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Entity class for one Circuits row; it is serializable, a data contract and an XML type, and
	/// the debugger display is built from the Debug property.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract, KnownType(typeof(Circuits))]
	[XmlType("Circuits")]

	public class Circuits : esCircuits
	{
  		
		/// <summary>
		/// Sets all twelve UserBool flags to false, so a freshly created row starts with definite
		/// values for them rather than unset ones.
		/// </summary>
		public Circuits()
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
		/// Records a tombstone for this row in the owning collection, then marks it as deleted.
		/// </summary>
		public override void MarkAsDeleted()
		{
			
			// A tombstone is only written when this entity sits in a CircuitsCollection; a
			// standalone entity skips straight to the base deletion.
			var coll= (CircuitsCollection)this.GetCollection();
			if (coll != null)
			{
                // The tombstone row goes into the collection's tombstone collection, so it is
                // persisted alongside whatever saves that collection, not by this call.
                var tsc = coll.GetTombstonesCollection();
                var ts = tsc.AddNew();

                // Each tombstone stores local time, the deleted CktGUID and its own new Guid as
                // Id, so deleting two rows gives two distinct tombstones.
                ts.DeletedDate = DateTime.Now;
                ts.DeletedPK = this.CktGUID;
                ts.Id = Guid.NewGuid();
            }
            
			// The base call runs after the tombstone is queued, so the row is still readable while
			// its key is copied.
			base.MarkAsDeleted();
		}
		
		/// <summary>
		/// RootHidden makes the debugger show the base entries directly instead of nesting them
		/// under a Debug node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Lets the framework create new rows of this concrete type, so they get the constructor
		/// defaults above.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new Circuits();
		}
		
		
		
		/// <summary>
		/// Deletes a row from the 'Circuits' table through a static method.
		/// </summary>
		/// <param name="cktGUID">CktGUID</param>
		public static void Delete(System.Guid cktGUID)
		{
			// Builds a throwaway entity carrying only the key; no other columns are loaded.
			Circuits obj = new Circuits();
			obj.CktGUID = cktGUID;
			// AcceptChanges puts the key-only object into an unchanged state, so the MarkAsDeleted
			// and Save that follow delete the row with this key instead of treating it as a new
			// insert. Since the object belongs to no collection, no tombstone is recorded.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Deletes a row from the 'Circuits' table through a static method
		/// using the database connection specified in the 'esSqlAccessType'.
		/// </summary>
		/// <param name="cktGUID">CktGUID</param>
		/// <param name="sqlAccessType">An enum that indicates if you wish to access the database directly, or through a stored procedure</param>
		public static void Delete(System.Guid cktGUID, esSqlAccessType sqlAccessType)
		{
			// Same steps as the single-argument Delete; only the save goes through the given
			// access type.
			Circuits obj = new Circuits();
			obj.CktGUID = cktGUID;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		
		/// <summary>
		/// Performs an implicit cast from this type into a 'CircuitsProxyStub' object.
		/// Useful if you are using the WCF-friendly version of the esEntity object. 
		/// </summary>
		public static implicit operator AldaVio.ProjectFile.DAL.CircuitsProxyStub(AldaVio.ProjectFile.DAL.Circuits entity)
		{
			// Wraps the entity in a new proxy stub each time it is converted; changes to the stub
			// are not written back to this object.
			return new AldaVio.ProjectFile.DAL.CircuitsProxyStub(entity);
		}

		/// <summary>
		/// Gets the Prefetch Hierarchical property for CablesCollectionByCktID
		/// </summary>
		public static esPrefetchMap Prefetch_CablesCollectionByCktID
		{
			get
			{
				// A new map is built on every read, so callers may change their copy freely.
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = CablesCollectionByCktID_Delegate;
				map.PropertyName = "CablesCollectionByCktID";
				// MyColumnName is the child's foreign-key column (Cables.CktID) and
				// ParentColumnName is this table's key it points at (CktGUID).
				map.MyColumnName = "CktID";
				map.ParentColumnName = "CktGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void CablesCollectionByCktID_Delegate(esPrefetchParameters data)
		{
			// Gives the Circuits side its own alias from the shared parameters, so repeated joins
			// in one prefetch chain do not clash.
			AldaVio.ProjectFile.DAL.CircuitsQuery parent = new AldaVio.ProjectFile.DAL.CircuitsQuery(data.NextAlias());
			// When an earlier, deeper prefetch step left a query in data.You, this step reuses it
			// as the child side; otherwise it starts a fresh Cables query.
			AldaVio.ProjectFile.DAL.CablesQuery me = data.You != null ? data.You as AldaVio.ProjectFile.DAL.CablesQuery : new AldaVio.ProjectFile.DAL.CablesQuery(data.NextAlias());

			// Only the first step in a chain sets the root, so every later join hangs off the
			// deepest table.
			if (data.Root == null)
			{
				data.Root = me;
			}

			// Example: prefetching cables alone gives root = Cables, inner join Circuits on
			// Circuits.CktGUID = Cables.CktID, so only cables with a matching circuit are
			// returned.
			data.Root.InnerJoin(parent).On(parent.CktGUID == me.CktID);
			// Hands the Circuits query to the next step up, which will join its own parent onto
			// it.
			data.You = parent;
		}

		/// <summary>
		/// Gets the Prefetch Hierarchical property for ChasesCollectionByCircuitID
		/// </summary>
		public static esPrefetchMap Prefetch_ChasesCollectionByCircuitID
		{
			get
			{
				// Same pattern as the cables map, with Chases.CircuitID as the child column.
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ChasesCollectionByCircuitID_Delegate;
				map.PropertyName = "ChasesCollectionByCircuitID";
				map.MyColumnName = "CircuitID";
				map.ParentColumnName = "CktGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void ChasesCollectionByCircuitID_Delegate(esPrefetchParameters data)
		{
			// Joins Circuits to Chases on CktGUID = CircuitID, following the same root and
			// data.You handling as the cables delegate.
			AldaVio.ProjectFile.DAL.CircuitsQuery parent = new AldaVio.ProjectFile.DAL.CircuitsQuery(data.NextAlias());
			AldaVio.ProjectFile.DAL.ChasesQuery me = data.You != null ? data.You as AldaVio.ProjectFile.DAL.ChasesQuery : new AldaVio.ProjectFile.DAL.ChasesQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.CktGUID == me.CircuitID);
			data.You = parent;
		}

		/// <summary>
		/// Gets the Prefetch Hierarchical property for DocumentsCollectionByFKCircuits
		/// </summary>
		public static esPrefetchMap Prefetch_DocumentsCollectionByFKCircuits
		{
			get
			{
				// Same pattern, with the Documents column FK_Circuits as the child key.
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = DocumentsCollectionByFKCircuits_Delegate;
				map.PropertyName = "DocumentsCollectionByFKCircuits";
				map.MyColumnName = "FK_Circuits";
				map.ParentColumnName = "CktGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void DocumentsCollectionByFKCircuits_Delegate(esPrefetchParameters data)
		{
			// Joins Circuits to Documents on CktGUID = FKCircuits, following the same root and
			// data.You handling.
			AldaVio.ProjectFile.DAL.CircuitsQuery parent = new AldaVio.ProjectFile.DAL.CircuitsQuery(data.NextAlias());
			AldaVio.ProjectFile.DAL.DocumentsQuery me = data.You != null ? data.You as AldaVio.ProjectFile.DAL.DocumentsQuery : new AldaVio.ProjectFile.DAL.DocumentsQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.CktGUID == me.FKCircuits);
			data.You = parent;
		}

		/// <summary>
		/// Gets the Prefetch Hierarchical property for TodoListCollectionByFKCircuits
		/// </summary>
		public static esPrefetchMap Prefetch_TodoListCollectionByFKCircuits
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = TodoListCollectionByFKCircuits_Delegate;
				map.PropertyName = "TodoListCollectionByFKCircuits";
				map.MyColumnName = "FK_Circuits";
				map.ParentColumnName = "CktGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void TodoListCollectionByFKCircuits_Delegate(esPrefetchParameters data)
		{
			AldaVio.ProjectFile.DAL.CircuitsQuery parent = new AldaVio.ProjectFile.DAL.CircuitsQuery(data.NextAlias());
			AldaVio.ProjectFile.DAL.TodoListQuery me = data.You != null ? data.You as AldaVio.ProjectFile.DAL.TodoListQuery : new AldaVio.ProjectFile.DAL.TodoListQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.CktGUID == me.FKCircuits);
			data.You = parent;
		}

		/// <summary>
		/// Gets the Prefetch Hierarchical property for ViasCollectionByFKCircuits
		/// </summary>
		public static esPrefetchMap Prefetch_ViasCollectionByFKCircuits
		{
			get
			{
				// Same pattern, with the Vias column FKCircuits as the child key.
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ViasCollectionByFKCircuits_Delegate;
				map.PropertyName = "ViasCollectionByFKCircuits";
				map.MyColumnName = "FKCircuits";
				map.ParentColumnName = "CktGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void ViasCollectionByFKCircuits_Delegate(esPrefetchParameters data)
		{
			// Joins Circuits to Vias on CktGUID = FKCircuits, following the same root and data.You
			// handling.
			AldaVio.ProjectFile.DAL.CircuitsQuery parent = new AldaVio.ProjectFile.DAL.CircuitsQuery(data.NextAlias());
			AldaVio.ProjectFile.DAL.ViasQuery me = data.You != null ? data.You as AldaVio.ProjectFile.DAL.ViasQuery : new AldaVio.ProjectFile.DAL.ViasQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.CktGUID == me.FKCircuits);
			data.You = parent;
		}

		/// <summary>
		/// Used internally to set post-save foreign keys on loaded children
		/// </summary>
		private void Apply(esEntityCollectionBase coll, string key, object value)
		{
			// Only children still in the added state get the key; rows already loaded from the
			// database keep their stored value.
			foreach (esEntity e in coll)
				if(e.es.IsAdded) e.SetProperty(key, value);
		}
		
		/// <summary>
		/// Used internally to handle hierarchical properties
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			// Reading the property builds the collection on first use, which can run a load query
			// unless lazy loading is disabled. An unknown name matches no case.
			switch (name)
			{
				case "CablesCollectionByCktID":
					coll = this.CablesCollectionByCktID;
					break;
				case "ChasesCollectionByCircuitID":
					coll = this.ChasesCollectionByCircuitID;
					break;
				case "DocumentsCollectionByFKCircuits":
					coll = this.DocumentsCollectionByFKCircuits;
					break;
				case "TodoListCollectionByFKCircuits":
					coll = this.TodoListCollectionByFKCircuits;
					break;
				case "ViasCollectionByFKCircuits":
					coll = this.ViasCollectionByFKCircuits;
					break;
			}

			// Returns null for a name not listed above.
			return coll;
		}

		/// <summary>
		/// Used internally to handle hierarchical properties
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Lists the five child collections with their collection types and a sample child
			// entity, in the same order as the prefetch properties.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "CablesCollectionByCktID", typeof(AldaVio.ProjectFile.DAL.CablesCollection), new AldaVio.ProjectFile.DAL.Cables()));
			props.Add(new esPropertyDescriptor(this, "ChasesCollectionByCircuitID", typeof(AldaVio.ProjectFile.DAL.ChasesCollection), new AldaVio.ProjectFile.DAL.Chases()));
			props.Add(new esPropertyDescriptor(this, "DocumentsCollectionByFKCircuits", typeof(AldaVio.ProjectFile.DAL.DocumentsCollection), new AldaVio.ProjectFile.DAL.Documents()));
			props.Add(new esPropertyDescriptor(this, "TodoListCollectionByFKCircuits", typeof(AldaVio.ProjectFile.DAL.TodoListCollection), new AldaVio.ProjectFile.DAL.TodoList()));
			props.Add(new esPropertyDescriptor(this, "ViasCollectionByFKCircuits", typeof(AldaVio.ProjectFile.DAL.ViasCollection), new AldaVio.ProjectFile.DAL.Vias()));

			return props;
		}
		

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// A collection whose backing field is still null was never read, so it has no added
			// children and is skipped.
			if(this._CablesCollectionByCktID != null)
			{
				// After this parent saves, copies its CktGUID into the CktID of every added cable.
				Apply(this._CablesCollectionByCktID, "CktID", this.CktGUID);
			}
			if(this._ChasesCollectionByCircuitID != null)
			{
				Apply(this._ChasesCollectionByCircuitID, "CircuitID", this.CktGUID);
			}
			if(this._DocumentsCollectionByFKCircuits != null)
			{
				// The property name passed here is FKCircuits, while the lazy getter registers
				// FK_Circuits for the same relation.
				Apply(this._DocumentsCollectionByFKCircuits, "FKCircuits", this.CktGUID);
			}
			if(this._TodoListCollectionByFKCircuits != null)
			{
				Apply(this._TodoListCollectionByFKCircuits, "FKCircuits", this.CktGUID);
			}
			if(this._ViasCollectionByFKCircuits != null)
			{
				Apply(this._ViasCollectionByFKCircuits, "FKCircuits", this.CktGUID);
			}
		}

		#region ZzzCablesCollectionByCktID - One To Many


		/// <summary>
		/// Backing field that stays null until the property is first read or after the setter
		/// clears it.
		/// </summary>
		private CablesCollection _CablesCollectionByCktID;
		
		[XmlIgnore]
		public CablesCollection CablesCollectionByCktID
		{
			get
			{
				// The collection is built once and then cached; later reads reuse it without
				// querying again.
				if(_CablesCollectionByCktID == null)
				{
					// The child collection is given this entity's connection name so its queries
					// and saves use the same database connection.
					_CablesCollectionByCktID = new CablesCollection();
					((esCablesCollection)_CablesCollectionByCktID).es.Connection.Name = this.es.Connection.Name;
					// Registering for post-save is what lets ApplyPostSaveKeys find this
					// collection after the parent is saved.
					this.SetPostSave("CablesCollectionByCktID", _CablesCollectionByCktID);
					
					// The loading and foreign-key hookup below run only when this entity has a
					// CktGUID value.
					if (this.CktGUID != null)
					{
						// With lazy loading disabled the collection starts empty, but it still
						// gets the foreign-key entry so new children are linked.
						if(!this.es.IsLazyLoadDisabled)
						{
							_CablesCollectionByCktID.Query.Where(_CablesCollectionByCktID.Query.CktID == this.CktGUID);
							_CablesCollectionByCktID.Query.Load();
						}

						// Auto-hook up Foreign Keys
						_CablesCollectionByCktID.fks.Add("CktID", this.CktGUID);
					}
				}

				return _CablesCollectionByCktID;
			}
			
			set 
			{ 
				// Only null is accepted; assigning a collection throws, so the only way to change
				// it is to clear the cache.
				if (value != null) throw new Exception("'value' Must be null");
				
				// Clearing an already empty cache does nothing and raises no event.
				if(_CablesCollectionByCktID != null) 
				{ 
					this.RemovePostSave("CablesCollectionByCktID"); 
					_CablesCollectionByCktID = null;
					
					// After this, the next read rebuilds the collection and reloads it from the
					// database.
					this.OnPropertyChanged("CablesCollectionByCktID");
				} 
			} 			
		}
		#endregion
		

		#region ZzzChasesCollectionByCircuitID - One To Many


		/// <summary>
		/// Cached chases collection; built, loaded and cleared the same way as the cables
		/// collection, keyed on CircuitID.
		/// </summary>
		private ChasesCollection _ChasesCollectionByCircuitID;
		
		[XmlIgnore]
		public ChasesCollection ChasesCollectionByCircuitID
		{
			get
			{
				if(_ChasesCollectionByCircuitID == null)
				{
					_ChasesCollectionByCircuitID = new ChasesCollection();
					((esChasesCollection)_ChasesCollectionByCircuitID).es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("ChasesCollectionByCircuitID", _ChasesCollectionByCircuitID);
					
					if (this.CktGUID != null)
					{
						if(!this.es.IsLazyLoadDisabled)
						{
							_ChasesCollectionByCircuitID.Query.Where(_ChasesCollectionByCircuitID.Query.CircuitID == this.CktGUID);
							_ChasesCollectionByCircuitID.Query.Load();
						}

						// Auto-hook up Foreign Keys
						_ChasesCollectionByCircuitID.fks.Add("CircuitID", this.CktGUID);
					}
				}

				return _ChasesCollectionByCircuitID;
			}
			
			set 
			{ 
				// Like the cables setter, only null is allowed, and it forces a reload on the next
				// read.
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_ChasesCollectionByCircuitID != null) 
				{ 
					this.RemovePostSave("ChasesCollectionByCircuitID"); 
					_ChasesCollectionByCircuitID = null;
					
					this.OnPropertyChanged("ChasesCollectionByCircuitID");
				} 
			} 			
		}
		#endregion
		

		#region ZzzDocumentsCollectionByFKCircuits - One To Many


		/// <summary>
		/// Cached documents collection; built the same way, loaded where FKCircuits equals CktGUID,
		/// with FK_Circuits recorded as the foreign key.
		/// </summary>
		private DocumentsCollection _DocumentsCollectionByFKCircuits;
		
		[XmlIgnore]
		public DocumentsCollection DocumentsCollectionByFKCircuits
		{
			get
			{
				if(_DocumentsCollectionByFKCircuits == null)
				{
					_DocumentsCollectionByFKCircuits = new DocumentsCollection();
					((esDocumentsCollection)_DocumentsCollectionByFKCircuits).es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("DocumentsCollectionByFKCircuits", _DocumentsCollectionByFKCircuits);
					
					if (this.CktGUID != null)
					{
						if(!this.es.IsLazyLoadDisabled)
						{
							_DocumentsCollectionByFKCircuits.Query.Where(_DocumentsCollectionByFKCircuits.Query.FKCircuits == this.CktGUID);
							_DocumentsCollectionByFKCircuits.Query.Load();
						}

						// Auto-hook up Foreign Keys
						_DocumentsCollectionByFKCircuits.fks.Add("FK_Circuits", this.CktGUID);
					}
				}

				return _DocumentsCollectionByFKCircuits;
			}
			
			set 
			{ 
				// Only null is allowed; clearing drops the cached documents so the next read
				// reloads them.
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_DocumentsCollectionByFKCircuits != null) 
				{ 
					this.RemovePostSave("DocumentsCollectionByFKCircuits"); 
					_DocumentsCollectionByFKCircuits = null;
					
					this.OnPropertyChanged("DocumentsCollectionByFKCircuits");
				} 
			} 			
		}
		#endregion
		

		#region ZzzTodoListCollectionByFKCircuits - One To Many


		private TodoListCollection _TodoListCollectionByFKCircuits;
		
		[XmlIgnore]
		public TodoListCollection TodoListCollectionByFKCircuits
		{
			get
			{
				if(_TodoListCollectionByFKCircuits == null)
				{
					_TodoListCollectionByFKCircuits = new TodoListCollection();
					((esTodoListCollection)_TodoListCollectionByFKCircuits).es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("TodoListCollectionByFKCircuits", _TodoListCollectionByFKCircuits);
					
					if (this.CktGUID != null)
					{
						if(!this.es.IsLazyLoadDisabled)
						{
							_TodoListCollectionByFKCircuits.Query.Where(_TodoListCollectionByFKCircuits.Query.FKCircuits == this.CktGUID);
							_TodoListCollectionByFKCircuits.Query.Load();
						}

						// Auto-hook up Foreign Keys
						_TodoListCollectionByFKCircuits.fks.Add("FK_Circuits", this.CktGUID);
					}
				}

				return _TodoListCollectionByFKCircuits;
			}
			
			set 
			{ 
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_TodoListCollectionByFKCircuits != null) 
				{ 
					this.RemovePostSave("TodoListCollectionByFKCircuits"); 
					_TodoListCollectionByFKCircuits = null;
					
					this.OnPropertyChanged("TodoListCollectionByFKCircuits");
				} 
			} 			
		}
		#endregion
		

		#region ZzzViasCollectionByFKCircuits - One To Many


		/// <summary>
		/// Cached vias collection; here both the query and the foreign-key entry use FKCircuits.
		/// </summary>
		private ViasCollection _ViasCollectionByFKCircuits;
		
		[XmlIgnore]
		public ViasCollection ViasCollectionByFKCircuits
		{
			get
			{
				if(_ViasCollectionByFKCircuits == null)
				{
					_ViasCollectionByFKCircuits = new ViasCollection();
					((esViasCollection)_ViasCollectionByFKCircuits).es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("ViasCollectionByFKCircuits", _ViasCollectionByFKCircuits);
					
					if (this.CktGUID != null)
					{
						if(!this.es.IsLazyLoadDisabled)
						{
							_ViasCollectionByFKCircuits.Query.Where(_ViasCollectionByFKCircuits.Query.FKCircuits == this.CktGUID);
							_ViasCollectionByFKCircuits.Query.Load();
						}

						// Auto-hook up Foreign Keys
						_ViasCollectionByFKCircuits.fks.Add("FKCircuits", this.CktGUID);
					}
				}

				return _ViasCollectionByFKCircuits;
			}
			
			set 
			{ 
				// Only null is allowed; clearing drops the cached vias so the next read reloads
				// them.
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_ViasCollectionByFKCircuits != null) 
				{ 
					this.RemovePostSave("ViasCollectionByFKCircuits"); 
					_ViasCollectionByFKCircuits = null;
					
					this.OnPropertyChanged("ViasCollectionByFKCircuits");
				} 
			} 			
		}
		#endregion
		
	}
}
