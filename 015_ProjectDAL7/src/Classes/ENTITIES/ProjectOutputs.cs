/*
 * Carries ProjectOutputs rows through XML serialization and describes their table layout to the
 * data framework. ProjectOutputsProxyStub wraps one entity and forwards each column property to
 * it. Most getters return null for columns that IncludeColumn excludes, and the stub exposes row
 * state and extra columns as a string and an array that a serializer can write.
 * ProjectOutputsCollectionProxyStub picks stubs from an entity collection by row state, appends
 * its deleted entities, and on GetCollection attaches the stubs' entities to a new collection
 * once. ProjectOutputsMetadata builds the column list in its constructor and registers two
 * provider maps during static initialization, each built on first call and then cached.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region ProjectOutputsProxyStub

	/// <summary>
	/// This class serves as a container for a ProjectOutputs.
	/// When making Web Service calls, it is better to pass a collection of
	/// ProjectOutputsProxyStub instead of ProjectOutputs entities. The 
	/// generated classes support XmlSerilaization.
	/// </summary>
	[System.Xml.Serialization.XmlType("ProjectOutputsProxyStub")]
	[Serializable]
	public class ProjectOutputsProxyStub
	{	
		/// <summary>
		/// Both fields hold the same object. The constructors and the Entity setter assign them
		/// together, and the row-state and column-inclusion logic read theEntity.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore()]
		[CLSCompliant(false)] 
		public ProjectOutputs entity;
		
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore()]
		[CLSCompliant(false)] 
		protected esEntity theEntity;

		/// <summary>
		/// This is false by default, so the column getters return every value of a live row. The
		/// two-argument constructor is the only place it is set.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore()]
		protected bool dirtyColumnsOnly = false;
        
		/// <summary>
		/// Starts with a fresh entity so a deserializer can fill the columns through the property
		/// setters.
		/// </summary>
		public ProjectOutputsProxyStub()
        {
			theEntity = entity = new ProjectOutputs();
        }
        
		public ProjectOutputsProxyStub(ProjectOutputs obj) 
        {
			theEntity = entity = obj;
        }

		public ProjectOutputsProxyStub(ProjectOutputs obj, bool dirtyColumnsOnly)
        {
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

		/// <summary>
		/// Goes through the Entity getter, so a stub whose entity is null converts to a new empty
		/// ProjectOutputs.
		/// </summary>
		static public implicit operator ProjectOutputs(ProjectOutputsProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{ 
			return typeof(ProjectOutputs); 
		}
	
		#region Entity Column Properties
		
		/// <summary>
		/// Maps to ProjectOutputs.OutputGUID
		/// </summary>
		public System.Guid? OutputGUID
		{
			get
			{
				// For a deleted entity, OutputGUID is read from the original column values. Unlike
				// every other column it bypasses IncludeColumn, so a stub for a deleted row still
				// exposes its key while the other properties return null in the default mode.
				if (this.Entity.es.IsDeleted) 
					return (System.Guid?)this.Entity.GetOriginalColumnValue(ProjectOutputsMetadata.ColumnNames.OutputGUID);

				return this.Entity.OutputGUID;
			}
			
			set	{	this.Entity.OutputGUID = value; }
		}

		/// <summary>
		/// Maps to ProjectOutputs.FkEquipment
		/// </summary>
		public System.Guid? FkEquipment
		{
			// Like the column getters below, this yields the entity's value only when
			// IncludeColumn accepts the column. For example, with dirtyColumnsOnly set and
			// ModifiedColumns holding only "Name", FkEquipment reads as null while Name returns
			// its value. Setters always write through.
			get	{ return IncludeColumn(ProjectOutputsMetadata.ColumnNames.FkEquipment) ? Entity.FkEquipment : null; }	
			set	{ Entity.FkEquipment = value; }
		}

		/// <summary>
		/// Maps to ProjectOutputs.EquipmentID
		/// </summary>
		public System.Int32? EquipmentID
		{
			get	{ return IncludeColumn(ProjectOutputsMetadata.ColumnNames.EquipmentID) ? Entity.EquipmentID : null; }	
			set	{ Entity.EquipmentID = value; }
		}

		/// <summary>
		/// Maps to ProjectOutputs.Name
		/// </summary>
		public System.String Name
		{
			get	{ return IncludeColumn(ProjectOutputsMetadata.ColumnNames.Name) ? Entity.Name : null; }	
			set	{ Entity.Name = value; }
		}

		/// <summary>
		/// Maps to ProjectOutputs.Grouping
		/// </summary>
		public System.String Grouping
		{
			get	{ return IncludeColumn(ProjectOutputsMetadata.ColumnNames.Grouping) ? Entity.Grouping : null; }	
			set	{ Entity.Grouping = value; }
		}

		/// <summary>
		/// Maps to ProjectOutputs.Type
		/// </summary>
		public System.String Type
		{
			get	{ return IncludeColumn(ProjectOutputsMetadata.ColumnNames.Type) ? Entity.Type : null; }	
			set	{ Entity.Type = value; }
		}

		/// <summary>
		/// Maps to ProjectOutputs.Conn
		/// </summary>
		public System.String Conn
		{
			get	{ return IncludeColumn(ProjectOutputsMetadata.ColumnNames.Conn) ? Entity.Conn : null; }	
			set	{ Entity.Conn = value; }
		}

		/// <summary>
		/// Maps to ProjectOutputs.OutputID
		/// </summary>
		public System.Int32? OutputID
		{
			get	{ return IncludeColumn(ProjectOutputsMetadata.ColumnNames.OutputID) ? Entity.OutputID : null; }	
			set	{ Entity.OutputID = value; }
		}

		/// <summary>
		/// Maps to ProjectOutputs.DisplayOrder
		/// </summary>
		public System.Int16? DisplayOrder
		{
			get	{ return IncludeColumn(ProjectOutputsMetadata.ColumnNames.DisplayOrder) ? Entity.DisplayOrder : null; }	
			set	{ Entity.DisplayOrder = value; }
		}

		/// <summary>
		/// Maps to ProjectOutputs.PinType
		/// </summary>
		public System.String PinType
		{
			get	{ return IncludeColumn(ProjectOutputsMetadata.ColumnNames.PinType) ? Entity.PinType : null; }	
			set	{ Entity.PinType = value; }
		}

		/// <summary>
		/// Maps to ProjectOutputs.ModifiedBy
		/// </summary>
		public System.Int32? ModifiedBy
		{
			get	{ return IncludeColumn(ProjectOutputsMetadata.ColumnNames.ModifiedBy) ? Entity.ModifiedBy : null; }	
			set	{ Entity.ModifiedBy = value; }
		}

		/// <summary>
		/// Maps to ProjectOutputs.ModifiedOn
		/// </summary>
		public System.DateTime? ModifiedOn
		{
			get	{ return IncludeColumn(ProjectOutputsMetadata.ColumnNames.ModifiedOn) ? Entity.ModifiedOn : null; }	
			set	{ Entity.ModifiedOn = value; }
		}

		/// <summary>
		/// Maps to ProjectOutputs.CreatedOn
		/// </summary>
		public System.DateTime? CreatedOn
		{
			get	{ return IncludeColumn(ProjectOutputsMetadata.ColumnNames.CreatedOn) ? Entity.CreatedOn : null; }	
			set	{ Entity.CreatedOn = value; }
		}
	
		#endregion
		
		#region esDataRowState

        /// <summary>
        /// Contains the current row state of the ProjectOutputs object. 
		/// One of the esDataRowState enum values.
        /// </summary>		
		public string esRowState
		{
			get
			{
				// The value is the esDataRowState name, such as "Modified". That is one of the
				// strings the TheRowState setter recognises, so a serialized stub gets that state
				// back when it is deserialized.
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
				return this.Entity.es.ModifiedColumns;
			}
			
			set	
			{
				// Entries are appended to the entity's existing list rather than replacing it, so
				// columns already marked as modified stay marked.
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		#endregion

		#region Extra (Unmapped) Columns Support

		/// <summary>
		/// Used internally for retrieving AddNew Extra (Unmapped) Columns
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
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
		/// Used internally for retrieving AddNew Extra (Unmapped) Columns
		/// </summary>
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{	
			get 
			{
				// XmlSerializer cannot write a Dictionary, so the extra columns are copied into a
				// DictionaryEntry array in the dictionary's enumeration order. An empty dictionary
				// gives an empty array.
				Dictionary<string, object> dict = Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] array = new System.Collections.DictionaryEntry[dict.Count];
				int i = 0;
               
				foreach(KeyValuePair<string, object> col in dict)
				{
					array[i++] = new System.Collections.DictionaryEntry(col.Key, col.Value);
				}

				return array;
			}	
			
			set 
			{
				// Deserialization rebuilds a dictionary from the array and replaces the entity's
				// extra columns with it. Each key must be a string and the keys must be distinct,
				// because Dictionary.Add throws ArgumentException on a duplicate.
				Dictionary<string, object> dict = new Dictionary<string, object>();

				for (int i = 0; i < value.Length; i++)
				{
					dict.Add((string)value[i].Key, value[i].Value);
				}
				
				Entity.SetExtraColumns(dict);
			}
		}	

		/// <summary>
		/// You may use ProxyStub.entity instead.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public ProjectOutputs Entity
		{
			get
			{
				// A stub whose entity was cleared gets a new empty ProjectOutputs here. theEntity
				// is set alongside it so TheRowState and IncludeColumn see the same object.
				if(this.entity == null)
				    this.theEntity = this.entity = new ProjectOutputs();
				
				return this.entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}

		#endregion
		
		#region DataRowState Methods
		
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// Each recognised state first calls AcceptChanges, so the requested state is
				// applied to an accepted row rather than on top of its earlier changes. Any other
				// string, such as "Detached", leaves the entity untouched.
				switch(value)
				{
					case "Unchanged": this.theEntity.AcceptChanges(); break;
					case "Added":	  this.theEntity.AcceptChanges(); this.theEntity.es.RowState = esDataRowState.Added; break;
					case "Modified":  this.theEntity.AcceptChanges(); this.theEntity.es.RowState = esDataRowState.Modified; break;
					case "Deleted":   this.theEntity.AcceptChanges(); this.theEntity.MarkAsDeleted(); break;
				}
			}
		}
		
		#region DirtyColumnsOnly

		protected bool IncludeColumn(string columnName)
		{ 
			bool include = false;
			
			// In dirty-columns mode a column is sent only if the entity lists it as modified, and
			// a null ModifiedColumns list counts as none modified. The deleted state is not
			// checked here, so a deleted row still returns its modified columns.
			if(dirtyColumnsOnly)
			{
				include = this.theEntity.es.ModifiedColumns != null && 
					this.theEntity.es.ModifiedColumns.Contains(columnName);
			}
			else
			{
				// Otherwise every column is included for a live row and none for a deleted one.
				include = !this.theEntity.es.IsDeleted;
			}
			
			return include;
		}
		
		#endregion
		
		#endregion		
	}
	
	#endregion

	#region ProjectOutputsCollectionProxyStub

	/// <summary>
	/// This class serves as a container for a ProjectOutputsCollection.
	/// When making Web Service calls, it is better to pass a collection of
	/// ProjectOutputsProxyStub instead of ProjectOutputs entities. The 
	/// generated classes support XmlSerilaization. Setting dirtyRowsOnly
	/// to true will cause only the changed rows to be sent.
	/// </summary>
	[System.Xml.Serialization.XmlType("ProjectOutputsCollectionProxyStub")]
	[Serializable]
	public class ProjectOutputsCollectionProxyStub
	{	
		/// <summary>
		/// This field is not serialized, so a deserialized stub starts with null here and
		/// GetCollection rebuilds the entity collection from Collection on first use.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore()]
		private ProjectOutputsCollection _coll;

		/// <summary>
		/// This list is the serialized payload: one stub per selected row, with live rows first and
		/// deleted rows after them, in the order the constructor adds them.
		/// </summary>
		public List<ProjectOutputsProxyStub> Collection = new List<ProjectOutputsProxyStub>();
		
		protected ProjectOutputsCollectionProxyStub()
        {
        }
        
		public ProjectOutputsCollectionProxyStub(esEntityCollection<ProjectOutputs> coll)
			: this(coll, false, false)
        {
        }

		public ProjectOutputsCollectionProxyStub(esEntityCollection<ProjectOutputs> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
        {
        }
        
		static public implicit operator ProjectOutputsCollection(ProjectOutputsCollectionProxyStub proxyStubCollection)
        {
			return proxyStubCollection.GetCollection();
        }

		public Type GetEntityType()
		{ 
			return typeof(ProjectOutputs); 
		}
	
		/// <summary>
		/// If dirtyColumnsOnly is true, then each ProjectOutputsProxyStub entity will only return
		/// properties modified.
		/// </summary>
        public ProjectOutputsCollectionProxyStub(esEntityCollection<ProjectOutputs> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{  
			// Added and Modified rows are always taken, Unchanged rows only when dirtyRowsOnly is
			// false, and this loop skips rows in any other state. For example, with rows Added,
			// Unchanged and Unchanged plus one deleted entity, dirtyRowsOnly true yields two stubs
			// and false yields four.
			foreach (ProjectOutputs entity in coll)
			{
				switch(entity.RowState)
				{
					case esDataRowState.Modified:
					case esDataRowState.Added:
						Collection.Add( new ProjectOutputsProxyStub(entity, dirtyColumnsOnly) );
						break;
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
						    Collection.Add( new ProjectOutputsProxyStub(entity, dirtyColumnsOnly) );
						}
						break;
				}
			}		
			
			// Deleted entities come from the collection's separate deleted list, so they are
			// appended whatever dirtyRowsOnly says. Each stub is built with dirtyColumnsOnly, so
			// in the default mode these stubs expose only OutputGUID.
			if (coll.es.DeletedEntities != null)
			{
				foreach (ProjectOutputs entity in coll.es.DeletedEntities)
				    Collection.Add( new ProjectOutputsProxyStub(entity, dirtyColumnsOnly) );
			}
        }		

		public ProjectOutputsCollection GetCollection()
		{
			// The collection is built on the first call only and then cached. Stubs added to or
			// removed from Collection afterwards do not show up in later results, and the implicit
			// conversion returns this same cached instance.
			if (_coll == null)
			{ 
				_coll = new ProjectOutputsCollection();
				
				foreach(ProjectOutputsProxyStub proxyStub in this.Collection)
				{
					// Each stub's Entity is attached, so a stub without an entity contributes a
					// new empty one through the Entity getter.
					_coll.AttachEntity(proxyStub.Entity);
				}
			}
			
			return _coll;
		}
	}

	#endregion
	
	#region ProjectOutputsMetadata Class

	[Serializable]
	public class ProjectOutputsMetadata : esMetadata, IMetadata
	{
    /// <summary>
    /// Static field initializers run in textual order, so this registration runs before the VISTADB
    /// one below. Both create the shared meta instance and the delegate dictionary if they are
    /// absent. meta and mapDelegates have no initializers of their own, so the values set here are
    /// not overwritten later; the returned 0 only serves to trigger the call.
    /// </summary>
    private static int _esDefault = RegisterDelegateesDefault();

		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectOutputsMetadata))
			{
                if(ProjectOutputsMetadata.mapDelegates == null)
                {
					ProjectOutputsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
				
                if (meta == null)
                {
                    meta = new ProjectOutputsMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws on a duplicate key, so each map name can be registered
                // only once. The lock guards the shared dictionary while it changes.
                mapDelegates.Add("esDefault", mapMethod);
                // Invoking the delegate at once builds and caches the esDefault provider metadata
                // during type initialization rather than on first use.
                mapMethod("esDefault");

			}
			return 0;
		}

        private esProviderSpecificMetadata esDefault(string mapName)
        {
			// The map is built only if this name is not yet cached. Every later call returns the
			// stored object, so these settings are created once per metadata instance.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				// Each entry pairs a column with its database type name and its .NET type. These
				// lowercase names differ from the VISTADB map, which spells the same types with
				// capitals.
				meta.AddTypeMap("OutputGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FkEquipment", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("EquipmentID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Grouping", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Type", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Conn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("OutputID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("DisplayOrder", new esTypeMap("smallint", "System.Int16"));
				meta.AddTypeMap("PinType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Source and Destination name the table that is read from and written to. The sp
				// fields name the stored procedures for insert, update, delete, load-all and
				// load-by-key.
				meta.Source = "ProjectOutputs";
				meta.Destination = "ProjectOutputs";
				
				meta.spInsert = "proc_ProjectOutputsInsert";				
				meta.spUpdate = "proc_ProjectOutputsUpdate";		
				meta.spDelete = "proc_ProjectOutputsDelete";
				meta.spLoadAll = "proc_ProjectOutputsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectOutputsLoadByPrimaryKey";
				
				
                this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
        }

		#region Property/Column Names

		public class ColumnNames
		{ 
			public const string OutputGUID = "OutputGUID";
			public const string FkEquipment = "FkEquipment";
			public const string EquipmentID = "EquipmentID";
			public const string Name = "Name";
			public const string Grouping = "Grouping";
			public const string Type = "Type";
			public const string Conn = "Conn";
			public const string OutputID = "OutputID";
			public const string DisplayOrder = "DisplayOrder";
			public const string PinType = "PinType";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
		}

		public class PropertyNames
		{ 
			public const string OutputGUID = "OutputGUID";
			public const string FkEquipment = "FkEquipment";
			public const string EquipmentID = "EquipmentID";
			public const string Name = "Name";
			public const string Grouping = "Grouping";
			public const string Type = "Type";
			public const string Conn = "Conn";
			public const string OutputID = "OutputID";
			public const string DisplayOrder = "DisplayOrder";
			public const string PinType = "PinType";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
		}

		#endregion
        
		/// <summary>
		/// Returns the single shared instance created during static registration, so all callers
		/// see the same column list and provider maps.
		/// </summary>
		static public ProjectOutputsMetadata Meta()
		{
			return meta;
		}
	
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			get { return true; }
		}
        
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so only "esDefault" and "VISTADB" resolve. The null branch covers only a
			// registered null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

        /// <summary>
        /// Runs after the _esDefault initializer and reuses the meta instance and dictionary it
        /// created, adding the VISTADB map under its own key.
        /// </summary>
        private static int _VISTADB = RegisterDelegateVISTADB();

		/// <summary>
		/// Registers the VISTADB provider map.
		/// </summary>		
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectOutputsMetadata))
			{
                if(ProjectOutputsMetadata.mapDelegates == null)
                {
					ProjectOutputsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
				
                if (meta == null)
                {
                    meta = new ProjectOutputsMetadata();
                }
                
                MapToMeta mapMethod = new MapToMeta(meta.MapVISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");

			}
			return 0;
		}

        private esProviderSpecificMetadata MapVISTADB(string mapName)
        {
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				// The columns, table and procedure names match the esDefault map; only the
				// spelling of the type names differs.
				meta.AddTypeMap("OutputGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FkEquipment", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("EquipmentID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("Name", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Grouping", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Type", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Conn", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("OutputID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("DisplayOrder", new esTypeMap("SmallInt", "System.Int16"));
				meta.AddTypeMap("PinType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "ProjectOutputs";
				meta.Destination = "ProjectOutputs";
				
				meta.spInsert = "proc_ProjectOutputsInsert";				
				meta.spUpdate = "proc_ProjectOutputsUpdate";		
				meta.spDelete = "proc_ProjectOutputsDelete";
				meta.spLoadAll = "proc_ProjectOutputsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectOutputsLoadByPrimaryKey";
				
				
                this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
        }

		/// <summary>
		/// Shared by both registrations. meta is the one metadata instance whose per-instance map
		/// cache both delegates fill, and mapDelegates maps provider names to their builders.
		/// </summary>
		static private ProjectOutputsMetadata meta;
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        #region Protected Constructor

        protected ProjectOutputsMetadata()
        {
		
			base.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
	   
            #region OutputGUID
			// Columns are added in ordinal order from 0 to 12 and match the ColumnNames constants.
			// PropertyName repeats the column name because property and column names are the same
			// here.
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.OutputGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "OutputGUID";
			// OutputGUID is the only primary-key column, and its database default (newid())
			// supplies a value when none is given. It is the only column here not marked nullable.
			c.IsInPrimaryKey = true;
	        c.HasDefault = true;
	        c.Default = @"(newid())";

			m_columns.Add(c);
				
			#endregion

			#region FkEquipment
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.FkEquipment, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FkEquipment";
				c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region EquipmentID
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.EquipmentID, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "EquipmentID";
				c.IsNullable = true;
				c.NumericPrecision = 10;
			m_columns.Add(c);
				
			#endregion
			
			#region Name
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.Name, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "Name";
				c.IsNullable = true;
				// CharacterMaxLength gives the nvarchar length: 32 for Name, 50 for Grouping, Type
				// and Conn, and 10 for PinType. NumericPrecision records 10 digits for the int
				// columns and 5 for the smallint DisplayOrder.
				c.CharacterMaxLength = 32;
			m_columns.Add(c);
				
			#endregion
			
			#region Grouping
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.Grouping, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "Grouping";
				c.IsNullable = true;
				c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			#endregion
			
			#region Type
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.Type, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "Type";
				c.IsNullable = true;
				c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			#endregion
			
			#region Conn
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.Conn, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "Conn";
				c.IsNullable = true;
				c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			#endregion
			
			#region OutputID
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.OutputID, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "OutputID";
				c.IsNullable = true;
				c.NumericPrecision = 10;
			m_columns.Add(c);
				
			#endregion
			
			#region DisplayOrder
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.DisplayOrder, 8, typeof(System.Int16), esSystemType.Int16);
			c.PropertyName = "DisplayOrder";
				c.IsNullable = true;
				c.NumericPrecision = 5;
			m_columns.Add(c);
				
			#endregion
			
			#region PinType
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.PinType, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "PinType";
				c.IsNullable = true;
				c.CharacterMaxLength = 10;
			m_columns.Add(c);
				
			#endregion
			
			#region ModifiedBy
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.ModifiedBy, 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ModifiedBy";
				c.IsNullable = true;
				c.NumericPrecision = 10;
			m_columns.Add(c);
				
			#endregion
			
			#region ModifiedOn
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.ModifiedOn, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
				c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
			#region CreatedOn
			c = new esColumnMetadata(ProjectOutputsMetadata.ColumnNames.CreatedOn, 12, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
				c.IsNullable = true;
			m_columns.Add(c);
				
			#endregion
			
		}
		#endregion
	}

	#endregion
	
}
