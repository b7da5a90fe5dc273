/*
 * Wraps one tombstone entity so that its column values, row state, modified columns and extra
 * columns can pass through a serializer as plain properties. On the receiving side, these values
 * are written back into a new entity through the property setters. The constructors and the Entity
 * accessor assign entity and theEntity together, and neither field is serialized. On the sending
 * side, IncludeColumn can replace DeletedPK and DeletedDate with null. On the receiving side, the
 * parameterless constructor supplies a fresh entity, the setters fill it, and esRowState replays
 * the row state.
 */
namespace AldaVio.ProjectFile.DAL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using System.Xml;
    using System.Xml.Serialization;
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;

    [Serializable]
    [XmlType(TypeName = "ProjectManufacturersTombstonesProxyStub")]
    public class ProjectManufacturersTombstonesProxyStub
    {
        /// <summary>
        /// Public field that holds the same object as theEntity; it is not serialized, so only the
        /// properties below carry data.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
        public ProjectManufacturersTombstones entity = null;
                    
        /// <summary>
        /// Used internally by EntitySpaces, you should never use this property.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
        protected esEntity theEntity = null;
        
        /// <summary>
        /// Used internally by EntitySpaces, you should never use this property.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        protected bool dirtyColumnsOnly = false;

        public ProjectManufacturersTombstonesProxyStub()
        {
            theEntity = this.entity = new ProjectManufacturersTombstones();
        }

        public ProjectManufacturersTombstonesProxyStub(ProjectManufacturersTombstones obj)
        {
            theEntity = this.entity = obj;
        }
        
        /// <summary>
        /// dirtyColumnsOnly is marked NonSerialized, so a stub rebuilt by a serializer always has
        /// it false.
        /// </summary>
        public ProjectManufacturersTombstonesProxyStub(ProjectManufacturersTombstones obj, bool dirtyColumnsOnly)
        {
            theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }
        
        public static implicit operator ProjectManufacturersTombstones(ProjectManufacturersTombstonesProxyStub entity)
        {
            return entity.Entity;
        }

        public Type GetEntityType()
        {
            return typeof(ProjectManufacturersTombstones);
        }

        /// <summary>
        /// Id does not go through IncludeColumn, so the key is sent even when dirtyColumnsOnly is
        /// set and ID was not modified.
        /// </summary>
        public System.Guid? Id
        { 
            get
            {
                if(this.Entity.es.IsDeleted) // we need the orig for the where clause
                    return (System.Guid?)this.Entity.GetOriginalColumnValue("ID");
                return this.Entity.Id; 
            }
            
            set
            {
                this.Entity.Id = value;
            }
        }

        public System.Guid? DeletedPK
        { 
            get
            {
                // Example: with dirtyColumnsOnly true and ModifiedColumns holding only
                // "DeletedDate", this returns null. A null from this getter therefore cannot be
                // told apart from a stored null.
                if(this.IncludeColumn(ProjectManufacturersTombstonesMetadata.ColumnNames.DeletedPK))
                    return this.Entity.DeletedPK;
                else
                    return null;
            }
            
            set { this.Entity.DeletedPK = value; }
        }

        public System.DateTime? DeletedDate
        { 
            get
            {
                if(this.IncludeColumn(ProjectManufacturersTombstonesMetadata.ColumnNames.DeletedDate))
                    return this.Entity.DeletedDate;
                else
                    return null;
            }
            
            set { this.Entity.DeletedDate = value; }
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
        
        /// <summary>
        /// The setter appends with AddRange instead of replacing, so names already in the list stay
        /// there and repeated names can pile up.
        /// </summary>
        public List<string> ModifiedColumns
        {
            get 
            {
                return this.Entity.es.ModifiedColumns;
            }
            set
            {
                this.Entity.es.ModifiedColumns.AddRange( value );
            }
        }
        
        /// <summary>
        /// XmlSerializer cannot handle a Dictionary, so this property is XML-ignored and the same
        /// data travels through _x_ExtraColumns instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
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
        
        [System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
        [System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]        
        public DictionaryEntry[] _x_ExtraColumns
        {
            get 
            {
                // Copies each extra column into a DictionaryEntry array; for example, two extra
                // columns give an array of length 2, filled in the dictionary's enumeration order.
                Dictionary<string, object> extraCols = Entity.GetExtraColumns();
                DictionaryEntry[] list = new DictionaryEntry[extraCols.Count];
                int i = 0;
                
                foreach(KeyValuePair<string, object> kvp in extraCols)
                {
                    list[i] = new DictionaryEntry() { 
                                Key = kvp.Key, 
                                Value = kvp.Value
                              };                              
                    i++;
                }   
                return list;
            }
            set
            {
                Dictionary<string, object> extraCols = new Dictionary<string, object>();
                // A null array throws here, a repeated key throws in Add, and a key that is not a
                // string fails the cast.
                for (int i = 0; i < value.Length; i++)
                {
                    extraCols.Add((string)value[i].Key, value[i].Value);
                }
                Entity.SetExtraColumns(extraCols);
            }
        }
                
        [System.Xml.Serialization.XmlIgnore]
        public AldaVio.ProjectFile.DAL.ProjectManufacturersTombstones Entity
        {
            get
            {
                // Creates an empty entity on demand, so the property accessors never see a null
                // entity.
                if(this.entity == null)
                    theEntity = this.entity = new ProjectManufacturersTombstones();
                    
                return this.entity as ProjectManufacturersTombstones;                
            }
            
            set { this.theEntity = this.entity = value; }
        }

        /// <summary>
        /// Used internally by EntitySpaces, you should never use this property.
        /// </summary> 
        protected string TheRowState
        {
            get
            {
                // Returns the enum name, such as "Added" or "Deleted", which is the same text the
                // setter below accepts.
                return this.theEntity.es.RowState.ToString();
            }
            
            set
            {
                // Each case first calls AcceptChanges to reset the row to Unchanged and then
                // forces the target state. For example, "Modified" ends with RowState Modified,
                // and "Deleted" goes through MarkAsDeleted. Any other string leaves the row state
                // as it was.
                switch (value)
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

        /// <summary>
        /// When dirtyColumnsOnly is set, a column is included only if ModifiedColumns lists it,
        /// whether or not the row is deleted. Otherwise, every column is included unless the row is
        /// deleted. For example, a deleted row with dirtyColumnsOnly false sends null for both
        /// DeletedPK and DeletedDate, while Id still carries its original value.
        /// </summary>
        protected bool IncludeColumn(string columnName)
        {
            bool includeColumn = false;
            
            if(this.dirtyColumnsOnly)
            {
                if(this.theEntity.es.ModifiedColumns != null)
                {
                    if(this.theEntity.es.ModifiedColumns.Contains(columnName))
                        includeColumn = true;
                }
            }
            else
            {
                if(!this.theEntity.es.IsDeleted)                
                    includeColumn = true;
            }

            return includeColumn;
        }       
    }
}
