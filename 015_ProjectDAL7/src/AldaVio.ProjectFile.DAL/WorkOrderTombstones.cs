/*
 * Represents one row of the WorkOrderTombstones table as an EntitySpaces entity and pairs it with
 * a proxy stub that can be XML- or binary-serialized. The entity's static Delete methods build a
 * new instance holding only the key, accept it as unchanged, mark it deleted and save it, so no
 * load is needed first. The stub keeps the same entity in two fields, entity and theEntity, which
 * all three constructors and the Entity property assign together. Its property getters read
 * through those fields, and its row-state setter replays an incoming state name onto the entity.
 * Implicit operators convert between the entity and the stub in both directions.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;





using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'WorkOrderTombstones' table
	/// </summary>
	
	[Serializable]
	[DataContract]
	[KnownType(typeof(WorkOrderTombstones))]
	[System.Xml.Serialization.XmlType("WorkOrderTombstones")]	
	[DebuggerDisplay("Data = {Debug}")]
	public class WorkOrderTombstones : esWorkOrderTombstones
	{
		#region Debug

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
				get
				{
					return base.Debug;
				}
		}
		#endregion
       
        public override esEntity CreateInstance()
        {
            return new WorkOrderTombstones();
        }

        #region Static quick access methods

        public static void Delete(Guid id)
        {			
			WorkOrderTombstones entity = new WorkOrderTombstones();	
			entity.Id = id;			
			
			// AcceptChanges makes the new instance look like an existing unchanged row, so after
			// MarkAsDeleted the Save deletes the row keyed by id instead of inserting one.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps as Delete(Guid), except that sqlAccessType is passed on to Save.
		/// </summary>
		public static void Delete(Guid id, esSqlAccessType sqlAccessType)
		{
			WorkOrderTombstones entity = new WorkOrderTombstones();	
			entity.Id = id;			
			
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Implicit Operators

		/// <summary>
		/// Converts an entity to its equivalent proxy stub. 
		///</summary>	
		/// <returns>Returns a proxy stub equivalent to the entity.</returns>
		public static implicit operator WorkOrderTombstonesProxyStub(WorkOrderTombstones entity)
		{			
			return new WorkOrderTombstonesProxyStub(entity);
		}

		#endregion
	
}

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="WorkOrderTombstonesProxyStub")]
	public class WorkOrderTombstonesProxyStub
	{		
		#region CTORS
		
		public WorkOrderTombstonesProxyStub()
		{			
			this.theEntity = this.entity = new WorkOrderTombstones();
		}

		public WorkOrderTombstonesProxyStub(WorkOrderTombstones obj)
		{
			this.theEntity = this.entity = obj;			
		}

		/// <summary>
		/// With dirtyColumnsOnly true, the DeletedPK and DeletedDate getters return null unless
		/// that column is listed in ModifiedColumns.
		/// </summary>
		public WorkOrderTombstonesProxyStub(WorkOrderTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;	
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
		
		#region Implicit Operators

		public static implicit operator WorkOrderTombstones(WorkOrderTombstonesProxyStub entity)
		{			
			return entity.Entity;
		}

		#endregion
		
		#region Public/Protected Methods

		public System.Type GetEntityType()
		{
			return typeof(WorkOrderTombstones);
		}
		#endregion
		
		#region Properties
		
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// For a deleted entity the key is read from the original ID column value, so the
				// stub still carries which row was deleted. Id never goes through IncludeColumn.
				if(this.Entity.es.IsDeleted)
					return (Guid?)this.Entity.GetOriginalColumnValue("ID"); 
				else
					return Entity.Id;
			}
			set
			{
				Entity.Id = value;
			}			
		}		
		
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// When IncludeColumn refuses the column, the getter returns null. For example, a
				// deleted entity with dirtyColumnsOnly false yields null here.
				if (IncludeColumn("DeletedPK"))
					return Entity.DeletedPK;
				else
					return default(System.Nullable<System.Guid>);
			}
			set
			{
				Entity.DeletedPK = value;
			}			
		}		
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if (IncludeColumn("DeletedDate"))
					return Entity.DeletedDate;
				else
					return default(System.Nullable<System.DateTime>);
			}
			set
			{
				Entity.DeletedDate = value;
			}			
		}		
				
		/// <summary>
		/// Round-trips the row state as its enum name. Setting it replays that state on the entity
		/// through TheRowState.
		/// </summary>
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

		public List<string> ModifiedColumns
		{
			get
			{
				return Entity.es.ModifiedColumns;
			}
			set
			{
				// The setter appends to the existing list instead of replacing it, so names
				// arriving from deserialization add to any already recorded.
				Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get
			{				
				return  Entity.GetExtraColumns();
			}
			set
			{
				Entity.SetExtraColumns(value);
			}
		}		
		
		/// <summary>
		/// XmlSerializer cannot handle a Dictionary, and esExtraColumns is XmlIgnore'd. This array
		/// of DictionaryEntry therefore carries the extra columns in XML.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{			
				Dictionary<string, object> dictionary = Entity.GetExtraColumns();
				DictionaryEntry[] list = new DictionaryEntry[dictionary.Count];
			
				int i = 0;			
				
				foreach(KeyValuePair<string, object> _item in dictionary)
				{
					DictionaryEntry item = new DictionaryEntry();
					item.Key = _item.Key;
					item.Value = _item.Value;
					list[i++] = item;
				}
				return list;
			}
			set
			{
				Dictionary<string, object> list = new Dictionary<string, object>();
				
				for (int i = 0; i < value.Length; i++)
				{
					// Add throws if the same key appears twice in the incoming array.
					list.Add((string)value[i].Key, value[i].Value);
				}
				Entity.SetExtraColumns(list);
			}
		}
		
		[XmlIgnore]
		public WorkOrderTombstones Entity
		{
			get
			{	
				// Creating the entity on demand sets both fields at once, so TheRowState and
				// IncludeColumn, which read theEntity, see the same object.
				if(this.entity == null)			
					this.theEntity = this.entity = new WorkOrderTombstones();
				return this.entity;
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
				// Each case first calls AcceptChanges and then applies the target state. For
				// example, "Modified" yields an accepted entity flagged Modified. Any other string
				// leaves the entity untouched.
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
		#endregion

		#region Protected Members
				
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public WorkOrderTombstones entity;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		/// <summary>
		/// With dirtyColumnsOnly set, a column is included only if it is in ModifiedColumns,
		/// whether or not the entity is deleted. Otherwise every column is included unless the
		/// entity is deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
						
			if (this.dirtyColumnsOnly)
			{	
				if (this.theEntity.es.ModifiedColumns != null &&
					this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}				
			}					
			else if (!this.theEntity.es.IsDeleted)
			{
				include = true;
			}
			
			return include;			
		}
				
		#endregion
		
	}

}
