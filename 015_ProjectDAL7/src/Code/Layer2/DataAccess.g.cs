using System;
using System.Data;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace AldaVio.ProjectFile.DAL
{
	#region TodoListProxyStub
	
	[Serializable]
	[XmlType(TypeName="TodoListProxyStub")]	
	public class TodoListProxyStub
	{
		#region Constructors
		
		public TodoListProxyStub()
		{
			this.theEntity    = this.entity = new TodoList();
		}
		
		public TodoListProxyStub(TodoList obj)
		{
			this.theEntity    = this.entity = obj;
		}
		
		public TodoListProxyStub(TodoList obj, bool dirtyColumnsOnly)
		{
			this.theEntity    = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator TodoList(TodoListProxyStub entity) 
		{
			return entity.Entity;
		}
		
		public System.Type GetEntityType() 
		{
			return typeof(TodoList);
		}		
		
		#endregion

		#region Properties
		
		public System.Nullable<System.Guid> TodoGUID 
		{
			get
			{
					
				if (this.Entity.es.IsDeleted)
				{
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("TodoGUID");	
				}
				else
				{
				
					return this.Entity.TodoGUID;
				
				}
			}
			
			set
			{
				this.Entity.TodoGUID = value;
			}
		}
		
		public System.String Item 
		{
			get
			{
				if (this.IncludeColumn("Item"))
					return this.Entity.Item;

				else
					 return null;
			}
			
			set
			{
				this.Entity.Item = value;
			}
		}
		
		public System.String Description 
		{
			get
			{
				if (this.IncludeColumn("Description"))
					return this.Entity.Description;

				else
					 return null;
			}
			
			set
			{
				this.Entity.Description = value;
			}
		}
		
		public System.String AssignedTo 
		{
			get
			{
				if (this.IncludeColumn("AssignedTo"))
					return this.Entity.AssignedTo;

				else
					 return null;
			}
			
			set
			{
				this.Entity.AssignedTo = value;
			}
		}
		
		public System.String Status 
		{
			get
			{
				if (this.IncludeColumn("Status"))
					return this.Entity.Status;

				else
					 return null;
			}
			
			set
			{
				this.Entity.Status = value;
			}
		}
		
		public System.Nullable<System.DateTime> ExpectedCompletionDate 
		{
			get
			{
				if (this.IncludeColumn("ExpectedCompletionDate"))
					return this.Entity.ExpectedCompletionDate;

				else
					 return null;
			}
			
			set
			{
				this.Entity.ExpectedCompletionDate = value;
			}
		}
		
		public System.Nullable<System.DateTime> CompletedDate 
		{
			get
			{
				if (this.IncludeColumn("CompletedDate"))
					return this.Entity.CompletedDate;

				else
					 return null;
			}
			
			set
			{
				this.Entity.CompletedDate = value;
			}
		}
		
		public System.Nullable<System.Guid> ProjectID 
		{
			get
			{
				if (this.IncludeColumn("ProjectID"))
					return this.Entity.ProjectID;

				else
					 return null;
			}
			
			set
			{
				this.Entity.ProjectID = value;
			}
		}
		
		public System.String Priority 
		{
			get
			{
				if (this.IncludeColumn("Priority"))
					return this.Entity.Priority;

				else
					 return null;
			}
			
			set
			{
				this.Entity.Priority = value;
			}
		}
		
		public System.String RelatedProjectObject 
		{
			get
			{
				if (this.IncludeColumn("RelatedProjectObject"))
					return this.Entity.RelatedProjectObject;

				else
					 return null;
			}
			
			set
			{
				this.Entity.RelatedProjectObject = value;
			}
		}
		
		public System.Nullable<System.DateTime> CreatedOn 
		{
			get
			{
				if (this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;

				else
					 return null;
			}
			
			set
			{
				this.Entity.CreatedOn = value;
			}
		}
		
		public System.Nullable<System.DateTime> ModifiedOn 
		{
			get
			{
				if (this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;

				else
					 return null;
			}
			
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}
		
		public System.Nullable<System.Guid> RepGUID 
		{
			get
			{
				if (this.IncludeColumn("RepGUID"))
					return this.Entity.RepGUID;

				else
					 return null;
			}
			
			set
			{
				this.Entity.RepGUID = value;
			}
		}
		
		public System.String User5 
		{
			get
			{
				if (this.IncludeColumn("User5"))
					return this.Entity.User5;

				else
					 return null;
			}
			
			set
			{
				this.Entity.User5 = value;
			}
		}
		
		public System.String User6 
		{
			get
			{
				if (this.IncludeColumn("User6"))
					return this.Entity.User6;

				else
					 return null;
			}
			
			set
			{
				this.Entity.User6 = value;
			}
		}
		
		public System.String User7 
		{
			get
			{
				if (this.IncludeColumn("User7"))
					return this.Entity.User7;

				else
					 return null;
			}
			
			set
			{
				this.Entity.User7 = value;
			}
		}
		
		public System.String User8 
		{
			get
			{
				if (this.IncludeColumn("User8"))
					return this.Entity.User8;

				else
					 return null;
			}
			
			set
			{
				this.Entity.User8 = value;
			}
		}
		
		public System.String User9 
		{
			get
			{
				if (this.IncludeColumn("User9"))
					return this.Entity.User9;

				else
					 return null;
			}
			
			set
			{
				this.Entity.User9 = value;
			}
		}
		
		public System.String User10 
		{
			get
			{
				if (this.IncludeColumn("User10"))
					return this.Entity.User10;

				else
					 return null;
			}
			
			set
			{
				this.Entity.User10 = value;
			}
		}
		
		public System.String User11 
		{
			get
			{
				if (this.IncludeColumn("User11"))
					return this.Entity.User11;

				else
					 return null;
			}
			
			set
			{
				this.Entity.User11 = value;
			}
		}
		
		public System.String User12 
		{
			get
			{
				if (this.IncludeColumn("User12"))
					return this.Entity.User12;

				else
					 return null;
			}
			
			set
			{
				this.Entity.User12 = value;
			}
		}
		
		public System.Nullable<System.Int32> UserInt1 
		{
			get
			{
				if (this.IncludeColumn("UserInt1"))
					return this.Entity.UserInt1;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserInt1 = value;
			}
		}
		
		public System.Nullable<System.Int32> UserInt2 
		{
			get
			{
				if (this.IncludeColumn("UserInt2"))
					return this.Entity.UserInt2;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserInt2 = value;
			}
		}
		
		public System.Nullable<System.Int32> UserInt3 
		{
			get
			{
				if (this.IncludeColumn("UserInt3"))
					return this.Entity.UserInt3;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserInt3 = value;
			}
		}
		
		public System.Nullable<System.Int32> UserInt4 
		{
			get
			{
				if (this.IncludeColumn("UserInt4"))
					return this.Entity.UserInt4;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserInt4 = value;
			}
		}
		
		public System.Nullable<System.Int32> UserInt5 
		{
			get
			{
				if (this.IncludeColumn("UserInt5"))
					return this.Entity.UserInt5;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserInt5 = value;
			}
		}
		
		public System.Nullable<System.Int32> UserInt6 
		{
			get
			{
				if (this.IncludeColumn("UserInt6"))
					return this.Entity.UserInt6;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserInt6 = value;
			}
		}
		
		public System.Nullable<System.Int32> UserInt7 
		{
			get
			{
				if (this.IncludeColumn("UserInt7"))
					return this.Entity.UserInt7;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserInt7 = value;
			}
		}
		
		public System.Nullable<System.Int32> UserInt8 
		{
			get
			{
				if (this.IncludeColumn("UserInt8"))
					return this.Entity.UserInt8;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserInt8 = value;
			}
		}
		
		public System.Nullable<System.Int32> UserInt9 
		{
			get
			{
				if (this.IncludeColumn("UserInt9"))
					return this.Entity.UserInt9;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserInt9 = value;
			}
		}
		
		public System.Nullable<System.Int32> UserInt10 
		{
			get
			{
				if (this.IncludeColumn("UserInt10"))
					return this.Entity.UserInt10;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserInt10 = value;
			}
		}
		
		public System.Nullable<System.Int32> UserInt11 
		{
			get
			{
				if (this.IncludeColumn("UserInt11"))
					return this.Entity.UserInt11;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserInt11 = value;
			}
		}
		
		public System.Nullable<System.Int32> UserInt12 
		{
			get
			{
				if (this.IncludeColumn("UserInt12"))
					return this.Entity.UserInt12;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserInt12 = value;
			}
		}
		
		public System.Nullable<System.Boolean> UserBool1 
		{
			get
			{
				if (this.IncludeColumn("UserBool1"))
					return this.Entity.UserBool1;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserBool1 = value;
			}
		}
		
		public System.Nullable<System.Boolean> UserBool2 
		{
			get
			{
				if (this.IncludeColumn("UserBool2"))
					return this.Entity.UserBool2;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserBool2 = value;
			}
		}
		
		public System.Nullable<System.Boolean> UserBool3 
		{
			get
			{
				if (this.IncludeColumn("UserBool3"))
					return this.Entity.UserBool3;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserBool3 = value;
			}
		}
		
		public System.Nullable<System.Boolean> UserBool4 
		{
			get
			{
				if (this.IncludeColumn("UserBool4"))
					return this.Entity.UserBool4;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserBool4 = value;
			}
		}
		
		public System.Nullable<System.Boolean> UserBool5 
		{
			get
			{
				if (this.IncludeColumn("UserBool5"))
					return this.Entity.UserBool5;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserBool5 = value;
			}
		}
		
		public System.Nullable<System.Boolean> UserBool6 
		{
			get
			{
				if (this.IncludeColumn("UserBool6"))
					return this.Entity.UserBool6;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserBool6 = value;
			}
		}
		
		public System.Nullable<System.Boolean> UserBool7 
		{
			get
			{
				if (this.IncludeColumn("UserBool7"))
					return this.Entity.UserBool7;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserBool7 = value;
			}
		}
		
		public System.Nullable<System.Boolean> UserBool8 
		{
			get
			{
				if (this.IncludeColumn("UserBool8"))
					return this.Entity.UserBool8;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserBool8 = value;
			}
		}
		
		public System.Nullable<System.Boolean> UserBool9 
		{
			get
			{
				if (this.IncludeColumn("UserBool9"))
					return this.Entity.UserBool9;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserBool9 = value;
			}
		}
		
		public System.Nullable<System.Boolean> UserBool10 
		{
			get
			{
				if (this.IncludeColumn("UserBool10"))
					return this.Entity.UserBool10;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserBool10 = value;
			}
		}
		
		public System.Nullable<System.Boolean> UserBool11 
		{
			get
			{
				if (this.IncludeColumn("UserBool11"))
					return this.Entity.UserBool11;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserBool11 = value;
			}
		}
		
		public System.Nullable<System.Boolean> UserBool12 
		{
			get
			{
				if (this.IncludeColumn("UserBool12"))
					return this.Entity.UserBool12;

				else
					 return null;
			}
			
			set
			{
				this.Entity.UserBool12 = value;
			}
		}
		
		public System.Nullable<System.Guid> FKDrawings 
		{
			get
			{
				if (this.IncludeColumn("FK_Drawings"))
					return this.Entity.FKDrawings;

				else
					 return null;
			}
			
			set
			{
				this.Entity.FKDrawings = value;
			}
		}
		
		public System.Nullable<System.Guid> FKCables 
		{
			get
			{
				if (this.IncludeColumn("FK_Cables"))
					return this.Entity.FKCables;

				else
					 return null;
			}
			
			set
			{
				this.Entity.FKCables = value;
			}
		}
		
		public System.Nullable<System.Guid> FKSystems 
		{
			get
			{
				if (this.IncludeColumn("FK_Systems"))
					return this.Entity.FKSystems;

				else
					 return null;
			}
			
			set
			{
				this.Entity.FKSystems = value;
			}
		}
		
		public System.Nullable<System.Guid> FKBOMMaster 
		{
			get
			{
				if (this.IncludeColumn("FK_BOMMaster"))
					return this.Entity.FKBOMMaster;

				else
					 return null;
			}
			
			set
			{
				this.Entity.FKBOMMaster = value;
			}
		}
		
		public System.Nullable<System.Guid> FKWorkOrder 
		{
			get
			{
				if (this.IncludeColumn("FK_WorkOrder"))
					return this.Entity.FKWorkOrder;

				else
					 return null;
			}
			
			set
			{
				this.Entity.FKWorkOrder = value;
			}
		}
		
		public System.Nullable<System.Guid> FKCircuits 
		{
			get
			{
				if (this.IncludeColumn("FK_Circuits"))
					return this.Entity.FKCircuits;

				else
					 return null;
			}
			
			set
			{
				this.Entity.FKCircuits = value;
			}
		}
		
		public System.String CreatedBy 
		{
			get
			{
				if (this.IncludeColumn("CreatedBy"))
					return this.Entity.CreatedBy;

				else
					 return null;
			}
			
			set
			{
				this.Entity.CreatedBy = value;
			}
		}
		
		public System.String ModifiedBy 
		{
			get
			{
				if (this.IncludeColumn("ModifiedBy"))
					return this.Entity.ModifiedBy;

				else
					 return null;
			}
			
			set
			{
				this.Entity.ModifiedBy = value;
			}
		}

		
		public string esRowState
		{
			get 
			{ 
				return this.TheRowState;
			} 
			set
			{
				this.TheRowState = value;
			}
		}
		
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get
			{
				return this.Entity.GetExtraColumns();
			}
			
			set
			{	
				this.Entity.SetExtraColumns(value);
			}
		}
		
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> extraCols = this.Entity.GetExtraColumns();

				System.Collections.DictionaryEntry[] array = new System.Collections.DictionaryEntry[extraCols.Count];

				int i = 0;

				foreach (KeyValuePair<string, object> kvp in extraCols)
				{
					System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
					de.Key = kvp.Key;
					de.Value = kvp.Value;
					array[i] = de;
					i++;
				}

				return array;
			}
			
			set
			{
				Dictionary<string, object> extraCols = new Dictionary<string, object>();
				
				for (int i = 0; i < value.Length; i++)
				{
					extraCols.Add((string)value[i].Key, value[i].Value);
				}

				this.Entity.SetExtraColumns(extraCols);
			}
		}
		
		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;			
			}
			
			set
			{				
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		
		#endregion	

		#region Private Methods, Data
		
		[XmlIgnore]
		public TodoList Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new TodoList();
				}
				
				return this.entity as TodoList;
				
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			
			set
			{
				switch(value)
				{
					case "Unchanged":
										
						this.theEntity.AcceptChanges();
						
						break;
						
					case "Added":
					
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Added;
						
						break;
						
					case "Modified":
						
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Modified;
									
						break;
						
					case "Deleted":
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;
				}
			}
		}
		
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		public TodoList entity;
		
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		protected esEntity theEntity;
		
		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else
			{
				if (this.theEntity.es.IsDeleted == false)
				{
					include = true;
				}
			}
			
			return include;
		}
		
		#endregion				
	}
	
	#endregion

	#region TodoListCollectionProxyStub

	[Serializable]
	[XmlType(TypeName="TodoListCollectionProxyStub")]
	public class TodoListCollectionProxyStub
	{	
		#region Constructors
		
		[NonSerialized]
		[XmlIgnore]
		private TodoListCollection _coll;
		
		public List<TodoListProxyStub> Collection = new List<TodoListProxyStub>();
		
		protected TodoListCollectionProxyStub() 
		{		
		}
		
		public TodoListCollectionProxyStub(esEntityCollection<TodoList> coll) 
			: this(coll, false, false)
		{
		}

		public TodoListCollectionProxyStub(esEntityCollection<TodoList> coll, bool dirtyRowsOnly) 
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public static implicit operator TodoListCollection(TodoListCollectionProxyStub proxyStubCollection) 
		{
			return proxyStubCollection.GetCollection();
		}
		
		public System.Type GetEntityType() 
		{
			return typeof(TodoList);
		}		
		
		public TodoListCollectionProxyStub(esEntityCollection<TodoList> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) 
		{
			foreach(TodoList entity in coll)
			{				
				switch(entity.RowState)
				{
					case esDataRowState.Unchanged:

						if(dirtyRowsOnly == false)
						{
							this.Collection.Add(new TodoListProxyStub(entity, dirtyColumnsOnly));
						}
						
						break;
						
					case esDataRowState.Added:
					
					case esDataRowState.Modified:
						
						this.Collection.Add(new TodoListProxyStub(entity, dirtyColumnsOnly));
										
						break;
				}
			}
			
			if(coll.es.DeletedEntities !=null)
			{
				foreach(TodoList entity in coll.es.DeletedEntities)
				{				
					this.Collection.Add(new TodoListProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		
		public TodoListCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new TodoListCollection();
				
				foreach(TodoListProxyStub proxy in this.Collection)
				{
					this._coll.AttachEntity(proxy.Entity);
				}
			}
			
			return this._coll;
		}
		
		#endregion
	}
	
	#endregion
	
													
	#region TodoListTombstones

	[Serializable, DataContract, XmlType("TodoListTombstones"), DebuggerDisplay("Data = {Debug}"), KnownType(typeof(TodoListTombstones))]
	public class TodoListTombstones : esTodoListTombstones
	{		
		#region Debug

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
			    return base.Debug;
			}
		}

		#endregion
		
		#region CreateInstance

        public override esEntity CreateInstance()
        {
            return new TodoListTombstones();
        }

		#endregion
		
		#region Extended Methods
		public static void Delete(System.Guid id)
		{
			var obj = new TodoListTombstones()
			{
					Id = id
			};
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}
		
		public static void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var obj = new TodoListTombstones()
			{
					Id = id
			};
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		#endregion

		#region Implicit Operators
		public static implicit operator TodoListTombstonesProxyStub(TodoListTombstones entity)
		{
			return new TodoListTombstonesProxyStub(entity);
		}
		
		#endregion
	}
	
	#endregion

	#region TodoListTombstonesCollection

	[Serializable]
	[CollectionDataContract, XmlType("TodoListTombstonesCollection"), DebuggerDisplay("Count = {Count}")]
	public class TodoListTombstonesCollection : esTodoListTombstonesCollection, IEnumerable<TodoListTombstones>
	{
		#region Extended Methods

		public TodoListTombstones FindByPrimaryKey(System.Guid id)
		{
			return System.Linq.Enumerable.SingleOrDefault(this, e => (System.Guid?)e.Id == id);
		}
		
		#endregion

        #region WCF Methods
  
		[KnownType(typeof(TodoListTombstones))]
		[DataContract]
		public class TodoListTombstonesCollectionWCFPacket : esCollectionWCFPacket<TodoListTombstonesCollection>
		{
			public static implicit operator TodoListTombstonesCollection(TodoListTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator TodoListTombstonesCollectionWCFPacket(TodoListTombstonesCollection collection)
			{
				return new TodoListTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
		#endregion

		#region Implicit Operators
		public static implicit operator TodoListTombstonesCollectionProxyStub(TodoListTombstonesCollection coll)
		{
			return new TodoListTombstonesCollectionProxyStub(coll);
		}
		
		#endregion
	}
	
	#endregion

	#region esTodoListTombstones
	
	[Serializable]
	[DataContract]
	abstract public class esTodoListTombstones : EntityBase
	{
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
            if(base.es.Connection.SqlAccessType ==  esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id);
            else
                return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id);
            else
                return LoadByPrimaryKeyStoredProcedure(id);
		}

		#region DynamicSQL

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			var query = new TodoListTombstonesQuery();
			query.Where(query.Id == id);
						
			return this.Load(query);
		}
		#endregion	

		#region StoredProceduresLoadByPrimaryKey
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("Id",id);
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#endregion
		
		#region Properties


	#region Id

		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				if(base.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}
		#endregion
		

	#region DeletedPK

		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		#endregion
		

	#region DeletedDate

		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		#endregion
		
		#endregion

		#region SetProperties

		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "Id": this.str().Id = (string)value; break;
						case "DeletedPK": this.str().DeletedPK = (string)value; break;
						case "DeletedDate": this.str().DeletedDate = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "Id":
						
							if (value == null || value is System.Guid)
								this.Id = (System.Guid?)value;
								OnPropertyChanged("Id");
							break;
						
						case "DeletedPK":
						
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Guid?)value;
								OnPropertyChanged("DeletedPK");
							break;
						
						case "DeletedDate":
						
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.DateTime?)value;
								OnPropertyChanged("DeletedDate");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion

		#region String Properties
		
		#region esStrings

		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}

		#region esStrings Class
		
		public sealed class esStrings
		{
			public esStrings(esTodoListTombstones entity)
			{
				this.entity = entity;
			}
			
	
		public System.String Id
		{
			get
			{
				System.Guid? data = entity.Id;
				return data == null ? System.String.Empty : data.ToString();
			}
			
			set
			{
				if (value == null || value.Length == 0) entity.Id = null;
				else entity.Id = new System.Guid(value);
			}
		}
		
	
		public System.String DeletedPK
		{
			get
			{
				System.Guid? data = entity.DeletedPK;
				return data == null ? System.String.Empty : data.ToString();
			}
			
			set
			{
				if (value == null || value.Length == 0) entity.DeletedPK = null;
				else entity.DeletedPK = new System.Guid(value);
			}
		}
		
	
		public System.String DeletedDate
		{
			get
			{
				System.DateTime? data = entity.DeletedDate;
				return data == null ? System.String.Empty : data.ToString();
			}
			
			set
			{
				if (value == null || value.Length == 0) entity.DeletedDate = null;
				else entity.DeletedDate = System.Convert.ToDateTime(value);
			}
		}
		

			private esTodoListTombstones entity;
		}
		#endregion
	
		#endregion
		
		#endregion
		
		#region IMetadata Members

		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return TodoListTombstonesMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(TodoListTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
	
		[NonSerialized]
		private esTodoListTombstones.esStrings esstrings;
		
		#region Query

		public TodoListTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TodoListTombstonesQuery();
					this.InitQuery(this.query);
				}
			
				return this.query;
			}
		}
		
		public bool Load(TodoListTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		[System.Runtime.Serialization.IgnoreDataMember]		
		private TodoListTombstonesQuery query;		
	}
	
	#endregion

	#region esTodoListTombstonesCollection

	[Serializable]	
	abstract public class esTodoListTombstonesCollection : CollectionBase<TodoListTombstones>
	{
		#region IMetadata Members

		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return TodoListTombstonesMetadata.Meta(); }
		}
		#endregion
		
		#region GetCollectionName

		override protected string GetCollectionName()
		{
			return "TodoListTombstonesCollection";
		}
		#endregion

		#region Query Logic

		[BrowsableAttribute(false)]	
		public TodoListTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TodoListTombstonesQuery();
					this.InitQuery(this.query);
				}
			
				return this.query;
			}
		}
		
		public bool Load(TodoListTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#region LoadAll

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TodoListTombstonesQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		#endregion

		protected void InitQuery(TodoListTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((TodoListTombstonesQuery)query);
		}
		#endregion
			
		private TodoListTombstonesQuery query;
	}
	#endregion
}
