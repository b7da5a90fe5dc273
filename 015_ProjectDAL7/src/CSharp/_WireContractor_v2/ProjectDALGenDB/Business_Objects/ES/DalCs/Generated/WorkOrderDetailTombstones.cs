/*
 * Serializable wrapper that carries one WorkOrderDetailTombstones entity through XML
 * serialization. Getters read from the wrapped entity and use IncludeColumn to hold back columns
 * that should not travel, while setters write straight through. esRowState carries the row state
 * as text and, when set, resets the entity's change tracking to that state; ModifiedColumns and
 * _x_ExtraColumns carry the rest of the tracking data. The typed field entity and the esEntity
 * field theEntity hold the same object, and TheRowState and IncludeColumn read through theEntity.
 */
#region Using directives

using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections;
using System.Collections.Generic;


using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Data.SqlClient;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;




#endregion

namespace AldaVio.ProjectFile.DAL
{		
	/// <summary>
	/// Encapsulates the 'WorkOrderDetailTombstones' table
	/// </summary>

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="WorkOrderDetailTombstonesProxyStub")]
	public class WorkOrderDetailTombstonesProxyStub
	{		
		#region CTORS
		
		/// <summary>
		/// Each constructor, like the Entity setter, assigns entity and theEntity together so the
		/// typed and base-typed views point at one object.
		/// </summary>
		public WorkOrderDetailTombstonesProxyStub()
		{			
			this.theEntity = this.entity = new WorkOrderDetailTombstones();
		}

		public WorkOrderDetailTombstonesProxyStub(WorkOrderDetailTombstones obj)
		{
			this.theEntity = this.entity = obj;			
		}

		public WorkOrderDetailTombstonesProxyStub(WorkOrderDetailTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;	
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
		
		#region Implicit Operators

		// implict conversion
		public static implicit operator WorkOrderDetailTombstones(WorkOrderDetailTombstonesProxyStub entity)
		{			
			return entity.Entity;
		}

		#endregion
		
		#region Public/Protected Methods

		public System.Type GetEntityType()
		{
			return typeof(WorkOrderDetailTombstones);
		}
		#endregion
		
		#region Properties
		
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// A deleted row reports its ID as originally loaded, so the key of the removed row
				// still serializes; unlike the other columns, Id is not filtered by IncludeColumn.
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
				// When IncludeColumn rejects the column the getter returns null rather than the
				// stored value, for example on a deleted row when dirtyColumnsOnly is false.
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
				// AddRange appends to the entity's existing list rather than replacing it, so
				// deserialized names are merged with any already tracked.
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
		/// XmlSerializer cannot serialize a Dictionary, so the extra columns travel as a
		/// DictionaryEntry array while esExtraColumns is excluded from XML. The setter rebuilds a
		/// dictionary; a repeated key makes Dictionary.Add throw and a non-string key fails the
		/// cast.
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
					list.Add((string)value[i].Key, value[i].Value);
				}
				Entity.SetExtraColumns(list);
			}
		}
		
		[XmlIgnore]
		public WorkOrderDetailTombstones Entity
		{
			get
			{	
				// Created on first access when no entity is set, so reads through the stub do not
				// get null.
				if(this.entity == null)			
					this.theEntity = this.entity = new WorkOrderDetailTombstones();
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
				// Each recognised state first calls AcceptChanges to clear pending edits and then
				// forces the target state; any other string leaves the entity untouched.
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
		public WorkOrderDetailTombstones entity;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		/// <summary>
		/// With dirtyColumnsOnly, a column is included only if it is listed in ModifiedColumns,
		/// even on a deleted row; otherwise every column is included unless the row is deleted.
		/// E.g. dirtyColumnsOnly with ModifiedColumns ["DeletedDate"] returns DeletedDate but null
		/// for DeletedPK.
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
