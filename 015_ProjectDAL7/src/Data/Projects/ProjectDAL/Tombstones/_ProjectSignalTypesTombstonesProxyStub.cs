/*
 * Wraps a ProjectSignalTypesTombstones entity in an XML-serializable stub whose properties read
 * and write through Entity, which supplies a blank entity when none is set. IncludeColumn controls
 * whether DeletedPK and DeletedDate are written: only modified columns when dirtyColumnsOnly is
 * set, and no non-key columns for a deleted row otherwise. The key is always written, taken from
 * the original values once the row is deleted. esRowState and _x_ExtraColumns carry the row state
 * and any dynamic query columns through serialization and restore them onto the entity when the
 * stub is read back.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable()]
	[System.Xml.Serialization.XmlType(TypeName = "ProjectSignalTypesTombstonesProxyStub")]
	public class ProjectSignalTypesTombstonesProxyStub
	{
		[NonSerialized, System.Xml.Serialization.XmlIgnore, CLSCompliant(false)]
		public ProjectSignalTypesTombstones entity;
        
		/// <summary>
		/// Points at the same object as entity, typed as esEntity for the row-state and column
		/// checks; the constructors and the Entity setter assign both fields in one statement.
		/// </summary>
		[NonSerialized, System.Xml.Serialization.XmlIgnore, CLSCompliant(false)]
		protected esEntity theEntity;

		/// <summary>
		/// False unless passed to the two-argument constructor, in which case only columns listed
		/// in ModifiedColumns are emitted.
		/// </summary>
		[NonSerialized, System.Xml.Serialization.XmlIgnore]
		protected bool dirtyColumnsOnly;
        
		public ProjectSignalTypesTombstonesProxyStub()
		{
			this.theEntity = this.entity = new ProjectSignalTypesTombstones();		}

		public ProjectSignalTypesTombstonesProxyStub(ProjectSignalTypesTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public ProjectSignalTypesTombstonesProxyStub(ProjectSignalTypesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;		
		}
		
		/// <summary>
		/// Uses Entity rather than the field, so a stub with no entity converts to a new blank
		/// entity instead of null.
		/// </summary>
		public static implicit operator ProjectSignalTypesTombstones(ProjectSignalTypesTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(ProjectSignalTypesTombstones);
		}

		#region Entity Properties
	
		public System.Nullable<System.Guid> Id
		
		{
			get
			{
				// The original value is looked up by column name "ID", not by the property name
				// Id; for a deleted row this is how the key still reaches the serialized output.
				if(this.Entity.es.IsDeleted)
				{
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				}
				else
				{
					return this.Entity.Id;
				}
			}
			
			set
			{
				this.Entity.Id = value;
			}
		}
		
		public System.Nullable<System.Guid> DeletedPK
		
		{
			get
			{
				// Returns null whenever IncludeColumn excludes the column, so with
				// dirtyColumnsOnly and only "DeletedDate" modified, DeletedPK serializes as empty.
				if(this.IncludeColumn("DeletedPK"))
				{
					return this.Entity.DeletedPK;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.DeletedPK = value;
			}
		}

		public System.Nullable<System.DateTime> DeletedDate
		
		{
			get
			{
				if(this.IncludeColumn("DeletedDate"))
				{
					return this.Entity.DeletedDate;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.DeletedDate = value;
			}
		}		
		
		/// <summary>
		/// Exposes the row state as its enum name so it survives serialization; assigning it
		/// restores that state through TheRowState.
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
		#endregion
	
		#region Private Methods
		
		/// <summary>
		/// Assigning appends the given names to the entity's list instead of replacing it.
		/// </summary>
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
    
		#region private properties
						
		/// <summary>
		/// Gets or sets the extra columns.
		/// </summary>
		/// <remarks>Used for accessing dynamic query columns</remarks>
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
		
		/// <summary>
		/// Flattens the extra-column dictionary into DictionaryEntry pairs because XmlSerializer
		/// cannot write a Dictionary; the setter rebuilds the dictionary and hands it to the
		/// entity.
		/// </summary>
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] array = new System.Collections.DictionaryEntry[extraColumns.Count];
				int index = 0;

				foreach(KeyValuePair<string, object> entry in extraColumns)
				{
					System.Collections.DictionaryEntry d = new System.Collections.DictionaryEntry();
					d.Key = entry.Key;
					d.Value = entry.Value;
					array[index++] = d;					
				}
					
				return array;
			}

			set
			{
				// Keys are cast to string, and a key that appears twice makes Dictionary.Add throw
				// ArgumentException before anything is set on the entity.
				Dictionary<string, object> extraColumns = new Dictionary<string, object>();
				
				for(int i = 0; i < value.Length; i++)
				{
					extraColumns.Add((string)value[i].Key, value[i].Value);
				}
				
				this.Entity.SetExtraColumns(extraColumns);			
			}
		}
								
		#endregion	
		
		[System.Xml.Serialization.XmlIgnore]
		public ProjectSignalTypesTombstones Entity
		{
			get
			{
				// Lazily supplies a blank entity so that property access never meets a null entity
				// field.
				if(this.entity == null)
				{
					this.theEntity = this.entity = new ProjectSignalTypesTombstones();
				}

				return this.entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}

		// Tracks the RowState of the Entity obj during serialization	
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			
			set
			{
				// Each recognised state starts from AcceptChanges, so earlier pending changes are
				// cleared before the target state is set; an unrecognised name changes nothing.
				switch(value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
					
					case "Added":
						this.theEntity.AcceptChanges(); // put back to unchanged
						this.theEntity.es.RowState = esDataRowState.Added; // mark as added
						break;

					case "Modified":
						this.theEntity.AcceptChanges(); // put back to unchanged
						this.theEntity.es.RowState = esDataRowState.Modified; // mark as modified						
						break;

					case "Deleted":
						this.theEntity.AcceptChanges();	// put back to unchanged
						this.theEntity.MarkAsDeleted(); // mark as deleted
						break;
				}					
				
			}
		}
				
		// Determines if only dirty columns should be included
		protected bool IncludeColumn(string columnName)
		{
			// A deleted row with dirtyColumnsOnly false includes no columns, while
			// dirtyColumnsOnly includes exactly the listed modified columns whatever the row
			// state.
			bool include = false;
			
			if (this.dirtyColumnsOnly)
			{
				if ((this.theEntity.es.ModifiedColumns != null) && (this.theEntity.es.ModifiedColumns.Contains(columnName)))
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
	}  

}
