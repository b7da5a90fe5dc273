/*
 * Wraps a CableNoFormatDetail entity as a flat set of nullable properties that can be read, set
 * and XML-serialized. Most getters ask IncludeColumn whether to expose a column. In
 * dirty-columns-only mode that means columns listed in the entity's ModifiedColumns; otherwise it
 * means every column unless the entity is deleted. FormatDetailGUID and SSMATimeStamp skip that
 * check and return original values for deleted entities. esRowState carries the row state as a
 * string and rebuilds it on set, and extra columns travel as a DictionaryEntry array for XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [XmlType(TypeName = "CableNoFormatDetailProxyStub")]
    public class CableNoFormatDetailProxyStub
    {
        #region Constructors

        public CableNoFormatDetailProxyStub()
        {
            // Both fields point at one object: IncludeColumn and TheRowState read theEntity, while
            // the properties go through Entity.
            this.theEntity = entity = new CableNoFormatDetail();
        }

        public CableNoFormatDetailProxyStub(CableNoFormatDetail obj)
        {
            this.theEntity = entity = obj;
        }

        /// <summary>
        /// With dirtyColumnsOnly true, gated getters return null for any column not in the entity's
        /// ModifiedColumns, so only changed columns carry values.
        /// </summary>
        public CableNoFormatDetailProxyStub(CableNoFormatDetail obj, bool dirtyColumnsOnly)
        {
            this.theEntity = entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

        /// <summary>
        /// Goes through the Entity property, so a stub with no entity yields a newly created one; a
        /// null stub throws NullReferenceException.
        /// </summary>
        public static implicit operator CableNoFormatDetail(CableNoFormatDetailProxyStub entity)
        {
            return entity.Entity;
        }

        public Type GetEntityType()
        {
            return typeof(CableNoFormatDetail);
        }
        #endregion

        #region Entity Properties

		public System.Guid? FormatDetailGUID
		{
			get
			{
                // Not gated by IncludeColumn, so this value is present even in dirty-columns-only
                // mode; a deleted row reports the value it was loaded with.
                if (Entity.es.IsDeleted)
                {
                    return (System.Guid?)Entity.GetOriginalColumnValue("FormatDetailGUID");
                }
                return Entity.FormatDetailGUID;
			}
			
            set
			{
                Entity.FormatDetailGUID = value;
			}
		}

		public System.Int32? Id
		{
			get
			{
                // IncludeColumn matches column names, not property names, so "ID" here and
                // "FK_CableFormatMaster" below must match the entries in ModifiedColumns exactly.
                if (this.IncludeColumn("ID"))
                {
                    return Entity.Id;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                // Setters write straight through, including null, with no column check; a value
                // the getter hid as null still overwrites the entity if assigned back.
                Entity.Id = value;
			}
		}

		public System.String CableFormat
		{
			get
			{
                if (this.IncludeColumn("CableFormat"))
                {
                    return Entity.CableFormat;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.CableFormat = value;
			}
		}

		public System.String Field
		{
			get
			{
                if (this.IncludeColumn("Field"))
                {
                    return Entity.Field;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.Field = value;
			}
		}

		public System.Boolean? Sequential
		{
			get
			{
                if (this.IncludeColumn("Sequential"))
                {
                    return Entity.Sequential;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.Sequential = value;
			}
		}

		public System.String SeqOn
		{
			get
			{
                if (this.IncludeColumn("SeqOn"))
                {
                    return Entity.SeqOn;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.SeqOn = value;
			}
		}

		public System.String Format
		{
			get
			{
                if (this.IncludeColumn("Format"))
                {
                    return Entity.Format;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.Format = value;
			}
		}

		public System.Boolean? AllowNull
		{
			get
			{
                if (this.IncludeColumn("AllowNull"))
                {
                    return Entity.AllowNull;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.AllowNull = value;
			}
		}

		public System.Boolean? UserEdit
		{
			get
			{
                if (this.IncludeColumn("UserEdit"))
                {
                    return Entity.UserEdit;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.UserEdit = value;
			}
		}

		public System.Boolean? AlwaysDisplay
		{
			get
			{
                if (this.IncludeColumn("AlwaysDisplay"))
                {
                    return Entity.AlwaysDisplay;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.AlwaysDisplay = value;
			}
		}

		public System.Int32? Order
		{
			get
			{
                if (this.IncludeColumn("Order"))
                {
                    return Entity.Order;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.Order = value;
			}
		}

		public System.Byte[] SSMATimeStamp
		{
			get
			{
                // Same rule as FormatDetailGUID: the original "SSMA_TimeStamp" value is used once
                // the entity is deleted.
                if (Entity.es.IsDeleted)
                {
                    return (System.Byte[])Entity.GetOriginalColumnValue("SSMA_TimeStamp");
                }
                return Entity.SSMATimeStamp;
			}
			
            set
			{
                Entity.SSMATimeStamp = value;
			}
		}

		public System.DateTime? CreatedOn
		{
			get
			{
                if (this.IncludeColumn("CreatedOn"))
                {
                    return Entity.CreatedOn;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.CreatedOn = value;
			}
		}

		public System.DateTime? ModifiedOn
		{
			get
			{
                if (this.IncludeColumn("ModifiedOn"))
                {
                    return Entity.ModifiedOn;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.ModifiedOn = value;
			}
		}

		public System.Guid? RepGUID
		{
			get
			{
                if (this.IncludeColumn("RepGUID"))
                {
                    return Entity.RepGUID;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.RepGUID = value;
			}
		}

		public System.Guid? FKCableFormatMaster
		{
			get
			{
                if (this.IncludeColumn("FK_CableFormatMaster"))
                {
                    return Entity.FKCableFormatMaster;
                }
                else
                {
                    return null;
                }
			}
			
            set
			{
                Entity.FKCableFormatMaster = value;
			}
		}


        /// <summary>
        /// Public string form of the row state, so it can be written and read back along with the
        /// column values.
        /// </summary>
        public string esRowState
        {
            get { return this.TheRowState; }
            set { this.TheRowState = value; }
        }

        protected string TheRowState
        {
            get
            {
                // Returns the enum name, such as "Modified", which matches the strings the setter
                // accepts.
                return this.theEntity.es.RowState.ToString();
            }

            set
            {
                // Each case first calls AcceptChanges and then imposes the wanted state; for
                // example "Added" sets RowState to Added. A string matching no case, such as
                // "modified" in lower case, leaves the entity untouched.
                switch (value)
                {
                    case "Unchanged":
                        this.theEntity.AcceptChanges();
                        break;
                    case "Added":
                        this.theEntity.AcceptChanges();
                        this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        break;
                    case "Modified":
                        this.theEntity.AcceptChanges();
                        this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
                        break;
                    case "Deleted":
                        this.theEntity.AcceptChanges();
                        this.theEntity.MarkAsDeleted();
                        break;
                }
            }
        }

        protected bool IncludeColumn(string columnName)
        {
            // Example: dirty mode with ModifiedColumns {"Field"} makes Field return its value and
            // CableFormat return null. Outside dirty mode, a deleted entity makes every gated
            // column null. In dirty mode the deleted flag is not consulted, and a null
            // ModifiedColumns gives false.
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

        public List<string> ModifiedColumns
        {
            set
            {
                // AddRange appends to the entity's existing list instead of replacing it, so
                // assigning the same names twice leaves duplicates.
                this.Entity.es.ModifiedColumns.AddRange(value);
            }

            get
            {
                // Returns the entity's live list, so changes to it alter what IncludeColumn sees.
                return this.Entity.es.ModifiedColumns;
            }
        }

        #endregion

        #region Extra Column Support
        /// <summary>
        /// Hidden from XML because a Dictionary cannot be XML-serialized; _x_ExtraColumns carries
        /// the same data.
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

        [XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
        public DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
                // Copies each pair into an array in the dictionary's enumeration order; no extra
                // columns gives an empty array.
                Dictionary<string, object> dict = this.Entity.GetExtraColumns();
                DictionaryEntry[] de = new DictionaryEntry[dict.Count];
                int index = 0;

                foreach (KeyValuePair<string, object> kvp in dict)
                {
                    DictionaryEntry d = new DictionaryEntry();

                    d.Key = kvp.Key;
                    d.Value = kvp.Value;

                    de[index] = d;
                    index++;
                }

                return de;
            }
            set
            {
                // Builds a new dictionary and hands it to the entity. A non-string key throws
                // InvalidCastException, a repeated key makes Add throw ArgumentException, and a
                // null array throws on value.Length.
                Dictionary<string, object> dict = new Dictionary<string, object>();

                for (int i = 0; i < value.Length; i++)
                {
                    dict.Add((string)value[i].Key, value[i].Value);
                }

                this.Entity.SetExtraColumns(dict);
            }
        }
        #endregion

        #region Private Stuff

        /// <summary>
        /// Excluded from both serializers, so the entity's data is carried only by the properties
        /// above.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
        public CableNoFormatDetail entity;

        /// <summary>
        /// Same object as entity, typed as esEntity; used for row state and modified-column checks.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
        protected esEntity theEntity;


        /// <summary>
        /// Not serialized, so a deserialized stub is always in full-column mode (false).
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        protected bool dirtyColumnsOnly;

        [XmlIgnore]
        public CableNoFormatDetail Entity
        {
            get 
            {
            	// Creates an entity on first use; this covers a stub whose fields were never set,
            	// such as one built without running a constructor.
            	if (this.entity == null)  
                {
                    this.theEntity = this.entity = new CableNoFormatDetail();
                }
            	return this.entity;
            	
            }
            
            // Keeps both fields pointing at one object; assigning null leaves both null until the
            // next get creates a fresh entity.
            set { this.theEntity = this.entity = value; }
        } 
        #endregion
    }
} 
