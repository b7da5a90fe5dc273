#pragma warning disable 1591

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region CableNoFormatMasterTombstonesProxyStub
	/// <summary>
	/// Serializable surrogate class for entity CableNoFormatMasterTombstones.
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlType("CableNoFormatMasterTombstonesProxyStub")] 
	public class CableNoFormatMasterTombstonesProxyStub
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CableNoFormatMasterTombstonesProxyStub()
		{
			// Both fields are set to the same new entity so that the typed accessors and the
			// base-typed helpers (TheRowState, IncludeColumn) always act on one object.
			this.theEntity = this.entity = new CableNoFormatMasterTombstones();
		}

		/// <summary>
		/// Constructs a serializable surrogate object our of a CableNoFormatMasterTombstones object.
		/// </summary>
		public CableNoFormatMasterTombstonesProxyStub(CableNoFormatMasterTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// Constructs a serializable surrogate object our of a CableNoFormatMasterTombstones object,
		/// selectively emitting only the changed colums. 
		/// </summary>
		public CableNoFormatMasterTombstonesProxyStub(CableNoFormatMasterTombstones obj, bool dirtyColumnsOnly)
		{
			// With dirtyColumnsOnly true, IncludeColumn emits only columns listed in the entity's
			// ModifiedColumns, so unchanged columns serialize as null.
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		/// Surrogate handler to cast a serializable surrogate object into a CableNoFormatMasterTombstones Entity object.
		/// </summary>
		public static implicit operator CableNoFormatMasterTombstones(CableNoFormatMasterTombstonesProxyStub entity)
		{
			// Goes through the Entity accessor, so a proxy whose entity is null converts to a
			// freshly created empty entity. A null proxy reference throws NullReferenceException
			// here.
			return entity.Entity;
		}	

		/// <summary>
		/// Get Type of original entity.
		/// </summary>
		public System.Type GetEntityType()
		{
			return typeof(CableNoFormatMasterTombstones);
		}
		
		#region Property (s)
		/// <summary>
		/// Corresponds to the CableNoFormatMasterTombstones field 'ID'
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get 
			{ 
				// The key skips IncludeColumn and is emitted in every mode. For a deleted entity,
				// it reads the value stored before deletion, so the serialized row still
				// identifies which record to delete.
				if (this.Entity.es.IsDeleted)
				{
					return ( System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(CableNoFormatMasterTombstonesMetadata.ColumnNames.Id);
				}
				else
				{
					return this.Entity.Id;
				}
			}
			set { this.Entity.Id = value; }
		}
		/// <summary>
		/// Corresponds to the CableNoFormatMasterTombstones field 'DeletedPK'
		/// </summary>
		public System.Nullable<System.Guid> DeletedPK
		{
			get 
			{ 
				// IncludeColumn decides whether the real value is emitted. When it is false, the
				// getter returns null. For example, in dirty-columns mode with ModifiedColumns =
				// ["DeletedPK"], DeletedPK yields its value and DeletedDate yields null.
				if(IncludeColumn(CableNoFormatMasterTombstonesMetadata.ColumnNames.DeletedPK))
					return this.Entity.DeletedPK;
				else
					return default(System.Nullable<System.Guid>);
			}
			set { this.Entity.DeletedPK = value; }
		}
		/// <summary>
		/// Corresponds to the CableNoFormatMasterTombstones field 'DeletedDate'
		/// </summary>
		public System.Nullable<System.DateTime> DeletedDate
		{
			get 
			{ 
				if(IncludeColumn(CableNoFormatMasterTombstonesMetadata.ColumnNames.DeletedDate))
					return this.Entity.DeletedDate;
				else
					return default(System.Nullable<System.DateTime>);
			}
			set { this.Entity.DeletedDate = value; }
		}
		#endregion

		#region Intelitype Special Properties (esRowState)
		/// <summary>
		/// Property used by specific serialization, please don't use (DataSet friendly).
		/// Obtains a valid string value of the RowState property.
		/// Sets entity.RowState to the equivalent EntitySpaces.Interfaces.esDataRowState value.
		/// Recognized values are "Added", "Deleted", "Modified", "Unchanged"
		/// </summary>
		public string esRowState
		{
			// Exposes the row state as a plain string so serializers can carry it. The conversion
			// in both directions lives in TheRowState.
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
		/// Exposes the list of modified columns of the entity.
		/// </summary>
		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get
			{
				// Returns the entity's own list rather than a copy, so changes made through it
				// change the entity's tracking.
				return this.Entity.es.ModifiedColumns;
			}
    		set
    		{
    		    // Appends to the existing list instead of replacing it. Names already present are
    		    // not removed or de-duplicated, and a null value makes AddRange throw.
    		    this.Entity.es.ModifiedColumns.AddRange(value);
    		}
		}
		#endregion

		/// <summary>
		/// For internal use, except by the ProxyStub intrinsic.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public CableNoFormatMasterTombstones entity;

		/// <summary>
		/// For internal use, polymorphism art.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		protected EntitySpaces.Core.esEntity theEntity;

		/// <summary>
		/// For internal use, controls selective emission of dirty columns.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		protected bool dirtyColumnsOnly;

		/// <summary>
		/// For internal use, get and set extra columns brought back from queries.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
		{
			get
			{
				// Passes straight through to the entity's extra-column dictionary. This is the
				// in-code form, and _x_ExtraColumns carries the same data in a form XML can hold.
				return this.Entity.GetExtraColumns();
			}
			set
			{
				this.Entity.SetExtraColumns(value);
			}
		}

		/// <summary>
		/// For internal use, get and set extra columns brought back from queries.
		/// </summary>
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", Type=typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				System.Collections.Generic.Dictionary<string, object> extras = this.Entity.GetExtraColumns();
			
				// The array is sized from the dictionary's count, and the loop fills slots 0 to
				// Count-1 in enumeration order. For example, {"Total": 5} becomes one entry with
				// Key "Total" and Value 5.
				System.Collections.DictionaryEntry[] theExtraColumns = new System.Collections.DictionaryEntry[extras.Count];
				
				int i = 0;
				foreach (System.Collections.Generic.KeyValuePair<string, object> kvp in extras)
				{
					System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();
					entry.Key = kvp.Key;
					entry.Value = kvp.Value;
					theExtraColumns[i] = entry;
					i++;
				}
				
				return theExtraColumns;
			}
			
			set
			{
				// Rebuilds a dictionary from the entries and hands it to the entity. Each key is
				// cast to string, and a duplicate key makes Dictionary.Add throw before
				// SetExtraColumns is reached.
				System.Collections.Generic.Dictionary<string, object> extraColumns = new System.Collections.Generic.Dictionary<string, object>();
				
				for(int i = 0; i < value.Length; i++)
					extraColumns.Add((string)value[i].Key, value[i].Value);
				
				this.Entity.SetExtraColumns(extraColumns);
			}
		}
		
		/// <summary>
		/// For internal use, Entity accessor
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CableNoFormatMasterTombstones Entity
		{
		    get
			{
				// Lazy creation keeps entity and theEntity in sync even when a serializer left the
				// field empty, so callers of Entity never see null.
				if(this.entity == null)
					this.theEntity = this.entity = new CableNoFormatMasterTombstones();
		        
		        return this.entity;
			}
		    
		    set
		    {
		        // Assigns both fields together. A proxy whose fields referred to different
		        // entities would serialize one object's values with another's row state.
		        this.theEntity = this.entity = value;
		    }
		}

		#region Protected Helpers

		/// <summary>
		/// For internal use, handles the marshalling of the RowState property.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				// Serializes the esDataRowState enum by its name, for example "Modified". The
				// setter below parses those same names.
				return this.theEntity.es.RowState.ToString();
			}
			
			set
			{
				// Each recognized name first calls AcceptChanges and then applies the target
				// state, so the resulting state depends only on the string and not on the entity's
				// prior state. An unrecognized string matches no case and leaves the entity
				// unchanged.
				switch(value)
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
						// For deletion the code uses MarkAsDeleted instead of assigning RowState
						// directly.
						this.theEntity.MarkAsDeleted();
						break;
				}
			}
		}
		
		/// <summary>
		/// For internal use, tells each get/set block wether or not to emit.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			// Three outcomes follow. In dirty-columns mode a column is included only if
			// ModifiedColumns exists and names it, and deletion is not checked. Otherwise every
			// column is included unless the entity is deleted, in which case only the Id getter,
			// which bypasses this check, still returns a value.
			bool include = false;
		
			if(this.dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else if(!this.theEntity.es.IsDeleted)
			{
				include = true;
			}
			
			return include;
		}
		#endregion
		
	}
	#endregion

	#region CableNoFormatMasterTombstonesCollectionProxyStub
	/// <summary>
	/// Serializable collection surrogate proxy class for entity CableNoFormatMasterTombstonesCollection.
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlType("CableNoFormatMasterTombstonesCollectionProxyStub")] 
	public class CableNoFormatMasterTombstonesCollectionProxyStub
	{
		/// <summary>
		/// For internal use, ignored by serialization.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		private CableNoFormatMasterTombstonesCollection _coll;

		/// <summary>
		/// Proxied entity collection.
		/// </summary>
		public System.Collections.Generic.List<CableNoFormatMasterTombstonesProxyStub> Collection = new System.Collections.Generic.List<CableNoFormatMasterTombstonesProxyStub>();
		
		/// <summary>
		/// Suppressed default constructor.
		/// </summary>
		protected CableNoFormatMasterTombstonesCollectionProxyStub() 
		{
		}
		
		/// <summary>
		/// Constructs a serializable collection surrogate proxy class for a given CableNoFormatMasterTombstonesCollection collection.
		/// </summary>
		public CableNoFormatMasterTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<CableNoFormatMasterTombstones> coll) : this(coll, false, false) 
		{
		}

		/// <summary>
		/// Constructs a serializable collection surrogate proxy class for a given CableNoFormatMasterTombstonesCollection collection,
		/// selectively emitting only dirty rows.
		/// </summary>
		public CableNoFormatMasterTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<CableNoFormatMasterTombstones> coll, 
			bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) 
		{
		}

		/// <summary>
		/// Implicitly convert into a CableNoFormatMasterTombstonesCollection from its proxy surrogate.
		/// </summary>
		public static implicit operator CableNoFormatMasterTombstonesCollection(CableNoFormatMasterTombstonesCollectionProxyStub proxyStubCollection)
		{
			// Delegates to GetCollection, so repeated conversions of the same proxy return the
			// same cached collection instance.
			return proxyStubCollection.GetCollection();
		}	
	
		/// <summary>
		/// Get Type of original collection.
		/// </summary>
		public System.Type GetEntityType()
		{
			// Returns the element entity type, not the collection type.
			return typeof(CableNoFormatMasterTombstones);
		}
		
		/// <summary>
		/// Constructs a serializable collection surrogate proxy class for a given CableNoFormatMasterTombstonesCollection collection,
		/// selectively emitting only dirty rows and dirty columns.
		/// </summary>
		public CableNoFormatMasterTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<CableNoFormatMasterTombstones> coll, 
			bool dirtyRowsOnly,
			bool dirtyColumnsOnly) 
		{
			// Live entities are filtered by state. Added and Modified rows are always wrapped,
			// Unchanged rows only when dirtyRowsOnly is false, and rows in any other state are
			// skipped.
			foreach(CableNoFormatMasterTombstones entity in coll)
			{
				switch(entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						
						Collection.Add(new CableNoFormatMasterTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
						
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						
						// Example: with one Added row, two Unchanged rows and one deleted entity,
						// dirtyRowsOnly = true yields 2 proxies and false yields 4.
						if(!dirtyRowsOnly)
						{
							Collection.Add(new CableNoFormatMasterTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			} 
			
			// Deleted entities are kept apart from the live rows, so they are added here
			// regardless of dirtyRowsOnly. Their proxies emit the key through the original-value
			// path in Id.
			if(coll.es.DeletedEntities != null)
			{
				foreach(CableNoFormatMasterTombstones entity in coll.es.DeletedEntities)
				{
					Collection.Add(new CableNoFormatMasterTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}

		}

		/// <summary>
		/// Returns a CableNoFormatMasterTombstonesCollection built of CableNoFormatMasterTombstones entities from a CableNoFormatMasterTombstonesCollectionProxyStub proxy class.
		/// </summary>
		public CableNoFormatMasterTombstonesCollection GetCollection()
		{
			// The collection is built only on the first call. Proxies added to Collection
			// afterwards are not reflected in later results.
			if(_coll == null)
			{
				_coll = new CableNoFormatMasterTombstonesCollection();
				
				foreach (CableNoFormatMasterTombstonesProxyStub proxy in this.Collection)
				{
					// Reads the Entity accessor, so a proxy whose entity field is null contributes
					// a new empty entity rather than null.
					_coll.AttachEntity(proxy.Entity);
				}
			}
			
			return _coll;
		}
	}
	#endregion

	#region CableNoFormatMasterTombstonesMetadata
	
	/// <summary>
	/// Metadata class for entity CableNoFormatMasterTombstones.
	/// </summary>
	[System.Serializable()]
	public class CableNoFormatMasterTombstonesMetadata : EntitySpaces.Core.esMetadata, EntitySpaces.Interfaces.IMetadata
	{
		/// <summary>
		/// The singleton instance. It stays null until a RegisterDelegate method runs during static
		/// initialization.
		/// </summary>
		private static CableNoFormatMasterTombstonesMetadata meta;

		/// <summary>
		/// Provider name to map-building delegate, for example "SQLITE" to the SQLITE method. Each
		/// provider name may be added only once, because Dictionary.Add throws on a duplicate.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#region Protected Constructor
		
		/// <summary>
		/// Protected singleton constructor.
		/// </summary>
		protected CableNoFormatMasterTombstonesMetadata()
		{
			
			// Column ordinals 0, 1 and 2 follow the order in which the columns are added here.
			m_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();
				
			EntitySpaces.Interfaces.esColumnMetadata m_columnID;
			m_columnID = new EntitySpaces.Interfaces.esColumnMetadata(ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			m_columnID.PropertyName = PropertyNames.Id;
			// Id is the sole primary-key column. It is not marked nullable, unlike the other two
			// columns.
			m_columnID.IsInPrimaryKey = true;
			m_columnID.HasDefault = true;
			// This text is the database-side default expression, kept as metadata and not
			// evaluated in this code.
			m_columnID.Default = @"(newid())";
			m_columns.Add(m_columnID);
				
			EntitySpaces.Interfaces.esColumnMetadata m_columnDeletedPK;
			m_columnDeletedPK = new EntitySpaces.Interfaces.esColumnMetadata(ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			m_columnDeletedPK.PropertyName = PropertyNames.DeletedPK;
			m_columnDeletedPK.IsNullable = true;
			m_columns.Add(m_columnDeletedPK);
				
			EntitySpaces.Interfaces.esColumnMetadata m_columnDeletedDate;
			m_columnDeletedDate = new EntitySpaces.Interfaces.esColumnMetadata(ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			m_columnDeletedDate.PropertyName = PropertyNames.DeletedDate;
			m_columnDeletedDate.IsNullable = true;
			m_columns.Add(m_columnDeletedDate);
		}
		#endregion
		
		/// <summary>
		/// The static initializers at the end of the class run the registrations before this static
		/// member can be reached, so the singleton is normally set here.
		/// </summary>
		static public CableNoFormatMasterTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		
		public System.Guid DataID
		{
			get { return m_dataID; }
		}

		public bool MultiProviderMode
		{
			// A constant true, which tells the framework that this metadata carries per-provider
			// maps rather than a single one.
			get { return true; }
		}

        public EntitySpaces.Interfaces.esColumnMetadataCollection Columns
        {
            get { return m_columns; }
        }
        
        #region ColumnNames
        /// <summary>
        /// Database column names. The only difference from PropertyNames is "ID" here versus "Id"
        /// there.
        /// </summary>
        public class ColumnNames
        {
            public const string Id = "ID";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
        }
        #endregion
    
        #region PropertyNames
        public class PropertyNames
        {
            public const string Id = "Id";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
        }
        #endregion
        
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            // An unregistered mapName makes the indexer throw KeyNotFoundException. Registered
            // names reach their delegate, which builds or returns the cached provider map.
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Maps to CableNoFormatMaster_tombstones.
		/// </summary>
		private static int RegisterDelegateesDefault()
        {
			// Locking on the type serializes registration. The dictionary and the singleton are
			// each created only if they are still null, so whichever registration runs first
			// creates them.
			lock (typeof(CableNoFormatMasterTombstonesMetadata))
			{
		        if(CableNoFormatMasterTombstonesMetadata.mapDelegates == null)
		        {
					CableNoFormatMasterTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
		        }

				if(CableNoFormatMasterTombstonesMetadata.meta == null)
				{
					CableNoFormatMasterTombstonesMetadata.meta = new CableNoFormatMasterTombstonesMetadata();
				}
				
				// The delegate is bound to the singleton instance, so its provider maps are stored
				// in that one object.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked once right away so the provider map is built and cached at registration
				// instead of on first lookup.
				mapMethod("esDefault");
			}

			return 0;
        }	
		
		private esProviderSpecificMetadata esDefault(string mapName)
        {
        	// The local named meta below is the provider map and shadows the static singleton
        	// field. The check and the store use the same name on the path through registration,
        	// so the map is built only once.
        	if(!m_providerMetadataMaps.ContainsKey(mapName))
        	{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Type maps are keyed by property name, not column name, so "Id" is used here
				// rather than "ID".
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
			
				
				
				// Reads and writes both target the same table.
				meta.Source = "CableNoFormatMaster_tombstones";
				meta.Destination = "CableNoFormatMaster_tombstones";
				
				// Stored-procedure names are recorded for each operation. They are identical
				// across all four provider maps.
				meta.spInsert = "proc_CableNoFormatMaster_tombstonesInsert";				
				meta.spUpdate = "proc_CableNoFormatMaster_tombstonesUpdate";		
				meta.spDelete = "proc_CableNoFormatMaster_tombstonesDelete";
				meta.spLoadAll = "proc_CableNoFormatMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatMaster_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			// Returns the cached map, so later lookups do not rebuild it.
			return this.m_providerMetadataMaps["esDefault"];
        }
        #endregion

		#region MAP SQLITE
		
		/// <summary>
		/// Maps to CableNoFormatMaster_tombstones.
		/// </summary>
		private static int RegisterDelegateSQLITE()
        {
			lock (typeof(CableNoFormatMasterTombstonesMetadata))
			{
		        if(CableNoFormatMasterTombstonesMetadata.mapDelegates == null)
		        {
					CableNoFormatMasterTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
		        }

				if(CableNoFormatMasterTombstonesMetadata.meta == null)
				{
					CableNoFormatMasterTombstonesMetadata.meta = new CableNoFormatMasterTombstonesMetadata();
				}
				
				// Same registration sequence as esDefault, under the key "SQLITE" and bound to the
				// SQLITE builder.
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}

			return 0;
        }	
		
		private esProviderSpecificMetadata SQLITE(string mapName)
        {
        	if(!m_providerMetadataMaps.ContainsKey(mapName))
        	{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// This provider stores Guid columns under the type name "guid". The other columns
				// and the table and procedure names match the default map.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
			
				
				
				meta.Source = "CableNoFormatMaster_tombstones";
				meta.Destination = "CableNoFormatMaster_tombstones";
				
				meta.spInsert = "proc_CableNoFormatMaster_tombstonesInsert";				
				meta.spUpdate = "proc_CableNoFormatMaster_tombstonesUpdate";		
				meta.spDelete = "proc_CableNoFormatMaster_tombstonesDelete";
				meta.spLoadAll = "proc_CableNoFormatMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatMaster_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLITE"];
        }
        #endregion 
		
		#region MAP VISTADB
		
		/// <summary>
		/// Maps to CableNoFormatMaster_tombstones.
		/// </summary>
		private static int RegisterDelegateVISTADB()
        {
			lock (typeof(CableNoFormatMasterTombstonesMetadata))
			{
		        if(CableNoFormatMasterTombstonesMetadata.mapDelegates == null)
		        {
					CableNoFormatMasterTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
		        }

				if(CableNoFormatMasterTombstonesMetadata.meta == null)
				{
					CableNoFormatMasterTombstonesMetadata.meta = new CableNoFormatMasterTombstonesMetadata();
				}
				
				// Same registration sequence, under the key "VISTADB".
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

			return 0;
        }	
		
		private esProviderSpecificMetadata VISTADB(string mapName)
        {
        	if(!m_providerMetadataMaps.ContainsKey(mapName))
        	{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// This provider uses the mixed-case type names "UniqueIdentifier" and "DateTime".
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
			
				
				
				meta.Source = "CableNoFormatMaster_tombstones";
				meta.Destination = "CableNoFormatMaster_tombstones";
				
				meta.spInsert = "proc_CableNoFormatMaster_tombstonesInsert";				
				meta.spUpdate = "proc_CableNoFormatMaster_tombstonesUpdate";		
				meta.spDelete = "proc_CableNoFormatMaster_tombstonesDelete";
				meta.spLoadAll = "proc_CableNoFormatMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatMaster_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this.m_providerMetadataMaps["VISTADB"];
        }
        #endregion 
		
		#region MAP SQLAZURE
		
		/// <summary>
		/// Maps to CableNoFormatMaster_tombstones.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
        {
			lock (typeof(CableNoFormatMasterTombstonesMetadata))
			{
		        if(CableNoFormatMasterTombstonesMetadata.mapDelegates == null)
		        {
					CableNoFormatMasterTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
		        }

				if(CableNoFormatMasterTombstonesMetadata.meta == null)
				{
					CableNoFormatMasterTombstonesMetadata.meta = new CableNoFormatMasterTombstonesMetadata();
				}
				
				// Same registration sequence, under the key "SQLAZURE".
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}

			return 0;
        }	
		
		private esProviderSpecificMetadata SQLAZURE(string mapName)
        {
        	if(!m_providerMetadataMaps.ContainsKey(mapName))
        	{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// These type names are the same as in the esDefault map.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
			
				
				
				meta.Source = "CableNoFormatMaster_tombstones";
				meta.Destination = "CableNoFormatMaster_tombstones";
				
				meta.spInsert = "proc_CableNoFormatMaster_tombstonesInsert";				
				meta.spUpdate = "proc_CableNoFormatMaster_tombstonesUpdate";		
				meta.spDelete = "proc_CableNoFormatMaster_tombstonesDelete";
				meta.spLoadAll = "proc_CableNoFormatMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatMaster_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLAZURE"];
        }
        #endregion 

		/// <summary>
		/// Static initializers run in textual order, so esDefault registers first and creates the
		/// singleton and dictionary. The int values are only a way to run each registration once
		/// during type initialization.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
	#endregion
	

}

#pragma warning restore 1591
