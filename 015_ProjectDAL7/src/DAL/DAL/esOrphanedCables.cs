/*
 * Lets OrphanedCables rows and collections cross a serialization boundary by wrapping them in
 * plain proxy objects, and supplies typed column handles for building dynamic queries over the
 * same table. The single-row proxy exposes each column as a public property: the getter reads
 * through to the wrapped entity, or returns null when IncludeColumn rules the column out, and the
 * setter writes straight into the entity. Row state travels as a string and is replayed onto the
 * entity through TheRowState. The collection proxy picks which rows to wrap from their row state
 * and the dirty flags, and builds a real collection from its list only on the first GetCollection
 * call. The query class maps each column name to an esQueryItem carrying that column's type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
    #region OrphanedCablesProxyStub

    /// <summary>
    /// This class is used when serializing an OrphanedCables object.
    /// </summary>    
    [Serializable]
    [XmlType(TypeName = "OrphanedCablesProxyStub")]
    public class OrphanedCablesProxyStub
    {
        /// <summary>
        /// Typed reference to the wrapped row. It is always assigned together with theEntity, so
        /// both fields point at the same object.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
        public OrphanedCables entity;

        /// <summary>
        /// The same object as entity, seen through the base type; TheRowState and IncludeColumn
        /// read row state and modified columns through it.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
        protected esEntity theEntity = null;

        /// <summary>
        /// Excluded from serialization, so a stub created by a deserializer keeps false here and
        /// IncludeColumn then falls back to the deleted-or-not rule.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        protected bool dirtyColumnsOnly = false;

        /// <summary>
        /// Parameterless constructor for serializers: it starts with a fresh empty entity that the
        /// deserialized property values are then written into.
        /// </summary>
        public OrphanedCablesProxyStub() : base()
        {           
            this.theEntity = this.entity = new OrphanedCables();
        }

        /// <summary>
        /// Wraps an existing row; all columns of a non-deleted row are exposed, because
        /// dirtyColumnsOnly stays false.
        /// </summary>
        public OrphanedCablesProxyStub(OrphanedCables obj) : base()
        {
            this.theEntity = this.entity = obj;
        }

        /// <summary>
        /// With dirtyColumnsOnly true, only columns listed in the entity's ModifiedColumns are
        /// exposed by the getters; all others read as null.
        /// </summary>
        public OrphanedCablesProxyStub(OrphanedCables obj, bool dirtyColumnsOnly) : base()
        {
            this.dirtyColumnsOnly = dirtyColumnsOnly;
            this.theEntity = this.entity = obj;
        }

        /// <summary>
        /// Goes through Entity, so a stub whose entity is null yields a new empty row rather than
        /// null. Converting a null stub throws NullReferenceException when it dereferences the
        /// stub.
        /// </summary>
        public static implicit operator OrphanedCables(OrphanedCablesProxyStub entity)
        {
            return entity.Entity;
        }

        /// <summary>
        /// Reports the wrapped row type, not the stub type.
        /// </summary>
        public Type GetEntityType()
        {
            return typeof(OrphanedCables);
        }

        /// <summary>
        /// The key column skips IncludeColumn, so it is emitted even when dirtyColumnsOnly hides
        /// every other column or the row is deleted; the receiver can still tell which row the stub
        /// stands for.
        /// </summary>
        public System.Nullable<System.Guid> CableGUID
        {
            get
            {
                Guid? tmp = null;

        	    
        	    
        	    // For a deleted row the key is taken from the original column values rather than
        	    // from the entity's current value.
        	    if (this.Entity.es.IsDeleted)
        	    {
        	    	tmp = (Guid?)Entity.GetOriginalColumnValue(OrphanedCablesMetadata.ColumnNames.CableGUID);  
        	    }        	    
        	    else
        	    {
        	    	tmp = (Guid?)Entity.CableGUID;
        	    }
            	
                return tmp;
            }
            // The setter writes straight into the entity; no IncludeColumn check applies on the
            // way in.
            set
            {
                this.Entity.CableGUID = (System.Nullable<System.Guid>)value;
            }
        }
        
        /// <summary>
        /// Same pattern for every remaining column: included columns are read from the entity,
        /// excluded ones read as null. On the receiving side, an excluded column cannot be told
        /// apart from a column whose stored value really is null.
        /// </summary>
        public System.Nullable<System.Guid> FKDrawing
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.FKDrawing))
                {
                    return (System.Nullable<System.Guid>)Entity.FKDrawing;
                }
                else
                {
                    return null;
                }

            }
            // Setting null here writes null into the row; it does not mean the column is left
            // alone.
            set
            {
                this.Entity.FKDrawing = (System.Nullable<System.Guid>)value;
            }
        }
        
        public System.String Handle
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.Handle))
                {
                    return (System.String)Entity.Handle;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.Handle = (System.String)value;
            }
        }
        
        public System.String CableNo
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.CableNo))
                {
                    return (System.String)Entity.CableNo;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.CableNo = (System.String)value;
            }
        }
        
        public System.String SRCSys
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.SRCSys))
                {
                    return (System.String)Entity.SRCSys;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.SRCSys = (System.String)value;
            }
        }
        
        /// <summary>
        /// String columns follow the same rule. For example, with dirtyColumnsOnly true and
        /// ModifiedColumns holding only CableNo, this getter returns null even when the row has a
        /// value.
        /// </summary>
        public System.String QualifiedSrcLoc
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.QualifiedSrcLoc))
                {
                    return (System.String)Entity.QualifiedSrcLoc;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.QualifiedSrcLoc = (System.String)value;
            }
        }
        
        public System.String DestSys
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.DestSys))
                {
                    return (System.String)Entity.DestSys;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.DestSys = (System.String)value;
            }
        }
        
        public System.String QualifiedDestLoc
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.QualifiedDestLoc))
                {
                    return (System.String)Entity.QualifiedDestLoc;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.QualifiedDestLoc = (System.String)value;
            }
        }
        
        public System.String SRCPin
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.SRCPin))
                {
                    return (System.String)Entity.SRCPin;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.SRCPin = (System.String)value;
            }
        }
        
        public System.String DestPin
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.DestPin))
                {
                    return (System.String)Entity.DestPin;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.DestPin = (System.String)value;
            }
        }
        
        public System.String SRCConn
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.SRCConn))
                {
                    return (System.String)Entity.SRCConn;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.SRCConn = (System.String)value;
            }
        }
        
        public System.String DestConn
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.DestConn))
                {
                    return (System.String)Entity.DestConn;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.DestConn = (System.String)value;
            }
        }
        
        public System.String SignalType
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.SignalType))
                {
                    return (System.String)Entity.SignalType;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.SignalType = (System.String)value;
            }
        }
        
        public System.String ProjectRevision
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.ProjectRevision))
                {
                    return (System.String)Entity.ProjectRevision;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.ProjectRevision = (System.String)value;
            }
        }
        
        public System.String CreatedBy
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.CreatedBy))
                {
                    return (System.String)Entity.CreatedBy;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.CreatedBy = (System.String)value;
            }
        }
        
        /// <summary>
        /// Nullable DateTime columns follow the same include rule. For a deleted row that is not in
        /// dirty-columns mode, this returns null whatever date the row holds.
        /// </summary>
        public System.Nullable<System.DateTime> CreatedOn
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.CreatedOn))
                {
                    return (System.Nullable<System.DateTime>)Entity.CreatedOn;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.CreatedOn = (System.Nullable<System.DateTime>)value;
            }
        }
        
        public System.Nullable<System.DateTime> ModifiedOn
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.ModifiedOn))
                {
                    return (System.Nullable<System.DateTime>)Entity.ModifiedOn;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.ModifiedOn = (System.Nullable<System.DateTime>)value;
            }
        }
        
        public System.String SrcSysLoc
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.SrcSysLoc))
                {
                    return (System.String)Entity.SrcSysLoc;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.SrcSysLoc = (System.String)value;
            }
        }
        
        public System.String DestSysLoc
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.DestSysLoc))
                {
                    return (System.String)Entity.DestSysLoc;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.DestSysLoc = (System.String)value;
            }
        }
        
        public System.String OrphanedAt
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.OrphanedAt))
                {
                    return (System.String)Entity.OrphanedAt;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.OrphanedAt = (System.String)value;
            }
        }

        /// <summary>
        /// Last column property. Any column added to the table needs a matching property here, a
        /// case in QueryItemFromName and a query item below.
        /// </summary>
        public System.String ErrorMessage
        {
            get
            {
                if (this.IncludeColumn(OrphanedCablesMetadata.ColumnNames.ErrorMessage))
                {
                    return (System.String)Entity.ErrorMessage;
                }
                else
                {
                    return null;
                }

            }
            set
            {
                this.Entity.ErrorMessage = (System.String)value;
            }
        }




   
        /// <summary>
        /// Row state carried as a string such as "Added" or "Modified". Reading delegates to
        /// TheRowState's getter; writing replays the state onto the entity through TheRowState's
        /// setter.
        /// </summary>
        public string esRowState
        {
            get { return this.TheRowState; }
            set { this.TheRowState = value; }
        }

        /// <summary>
        /// Exposes the entity's own modified-column list, so a serializer can carry which columns
        /// are dirty.
        /// </summary>
        public List<string> ModifiedColumns
        {
            get
            {
                return this.Entity.es.ModifiedColumns;
            }
            // AddRange appends to the entity's existing list instead of replacing it. Names
            // already present become duplicates, and a null value throws ArgumentNullException.
            set
            {
                this.Entity.es.ModifiedColumns.AddRange(value);
            }
        }

        /// <summary>
        /// Kept out of XML because XmlSerializer cannot handle a Dictionary; _x_ExtraColumns below
        /// is the XML form of the same data.
        /// </summary>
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

        /// <summary>
        /// Array form of the extra columns so XmlSerializer can write them as DictionaryEntry
        /// items.
        /// </summary>
        [XmlArray("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
        public DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
                // Copies the entity's extra columns into a fixed-size array in the dictionary's
                // enumeration order. For example, extra columns {"Total": 3, "Name": "A"} become
                // two entries: Total=3 and Name=A.
                Dictionary<string, object> dt = this.Entity.GetExtraColumns();
                DictionaryEntry[] data = new DictionaryEntry[dt.Count];
                // Running index into data; it ends equal to dt.Count, so every slot is filled.
                int i = 0;

                DictionaryEntry de;
                foreach (KeyValuePair<string, object> kv in dt)
                {
                    de = new DictionaryEntry();
                    de.Key = kv.Key;
                    de.Value = kv.Value;
                    data[i] = de;
                    i++;
                }

                return data;
            }
            set
            {
                // Rebuilds the dictionary from the array and hands it to the entity as a whole.
                Dictionary<string, object> dict = new Dictionary<string, object>();

                for (int i = 0; i < value.Length; i++)
                {
                    // Dictionary.Add throws ArgumentException when two entries share a key, and
                    // the string cast throws InvalidCastException for a key of any other type. A
                    // null array fails at value.Length.
                    dict.Add((string)value[i].Key, value[i].Value);
                }

                this.Entity.SetExtraColumns(dict);
            }
        }

        /// <summary>
        /// Never returns null: a missing entity is replaced with a new empty row, and both fields
        /// are updated so theEntity stays in step.
        /// </summary>
        [XmlIgnore]
        public AldaVio.ProjectFile.DAL.OrphanedCables Entity
        {
            get
            {
                if (this.entity == null)
                {
                    this.theEntity = this.entity = new OrphanedCables();
                }

                return this.entity;
            }
            // Assigning keeps entity and theEntity pointing at the same object; the
            // dirtyColumnsOnly setting is not changed.
            set { this.theEntity = this.entity = value; }
        }

        /// <summary>
        /// The getter names the esDataRowState value, such as "Unchanged", "Added", "Modified" or
        /// "Deleted".
        /// </summary>
        protected string TheRowState
        {
            get
            {
                return theEntity.es.RowState.ToString();
            }
            // Each recognised state first calls AcceptChanges to reset the entity, then sets the
            // wanted state. For example, "Modified" ends with RowState Modified on a row whose
            // current values now count as accepted. Any other string, including null, matches no
            // case and leaves the entity untouched.
            set
            {
                switch (value)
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
                    // A deleted state is reached through MarkAsDeleted rather than by assigning
                    // RowState, unlike Added and Modified.
                    case "Deleted":
                        theEntity.AcceptChanges();
                        theEntity.MarkAsDeleted();
                        break;
                }
            }
        }

        /// <summary>
        /// Decides whether a column getter returns a value. In dirty-columns mode a column counts
        /// only if it is in ModifiedColumns; a null list excludes everything. Otherwise every
        /// column counts unless the row is deleted. For example, a deleted row in normal mode
        /// exposes no columns except the key, which does not use this check.
        /// </summary>
        protected bool IncludeColumn(string columnName)
        {
            bool includeColumn = false;

            if (this.dirtyColumnsOnly)
            {
                // The null check keeps a row with no modified-column list from throwing; all of
                // its columns are simply excluded.
                if (theEntity.es.ModifiedColumns != null)
                {
                    if (theEntity.es.ModifiedColumns.Contains(columnName))
                    {
                        includeColumn = true;
                    }
                }
            }
            else
            {
                if (!theEntity.es.IsDeleted)
                {
                    includeColumn = true;
                }
            }

            return includeColumn;
        }

    }
    #endregion
    
    #region OrphanedCablesCollectionProxyStub

    /// <summary>
    /// This class is used when serializing an OrphanedCablesCollection object.
    /// </summary>    
    [Serializable]
    [XmlType(TypeName = "OrphanedCablesCollectionProxyStub")]
    public class OrphanedCablesCollectionProxyStub
    {
        /// <summary>
        /// Cache of the rebuilt collection. It is never serialized, so on a deserialized proxy it
        /// starts null and is built by GetCollection.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        private OrphanedCablesCollection _coll;

        /// <summary>
        /// The list the serializer actually carries: one stub per row chosen by the constructor,
        /// including deleted rows.
        /// </summary>
        public List<OrphanedCablesProxyStub> Collection = new List<OrphanedCablesProxyStub>();

        /// <summary>
        /// Leaves Collection empty and _coll null.
        /// </summary>
        protected OrphanedCablesCollectionProxyStub()
        {
        }

        /// <summary>
        /// Wraps every Added, Modified and Unchanged row, plus deleted rows, with all of their
        /// columns.
        /// </summary>
        public OrphanedCablesCollectionProxyStub(esEntityCollection<OrphanedCables> coll) : this(coll, false, false) 
        {           
        } 

        /// <summary>
        /// Passes dirtyRowsOnly through and keeps all columns of each wrapped row.
        /// </summary>
        public OrphanedCablesCollectionProxyStub(esEntityCollection<OrphanedCables> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) 
        {           
        } 
              
        /// <summary>
        /// Goes through GetCollection, so repeated conversions of the same proxy return the same
        /// cached collection object.
        /// </summary>
        public static implicit operator OrphanedCablesCollection(OrphanedCablesCollectionProxyStub proxyStubCollection)
        {
            return proxyStubCollection.GetCollection();
        }

        public Type GetEntityType()
        {
            return typeof(OrphanedCables);
        }

        /// <summary>
        /// Rows enter the list by state. Unchanged rows are kept only when dirtyRowsOnly is false;
        /// Added and Modified rows are always kept; any other state met while enumerating is
        /// skipped. For example, 3 unchanged rows, 1 modified row and 1 deleted row with
        /// dirtyRowsOnly true give 2 stubs: the modified row and the deleted one.
        /// </summary>
        public OrphanedCablesCollectionProxyStub(esEntityCollection<OrphanedCables> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            foreach (OrphanedCables entity in coll)
            {
                switch(entity.RowState)
                {
				      case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						   if (!dirtyRowsOnly)
                    	    this.Collection.Add(new OrphanedCablesProxyStub(entity, dirtyColumnsOnly));
					       break;
		              case  EntitySpaces.Interfaces.esDataRowState.Added:
                      case EntitySpaces.Interfaces.esDataRowState.Modified:
                            this.Collection.Add(new OrphanedCablesProxyStub(entity, dirtyColumnsOnly));
					        break;
                }
            }

            // Deleted rows are read from the collection's separate deleted list and always added,
            // whatever dirtyRowsOnly says; a null list adds nothing.
            if (coll.es.DeletedEntities != null)
            {
                foreach (OrphanedCables entity in coll.es.DeletedEntities)
                {
                    this.Collection.Add(new OrphanedCablesProxyStub(entity, dirtyColumnsOnly));
                }
            }
        }
        
        /// <summary>
        /// Builds the collection only once by attaching each stub's entity in list order. Stubs
        /// added to Collection after the first call do not appear in the returned collection.
        /// </summary>
        public OrphanedCablesCollection GetCollection()
        {
            if (this._coll == null)
            {
                this._coll = new OrphanedCablesCollection();

                foreach (OrphanedCablesProxyStub proxyStub in this.Collection)
                {
                    // Entity is used instead of the field, so a stub with a null entity
                    // contributes a new empty row rather than null.
                    this._coll.AttachEntity(proxyStub.Entity);
                }
            }

            return this._coll;
        }
    }

    #endregion
    
    /// <summary>
    /// Base for typed dynamic queries on this table; Meta supplies the table's metadata to the
    /// query machinery.
    /// </summary>
    [Serializable]
    abstract public class esOrphanedCablesQuery : QueryBase
    {
        override protected EntitySpaces.Interfaces.IMetadata Meta
        {
            get
            {
                return OrphanedCablesMetadata.Meta();
            }
        }

        /// <summary>
        /// Looks a column up by exact, case-sensitive name; an unknown name such as "cableguid"
        /// returns null instead of throwing.
        /// </summary>
        override protected EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
        {
            switch (name)
            {
                case "CableGUID": return this.CableGUID;
                case "FKDrawing": return this.FKDrawing;
                case "Handle": return this.Handle;
                case "CableNo": return this.CableNo;
                case "SRCSys": return this.SRCSys;
                case "QualifiedSrcLoc": return this.QualifiedSrcLoc;
                case "DestSys": return this.DestSys;
                case "QualifiedDestLoc": return this.QualifiedDestLoc;
                case "SRCPin": return this.SRCPin;
                case "DestPin": return this.DestPin;
                case "SRCConn": return this.SRCConn;
                case "DestConn": return this.DestConn;
                case "SignalType": return this.SignalType;
                case "ProjectRevision": return this.ProjectRevision;
                case "CreatedBy": return this.CreatedBy;
                case "CreatedOn": return this.CreatedOn;
                case "ModifiedOn": return this.ModifiedOn;
                case "SrcSysLoc": return this.SrcSysLoc;
                case "DestSysLoc": return this.DestSysLoc;
                case "OrphanedAt": return this.OrphanedAt;
                case "ErrorMessage": return this.ErrorMessage;

                default: return null;
            }
        }
        

        /// <summary>
        /// Each access builds a new esQueryItem bound to this query, the column name from the
        /// metadata and the column's system type. The Guid type here matches the nullable Guid
        /// column on the row.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem CableGUID
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.CableGUID, EntitySpaces.DynamicQuery.esSystemType.Guid); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem FKDrawing
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.FKDrawing, EntitySpaces.DynamicQuery.esSystemType.Guid); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem Handle
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.Handle, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem CableNo
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.CableNo, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem SRCSys
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.SRCSys, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem QualifiedSrcLoc
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.QualifiedSrcLoc, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem DestSys
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.DestSys, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem QualifiedDestLoc
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.QualifiedDestLoc, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem SRCPin
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.SRCPin, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem DestPin
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.DestPin, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem SRCConn
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.SRCConn, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem DestConn
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.DestConn, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem SignalType
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.SignalType, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem ProjectRevision
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.ProjectRevision, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem CreatedBy
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.CreatedBy, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        /// <summary>
        /// Date columns are typed DateTime, so comparisons against them are built with date values.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem CreatedOn
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.CreatedOn, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem ModifiedOn
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.ModifiedOn, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem SrcSysLoc
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.SrcSysLoc, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem DestSysLoc
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.DestSysLoc, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        /// <summary>
        /// OrphanedAt is typed String in the query, matching its string property on the row.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem OrphanedAt
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.OrphanedAt, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
        
        public EntitySpaces.DynamicQuery.esQueryItem ErrorMessage
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, OrphanedCablesMetadata.ColumnNames.ErrorMessage, EntitySpaces.DynamicQuery.esSystemType.String); }
        } 
    }
}
