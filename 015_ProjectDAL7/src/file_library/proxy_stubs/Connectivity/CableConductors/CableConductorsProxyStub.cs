using System;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;
using System.Collections;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// This class is for a simplified serialization using [XmlType(TypeName="CableConductorsProxyStub")].
    /// This is useful for remoting scenarios and only required for web services and when you actually use the 
    /// [XmlType(TypeName="CableConductorsProxyStub")] attribute on the server side (it's not required by default) when
    /// BusinessEntities run on the server side of a remoting boundry.  
    ///
    /// In short, on the server side when returning a BusinessEntity and only when if you'd like to use the [XmlType(TypeName="CableConductorsProxyStub")]
    /// attribute for additional serialization performance, you must return "proxy stubs" created from your collections.  You must be returning 
    /// one or more BusinessEntities inside of a collection or single entity.  Everything is wrapped in a parellel proxy object "CableConductorsCollectionProxyStub" 
    /// to support homogenity across the toolkit.
    ///
    /// For a single entity it would look like this:
    /// 
    /// public CableConductorsProxyStub GetOne(int id)
    /// {
    ///		CableConductors obj = new CableConductors();
    ///		obj.LoadByPrimaryKey(id);
    ///
    ///		return new CableConductorsProxyStub(obj);			
    /// }
    ///
    /// For an array or List of objects:
    ///
    ///     public CableConductorsCollectionProxyStub GetArray()
    ///     {
    ///         CableConductorsCollection coll = new CableConductorsCollection();
    ///         coll.LoadAll();
    ///
    ///         return new CableConductorsCollectionProxyStub(coll);
    ///     }
    ///		
    /// On the client side the opposite has to be done, the above methods are usable from a visual studio web reference.
    /// You must "unwrap" the type before binding it:
    ///
    /// For a single entity it would look like this:
    /// 
    /// public CableConductors GetOne()
    /// {
    ///		WebService ws = new WebService();
    ///		return ws.GetOne();	
    /// }
    ///
    /// For an array or List of objects:
    ///
    ///     public CableConductorsCollection GetArray()
    ///     {
    ///         WebService ws = new WebService();
    ///         return ws.GetArray();
    ///     }
    ///
    ///	You may serialize this class using the default xml serialization or 
    ///  the [XmlType(TypeName="CableConductorsProxyStub")] when you want xml serialization efficiency
    ///
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "CableConductorsProxyStub")]
    public class CableConductorsProxyStub
    {
        #region Constructors
        /// <summary>
        /// If using this constructor you need to manually initialize all fields 
        /// or set DirtyColumnsOnly = false
        /// </summary>
        public CableConductorsProxyStub()
        {
            this.theEntity = this.entity = new CableConductors();
        }


        /// <summary>
        /// This constructor marks all columns in the resulting Xml Stream
        /// as dirty.  
        /// </summary>
        public CableConductorsProxyStub(CableConductors obj)
        {
            this.theEntity = this.entity = obj;
        }

        /// <summary>
        /// Passing true, only dirty columns will be serialized.
        /// </summary>
        public CableConductorsProxyStub(CableConductors obj, bool dirtyColumnsOnly)
        {
            this.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }
        #endregion

        #region Implicit Conversion
        /// <summary>
        /// Implicit conversion from CableConductorsProxyStub to CableConductors
        /// </summary>
        public static implicit operator CableConductors(CableConductorsProxyStub entity)
        {
            return entity.Entity;
        }
        #endregion

        #region IProxyStub
        /// <summary>
        /// Returns the type of the underlying CableConductors BusinessEntity object
        /// </summary>
        public Type GetEntityType()
        {
            return typeof(CableConductors);
        }
        #endregion

        #region Serialized Columns
        public Nullable<System.Guid> PtoPID
        {
            get
            {
                if (this.Entity.es.IsDeleted)
                {
                    return (System.Guid?)this.Entity.GetOriginalColumnValue("PtoPID");
                }
                else
                {
                    return this.Entity.PtoPID;
                }
            }
            set { this.Entity.PtoPID = value; }
        }
                
        public Nullable<System.Guid> CableID
        {
            get { return this.IncludeColumn("CableID") ? this.Entity.CableID : (System.Guid?)null; }
            set { this.Entity.CableID = value; }
        }


        public string Conn1
        {
            get { return this.IncludeColumn("Conn1") ? this.Entity.Conn1 : null; }
            set { this.Entity.Conn1 = value; }
        }


        public string Pin1
        {
            get { return this.IncludeColumn("Pin1") ? this.Entity.Pin1 : null; }
            set { this.Entity.Pin1 = value; }
        }


        public string Function1
        {
            get { return this.IncludeColumn("Function1") ? this.Entity.Function1 : null; }
            set { this.Entity.Function1 = value; }
        }


        public string Conn2
        {
            get { return this.IncludeColumn("Conn2") ? this.Entity.Conn2 : null; }
            set { this.Entity.Conn2 = value; }
        }


        public string Pin2
        {
            get { return this.IncludeColumn("Pin2") ? this.Entity.Pin2 : null; }
            set { this.Entity.Pin2 = value; }
        }


        public string Function2
        {
            get { return this.IncludeColumn("Function2") ? this.Entity.Function2 : null; }
            set { this.Entity.Function2 = value; }
        }


        public string CableManu
        {
            get { return this.IncludeColumn("CableManu") ? this.Entity.CableManu : null; }
            set { this.Entity.CableManu = value; }
        }


        public string CablePN
        {
            get { return this.IncludeColumn("CablePN") ? this.Entity.CablePN : null; }
            set { this.Entity.CablePN = value; }
        }


        public string Conductor
        {
            get { return this.IncludeColumn("Conductor") ? this.Entity.Conductor : null; }
            set { this.Entity.Conductor = value; }
        }


        public string ColorCode
        {
            get { return this.IncludeColumn("ColorCode") ? this.Entity.ColorCode : null; }
            set { this.Entity.ColorCode = value; }
        }


        public string PairNumber
        {
            get { return this.IncludeColumn("PairNumber") ? this.Entity.PairNumber : null; }
            set { this.Entity.PairNumber = value; }
        }


        public string PairColorCode
        {
            get { return this.IncludeColumn("PairColorCode") ? this.Entity.PairColorCode : null; }
            set { this.Entity.PairColorCode = value; }
        }


        public string Gauge
        {
            get { return this.IncludeColumn("Gauge") ? this.Entity.Gauge : null; }
            set { this.Entity.Gauge = value; }
        }


        public string Notes
        {
            get { return this.IncludeColumn("Notes") ? this.Entity.Notes : null; }
            set { this.Entity.Notes = value; }
        }


        public string Conn1JumperedTo
        {
            get { return this.IncludeColumn("Conn1JumperedTo") ? this.Entity.Conn1JumperedTo : null; }
            set { this.Entity.Conn1JumperedTo = value; }
        }


        public string Conn2JumperedTo
        {
            get { return this.IncludeColumn("Conn2JumperedTo") ? this.Entity.Conn2JumperedTo : null; }
            set { this.Entity.Conn2JumperedTo = value; }
        }


        public string TerminationMethod1
        {
            get { return this.IncludeColumn("TerminationMethod1") ? this.Entity.TerminationMethod1 : null; }
            set { this.Entity.TerminationMethod1 = value; }
        }


        public string TerminationMethod2
        {
            get { return this.IncludeColumn("TerminationMethod2") ? this.Entity.TerminationMethod2 : null; }
            set { this.Entity.TerminationMethod2 = value; }
        }


        public string DetailSheet
        {
            get { return this.IncludeColumn("DetailSheet") ? this.Entity.DetailSheet : null; }
            set { this.Entity.DetailSheet = value; }
        }


        public string CreatedBy
        {
            get { return this.IncludeColumn("CreatedBy") ? this.Entity.CreatedBy : null; }
            set { this.Entity.CreatedBy = value; }
        }


        public string CurrentProjectRevision
        {
            get { return this.IncludeColumn("CurrentProjectRevision") ? this.Entity.CurrentProjectRevision : null; }
            set { this.Entity.CurrentProjectRevision = value; }
        }


        public string User1
        {
            get { return this.IncludeColumn("User1") ? this.Entity.User1 : null; }
            set { this.Entity.User1 = value; }
        }


        public string User2
        {
            get { return this.IncludeColumn("User2") ? this.Entity.User2 : null; }
            set { this.Entity.User2 = value; }
        }


        public string User3
        {
            get { return this.IncludeColumn("User3") ? this.Entity.User3 : null; }
            set { this.Entity.User3 = value; }
        }


        public string User4
        {
            get { return this.IncludeColumn("User4") ? this.Entity.User4 : null; }
            set { this.Entity.User4 = value; }
        }


        public Nullable<System.DateTime> CreatedOn
        {
            get { return this.IncludeColumn("CreatedOn") ? this.Entity.CreatedOn : (System.DateTime?)null; }
            set { this.Entity.CreatedOn = value; }
        }


        public Nullable<System.DateTime> ModifiedOn
        {
            get { return this.IncludeColumn("ModifiedOn") ? this.Entity.ModifiedOn : (System.DateTime?)null; }
            set { this.Entity.ModifiedOn = value; }
        }


        public Nullable<System.Guid> RepGUID
        {
            get { return this.IncludeColumn("RepGUID") ? this.Entity.RepGUID : (System.Guid?)null; }
            set { this.Entity.RepGUID = value; }
        }


        public string User5
        {
            get { return this.IncludeColumn("User5") ? this.Entity.User5 : null; }
            set { this.Entity.User5 = value; }
        }


        public string User6
        {
            get { return this.IncludeColumn("User6") ? this.Entity.User6 : null; }
            set { this.Entity.User6 = value; }
        }


        public string User7
        {
            get { return this.IncludeColumn("User7") ? this.Entity.User7 : null; }
            set { this.Entity.User7 = value; }
        }


        public string User8
        {
            get { return this.IncludeColumn("User8") ? this.Entity.User8 : null; }
            set { this.Entity.User8 = value; }
        }


        public string User9
        {
            get { return this.IncludeColumn("User9") ? this.Entity.User9 : null; }
            set { this.Entity.User9 = value; }
        }


        public string User10
        {
            get { return this.IncludeColumn("User10") ? this.Entity.User10 : null; }
            set { this.Entity.User10 = value; }
        }


        public string User11
        {
            get { return this.IncludeColumn("User11") ? this.Entity.User11 : null; }
            set { this.Entity.User11 = value; }
        }


        public string User12
        {
            get { return this.IncludeColumn("User12") ? this.Entity.User12 : null; }
            set { this.Entity.User12 = value; }
        }


        public Nullable<System.Int32> UserInt1
        {
            get { return this.IncludeColumn("UserInt1") ? this.Entity.UserInt1 : (System.Int32?)null; }
            set { this.Entity.UserInt1 = value; }
        }


        public Nullable<System.Int32> UserInt2
        {
            get { return this.IncludeColumn("UserInt2") ? this.Entity.UserInt2 : (System.Int32?)null; }
            set { this.Entity.UserInt2 = value; }
        }


        public Nullable<System.Int32> UserInt3
        {
            get { return this.IncludeColumn("UserInt3") ? this.Entity.UserInt3 : (System.Int32?)null; }
            set { this.Entity.UserInt3 = value; }
        }


        public Nullable<System.Int32> UserInt4
        {
            get { return this.IncludeColumn("UserInt4") ? this.Entity.UserInt4 : (System.Int32?)null; }
            set { this.Entity.UserInt4 = value; }
        }


        public Nullable<System.Int32> UserInt5
        {
            get { return this.IncludeColumn("UserInt5") ? this.Entity.UserInt5 : (System.Int32?)null; }
            set { this.Entity.UserInt5 = value; }
        }


        public Nullable<System.Int32> UserInt6
        {
            get { return this.IncludeColumn("UserInt6") ? this.Entity.UserInt6 : (System.Int32?)null; }
            set { this.Entity.UserInt6 = value; }
        }


        public Nullable<System.Int32> UserInt7
        {
            get { return this.IncludeColumn("UserInt7") ? this.Entity.UserInt7 : (System.Int32?)null; }
            set { this.Entity.UserInt7 = value; }
        }


        public Nullable<System.Int32> UserInt8
        {
            get { return this.IncludeColumn("UserInt8") ? this.Entity.UserInt8 : (System.Int32?)null; }
            set { this.Entity.UserInt8 = value; }
        }


        public Nullable<System.Int32> UserInt9
        {
            get { return this.IncludeColumn("UserInt9") ? this.Entity.UserInt9 : (System.Int32?)null; }
            set { this.Entity.UserInt9 = value; }
        }


        public Nullable<System.Int32> UserInt10
        {
            get { return this.IncludeColumn("UserInt10") ? this.Entity.UserInt10 : (System.Int32?)null; }
            set { this.Entity.UserInt10 = value; }
        }


        public Nullable<System.Int32> UserInt11
        {
            get { return this.IncludeColumn("UserInt11") ? this.Entity.UserInt11 : (System.Int32?)null; }
            set { this.Entity.UserInt11 = value; }
        }


        public Nullable<System.Int32> UserInt12
        {
            get { return this.IncludeColumn("UserInt12") ? this.Entity.UserInt12 : (System.Int32?)null; }
            set { this.Entity.UserInt12 = value; }
        }


        public Nullable<System.Boolean> UserBool1
        {
            get { return this.IncludeColumn("UserBool1") ? this.Entity.UserBool1 : (System.Boolean?)null; }
            set { this.Entity.UserBool1 = value; }
        }


        public Nullable<System.Boolean> UserBool2
        {
            get { return this.IncludeColumn("UserBool2") ? this.Entity.UserBool2 : (System.Boolean?)null; }
            set { this.Entity.UserBool2 = value; }
        }


        public Nullable<System.Boolean> UserBool3
        {
            get { return this.IncludeColumn("UserBool3") ? this.Entity.UserBool3 : (System.Boolean?)null; }
            set { this.Entity.UserBool3 = value; }
        }


        public Nullable<System.Boolean> UserBool4
        {
            get { return this.IncludeColumn("UserBool4") ? this.Entity.UserBool4 : (System.Boolean?)null; }
            set { this.Entity.UserBool4 = value; }
        }


        public Nullable<System.Boolean> UserBool5
        {
            get { return this.IncludeColumn("UserBool5") ? this.Entity.UserBool5 : (System.Boolean?)null; }
            set { this.Entity.UserBool5 = value; }
        }


        public Nullable<System.Boolean> UserBool6
        {
            get { return this.IncludeColumn("UserBool6") ? this.Entity.UserBool6 : (System.Boolean?)null; }
            set { this.Entity.UserBool6 = value; }
        }


        public Nullable<System.Boolean> UserBool7
        {
            get { return this.IncludeColumn("UserBool7") ? this.Entity.UserBool7 : (System.Boolean?)null; }
            set { this.Entity.UserBool7 = value; }
        }


        public Nullable<System.Boolean> UserBool8
        {
            get { return this.IncludeColumn("UserBool8") ? this.Entity.UserBool8 : (System.Boolean?)null; }
            set { this.Entity.UserBool8 = value; }
        }


        public Nullable<System.Boolean> UserBool9
        {
            get { return this.IncludeColumn("UserBool9") ? this.Entity.UserBool9 : (System.Boolean?)null; }
            set { this.Entity.UserBool9 = value; }
        }


        public Nullable<System.Boolean> UserBool10
        {
            get { return this.IncludeColumn("UserBool10") ? this.Entity.UserBool10 : (System.Boolean?)null; }
            set { this.Entity.UserBool10 = value; }
        }


        public Nullable<System.Boolean> UserBool11
        {
            get { return this.IncludeColumn("UserBool11") ? this.Entity.UserBool11 : (System.Boolean?)null; }
            set { this.Entity.UserBool11 = value; }
        }


        public Nullable<System.Boolean> UserBool12
        {
            get { return this.IncludeColumn("UserBool12") ? this.Entity.UserBool12 : (System.Boolean?)null; }
            set { this.Entity.UserBool12 = value; }
        }
        #endregion

        #region IEntityProxyState
        /// <summary>
        /// Proxy stub row state, used in serialization and deserialization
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

        /// <summary>
        /// Proxy stub modified columns, used in serialization and deserialization
        /// </summary>
        public List<string> ModifiedColumns
        {
            get
            {
                return this.Entity.es.ModifiedColumns;
            }

            set
            {
                this.Entity.es.ModifiedColumns.AddRange(value as List<string>);
            }
        }
        #endregion

        #region Support for Extra Columns, DataItem Lower-casing or _x_ExtraColumns collection
        /// <summary>
        /// Get accessor for Entity.GetExtraColumns(), set accessor for Entity.SetExtraColumns()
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
        /// Support for [XmlType(TypeName="CableConductorsProxyStub")] WebService serialization
        /// </summary>
        [XmlArray("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
        public System.Collections.DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
                Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
                System.Collections.DictionaryEntry[] serializeMee = new System.Collections.DictionaryEntry[extraColumns.Count];

                int i = 0;
                System.Collections.DictionaryEntry de;
                foreach (var kv in extraColumns)
                {
                    de = new System.Collections.DictionaryEntry();
                    de.Key = kv.Key;
                    de.Value = kv.Value;
                    serializeMee[i] = de;
                    i++;
                }

                return serializeMee;
            }
            set
            {
                Dictionary<string, object> extraColumns = new Dictionary<string, object>();
                for (int i = 0; i < value.Length; i++)
                {
                    extraColumns.Add((string)value[i].Key, value[i].Value);
                }

                this.Entity.SetExtraColumns(extraColumns);
            }
        }
        #endregion

        #region Protected members
        /// <summary>
        /// Pass through reference to the "entity" field, creating a new
        /// CableConductors when none has been assigned.
        /// </summary>
        [XmlIgnore]
        public CableConductors Entity
        {
            get
            {
                if (this.entity == null)
                {
                    this.theEntity = this.entity = new CableConductors();
                }

                return this.entity;
            }

            set
            {
                this.theEntity = this.entity = value;
            }
        }

        /// <summary>
        /// Do not call this property it exists to add support
        /// special serialization rules
        /// </summary>
        protected string TheRowState
        {
            get
            {
                return this.theEntity.es.RowState.ToString();
            }

            set
            {
                switch (value)
                {
                    case "Unchanged": this.theEntity.AcceptChanges(); break;
                    case "Added": this.theEntity.AcceptChanges(); this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added; break;
                    case "Modified": this.theEntity.AcceptChanges(); this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified; break;
                    case "Deleted": this.theEntity.AcceptChanges(); this.theEntity.MarkAsDeleted(); break;
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Internal method use to determine what columns to include when 
        /// serializing DirtyColumnsOnly
        /// </summary>
        protected bool IncludeColumn(string columnName)
        {
            bool include = false;

            if (this.dirtyColumnsOnly)
            {
                if (this.theEntity.es.ModifiedColumns != null)
                {
                    if (this.theEntity.es.ModifiedColumns.Contains(columnName))
                    {
                        include = true;
                    }
                }
            }
            else
            {
                if (!this.theEntity.es.IsDeleted)
                {
                    include = true;
                }
            }

            return include;
        }
        #endregion

        #region Protected fields
        /// <summary>
        /// Private methods won't xml serialize and cause a runtime error
        /// declaring it to be [CLSCompliant(false)] prevents the CLS-Compliant compile
        /// time error that you might see from a non-Microsoft language
        /// </summary>
        [NonSerialized, XmlIgnore, CLSCompliant(false)]
        public CableConductors entity;

        /// <summary>
        /// Private methods won't xml serialize and cause a runtime error
        /// declaring it to be [CLSCompliant(false)] prevents the CLS-Compliant compile
        /// time error that you might see from a non-Microsoft language
        /// </summary>
        [NonSerialized, XmlIgnore, CLSCompliant(false)]
        protected esEntity theEntity;

        /// <summary>
        /// Do not call or change this property
        /// </summary>
        [NonSerialized, XmlIgnore]
        protected bool dirtyColumnsOnly;        
        #endregion
    }
}
