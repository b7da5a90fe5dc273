/*
 * Serializes and describes rows of the Drawings_tombstones table for the EntitySpaces data layer.
 * DrawingsTombstonesProxyStub wraps one DrawingsTombstones entity so XmlSerializer can write its
 * columns and row state, and on reading it rebuilds the entity with that state restored.
 * DrawingsTombstonesCollectionProxyStub does the same for a collection: it wraps each selected row
 * in a stub and reattaches the entities when GetCollection is called. DrawingsTombstonesMetadata
 * holds the three column definitions and, for each provider key, the table name, stored procedure
 * names and native type names. Its static initializers build one shared instance and register a
 * builder delegate per provider key before Meta() can return.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Xml.Serialization;
using AldaVio.ES.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region DrawingsTombstonesProxyStub Object
	
	/// <summary>
	/// This object is just a proxy stub that allows the xml serializer
	/// to serialize our objects.  The only time this object is actually
	/// used is during serialization.
	/// </summary>
	[Serializable]
	[XmlType("DrawingsTombstonesProxyStub")]
	public class DrawingsTombstonesProxyStub
	{
		/// <summary>
		/// Parameterless constructor, as XmlSerializer requires; it starts from a fresh entity
		/// whose column values the property setters then fill in.
		/// </summary>
		public DrawingsTombstonesProxyStub()
		{
			// Both fields point at the same object: entity is the typed view, and theEntity is the
			// esEntity view that IncludeColumn and TheRowState read.
			this.theEntity = this.entity = new DrawingsTombstones();
		}
	
		public DrawingsTombstonesProxyStub(DrawingsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// With dirtyColumnsOnly true, every column getter except Id returns null for a column not
		/// listed in the entity's ModifiedColumns.
		/// </summary>
		public DrawingsTombstonesProxyStub(DrawingsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		/// Lets a deserialized stub be assigned straight to a DrawingsTombstones variable; a null
		/// stub throws NullReferenceException here.
		/// </summary>
		public static implicit operator DrawingsTombstones(DrawingsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(DrawingsTombstones);
		}

		/// <summary>
		/// When we're serializing, use the dirty columns only.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;

		/// <summary>
		/// When we're serializing, return the actual entity or else build
		/// one from the DataTable.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public DrawingsTombstones entity;

		/// <summary>
		/// When we're de-serializing, stuff the entity into the stub.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;

		/// <summary>
		/// Include the column in serialization?
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;

			// First on the list is to check for dirtyColumnsOnly
			if (dirtyColumnsOnly)
			{
				// A null ModifiedColumns list counts as no modified columns, so nothing is
				// included.
				if (theEntity.es.ModifiedColumns != null
					&& theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else
			{
				// Otherwise pass all the columns, unless the entity
				// has been deleted
				if (!theEntity.es.IsDeleted)
				{
					include = true;
				}
			}

			return include;
		}
		
		/// <summary>
		/// Id bypasses IncludeColumn, so the key is always written; for a row marked deleted it
		/// reads the original ID value instead of the current one.
		/// </summary>
		public System.Nullable< System.Guid> Id
		{
			get
			{
				if (this.Entity.es.IsDeleted)
					return (System.Nullable< System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				else
					return this.Entity.Id;
			}
			
			set { this.Entity.Id = value;}
		}
		
		public System.Nullable< System.Guid> DeletedPK
		{
			get
			{
				// A null return means either excluded by IncludeColumn or a null column value, and
				// the two look the same in the output.
				if (IncludeColumn(DrawingsTombstonesMetadata.ColumnNames.DeletedPK))
					return Entity.DeletedPK; 
				else
					return null;
			}
				
			set { this.Entity.DeletedPK = value;}
		}
		
		public System.Nullable< System.DateTime> DeletedDate
		{
			get
			{
				if (IncludeColumn(DrawingsTombstonesMetadata.ColumnNames.DeletedDate))
					return Entity.DeletedDate; 
				else
					return null;
			}
				
			set { this.Entity.DeletedDate = value;}
		}
		
		/// <summary>
		/// This tricky little bit of code uses the rowstate of the business
		/// object to set the approriate state on the entity so .SetModifiedState()
		/// will do the proper thing when UpdateAll() is called.  esRowState
		/// is not serialized so the entity will load as esRowStateEnum.Normal.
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
		/// Handles the Dirty/Clean Column tracking.
		/// </summary>
		public System.Collections.Generic.List<string> ModifiedColumns
		{
			// The getter returns the entity's live list, and the setter appends with AddRange, so
			// entries already in that list are kept.
			get { return Entity.es.ModifiedColumns; }
			set { Entity.es.ModifiedColumns.AddRange(value); }
		}

		/// <summary>
		/// Handles the Dynamic Query extra columns.
		/// </summary>
		[XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}

		/// <summary>
		/// For SOAP serialization the Dictionary must be
		/// serialized and de-serialized by us.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				// Copies the extra columns into an array sized to the dictionary's count, in the
				// dictionary's enumeration order; an empty dictionary gives an empty array.
				Dictionary<string, object> dict = this.Entity.GetExtraColumns();
			
				DictionaryEntry[] dictNet = new DictionaryEntry[dict.Count];
				int i = 0;
				
				foreach (KeyValuePair<string, object> o in dict)
				{
					DictionaryEntry entry = new DictionaryEntry();
					entry.Key = o.Key;
					entry.Value = o.Value;
					dictNet[i] = entry;
					i++;
				}

				return dictNet;
			}

			set
			{
				// Builds a fresh dictionary and hands it to the entity; each key is cast to
				// string, and a repeated key makes Dictionary.Add throw ArgumentException.
				Dictionary<string, object> dict = new Dictionary<string, object>();
				
				for (int i = 0; i < value.Length; i++)
				{
					dict.Add((string)value[i].Key, value[i].Value);
				}

				this.Entity.SetExtraColumns(dict);
			}
		}

		/// <summary>
		/// Used internally to manage the Entity property. If theEntity is null a new Entity
		/// is instantiated otherwise theEntity is returned.
		/// </summary>
		[XmlIgnore]
		public DrawingsTombstones Entity
		{
			get
			{
				// Lazily creates an empty entity when none is set and keeps theEntity in step, so
				// the setters used during deserialization always have a target.
				if (this.entity == null)
					this.theEntity = this.entity = new DrawingsTombstones();

				return this.entity;
			}
			
			set { this.theEntity = this.entity = value; }
		}
		
		/// <summary>
		/// When we're de-serializing, we need to look at the rowstate and set
		/// the entity properly.
		/// </summary>
		protected string TheRowState
		{
			// Reports the esDataRowState name, for example Added, in the form the setter below
			// matches.
			get { return this.theEntity.es.RowState.ToString(); }
			
			set
			{
				// Each case calls AcceptChanges first and then applies the state: Unchanged stops
				// there, Added and Modified overwrite RowState, and Deleted goes through
				// MarkAsDeleted. Any other string leaves the entity as it is.
				switch (value)
				{
					case "Unchanged": 	this.theEntity.AcceptChanges(); break;
					case "Added":       theEntity.AcceptChanges(); theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added; break;
					case "Modified":    theEntity.AcceptChanges(); theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified; break;
					case "Deleted":		theEntity.AcceptChanges(); theEntity.MarkAsDeleted(); break;
				}
			}
		}
	}
	#endregion


	#region DrawingsTombstonesCollectionProxyStub Object
	
	/// <summary>
	/// This object is just a proxy stub that allows the xml serializer
	/// to serialize our objects.  The only time this object is actually
	/// used is during serialization.
	/// </summary>
	[Serializable]
	[XmlType("DrawingsTombstonesCollectionProxyStub")]
	public class DrawingsTombstonesCollectionProxyStub
	{
		/// <summary>
		/// Cache of the rebuilt collection, filled on the first GetCollection call and reused
		/// afterwards.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private DrawingsTombstonesCollection _coll;

		/// <summary>
		/// Public list of stubs that XmlSerializer writes and fills; the constructor adds one stub
		/// per kept row.
		/// </summary>
		public List<DrawingsTombstonesProxyStub> Collection = new List<DrawingsTombstonesProxyStub>();

		protected DrawingsTombstonesCollectionProxyStub()
		{
		}

		/// <summary>
		/// Keeps every Added, Modified and Unchanged row plus deleted entities, and sends all
		/// columns of each.
		/// </summary>
		public DrawingsTombstonesCollectionProxyStub(esEntityCollection<DrawingsTombstones> coll): this(coll, false, false) 
		{ 
		}

		public DrawingsTombstonesCollectionProxyStub(esEntityCollection<DrawingsTombstones> coll, bool dirtyRowsOnly): this(coll, dirtyRowsOnly, false) 
		{ 
		}

		public static implicit operator DrawingsTombstonesCollection(DrawingsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		public Type GetEntityType()
		{
			return typeof(DrawingsTombstones);
		}

		/// <summary>
		/// Added and Modified rows are always kept, Unchanged rows only when dirtyRowsOnly is
		/// false, and other states met in the loop are skipped. Deleted entities are appended
		/// afterwards from DeletedEntities when that list is not null. Example: one Added, one
		/// Unchanged and one deleted entity with dirtyRowsOnly true give two stubs, the Added one
		/// first and then the deleted one.
		/// </summary>
		public DrawingsTombstonesCollectionProxyStub(esEntityCollection<DrawingsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{			
			foreach (DrawingsTombstones e in coll)
			{
				switch (e.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new DrawingsTombstonesProxyStub(e, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						// add the unchanged records only when not limited to dirty rows
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new DrawingsTombstonesProxyStub(e, dirtyColumnsOnly));						
						}
						break;
				}
			}

			if (coll.es.DeletedEntities != null)
			{
				foreach (DrawingsTombstones e in coll.es.DeletedEntities)
				{
					this.Collection.Add(new DrawingsTombstonesProxyStub(e, dirtyColumnsOnly));
				}
			}
		}

		/// <summary>
		/// Builds the collection once, attaching each stub's entity in list order; stubs added to
		/// Collection after the first call do not appear in the cached result.
		/// </summary>
		public DrawingsTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new DrawingsTombstonesCollection();

				foreach (DrawingsTombstonesProxyStub stub in this.Collection)
				{
					// stub.Entity creates an empty entity for any stub that has none.
					this._coll.AttachEntity(stub.Entity);
				}
			}

			return this._coll;
		}
	}
	#endregion
	

	
	/// <summary>
	/// Column and provider metadata for Drawings_tombstones; a single shared instance exists,
	/// reached through Meta().
	/// </summary>
	[Serializable]
	public class DrawingsTombstonesMetadata  : esMetadata, IMetadata
	{		
		#region "Meta()"
		protected DrawingsTombstonesMetadata()
		{
			// Ordinals 0 to 2 fix the column order. Only ID is in the primary key and carries the
			// server default (newid()), while DeletedPK and DeletedDate are nullable.
			base.m_columns = new esColumnMetadataCollection();
			var id = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			id.PropertyName = "Id";
			id.IsInPrimaryKey = true;
			id.HasDefault = true;
			id.Default = @"(newid())";
			m_columns.Add(id);

			var deletedPK = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			deletedPK.PropertyName = "DeletedPK";
			deletedPK.IsNullable = true;
			m_columns.Add(deletedPK);

			var deletedDate = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			deletedDate.PropertyName = "DeletedDate";
			deletedDate.IsNullable = true;
			m_columns.Add(deletedDate);
		}

		public static DrawingsTombstonesMetadata Meta()
		{
			// meta is created by whichever registration initializer runs first, so it is already
			// set whenever Meta runs.
			return meta;
		}

		/// <summary>
		/// Static initializers run in textual order: esDefault, SQLITE, VISTADB, then SQLAZURE. The
		/// first creates mapDelegates and meta and the later ones reuse them. meta and mapDelegates
		/// have no initializers of their own, so declaring them further down does not reset them.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int RegisterDelegateesDefault() {
		    // The lock on the type object serializes registration; each key is added once, and
		    // Dictionary.Add would throw on a repeated key.
		    lock (typeof(DrawingsTombstonesMetadata)) {	
        		if (DrawingsTombstonesMetadata.mapDelegates == null) {
			        DrawingsTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
		        }		    
			    if (DrawingsTombstonesMetadata.meta == null) {
				    DrawingsTombstonesMetadata.meta = new DrawingsTombstonesMetadata();
			    }
                MapToMeta mapMethod = new MapToMeta(DrawingsTombstonesMetadata.meta.esDefault);
                DrawingsTombstonesMetadata.mapDelegates.Add("esDefault", mapMethod);
                // Invoking the delegate at once builds and caches the provider map during static
                // initialization.
                mapMethod("esDefault");			    
            }
            return 0;
        }

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call and caches it in m_providerMetadataMaps. The
			// check uses mapName while the store uses the literal key; these match because the
			// delegate is invoked with the name it was registered under, both here and in
			// GetProviderMetadata.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Each type map pairs a property with the provider's native type name and the CLR
				// type.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.Source = "Drawings_tombstones";
				meta.Destination = "Drawings_tombstones";
				
				meta.spInsert = "proc_Drawings_tombstonesInsert";				
				meta.spUpdate = "proc_Drawings_tombstonesUpdate";		
				meta.spDelete = "proc_Drawings_tombstonesDelete";
				meta.spLoadAll = "proc_Drawings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Drawings_tombstonesLoadByPrimaryKey";
	
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion	
		
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int RegisterDelegateSQLITE() {
		    lock (typeof(DrawingsTombstonesMetadata)) {	
        		if (DrawingsTombstonesMetadata.mapDelegates == null) {
			        DrawingsTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
		        }		    
			    if (DrawingsTombstonesMetadata.meta == null) {
				    DrawingsTombstonesMetadata.meta = new DrawingsTombstonesMetadata();
			    }
                MapToMeta mapMethod = new MapToMeta(DrawingsTombstonesMetadata.meta.SQLITE);
                DrawingsTombstonesMetadata.mapDelegates.Add("SQLITE", mapMethod);
                mapMethod("SQLITE");			    
            }
            return 0;
        }

		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// The SQLite map names the GUID columns guid instead of uniqueidentifier; the
				// table and procedure names are the same as in esDefault.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.Source = "Drawings_tombstones";
				meta.Destination = "Drawings_tombstones";
				
				meta.spInsert = "proc_Drawings_tombstonesInsert";				
				meta.spUpdate = "proc_Drawings_tombstonesUpdate";		
				meta.spDelete = "proc_Drawings_tombstonesDelete";
				meta.spLoadAll = "proc_Drawings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Drawings_tombstonesLoadByPrimaryKey";
	
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int RegisterDelegateVISTADB() {
		    lock (typeof(DrawingsTombstonesMetadata)) {	
        		if (DrawingsTombstonesMetadata.mapDelegates == null) {
			        DrawingsTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
		        }		    
			    if (DrawingsTombstonesMetadata.meta == null) {
				    DrawingsTombstonesMetadata.meta = new DrawingsTombstonesMetadata();
			    }
                MapToMeta mapMethod = new MapToMeta(DrawingsTombstonesMetadata.meta.VISTADB);
                DrawingsTombstonesMetadata.mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");			    
            }
            return 0;
        }

		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// The VistaDB map uses the same native types as esDefault, written with capitals.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				meta.Source = "Drawings_tombstones";
				meta.Destination = "Drawings_tombstones";
				
				meta.spInsert = "proc_Drawings_tombstonesInsert";				
				meta.spUpdate = "proc_Drawings_tombstonesUpdate";		
				meta.spDelete = "proc_Drawings_tombstonesDelete";
				meta.spLoadAll = "proc_Drawings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Drawings_tombstonesLoadByPrimaryKey";
	
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		private static int RegisterDelegateSQLAZURE() {
		    lock (typeof(DrawingsTombstonesMetadata)) {	
        		if (DrawingsTombstonesMetadata.mapDelegates == null) {
			        DrawingsTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
		        }		    
			    if (DrawingsTombstonesMetadata.meta == null) {
				    DrawingsTombstonesMetadata.meta = new DrawingsTombstonesMetadata();
			    }
                MapToMeta mapMethod = new MapToMeta(DrawingsTombstonesMetadata.meta.SQLAZURE);
                DrawingsTombstonesMetadata.mapDelegates.Add("SQLAZURE", mapMethod);
                mapMethod("SQLAZURE");			    
            }
            return 0;
        }

		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// The SQLAZURE map has the same content as esDefault.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.Source = "Drawings_tombstones";
				meta.Destination = "Drawings_tombstones";
				
				meta.spInsert = "proc_Drawings_tombstonesInsert";				
				meta.spUpdate = "proc_Drawings_tombstonesUpdate";		
				meta.spDelete = "proc_Drawings_tombstonesDelete";
				meta.spLoadAll = "proc_Drawings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Drawings_tombstonesLoadByPrimaryKey";
	
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		static private DrawingsTombstonesMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		
				
		#region ColumnNames
		/// <summary>
		/// ColumnNames holds database column names, which IncludeColumn matches against
		/// ModifiedColumns. PropertyNames holds the matching entity property names; the two differ
		/// only for ID and Id.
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

		#region ProviderMetadataMaps
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name not registered above.
			// Every registered delegate is non-null, so registered names never reach the null
			// branch.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;				
		}
		#endregion
		
	}
}
