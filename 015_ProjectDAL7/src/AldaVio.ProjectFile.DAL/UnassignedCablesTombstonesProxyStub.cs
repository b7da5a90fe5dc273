/*
 * Serializable wrapper for one tombstone entity that exposes its columns as plain properties and
 * forwards every read and write to the wrapped entity. Getters consult IncludeColumn, so a stub
 * can emit only the modified columns, or only the key for a deleted entity, which it reads from
 * the original values. esRowState and _x_ExtraColumns carry the row state and the extra columns
 * through the serializer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlType(TypeName="UnassignedCablesTombstonesProxyStub")]
	public class UnassignedCablesTombstonesProxyStub
	{
		
		#region EntitySpaces Specific

		[System.Xml.Serialization.XmlIgnore]
		[System.NonSerialized()]
		[CLSCompliant(false)]
        public UnassignedCablesTombstones entity; 

		/// <summary>
		/// Refers to the same object as entity, typed as the base class; IncludeColumn and
		/// TheRowState read it, and each constructor and the Entity property assign both fields
		/// together.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.NonSerialized()]
		[CLSCompliant(false)]
		protected esEntity theEntity;

		[System.Xml.Serialization.XmlIgnore]
		[System.NonSerialized()]
		protected bool dirtyColumnsOnly;

		protected string TheRowState
		{
			get  
			{ 
				return theEntity.es.RowState.ToString(); 
			}
			
			// Each recognised case first calls AcceptChanges and then applies the named state,
			// with Deleted set through MarkAsDeleted rather than by assignment; any other string
			// leaves the entity untouched.
			set  
			{ 
				switch(value)
				{
					case "Unchanged": theEntity.AcceptChanges(); break;
					case "Added": theEntity.AcceptChanges(); theEntity.es.RowState = esDataRowState.Added; break;
					case "Modified": theEntity.AcceptChanges(); theEntity.es.RowState = esDataRowState.Modified; break;
					case "Deleted": theEntity.AcceptChanges(); theEntity.MarkAsDeleted(); break;
				}
			}
		}
		
		public UnassignedCablesTombstonesProxyStub()
		{
			theEntity = this.entity = new UnassignedCablesTombstones();
		}

		public UnassignedCablesTombstonesProxyStub(UnassignedCablesTombstones obj)
		{
			theEntity = this.entity = obj;
		}

		public UnassignedCablesTombstonesProxyStub(UnassignedCablesTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public static implicit operator UnassignedCablesTombstones(UnassignedCablesTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(UnassignedCablesTombstones);
		}
		#endregion
	
		#region Public Properties
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCablesTombstones.Id.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.Nullable<Guid> Id
		{
			get
			{
				// For a deleted entity the key comes from the original value of the ID column, so
				// the serialized deletion still identifies its row.
				if(Entity.es.IsDeleted)
				{
					return (System.Nullable<Guid>)Entity.GetOriginalColumnValue("ID");
				}				
			
				return Entity.Id;
			}
			
			set	{ Entity.Id = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCablesTombstones.DeletedPK.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.Nullable<Guid> DeletedPK
		{
			get
			{
				// Returns null unless IncludeColumn allows the column. Example: with
				// dirtyColumnsOnly true and ModifiedColumns holding only DeletedDate, this returns
				// null while DeletedDate returns its value.
				if(this.IncludeColumn("DeletedPK"))
					return Entity.DeletedPK;
				else
					return null;
			}
			
			set	{ Entity.DeletedPK = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCablesTombstones.DeletedDate.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(this.IncludeColumn("DeletedDate"))
					return Entity.DeletedDate;
				else
					return null;
			}
			
			set	{ Entity.DeletedDate = value; }
		}		
		
		public string esRowState
		{
			get { return TheRowState; }
			set { TheRowState = value; }
		}
		
		[System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.Dictionary<string, object> esExtraColumns
        {
            get
            {
                return Entity.GetExtraColumns();
            }
            set
            {
                Entity.SetExtraColumns(value);
            }
        }

        /// <summary>
        /// The dictionary in esExtraColumns is hidden from XML, so the extra columns travel as this
        /// array of key and value entries instead.
        /// </summary>
        [XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
        public System.Collections.DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
                System.Collections.Generic.Dictionary<string, object> extraColumns = Entity.GetExtraColumns();
                System.Collections.DictionaryEntry[] list = new System.Collections.DictionaryEntry[extraColumns.Count];

                int i = 0;
                foreach (KeyValuePair<string, object> pair in extraColumns)
                {
                    System.Collections.DictionaryEntry item = new System.Collections.DictionaryEntry();
                    item.Key = pair.Key;
                    item.Value = pair.Value;
                    list[i] = item;
                    i++;
                }

                return list;
            }
            set
            {
                // Keys are cast to string and added with Dictionary.Add, so a non-string key or a
                // repeated key throws; the rebuilt dictionary then replaces the entity's extra
                // columns.
                System.Collections.Generic.Dictionary<string, object> extraColumns = new System.Collections.Generic.Dictionary<string, object>();

                for (int i = 0; i < value.Length; i++)
                {
                    extraColumns.Add((string)value[i].Key, value[i].Value);
                }

                Entity.SetExtraColumns(extraColumns);
            }
        }

		[System.Xml.Serialization.XmlIgnore]
		public UnassignedCablesTombstones Entity
		{
			get 
			{
				// A stub whose entity field is null, as after binary deserialization, gets a new
				// entity on first access, and theEntity is updated along with it.
				if(this.entity == null)
				{ 
					this.theEntity = this.entity = new UnassignedCablesTombstones(); 
				}
				
				return this.entity;
			}
			
			set { this.theEntity = this.entity = value; }
		}		
		
		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get { return Entity.es.ModifiedColumns; }
			// The setter appends to the entity's existing list instead of replacing it.
			set { Entity.es.ModifiedColumns.AddRange(value); }
		}
		#endregion
		
		#region Private Methods
		
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			// With dirtyColumnsOnly set, only names found in ModifiedColumns are included;
			// otherwise every column is included unless the entity is deleted, in which case none
			// is.
			if (dirtyColumnsOnly)
			{
				if (theEntity.es.ModifiedColumns != null && 
				    theEntity.es.ModifiedColumns.Contains((columnName)))
				{
					include = true; 
				}
			}
			else if (!theEntity.es.IsDeleted)
			{
				include = true;
			}
			
			return include;
		}
		#endregion
	}
}
