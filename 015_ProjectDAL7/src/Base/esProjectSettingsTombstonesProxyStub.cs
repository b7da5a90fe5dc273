/*
 * Wraps one ProjectSettingsTombstones entity as a serializable stub. Its properties read through
 * to the wrapped entity and write to it. Column getters return null for columns that IncludeColumn
 * leaves out. In dirty-columns-only mode a column is kept only if it was modified; otherwise every
 * column is kept unless the entity is deleted. Id of a deleted entity is read from its original
 * value. esRowState carries the row state as text and applies it back through AcceptChanges
 * followed by a state change. Extra columns are carried as a DictionaryEntry array for XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("ProjectSettingsTombstonesProxyStub")]
	public class ProjectSettingsTombstonesProxyStub
	{
		public ProjectSettingsTombstonesProxyStub()
		{			 
			// entity and theEntity always point to the same object; theEntity is the esEntity view
			// used for row state and modified columns.
			this.theEntity = this.entity = new ProjectSettingsTombstones();
		}

		public ProjectSettingsTombstonesProxyStub( ProjectSettingsTombstones obj )
		{
			this.theEntity = this.entity = obj;
		}

		public ProjectSettingsTombstonesProxyStub( ProjectSettingsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public static implicit operator ProjectSettingsTombstones(ProjectSettingsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		
		public System.Type GetEntityType()
		{
			return typeof(ProjectSettingsTombstones);
		}  
		
		#region Entity Properties
		 
		public System.Nullable<System.Guid> Id
        {
			 get
			 {
				// Id bypasses IncludeColumn, so the key is always written. For a deleted entity it
				// comes from the original column "ID".
				if (this.Entity.es.IsDeleted)
				{
					return (System.Guid?)Entity.GetOriginalColumnValue("ID");
				}
				else
				{
					return Entity.Id;
				}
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
				// For example, a deleted entity with dirtyColumnsOnly false returns null here, and
				// only Id carries a value.
				if (IncludeColumn("DeletedPK"))
					return Entity.DeletedPK;
				else
					return (System.Nullable<System.Guid>)null;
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
					return (System.Nullable<System.DateTime>)null;
			 }
        
			 set
			 { 				
				Entity.DeletedDate = value;							
			 }
        }

		/// <summary>
		/// The row state travels as its enum name, such as "Modified".
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		
		public List<string> ModifiedColumns
		{
			get 
			{ 
				return Entity.es.ModifiedColumns; 
			}
			set 
			{ 
				// Appends to the entity's existing list instead of replacing it.
				Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		
		/// <summary>
		/// XmlSerializer cannot handle a Dictionary, so the extra columns are serialized through
		/// _x_ExtraColumns instead.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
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

		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> dict = Entity.GetExtraColumns();		
				// The array is sized from dict.Count and filled in enumeration order.
				DictionaryEntry[] list = new DictionaryEntry[dict.Count];
				int i = 0;
				
				foreach (KeyValuePair<string, object> kvp in dict)
				{
					DictionaryEntry de = new DictionaryEntry();
					de.Key = kvp.Key;
					de.Value = kvp.Value;
					list[i] = de;
					i++;
				}
				
				return list;
			}
			set
			{
				Dictionary<string, object> dict = new Dictionary<string, object>();
				
				for (int i = 0; i < value.Length; i++)
				{
					// Keys are cast to string, and a repeated key makes Dictionary.Add throw
					// ArgumentException.
					dict.Add((string)value[i].Key, value[i].Value);
				}
				
				Entity.SetExtraColumns(dict);
			}
		}
		
		#endregion	
		
		#region Entity	
		
		[System.Xml.Serialization.XmlIgnore]
		public ProjectSettingsTombstones Entity
		{
			get
			{
				// A stub created without an entity gets a fresh empty one on first access, with
				// both fields updated.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new ProjectSettingsTombstones();
				}
				
				return this.entity;
			}
			set{ this.theEntity = this.entity = value; }		
		}
		#endregion
		
		protected bool IncludeColumn(string columnName) 
		{
			bool include = false;
			
			if (dirtyColumnsOnly)
			{
				// Dirty-columns-only mode ignores the deleted flag: a modified column is included
				// even on a deleted entity.
				if (theEntity.es.ModifiedColumns != null && theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else
			{
				if (!theEntity.es.IsDeleted)
				{	
					include = true;
				}
			}
			
			return include;
		}
		
		
		#region RowState
		
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// Each state first calls AcceptChanges and then sets Added or Modified or marks
				// the entity deleted. "Unchanged" stops after AcceptChanges, and an unrecognised
				// string changes nothing.
				switch (value)
				{
					case "Unchanged":
						{
							this.theEntity.AcceptChanges();							
							break;
						}
					case "Added":
						{
							this.theEntity.AcceptChanges();
							this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
							break;
						}
					case "Modified":
						{
							this.theEntity.AcceptChanges();
							this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
							break;
						}
					case "Deleted":
						{
							this.theEntity.AcceptChanges();
							this.theEntity.MarkAsDeleted();
							break;
						}
					default:
						break;
				}
			}
		}
		#endregion
		
		#region Members
		/// <summary>
		/// Neither the dirty flag nor the entity references are serialized, so a deserialized stub
		/// has dirtyColumnsOnly false.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public ProjectSettingsTombstones entity;
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		protected esEntity theEntity = null;
		#endregion	
	}
}
