/*
 * Wraps one DiscrepancyReportTombstones entity so it can travel through XML or binary
 * serialization. The entity fields are NonSerialized, and the data passes instead through
 * properties for the columns, the row state as text, the modified column names and the extra
 * columns. On the way out, IncludeColumn decides which column values are written. On the way in,
 * the setters write straight into the entity, which Entity creates lazily.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable, XmlType("DiscrepancyReportTombstonesProxyStub")]
    public class DiscrepancyReportTombstonesProxyStub
    {
        /// <summary>
        /// entity and theEntity point to the same object, one typed and one as the esEntity base;
        /// every assignment made in this class sets both together.
        /// </summary>
        [NonSerialized, XmlIgnore, CLSCompliant(false)]
        public DiscrepancyReportTombstones entity = null;

        [NonSerialized, XmlIgnore, CLSCompliant(false)]
        protected esEntity theEntity = null;

        [NonSerialized, XmlIgnore]
        protected bool dirtyColumnsOnly = false;

        /// <summary>
        /// Gives a serializer a new empty entity to fill through the property setters.
        /// </summary>
        public DiscrepancyReportTombstonesProxyStub()
        {
            theEntity = entity = new DiscrepancyReportTombstones();
        }

        public DiscrepancyReportTombstonesProxyStub(DiscrepancyReportTombstones obj)
        {
            theEntity = entity = obj;
        }

        public DiscrepancyReportTombstonesProxyStub(DiscrepancyReportTombstones obj,bool dirtyColumnsOnly)
        {
            theEntity = entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

        public static implicit operator DiscrepancyReportTombstones(DiscrepancyReportTombstonesProxyStub entity)
        {
            return (DiscrepancyReportTombstones)entity.Entity;
        }

        public Type GetEntityType()
        {
            return typeof(DiscrepancyReportTombstones);
        }
        #region Set/Get properties
            
        /// <summary>
        /// For a deleted entity the getter reads the original value stored under the ID column, so
        /// a deleted row's key is still written out; IncludeColumn never filters the key.
        /// </summary>
        public Nullable<Guid> Id
        {
            get
            {
                if (this.Entity.es.IsDeleted)
                {
                    return 
                        (System.Nullable<System.Guid>)
                        this.Entity.GetOriginalColumnValue(DiscrepancyReportTombstonesMetadata.ColumnNames.Id);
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
        
                
        /// <summary>
        /// Returns null when IncludeColumn excludes the column. In full mode a deleted row
        /// therefore sends only its Id, and in dirty-columns mode only columns listed as modified
        /// carry values.
        /// </summary>
        public Nullable<Guid> DeletedPK
        {
            get
            {
                if(IncludeColumn(DiscrepancyReportTombstonesMetadata.ColumnNames.DeletedPK))
                    return this.Entity.DeletedPK;
                else
                    return null;
            }
            
            set { this.Entity.DeletedPK = value; }
            
        }
        
                
        public Nullable<DateTime> DeletedDate
        {
            get
            {
                if(IncludeColumn(DiscrepancyReportTombstonesMetadata.ColumnNames.DeletedDate))
                    return this.Entity.DeletedDate;
                else
                    return null;
            }
            
            set { this.Entity.DeletedDate = value; }
            
        }
        


        /// <summary>
        /// String form of the entity's row state, such as Modified; the setter maps the text back
        /// through TheRowState.
        /// </summary>
        public string esRowState
        {
            get { return this.TheRowState; }

            set { this.TheRowState = value; }
        }
      
        public System.Collections.Generic.List<string> ModifiedColumns
        {
            get { return this.Entity.es.ModifiedColumns; }
            // Appends to the entity's existing list rather than replacing it, so names already
            // there stay and repeated names are kept.
            set { this.Entity.es.ModifiedColumns.AddRange(value); }
        }
        
        /// <summary>
        /// Hidden from XmlSerializer because it cannot write a Dictionary; _x_ExtraColumns carries
        /// the same data as an array instead.
        /// </summary>
        [XmlIgnore]
        public System.Collections.Generic.Dictionary<string, object> esExtraColumns
        {
            get { return this.Entity.GetExtraColumns(); }
            set { this.Entity.SetExtraColumns(value); }
        }
        
        [XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
        public System.Collections.DictionaryEntry[] _x_ExtraColumns
        {
            get 
            {
                System.Collections.Generic.Dictionary<string, object> coll = this.Entity.GetExtraColumns();
                // Copies each key/value pair into a DictionaryEntry in enumeration order; an empty
                // dictionary yields an empty array.
                System.Collections.DictionaryEntry[] deCool = new System.Collections.DictionaryEntry[coll.Count];
                
                int i = 0;
                System.Collections.DictionaryEntry de;
                foreach (System.Collections.Generic.KeyValuePair<string, object> kvp in coll)
                {
                    de = new System.Collections.DictionaryEntry();
                    de.Key = kvp.Key;
                    de.Value = kvp.Value;

                    deCool[i] = de;
                    i++;
                }
                return deCool;
            }

            set
            {
                System.Collections.Generic.Dictionary<string, object> extraColumns = new System.Collections.Generic.Dictionary<string, object>();

                // Casts keys back to string, and a repeated key makes Dictionary.Add throw. The
                // built dictionary then replaces the entity's extra columns.
                for (int i = 0; i < value.Length; i++)
                {
                    extraColumns.Add((string)value[i].Key, value[i].Value);                    
                }

                this.Entity.SetExtraColumns(extraColumns);
            }

        }
        
            
        [XmlIgnore]
        public DiscrepancyReportTombstones Entity
        {
            // Creates an empty entity on first access if none was set, and assigns theEntity too
            // so both fields stay in step.
            get
            {
                if (entity == null)
                {
                    theEntity = entity = new DiscrepancyReportTombstones();
                }
                
                return entity;
            }
            
            set
            {
                theEntity = entity = value;
            }
        }
        
        protected string TheRowState
        {
            get
            {
                return theEntity.es.RowState.ToString();
            }
            
            // Each case first calls AcceptChanges so the entity starts from Unchanged, then
            // applies the wanted state; Deleted goes through MarkAsDeleted. Any other text, such
            // as Detached, leaves the entity untouched.
            set
            {
                switch(value)
                {
                    case "Unchanged": 
                        theEntity.AcceptChanges();
                        break;
                    case "Added": 
                        theEntity.AcceptChanges(); 
                        theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added; 
                        break;
                    case "Modified": 
                        theEntity.AcceptChanges(); 
                        theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
                        break;
                    case "Deleted": 
                        theEntity.AcceptChanges(); 
                        theEntity.MarkAsDeleted();
                        break;
                }
                
            }
        }

        /// <summary>
        /// In dirty-columns mode a column is included only if ModifiedColumns lists it, even for a
        /// deleted entity. Otherwise every column is included unless the entity is deleted.
        /// Example: with dirtyColumnsOnly false and IsDeleted true, DeletedDate returns false.
        /// </summary>
        protected bool IncludeColumn(string columnName)
        {
            bool include = false;

            if (dirtyColumnsOnly)
            {
                if (this.theEntity.es.ModifiedColumns != null)
                {
                    if (this.theEntity.es.ModifiedColumns.Contains(columnName))
                    {
                        include = true;
                    }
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
