/*
 * Provides the EntitySpaces data-access layer for the ProjectInputs table: a base collection and
 * query, a tombstone entity, serializable proxy stubs and the table's metadata. The collection
 * creates its ProjectInputsQuery on first use. Before loading, it points the query's load callback
 * at itself and gives the query its connection. The proxy stubs wrap a ProjectInputs entity, or a
 * collection of them, so it can be serialized along with its row state, key and extra columns,
 * optionally limited to modified columns or dirty rows. ProjectInputsMetadata holds one shared
 * instance, built during static initialization, that maps properties to columns, .NET types,
 * per-provider database types and stored procedure names.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Base collection for ProjectInputs entities. It keeps one query object per collection,
    /// created on first use and wired to the collection before every load.
    /// </summary>
    [Serializable]
    abstract public class esProjectInputsCollection : CollectionBase<ProjectInputs>
    {
		/// <summary>
		/// Every collection shares the single metadata instance returned by
		/// ProjectInputsMetadata.Meta().
		/// </summary>
		override protected IMetadata Meta
		{
			get { return ProjectInputsMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "ProjectInputsCollection";
		}

        #region Query Logic
		/// <summary>
		/// Prepares a query before use. OnLoadDelegate sends loaded rows back through OnQueryLoaded
		/// into this collection. The collection's connection is copied only when the query has
		/// none, so a connection set on the query beforehand is kept.
		/// </summary>
		protected void InitQuery(ProjectInputsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				// The explicit interface cast reaches the collection's Connection through
				// IEntityCollection.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public ProjectInputsQuery Query
		{
			get
			{
				// Created on first access and then reused, so conditions set through Query
				// accumulate on the same object until Load replaces it.
				if (this.query == null) 
				{
					this.query = new ProjectInputsQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces the stored query with the caller's and wires it to this collection. It then
		/// loads through the Query property, which now returns that same object, and returns
		/// whatever the query's Load returns.
		/// </summary>
		public bool Load(ProjectInputsQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Same lazy creation as Query, for callers that need the base esDynamicQuery type.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ProjectInputsQuery();
				this.InitQuery(query);
			}
			return query;
		}
			
		/// <summary>
		/// The cast throws InvalidCastException if a query of any other type is passed in.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ProjectInputsQuery)query);
		}
		#endregion
				
		/// <summary>
		/// Backing field shared by Query, Load and GetDynamicQuery; it stays null until one of them
		/// runs.
		/// </summary>
		private ProjectInputsQuery query;
    }

    /// <summary>
    /// Base query type exposing one esQueryItem per column, for building conditions and column
    /// lists against the ProjectInputs table.
    /// </summary>
    [Serializable]
    abstract public class esProjectInputsQuery: QueryBase
    {
		override protected IMetadata Meta
		{
			get { return ProjectInputsMetadata.Meta();}
		}
		
	    /// <summary>
	    /// Looks up a query item by property name, so "FKEquip" works but the column name
	    /// "FK_Equip" does not. Any unmatched name, including one with different casing, returns
	    /// null.
	    /// </summary>
	    override protected esQueryItem QueryItemFromName(string name)
        {
			switch(name) 
			{
		    case "InputGUID": return this.InputGUID;
		    case "FKEquip": return this.FKEquip;
		    case "EquipmentID": return this.EquipmentID;
		    case "Name": return this.Name;
		    case "Grouping": return this.Grouping;
		    case "Type": return this.Type;
		    case "Conn": return this.Conn;
		    case "InputID": return this.InputID;
		    case "DisplayOrder": return this.DisplayOrder;
		    case "PinType": return this.PinType;
		    case "ModifiedBy": return this.ModifiedBy;
		    case "ModifiedOn": return this.ModifiedOn;
		    case "CreatedOn": return this.CreatedOn;
		    }
            return null;
        }
		
		#region ProjectInputsQuery Properties
				
		/// <summary>
		/// Each getter builds a new esQueryItem from this query, the column name from ColumnNames
		/// and the column's system type; nothing is cached between calls.
		/// </summary>
		public esQueryItem InputGUID
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.InputGUID, esSystemType.Guid);}
		} 
				
		public esQueryItem FKEquip
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.FKEquip, esSystemType.Guid);}
		} 
				
		public esQueryItem EquipmentID
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.EquipmentID, esSystemType.Int32);}
		} 
				
		public esQueryItem Name
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.Name, esSystemType.String);}
		} 
				
		public esQueryItem Grouping
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.Grouping, esSystemType.String);}
		} 
				
		public esQueryItem Type
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.Type, esSystemType.String);}
		} 
				
		public esQueryItem Conn
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.Conn, esSystemType.String);}
		} 
				
		public esQueryItem InputID
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.InputID, esSystemType.Int32);}
		} 
				
		public esQueryItem DisplayOrder
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.DisplayOrder, esSystemType.Int16);}
		} 
				
		public esQueryItem PinType
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.PinType, esSystemType.String);}
		} 
				
		public esQueryItem ModifiedBy
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.ModifiedBy, esSystemType.Int32);}
		} 
				
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime);}
		} 
				
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, ProjectInputsMetadata.ColumnNames.CreatedOn, esSystemType.DateTime);}
		} 
		
		#endregion
		
    }

    /// <summary>
    /// Concrete tombstone entity. The static Delete helpers remove a row by its Id without loading
    /// it first.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [Serializable, System.Xml.Serialization.XmlType("ProjectInputsTombstones"), System.Runtime.Serialization.KnownType(typeof(ProjectInputsTombstones))]
    [System.Runtime.Serialization.DataContract]
    public class ProjectInputsTombstones : esProjectInputsTombstones
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        override protected esEntityDebuggerView[] Debug
        {
                get { return base.Debug; }
        }

        /// <summary>
        /// Builds an entity holding only Id and calls AcceptChanges so it counts as an existing
        /// unchanged row. MarkAsDeleted and Save then delete it. Without AcceptChanges, the row
        /// would still be in its newly created state when marked deleted.
        /// </summary>
        public static void Delete(System.Guid id)
        {
            ProjectInputsTombstones entity = new ProjectInputsTombstones();
            entity.Id = id;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        /// <summary>
        /// Same steps as Delete(id), except that sqlAccessType is passed on to Save to choose how
        /// the delete is run.
        /// </summary>
        public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
        {
            ProjectInputsTombstones entity = new ProjectInputsTombstones();
            entity.Id = id;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        /// <summary>
        /// Lets a tombstone be used wherever its proxy stub type is expected, by wrapping it in a
        /// new stub.
        /// </summary>
        public static implicit operator ProjectInputsTombstonesProxyStub(ProjectInputsTombstones entity) { return new ProjectInputsTombstonesProxyStub(entity); }

        /// <summary>
        /// Factory for fresh entities of this concrete type.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new ProjectInputsTombstones();
        }
    }

    /// <summary>
    /// Serializable wrapper around one ProjectInputs entity. Each property forwards to the entity,
    /// and a getter returns null to leave its column out of the serialized data.
    /// </summary>
    [Serializable, System.Xml.Serialization.XmlType("ProjectInputsProxyStub")]
    public class ProjectInputsProxyStub
    {
        /// <summary>
        /// entity and theEntity always refer to the same object: every constructor and the Entity
        /// setter assign both together. IncludeColumn and TheRowState read theEntity, so keep that
        /// pairing in any new code.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore, System.CLSCompliant(false), NonSerialized]
        public ProjectInputs entity;

        [System.Xml.Serialization.XmlIgnore, System.CLSCompliant(false), NonSerialized]
        protected esEntity theEntity;
        /// <summary>
        /// When true, getters return only the columns listed in the entity's ModifiedColumns.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore, NonSerialized]
        protected bool dirtyColumnsOnly = false;

        /// <summary>
        /// The parameterless constructor gives deserialization a fresh entity for the setters to
        /// fill.
        /// </summary>
        public ProjectInputsProxyStub() { theEntity = entity = new ProjectInputs(); }
        public ProjectInputsProxyStub(ProjectInputs obj) { theEntity = entity = obj; }
        public ProjectInputsProxyStub(ProjectInputs obj, bool dirtyColumnsOnly) { theEntity = entity = obj; this.dirtyColumnsOnly = dirtyColumnsOnly; }

        /// <summary>
        /// Unwraps through Entity, so a stub whose entity is null yields a new empty ProjectInputs
        /// rather than null.
        /// </summary>
        public static implicit operator ProjectInputs(ProjectInputsProxyStub entity) { return entity.Entity; }

        public System.Type GetEntityType() { return typeof(ProjectInputs); }

        public Guid? InputGUID
        {
            get 
            {
                // The key skips IncludeColumn. For a deleted entity it returns the original value,
                // so a serialized deleted row still carries the key that identifies it while its
                // other columns read as null.
                if (this.Entity.es.IsDeleted)
                {
                    return (Guid?)Entity.GetOriginalColumnValue("InputGUID");
                }
                else 
                {
                    return Entity.InputGUID; 
                }
            }
            set { Entity.InputGUID = value;  }
        }

        public Guid? FKEquip
        {
            // IncludeColumn is given the column name "FK_Equip" from ColumnNames, not the property
            // name "FKEquip".
            get {  if( IncludeColumn("FK_Equip") ) return Entity.FKEquip; else return null; }
            set {  Entity.FKEquip = value;  }
        }

        public Int32? EquipmentID
        {
            get {  if( IncludeColumn("EquipmentID") ) return Entity.EquipmentID; else return null; }
            set {  Entity.EquipmentID = value;  }
        }

        public String Name
        {
            get {  if( IncludeColumn("Name") ) return Entity.Name; else return null; }
            set {  Entity.Name = value;  }
        }

        public String Grouping
        {
            get {  if( IncludeColumn("Grouping") ) return Entity.Grouping; else return null; }
            set {  Entity.Grouping = value;  }
        }

        public String Type
        {
            get {  if( IncludeColumn("Type") ) return Entity.Type; else return null; }
            set {  Entity.Type = value;  }
        }

        public String Conn
        {
            get {  if( IncludeColumn("Conn") ) return Entity.Conn; else return null; }
            set {  Entity.Conn = value;  }
        }

        public Int32? InputID
        {
            get {  if( IncludeColumn("InputID") ) return Entity.InputID; else return null; }
            set {  Entity.InputID = value;  }
        }

        public Int16? DisplayOrder
        {
            get {  if( IncludeColumn("DisplayOrder") ) return Entity.DisplayOrder; else return null; }
            set {  Entity.DisplayOrder = value;  }
        }

        public String PinType
        {
            get {  if( IncludeColumn("PinType") ) return Entity.PinType; else return null; }
            set {  Entity.PinType = value;  }
        }

        public Int32? ModifiedBy
        {
            get {  if( IncludeColumn("ModifiedBy") ) return Entity.ModifiedBy; else return null; }
            set {  Entity.ModifiedBy = value;  }
        }

        public DateTime? ModifiedOn
        {
            get {  if( IncludeColumn("ModifiedOn") ) return Entity.ModifiedOn; else return null; }
            set {  Entity.ModifiedOn = value;  }
        }

        public DateTime? CreatedOn
        {
            get {  if( IncludeColumn("CreatedOn") ) return Entity.CreatedOn; else return null; }
            set {  Entity.CreatedOn = value;  }
        }


        /// <summary>
        /// This is for internal use only.
        /// </summary>
        public string esRowState
        {
            // Setting this during deserialization restores the entity's row state through
            // TheRowState.
            get { return this.TheRowState; }
            set { this.TheRowState = value; }
        }

        #region "Extra Column Support - Internal Use Only"
        /// <summary>
        /// The setter appends to the entity's list instead of replacing it, so assigning twice
        /// accumulates column names.
        /// </summary>
        public List<string> ModifiedColumns
        {
            get { return this.Entity.es.ModifiedColumns; }
            set { this.Entity.es.ModifiedColumns.AddRange(value); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<string, object> esExtraColumns 
        {
            // XML serialization skips this Dictionary form; _x_ExtraColumns carries the same
            // values as an array.
            get { return this.Entity.GetExtraColumns(); }
            set { this.Entity.SetExtraColumns(value); }
        }

        [System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
        [System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
        public DictionaryEntry[] _x_ExtraColumns
        {
            // XmlSerializer cannot handle a Dictionary, so the getter copies each pair, in
            // enumeration order, into a DictionaryEntry array of the same length.
            get 
            {
                Dictionary<string, object> d = this.Entity.GetExtraColumns();
                DictionaryEntry[] val = new DictionaryEntry[d.Count];
                int i = 0;
                foreach (KeyValuePair<string, object> pair in d)
                {
                    DictionaryEntry de = new DictionaryEntry();
                    de.Key = pair.Key;
                    de.Value = pair.Value;
                    val[i] = de;
                    i++;
                }
                return val;
            }
            // Rebuilds a dictionary and hands it to SetExtraColumns. Each key must be a string, or
            // the cast throws InvalidCastException. Keys must also be distinct, because
            // Dictionary.Add throws ArgumentException on a duplicate.
            set
            {
                Dictionary<string, object> d = new Dictionary<string, object>();
                for (int i = 0; i < value.Length; i++)
                {
                    d.Add((string)value[i].Key, value[i].Value);
                }
                this.Entity.SetExtraColumns(d);
            }
        }
        #endregion

		#region "Entity dependent properties (DO NOT MODIFY!)"
		
		[System.Xml.Serialization.XmlIgnore]
		public ProjectInputs Entity
		{
			// Creates an empty entity on first access if none was supplied. It sets theEntity as
			// well, so IncludeColumn and TheRowState see the same object.
			get 
			{ 
				if(this.entity == null)
				{
					this.theEntity = this.entity = new ProjectInputs();
				}		
				return this.entity; 
			}

			set { this.theEntity = this.entity = value; }
		}
		#endregion

		protected string TheRowState
		{
			// Returns the esDataRowState name, for example "Modified".
			get { return theEntity.es.RowState.ToString(); }
                    set
                    {
                        // Each case first calls AcceptChanges to clear the current state and then
                        // applies the requested one. "Deleted" uses MarkAsDeleted rather than
                        // assigning the state. Any other string, including null, matches no case
                        // and leaves the entity as it is.
                        switch (value) 
                        {
                        case "Unchanged":
                            theEntity.AcceptChanges();
                            break;
                        case "Added":
                            theEntity.AcceptChanges();
                            theEntity.es.RowState = esDataRowState.Added;
                            break;
                        case "Modified":
                            theEntity.AcceptChanges();
                            theEntity.es.RowState = esDataRowState.Modified;
                            break;
                        case "Deleted":
                            theEntity.AcceptChanges();
                            theEntity.MarkAsDeleted();
                            break;
                        }

                    }
		}

		/// <summary>
		/// Decides whether a getter returns its value. For example, with dirtyColumnsOnly true and
		/// ModifiedColumns holding only "Name", "Name" gives true and "Grouping" gives false, and a
		/// null list gives false for every column. With dirtyColumnsOnly false, the answer is true
		/// unless the entity is deleted, so a deleted row serializes only its key.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeIt = false;
			if(this.dirtyColumnsOnly == true)
			{
				if ( (this.theEntity.es.ModifiedColumns != null) && 
					 (this.theEntity.es.ModifiedColumns.Contains(columnName)) )
				{
					includeIt = true;
				}
			}
			else 
			{
				if(!this.theEntity.es.IsDeleted)
				{
					includeIt = true;
				}
			}
			return includeIt;
		}
    }

    /// <summary>
    /// Serializable list of ProjectInputsProxyStub items standing for a ProjectInputsCollection. It
    /// turns back into a real collection through GetCollection or the implicit cast.
    /// </summary>
    [Serializable, System.Xml.Serialization.XmlType("ProjectInputsCollectionProxyStub")]
    public class ProjectInputsCollectionProxyStub
    {
        /// <summary>
        /// Holds the serialized stubs; it is filled by the constructors or by deserialization.
        /// </summary>
        public List<ProjectInputsProxyStub> Collection = new List<ProjectInputsProxyStub>();

        /// <summary>
        /// Cached result of GetCollection. It is not serialized, so it is rebuilt after
        /// deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore, NonSerialized]
        private ProjectInputsCollection _coll;

        protected ProjectInputsCollectionProxyStub() { }

            #region dirtyRows & dirtyColumnsOnly constructors
            public ProjectInputsCollectionProxyStub(esEntityCollection<ProjectInputs> coll) : this(coll, false, false) { }
            public ProjectInputsCollectionProxyStub(esEntityCollection<ProjectInputs> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }
            /// <summary>
            /// Wraps rows in the collection's order, then appends the collection's deleted
            /// entities. Unchanged rows are skipped when dirtyRowsOnly is true, Added and Modified
            /// rows are always kept, and rows in any other state add nothing here. Example: two
            /// unchanged rows and one modified row, plus one entity in DeletedEntities, with
            /// dirtyRowsOnly true, give two stubs.
            /// </summary>
            public ProjectInputsCollectionProxyStub(esEntityCollection<ProjectInputs> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
            {
                foreach (ProjectInputs entity in coll)
                {
                    switch (entity.RowState)
                    {
                        case esDataRowState.Unchanged:
                            if (!dirtyRowsOnly)
                            {
                                this.Collection.Add(new ProjectInputsProxyStub(entity, dirtyColumnsOnly));
                            }
                            break;
                        case esDataRowState.Added:
                        case esDataRowState.Modified:
                            Collection.Add(new ProjectInputsProxyStub(entity, dirtyColumnsOnly));
                            break;
                    }
                }
                // DeletedEntities can be null, so it is checked before enumerating.
                if (coll.es.DeletedEntities != null)
                {
                    foreach (ProjectInputs entity in coll.es.DeletedEntities)
                    {
                        Collection.Add(new ProjectInputsProxyStub(entity, dirtyColumnsOnly));
                    }
                }

            }
            #endregion

        /// <summary>
        /// This exists to allow implicit cast from this hand-made PSC
        /// to its rightful Collection class so that it works as expected
        /// with Entity Spaces.
        /// </summary>
        /// <param name="proxyStubCollection"></param>
        /// <returns></returns>
        public static implicit operator ProjectInputsCollection(ProjectInputsCollectionProxyStub proxyStubCollection) { return proxyStubCollection.GetCollection(); }
        public Type GetEntityType() { return typeof(ProjectInputs); }

        /// <summary>
        /// Built once. On the first call, each stub's entity is attached to a new collection. Later
        /// calls return the cached _coll, so stubs added to Collection afterwards do not appear in
        /// it.
        /// </summary>
        public ProjectInputsCollection GetCollection()
        {
            if (_coll == null)
            {
                _coll = new ProjectInputsCollection();
                foreach (ProjectInputsProxyStub proxy in Collection)
                {
                    _coll.AttachEntity(proxy.Entity);
                }
            }
            return _coll;
        }
    }
    
	/// <summary>
	/// Describes the ProjectInputs table to EntitySpaces: the column list, property and column
	/// names, and per-provider type maps and stored procedure names. Everything is held in one
	/// static instance.
	/// </summary>
	[Serializable]
	public class ProjectInputsMetadata : esMetadata, IMetadata
	{
        #region Constructor
		/// <summary>
		/// Protected, so instances come only from the registration methods. Columns are added in
		/// ordinal order 0 to 12, the ordinal being the second constructor argument. InputGUID
		/// alone is the primary key, and every other column is marked nullable.
		/// </summary>
		protected ProjectInputsMetadata()
		{	
			m_columns = new esColumnMetadataCollection();
						
			esColumnMetadata c;
				
			c = new esColumnMetadata(ColumnNames.InputGUID, 0, typeof(System.Guid), esSystemType.Guid);		
			c.PropertyName = PropertyNames.InputGUID;		
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			// The key has the database default newid(), a SQL Server function that produces a new
			// GUID, so the database can supply the key.
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.FKEquip, 1, typeof(System.Guid), esSystemType.Guid);		
			c.PropertyName = PropertyNames.FKEquip;		
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.EquipmentID, 2, typeof(System.Int32), esSystemType.Int32);		
			c.PropertyName = PropertyNames.EquipmentID;		
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.Name, 3, typeof(System.String), esSystemType.String);		
			c.PropertyName = PropertyNames.Name;		
			// Maximum character lengths are 32 for Name, 50 for Grouping, Type and Conn, and 10
			// for PinType.
			c.CharacterMaxLength = 32;		
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.Grouping, 4, typeof(System.String), esSystemType.String);		
			c.PropertyName = PropertyNames.Grouping;		
			c.CharacterMaxLength = 50;		
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.Type, 5, typeof(System.String), esSystemType.String);		
			c.PropertyName = PropertyNames.Type;		
			c.CharacterMaxLength = 50;		
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.Conn, 6, typeof(System.String), esSystemType.String);		
			c.PropertyName = PropertyNames.Conn;		
			c.CharacterMaxLength = 50;		
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.InputID, 7, typeof(System.Int32), esSystemType.Int32);		
			c.PropertyName = PropertyNames.InputID;		
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.DisplayOrder, 8, typeof(System.Int16), esSystemType.Int16);		
			c.PropertyName = PropertyNames.DisplayOrder;		
			// Precision 5 fits a smallint, compared with 10 for the int columns.
			c.NumericPrecision = 5;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.PinType, 9, typeof(System.String), esSystemType.String);		
			c.PropertyName = PropertyNames.PinType;		
			c.CharacterMaxLength = 10;		
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ModifiedBy, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ModifiedBy;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ModifiedOn, 11, typeof(System.DateTime), esSystemType.DateTime);		
			c.PropertyName = PropertyNames.ModifiedOn;		
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.CreatedOn, 12, typeof(System.DateTime), esSystemType.DateTime);		
			c.PropertyName = PropertyNames.CreatedOn;		
			c.IsNullable = true;
			m_columns.Add(c);
			
		}
		#endregion
		    
		/// <summary>
		/// Returns the shared instance built by the static registration initializers, which run
		/// before the static field meta is first read.
		/// </summary>
		static public ProjectInputsMetadata Meta()
		{
            return meta;
        }	
        
        /// <summary>
        /// Runs once, from the _esDefault static initializer. Under a lock on the type, it creates
        /// the delegate table and the shared instance if they are missing, registers the esDefault
        /// map builder, and calls it once so the map is built up front. Registering the same name
        /// twice would make Dictionary.Add throw ArgumentException.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
			lock (typeof(ProjectInputsMetadata))
			{
				if(ProjectInputsMetadata.mapDelegates == null)
				{
					ProjectInputsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(ProjectInputsMetadata.meta == null)
				{
					ProjectInputsMetadata.meta = new ProjectInputsMetadata();
				}

				// meta.esDefault binds the delegate to the shared instance, so later calls fill
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
            return 0;
		}
        
		/// <summary>
		/// Builds the map with lower-case SQL Server type names on the first call and caches it;
		/// later calls return the cached object. The local meta shadows the static field of the
		/// same name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				// Each entry pairs a property name with its database type name and .NET type.
				meta.AddTypeMap("InputGUID", new esTypeMap(@"uniqueidentifier", @"System.Guid"));
				meta.AddTypeMap("FKEquip", new esTypeMap(@"uniqueidentifier", @"System.Guid"));
				meta.AddTypeMap("EquipmentID", new esTypeMap(@"int", @"System.Int32"));
				meta.AddTypeMap("Name", new esTypeMap(@"nvarchar", @"System.String"));
				meta.AddTypeMap("Grouping", new esTypeMap(@"nvarchar", @"System.String"));
				meta.AddTypeMap("Type", new esTypeMap(@"nvarchar", @"System.String"));
				meta.AddTypeMap("Conn", new esTypeMap(@"nvarchar", @"System.String"));
				meta.AddTypeMap("InputID", new esTypeMap(@"int", @"System.Int32"));
				meta.AddTypeMap("DisplayOrder", new esTypeMap(@"smallint", @"System.Int16"));
				meta.AddTypeMap("PinType", new esTypeMap(@"nvarchar", @"System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap(@"int", @"System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap(@"datetime", @"System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap(@"datetime", @"System.DateTime"));			
				
				
				
				// Source and Destination name the table that is read and written. The sp entries
				// name the stored procedures for insert, update, delete, load-all and load-by-key.
				meta.Source = "ProjectInputs";
				meta.Destination = "ProjectInputs";
				
				meta.spInsert = "proc_ProjectInputsInsert";				
				meta.spUpdate = "proc_ProjectInputsUpdate";		
				meta.spDelete = "proc_ProjectInputsDelete";
				meta.spLoadAll = "proc_ProjectInputsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInputsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
        /// <summary>
        /// Same registration as RegisterDelegateesDefault, for the map name "VISTADB". It runs
        /// second, from the _VISTADB initializer, so the delegate table and the instance already
        /// exist.
        /// </summary>
        static private int RegisterDelegateVISTADB()
        {
			lock (typeof(ProjectInputsMetadata))
			{
				if(ProjectInputsMetadata.mapDelegates == null)
				{
					ProjectInputsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(ProjectInputsMetadata.meta == null)
				{
					ProjectInputsMetadata.meta = new ProjectInputsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
            return 0;
		}
        
		/// <summary>
		/// Same map as esDefault, spelled with the VISTADB type names such as UniqueIdentifier and
		/// NVarChar. The table and stored procedure names are identical.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				meta.AddTypeMap("InputGUID", new esTypeMap(@"UniqueIdentifier", @"System.Guid"));
				meta.AddTypeMap("FKEquip", new esTypeMap(@"UniqueIdentifier", @"System.Guid"));
				meta.AddTypeMap("EquipmentID", new esTypeMap(@"Int", @"System.Int32"));
				meta.AddTypeMap("Name", new esTypeMap(@"NVarChar", @"System.String"));
				meta.AddTypeMap("Grouping", new esTypeMap(@"NVarChar", @"System.String"));
				meta.AddTypeMap("Type", new esTypeMap(@"NVarChar", @"System.String"));
				meta.AddTypeMap("Conn", new esTypeMap(@"NVarChar", @"System.String"));
				meta.AddTypeMap("InputID", new esTypeMap(@"Int", @"System.Int32"));
				meta.AddTypeMap("DisplayOrder", new esTypeMap(@"SmallInt", @"System.Int16"));
				meta.AddTypeMap("PinType", new esTypeMap(@"NVarChar", @"System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap(@"Int", @"System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap(@"DateTime", @"System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap(@"DateTime", @"System.DateTime"));			
				
				
				
				meta.Source = "ProjectInputs";
				meta.Destination = "ProjectInputs";
				
				meta.spInsert = "proc_ProjectInputsInsert";				
				meta.spUpdate = "proc_ProjectInputsUpdate";		
				meta.spDelete = "proc_ProjectInputsDelete";
				meta.spLoadAll = "proc_ProjectInputsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInputsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// Static initializers run in textual order, so esDefault is registered before VISTADB.
		/// meta and mapDelegates below have no initializers, so they keep the values these calls
		/// assign instead of being reset.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	
		public Guid DataID
		{
			get { return m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Always true; maps are looked up by name through GetProviderMetadata.
			get { return true; }
		}		
												
		public esColumnMetadataCollection  Columns
		{
			get	{ return	m_columns; }
		}
		
		/// <summary>
		/// Resolves a map name ("esDefault" or "VISTADB") to its delegate and invokes it, which
		/// returns the cached map. An unregistered name makes the Dictionary indexer throw
		/// KeyNotFoundException.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = ProjectInputsMetadata.mapDelegates[mapName];

            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
		}

        #region MetadataSupport

		static private ProjectInputsMetadata meta;
		/// <summary>
		/// Maps each map name to its builder delegate; filled only by the two registration methods.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
        #endregion

		#region ColumnNames
        /// <summary>
        /// Database column names. They match PropertyNames except FKEquip, whose column is
        /// "FK_Equip".
        /// </summary>
        public class ColumnNames
        {
            public const string InputGUID = "InputGUID";
            public const string FKEquip = "FK_Equip";
            public const string EquipmentID = "EquipmentID";
            public const string Name = "Name";
            public const string Grouping = "Grouping";
            public const string Type = "Type";
            public const string Conn = "Conn";
            public const string InputID = "InputID";
            public const string DisplayOrder = "DisplayOrder";
            public const string PinType = "PinType";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
        }
		#endregion	
	
		#region PropertyNames
        /// <summary>
        /// Entity property names. The type maps and QueryItemFromName use these spellings, for
        /// example "FKEquip".
        /// </summary>
        public class PropertyNames
        {
            public const string InputGUID = "InputGUID";
            public const string FKEquip = "FKEquip";
            public const string EquipmentID = "EquipmentID";
            public const string Name = "Name";
            public const string Grouping = "Grouping";
            public const string Type = "Type";
            public const string Conn = "Conn";
            public const string InputID = "InputID";
            public const string DisplayOrder = "DisplayOrder";
            public const string PinType = "PinType";
            public const string ModifiedBy = "ModifiedBy";
            public const string ModifiedOn = "ModifiedOn";
            public const string CreatedOn = "CreatedOn";
        }
		#endregion		
	}
}
