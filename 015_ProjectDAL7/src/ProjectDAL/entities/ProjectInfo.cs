using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics;
using AldaVio.ES.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The serialization attributes let the entity go through both DataContract and XML
	/// serialization under the XML type name ProjectInfo. The debugger display shows the base
	/// class's Debug view in place of raw fields.
	/// </summary>
	[Serializable]
	[DataContract]
	[KnownType(typeof(ProjectInfo))]
	[DebuggerDisplay("Data = {Debug}")]	
		[XmlType("ProjectInfo")]
	public class ProjectInfo : esProjectInfo
	{
		/// <summary>
		/// Cached child collections, each null until its property getter first runs. A null field
		/// means "not created yet", not "no rows". ApplyPostSaveKeys skips null fields, so children
		/// that were never touched are not written during a save.
		/// </summary>
		private AccountInfoCollection _AccountInfoCollectionByProjectID;
		private DrawingsCollection _DrawingsCollectionByProjectID;
		private ProjectRevisionsCollection _ProjectRevisionsCollectionByProjectID;
		private SalesMasterDataCollection _SalesMasterDataCollectionByProjectID;
		private TodoListCollection _TodoListCollectionByProjectID;
		private WorkOrderCollection _WorkOrderCollectionByFKProjectGUID;
 
		
        /// <summary>
        /// Starts every new entity, including those made through CreateInstance and the static
        /// Delete helpers, with all twelve user flags and the CheckedOut, IsSticky and Dirty flags
        /// set to false rather than left unset.
        /// </summary>
        public ProjectInfo()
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
			this.CheckedOut = false;
			this.IsSticky = false;
			this.Dirty = false;		
		}
		
		/// <summary>
		/// Records the deletion in a tombstone collection before the normal delete runs, so the
		/// removal of this key can be seen after the row itself is gone.
		/// </summary>
		public override void MarkAsDeleted()
		{
			// The cast requires the owning collection to be a ProjectInfoCollection. A tombstone
			// is written only when GetCollection returns a collection; an entity with no owning
			// collection skips straight to the base delete.
			var coll = (ProjectInfoCollection)this.GetCollection();	
			if( coll != null )
			{
				// The tombstone stores the deleted row's key and a local timestamp, and gets a
				// fresh Guid of its own. It is only added to the in-memory tombstone collection
				// here; it is persisted only if that collection is saved.
				var tomb = coll.GetTombstonesCollection().AddNew();
				tomb.DeletedDate = System.DateTime.Now;
				tomb.DeletedPK = this.ProejctInfoGUID;
				tomb.Id = Guid.NewGuid();
			}
			// The base call runs after the tombstone is built, while ProejctInfoGUID is still
			// readable on this entity.
			base.MarkAsDeleted();
		}
		
		#region Debugger
        /// <summary>
        /// Hidden at the root so the debugger expands the base class's entries directly instead of
        /// showing a Debug node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug 
		{
			get {return base.Debug;}
		}
		#endregion
		
		#region CreateInstance Override
		
		/// <summary>
		/// Returns a new ProjectInfo so framework code that creates entities through the base type
		/// gets this subclass, including its constructor defaults and child collections.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ProjectInfo();
		}
		#endregion
		#region StaticMethods
		/// <summary>
		/// Deletes a row by key without loading it first. Only the key is set on a blank entity; no
		/// other column is read from the database.
		/// </summary>
		static public void Delete(System.Guid proejctInfoGUID)
		{
			ProjectInfo entity = new ProjectInfo();
			
			entity.ProejctInfoGUID = proejctInfoGUID;		
			// AcceptChanges moves the freshly built entity out of the added state. MarkAsDeleted
			// then treats it as an existing row, and Save can issue a delete for that key rather
			// than discarding a never-saved insert.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Whether a tombstone is written depends on the MarkAsDeleted override above finding
			// an owning collection for this standalone entity.
			entity.Save();
		}
		
		/// <summary>
		/// Same steps as the other Delete overload, but passes the given sqlAccessType to Save so
		/// the caller chooses how the delete statement is executed.
		/// </summary>
		static public void Delete(System.Guid proejctInfoGUID, esSqlAccessType sqlAccessType)
		{
			ProjectInfo entity = new ProjectInfo();
			
			entity.ProejctInfoGUID = proejctInfoGUID;		
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
		#region Operators
	
		/// <summary>
		/// Lets a ProjectInfo be passed wherever a ProjectInfoProxyStub is expected. Each
		/// conversion wraps the entity in a new stub object.
		/// </summary>
		static public implicit operator ProjectInfoProxyStub(ProjectInfo entity)
		{
			return new ProjectInfoProxyStub(entity);		
		}
		#endregion
		#region Prefetch
		
		/// <summary>
		/// Builds a new map on every read, so callers can change the returned map without affecting
		/// later prefetches. The map links the child's ProjectID column to this entity's
		/// ProejctInfoGUID as a single-column key.
		/// </summary>
		public static esPrefetchMap Prefetch_AccountInfoCollectionByProjectID
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = AccountInfoCollectionByProjectID_Delegate;
				// PropertyName must match a case in CreateCollectionForPrefetch. That is how the
				// prefetched rows are routed back into AccountInfoCollectionByProjectID.
				map.PropertyName = "AccountInfoCollectionByProjectID";
				map.MyColumnName = "ProjectID";
				map.ParentColumnName = "ProejctInfoGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		/// <summary>
		/// Adds one join step to a prefetch path. data.You holds the query for the current child
		/// level, or is null at the start of the path.
		/// </summary>
		static private void AccountInfoCollectionByProjectID_Delegate(esPrefetchParameters data)
		{
			ProjectInfoQuery parent = new ProjectInfoQuery(data.NextAlias());

			// Reuses the child query built by an earlier step when there is one. Otherwise it
			// opens a new AccountInfoQuery under a fresh alias, so repeated tables in one path do
			// not collide.
			AccountInfoQuery me = data.You != null ? data.You as AccountInfoQuery : new AccountInfoQuery(data.NextAlias());

			// The first step of a path makes the child query the root, and every later join in the
			// chain hangs off it.
			if (data.Root == null)
			{
				data.Root = me;						
			}

			// Restricts the root to rows whose AccountInfo.ProjectID matches a ProjectInfo key.
			// Because this is an inner join, children with no matching project drop out.
			data.Root.InnerJoin(parent).On(parent.ProejctInfoGUID == me.ProjectID);

			// Hands the parent query to the next step. For a two-level path, that step joins the
			// next ancestor onto this ProjectInfoQuery rather than onto the child.
			data.You = parent;
		}
		
		#endregion
		#region Associations
		#region AccountInfoCollectionByProjectID		
		
		[XmlIgnore]
		public AccountInfoCollection AccountInfoCollectionByProjectID
		{
			// Creates and loads the collection on first access, then returns the same cached
			// instance until the setter clears it.
			get
			{
				if(this._AccountInfoCollectionByProjectID == null)
				{
					this._AccountInfoCollectionByProjectID = new AccountInfoCollection();
					// Copies this entity's connection name so the child query and save use the
					// same database connection as the project.
					this._AccountInfoCollectionByProjectID.es.Connection.Name = this.es.Connection.Name;
					// Registering the collection as a post-save child is what makes saving the
					// project also save these rows, after ApplyPostSaveKeys has set their key.
					this.SetPostSave("AccountInfoCollectionByProjectID", this._AccountInfoCollectionByProjectID);
					if(this.ProejctInfoGUID != null)
					{         
						// With lazy loading disabled, the collection starts empty, but the
						// foreign-key hookup below still runs, so newly added rows will still get
						// the project key.
						if(!this.es.IsLazyLoadDisabled)
						{
							// Loads only rows whose ProjectID equals this project's key. The query
							// runs once, on the first access to the property.
							this._AccountInfoCollectionByProjectID.Query.Where(this._AccountInfoCollectionByProjectID.Query.ProjectID == this.ProejctInfoGUID);
							this._AccountInfoCollectionByProjectID.Query.Load();
						}
						// Auto-hookup FK's for save scenarios
							this._AccountInfoCollectionByProjectID.fks.Add("ProjectID", this.ProejctInfoGUID);						
					}
				}
				return this._AccountInfoCollectionByProjectID;
			}
			set
			{
				// Only null is accepted; any other value throws. Assigning null drops the cached
				// collection and its post-save registration, so the next read runs a fresh query.
				if( value != null) throw new Exception("'value' Must be null");
				
				// When nothing is cached, clearing does nothing and raises no change notification.
				if(this._AccountInfoCollectionByProjectID != null)
				{
					this.RemovePostSave("AccountInfoCollectionByProjectID");
					this._AccountInfoCollectionByProjectID = null;
					
				this.OnPropertyChanged("AccountInfoCollectionByProjectID");
				}
			}
		}
		#endregion
		
		#region Prefetch
		
		/// <summary>
		/// Same prefetch map pattern as for account info, joining Drawings.ProjectID to
		/// ProejctInfoGUID.
		/// </summary>
		public static esPrefetchMap Prefetch_DrawingsCollectionByProjectID
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = DrawingsCollectionByProjectID_Delegate;
				map.PropertyName = "DrawingsCollectionByProjectID";
				map.MyColumnName = "ProjectID";
				map.ParentColumnName = "ProejctInfoGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		static private void DrawingsCollectionByProjectID_Delegate(esPrefetchParameters data)
		{
			ProjectInfoQuery parent = new ProjectInfoQuery(data.NextAlias());

			DrawingsQuery me = data.You != null ? data.You as DrawingsQuery : new DrawingsQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;						
			}

			data.Root.InnerJoin(parent).On(parent.ProejctInfoGUID == me.ProjectID);

			data.You = parent;
		}
		
		#endregion
		#region DrawingsCollectionByProjectID		
		
		/// <summary>
		/// Lazy getter and null-only setter with the same rules as
		/// AccountInfoCollectionByProjectID, applied to drawings filtered on ProjectID.
		/// </summary>
		[XmlIgnore]
		public DrawingsCollection DrawingsCollectionByProjectID
		{
			get
			{
				if(this._DrawingsCollectionByProjectID == null)
				{
					this._DrawingsCollectionByProjectID = new DrawingsCollection();
					this._DrawingsCollectionByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("DrawingsCollectionByProjectID", this._DrawingsCollectionByProjectID);
					if(this.ProejctInfoGUID != null)
					{         
						if(!this.es.IsLazyLoadDisabled)
						{
							this._DrawingsCollectionByProjectID.Query.Where(this._DrawingsCollectionByProjectID.Query.ProjectID == this.ProejctInfoGUID);
							this._DrawingsCollectionByProjectID.Query.Load();
						}
						// Auto-hookup FK's for save scenarios
							this._DrawingsCollectionByProjectID.fks.Add("ProjectID", this.ProejctInfoGUID);						
					}
				}
				return this._DrawingsCollectionByProjectID;
			}
			set
			{
				if( value != null) throw new Exception("'value' Must be null");
				
				if(this._DrawingsCollectionByProjectID != null)
				{
					this.RemovePostSave("DrawingsCollectionByProjectID");
					this._DrawingsCollectionByProjectID = null;
					
				this.OnPropertyChanged("DrawingsCollectionByProjectID");
				}
			}
		}
		#endregion
		
		#region Prefetch
		
		/// <summary>
		/// Prefetch map for revisions, also joined through the child's ProjectID column.
		/// </summary>
		public static esPrefetchMap Prefetch_ProjectRevisionsCollectionByProjectID
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ProjectRevisionsCollectionByProjectID_Delegate;
				map.PropertyName = "ProjectRevisionsCollectionByProjectID";
				map.MyColumnName = "ProjectID";
				map.ParentColumnName = "ProejctInfoGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		static private void ProjectRevisionsCollectionByProjectID_Delegate(esPrefetchParameters data)
		{
			ProjectInfoQuery parent = new ProjectInfoQuery(data.NextAlias());

			ProjectRevisionsQuery me = data.You != null ? data.You as ProjectRevisionsQuery : new ProjectRevisionsQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;						
			}

			data.Root.InnerJoin(parent).On(parent.ProejctInfoGUID == me.ProjectID);

			data.You = parent;
		}
		
		#endregion
		#region ProjectRevisionsCollectionByProjectID		
		
		/// <summary>
		/// Same lazy-load, post-save and clearing rules as the other child collections, for project
		/// revisions.
		/// </summary>
		[XmlIgnore]
		public ProjectRevisionsCollection ProjectRevisionsCollectionByProjectID
		{
			get
			{
				if(this._ProjectRevisionsCollectionByProjectID == null)
				{
					this._ProjectRevisionsCollectionByProjectID = new ProjectRevisionsCollection();
					this._ProjectRevisionsCollectionByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("ProjectRevisionsCollectionByProjectID", this._ProjectRevisionsCollectionByProjectID);
					if(this.ProejctInfoGUID != null)
					{         
						if(!this.es.IsLazyLoadDisabled)
						{
							this._ProjectRevisionsCollectionByProjectID.Query.Where(this._ProjectRevisionsCollectionByProjectID.Query.ProjectID == this.ProejctInfoGUID);
							this._ProjectRevisionsCollectionByProjectID.Query.Load();
						}
						// Auto-hookup FK's for save scenarios
							this._ProjectRevisionsCollectionByProjectID.fks.Add("ProjectID", this.ProejctInfoGUID);						
					}
				}
				return this._ProjectRevisionsCollectionByProjectID;
			}
			set
			{
				if( value != null) throw new Exception("'value' Must be null");
				
				if(this._ProjectRevisionsCollectionByProjectID != null)
				{
					this.RemovePostSave("ProjectRevisionsCollectionByProjectID");
					this._ProjectRevisionsCollectionByProjectID = null;
					
				this.OnPropertyChanged("ProjectRevisionsCollectionByProjectID");
				}
			}
		}
		#endregion
		
		#region Prefetch
		
		/// <summary>
		/// Prefetch map for sales master data, joined on ProjectID like the other children.
		/// </summary>
		public static esPrefetchMap Prefetch_SalesMasterDataCollectionByProjectID
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = SalesMasterDataCollectionByProjectID_Delegate;
				map.PropertyName = "SalesMasterDataCollectionByProjectID";
				map.MyColumnName = "ProjectID";
				map.ParentColumnName = "ProejctInfoGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		static private void SalesMasterDataCollectionByProjectID_Delegate(esPrefetchParameters data)
		{
			ProjectInfoQuery parent = new ProjectInfoQuery(data.NextAlias());

			SalesMasterDataQuery me = data.You != null ? data.You as SalesMasterDataQuery : new SalesMasterDataQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;						
			}

			data.Root.InnerJoin(parent).On(parent.ProejctInfoGUID == me.ProjectID);

			data.You = parent;
		}
		
		#endregion
		#region SalesMasterDataCollectionByProjectID		
		
		/// <summary>
		/// Same lazy collection rules again, for sales master data rows whose ProjectID matches
		/// this project.
		/// </summary>
		[XmlIgnore]
		public SalesMasterDataCollection SalesMasterDataCollectionByProjectID
		{
			get
			{
				if(this._SalesMasterDataCollectionByProjectID == null)
				{
					this._SalesMasterDataCollectionByProjectID = new SalesMasterDataCollection();
					this._SalesMasterDataCollectionByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("SalesMasterDataCollectionByProjectID", this._SalesMasterDataCollectionByProjectID);
					if(this.ProejctInfoGUID != null)
					{         
						if(!this.es.IsLazyLoadDisabled)
						{
							this._SalesMasterDataCollectionByProjectID.Query.Where(this._SalesMasterDataCollectionByProjectID.Query.ProjectID == this.ProejctInfoGUID);
							this._SalesMasterDataCollectionByProjectID.Query.Load();
						}
						// Auto-hookup FK's for save scenarios
							this._SalesMasterDataCollectionByProjectID.fks.Add("ProjectID", this.ProejctInfoGUID);						
					}
				}
				return this._SalesMasterDataCollectionByProjectID;
			}
			set
			{
				if( value != null) throw new Exception("'value' Must be null");
				
				if(this._SalesMasterDataCollectionByProjectID != null)
				{
					this.RemovePostSave("SalesMasterDataCollectionByProjectID");
					this._SalesMasterDataCollectionByProjectID = null;
					
				this.OnPropertyChanged("SalesMasterDataCollectionByProjectID");
				}
			}
		}
		#endregion
		
		#region Prefetch
		
		public static esPrefetchMap Prefetch_TodoListCollectionByProjectID
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = TodoListCollectionByProjectID_Delegate;
				map.PropertyName = "TodoListCollectionByProjectID";
				map.MyColumnName = "ProjectID";
				map.ParentColumnName = "ProejctInfoGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		static private void TodoListCollectionByProjectID_Delegate(esPrefetchParameters data)
		{
			ProjectInfoQuery parent = new ProjectInfoQuery(data.NextAlias());

			TodoListQuery me = data.You != null ? data.You as TodoListQuery : new TodoListQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;						
			}

			data.Root.InnerJoin(parent).On(parent.ProejctInfoGUID == me.ProjectID);

			data.You = parent;
		}
		
		#endregion
		#region TodoListCollectionByProjectID		
		
		[XmlIgnore]
		public TodoListCollection TodoListCollectionByProjectID
		{
			get
			{
				if(this._TodoListCollectionByProjectID == null)
				{
					this._TodoListCollectionByProjectID = new TodoListCollection();
					this._TodoListCollectionByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("TodoListCollectionByProjectID", this._TodoListCollectionByProjectID);
					if(this.ProejctInfoGUID != null)
					{         
						if(!this.es.IsLazyLoadDisabled)
						{
							this._TodoListCollectionByProjectID.Query.Where(this._TodoListCollectionByProjectID.Query.ProjectID == this.ProejctInfoGUID);
							this._TodoListCollectionByProjectID.Query.Load();
						}
						// Auto-hookup FK's for save scenarios
							this._TodoListCollectionByProjectID.fks.Add("ProjectID", this.ProejctInfoGUID);						
					}
				}
				return this._TodoListCollectionByProjectID;
			}
			set
			{
				if( value != null) throw new Exception("'value' Must be null");
				
				if(this._TodoListCollectionByProjectID != null)
				{
					this.RemovePostSave("TodoListCollectionByProjectID");
					this._TodoListCollectionByProjectID = null;
					
				this.OnPropertyChanged("TodoListCollectionByProjectID");
				}
			}
		}
		#endregion
		
		#region Prefetch
		
		/// <summary>
		/// Unlike the other five children, work orders link through the column FK_ProjectGUID, so
		/// the map's MyColumnName differs while the parent column stays ProejctInfoGUID.
		/// </summary>
		public static esPrefetchMap Prefetch_WorkOrderCollectionByFKProjectGUID
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = WorkOrderCollectionByFKProjectGUID_Delegate;
				map.PropertyName = "WorkOrderCollectionByFKProjectGUID";
				map.MyColumnName = "FK_ProjectGUID";
				map.ParentColumnName = "ProejctInfoGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		static private void WorkOrderCollectionByFKProjectGUID_Delegate(esPrefetchParameters data)
		{
			ProjectInfoQuery parent = new ProjectInfoQuery(data.NextAlias());

			WorkOrderQuery me = data.You != null ? data.You as WorkOrderQuery : new WorkOrderQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;						
			}

			// The query property is FKProjectGUID while the column name in the map is
			// FK_ProjectGUID; both refer to the work order's link to the project.
			data.Root.InnerJoin(parent).On(parent.ProejctInfoGUID == me.FKProjectGUID);

			data.You = parent;
		}
		
		#endregion
		#region WorkOrderCollectionByFKProjectGUID		
		
		[XmlIgnore]
		public WorkOrderCollection WorkOrderCollectionByFKProjectGUID
		{
			get
			{
				if(this._WorkOrderCollectionByFKProjectGUID == null)
				{
					this._WorkOrderCollectionByFKProjectGUID = new WorkOrderCollection();
					this._WorkOrderCollectionByFKProjectGUID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("WorkOrderCollectionByFKProjectGUID", this._WorkOrderCollectionByFKProjectGUID);
					if(this.ProejctInfoGUID != null)
					{         
						if(!this.es.IsLazyLoadDisabled)
						{
							// Filters work orders on FKProjectGUID instead of ProjectID. The
							// foreign-key hookup below uses the column name FK_ProjectGUID.
							this._WorkOrderCollectionByFKProjectGUID.Query.Where(this._WorkOrderCollectionByFKProjectGUID.Query.FKProjectGUID == this.ProejctInfoGUID);
							this._WorkOrderCollectionByFKProjectGUID.Query.Load();
						}
						// Auto-hookup FK's for save scenarios
							this._WorkOrderCollectionByFKProjectGUID.fks.Add("FK_ProjectGUID", this.ProejctInfoGUID);						
					}
				}
				return this._WorkOrderCollectionByFKProjectGUID;
			}
			set
			{
				if( value != null) throw new Exception("'value' Must be null");
				
				if(this._WorkOrderCollectionByFKProjectGUID != null)
				{
					this.RemovePostSave("WorkOrderCollectionByFKProjectGUID");
					this._WorkOrderCollectionByFKProjectGUID = null;
					
				this.OnPropertyChanged("WorkOrderCollectionByFKProjectGUID");
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Returns the collection that prefetched rows for the named property should fill. Going
		/// through the getters means a collection that does not exist yet is created, registered
		/// for post-save and, unless lazy loading is disabled, queried.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch (name)
			{	
				case "AccountInfoCollectionByProjectID":
					coll = this.AccountInfoCollectionByProjectID;				
					break;
				case "DrawingsCollectionByProjectID":
					coll = this.DrawingsCollectionByProjectID;				
					break;
				case "ProjectRevisionsCollectionByProjectID":
					coll = this.ProjectRevisionsCollectionByProjectID;				
					break;
				case "SalesMasterDataCollectionByProjectID":
					coll = this.SalesMasterDataCollectionByProjectID;				
					break;
				case "TodoListCollectionByProjectID":
					coll = this.TodoListCollectionByProjectID;				
					break;
				case "WorkOrderCollectionByFKProjectGUID":
					coll = this.WorkOrderCollectionByFKProjectGUID;				
					break;
				// An unrecognised name returns null, leaving the caller to handle a property this
				// entity does not expose.
				default:
					break;
			}
			return coll;
		}
		
		/// <summary>
		/// Lists the six child collections as property descriptors, each with a sample child
		/// entity, so hierarchical binding can discover the collection types without loading them.
		/// A new list is built on every call.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			props.Add(new esPropertyDescriptor(this, "AccountInfoCollectionByProjectID", typeof(AccountInfoCollection), new AccountInfo()));
			props.Add(new esPropertyDescriptor(this, "DrawingsCollectionByProjectID", typeof(DrawingsCollection), new Drawings()));
			props.Add(new esPropertyDescriptor(this, "ProjectRevisionsCollectionByProjectID", typeof(ProjectRevisionsCollection), new ProjectRevisions()));
			props.Add(new esPropertyDescriptor(this, "SalesMasterDataCollectionByProjectID", typeof(SalesMasterDataCollection), new SalesMasterData()));
			props.Add(new esPropertyDescriptor(this, "TodoListCollectionByProjectID", typeof(TodoListCollection), new TodoList()));
			props.Add(new esPropertyDescriptor(this, "WorkOrderCollectionByFKProjectGUID", typeof(WorkOrderCollection), new WorkOrder()));
			return props;
		}
		
		/// <summary>
		/// Used internally for applying the parent key to added child entities
		/// during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Only collections that were created are touched. The key value is whatever
			// ProejctInfoGUID holds at post-save time, so a key assigned during the save reaches
			// the children.
			if(this._AccountInfoCollectionByProjectID != null)
			{
				Apply(this._AccountInfoCollectionByProjectID, "ProjectID", this.ProejctInfoGUID);
			}
			if(this._DrawingsCollectionByProjectID != null)
			{
				Apply(this._DrawingsCollectionByProjectID, "ProjectID", this.ProejctInfoGUID);
			}
			if(this._ProjectRevisionsCollectionByProjectID != null)
			{
				Apply(this._ProjectRevisionsCollectionByProjectID, "ProjectID", this.ProejctInfoGUID);
			}
			if(this._SalesMasterDataCollectionByProjectID != null)
			{
				Apply(this._SalesMasterDataCollectionByProjectID, "ProjectID", this.ProejctInfoGUID);
			}
			if(this._TodoListCollectionByProjectID != null)
			{
				Apply(this._TodoListCollectionByProjectID, "ProjectID", this.ProejctInfoGUID);
			}
			if(this._WorkOrderCollectionByFKProjectGUID != null)
			{
				// Work orders receive the key through the FKProjectGUID property name, matching
				// the query property rather than the FK_ProjectGUID column name.
				Apply(this._WorkOrderCollectionByFKProjectGUID, "FKProjectGUID", this.ProejctInfoGUID);
			}
		}		
		
		/// <summary>
		/// Sets the key only on entities in the added state. Rows already loaded from the database
		/// keep their existing link, and an empty collection makes no changes.
		/// </summary>
		private void Apply(esEntityCollectionBase coll, string key, object value)
		{
			foreach(esEntity entity in coll)
			{
				if(entity.es.IsAdded)
				{
					entity.SetProperty(key, value);
				}
			}
		}
		#endregion
	}
}
