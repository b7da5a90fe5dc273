/*
 * Describes how drawing-state enumeration tombstone records are stored and how they are carried
 * across serialization. The proxy stub class flattens an entity collection into a plain list of
 * per-row stubs. It keeps added and modified rows, unchanged rows only on request, and the deleted
 * ones, and it rebuilds a collection from that list on demand. The metadata class holds the three
 * column definitions and, for each provider map name, the type, table and stored procedure names.
 * Its static field initializers run the four registration methods in order. Each one creates the
 * shared singleton and delegate dictionary if needed and fills that provider's map once.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Data.Linq;


#region Serialization
using System.Xml.Serialization;
#endregion



namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable carrier for a DrawingStatesEnumTombstonesCollection. The public Collection list
	/// is what gets written out, because the cached live collection is excluded from both binary
	/// and XML serialization.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="DrawingStatesEnumTombstonesCollectionProxyStub")]
	public class DrawingStatesEnumTombstonesCollectionProxyStub
	{		
		/// <summary>
		/// Cache filled by GetCollection. It is not serialized, so a deserialized stub starts with
		/// null here and rebuilds from Collection on first use.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private DrawingStatesEnumTombstonesCollection _coll;
		
		/// <summary>
		/// Per-row stubs filled by the three-argument constructor, with deleted rows appended after
		/// the live ones.
		/// </summary>
		public System.Collections.Generic.List<DrawingStatesEnumTombstonesProxyStub> Collection = new System.Collections.Generic.List<DrawingStatesEnumTombstonesProxyStub>();

        // Parameterless constructor required for serialization
		protected DrawingStatesEnumTombstonesCollectionProxyStub() { }
		
		public DrawingStatesEnumTombstonesCollectionProxyStub(esEntityCollection<DrawingStatesEnumTombstones> coll)
			: this(coll, false, false)
		{
		}		
		
		public DrawingStatesEnumTombstonesCollectionProxyStub(esEntityCollection<DrawingStatesEnumTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}		

		/// <summary>
		/// Converts by calling GetCollection, so repeated conversions of one stub return the same
		/// cached collection object; the stub must not be null.
		/// </summary>
		public static implicit operator DrawingStatesEnumTombstonesCollection(DrawingStatesEnumTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		public Type GetEntityType()
		{
			return typeof(DrawingStatesEnumTombstones);
		}
		
		/// <summary>
		/// Only row state decides which rows are kept. Given rows A (Added), U (Unchanged) and M
		/// (Modified) plus one deleted row D, dirtyRowsOnly true gives A, M, D and false gives A,
		/// U, M, D. dirtyColumnsOnly is only passed on to each row stub.
		/// </summary>
		public DrawingStatesEnumTombstonesCollectionProxyStub(esEntityCollection<DrawingStatesEnumTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (DrawingStatesEnumTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						Collection.Add(new DrawingStatesEnumTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
						
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							Collection.Add(new DrawingStatesEnumTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;

					// Any other row state adds nothing in this loop; deleted rows are taken only
					// from DeletedEntities below.
					default:
						break;
				}
			}

			// The null check guards a collection without a DeletedEntities list. Deleted rows are
			// added whatever dirtyRowsOnly says.
			if (coll.es.DeletedEntities != null)
			{
				foreach (DrawingStatesEnumTombstones entity in coll.es.DeletedEntities)
				{
					Collection.Add(new DrawingStatesEnumTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		
		/// <summary>
		/// Builds the collection once by attaching each stub's entity in list order, then returns
		/// the cached instance; stubs added to Collection after the first call are not reflected.
		/// </summary>
		public DrawingStatesEnumTombstonesCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new DrawingStatesEnumTombstonesCollection();
				
				foreach (DrawingStatesEnumTombstonesProxyStub proxyEntity in this.Collection)
				{
					_coll.AttachEntity(proxyEntity.Entity);
				}				
			}				
								
			return _coll;
		}
	}

	/// <summary>
	/// Column and per-provider mapping metadata for the DrawingStatesEnum_tombstones table, exposed
	/// as one shared instance through Meta().
	/// </summary>
	[Serializable]
	public class DrawingStatesEnumTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared singleton, created inside whichever registration method runs first and returned
		/// by Meta().
		/// </summary>
		private static DrawingStatesEnumTombstonesMetadata meta;
		/// <summary>
		/// Maps each provider map name to the delegate that builds or returns that provider's
		/// metadata; keys must be unique because Dictionary.Add throws on a repeat.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		#region Protected Constructor
				
		/// <summary>
		/// Column ordinals 0 to 2 follow the order of addition. ID is the primary key and has a
		/// database default, while DeletedPK and DeletedDate accept nulls.
		/// </summary>
		protected DrawingStatesEnumTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Calling this static method makes the static field initializers at the end of the class
		/// run first, so it returns the instance they created.
		/// </summary>
		public static DrawingStatesEnumTombstonesMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return	m_columns; }
		}
		
		#region ColumnNames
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
		
		/// <summary>
		/// Looks up the registered delegate and calls it with the same name, which returns the
		/// cached map. A name other than esDefault, SQLITE, VISTADB or SQLAZURE throws
		/// KeyNotFoundException from the indexer before the null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
		}

        #region MAP esDefault
		
		/// <summary>
		/// Called once from a static field initializer. The lock serializes creation of the shared
		/// dictionary and singleton with the other three registration methods. The immediate
		/// delegate call fills the esDefault map, so later lookups only read the cache.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(DrawingStatesEnumTombstonesMetadata))
			{
				if (DrawingStatesEnumTombstonesMetadata.mapDelegates == null)
				{
					DrawingStatesEnumTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DrawingStatesEnumTombstonesMetadata.meta == null)
				{
					DrawingStatesEnumTombstonesMetadata.meta = new DrawingStatesEnumTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			
			return 0;
		}			

		/// <summary>
		/// Builds the map on the first call and caches it. The cache is written and read under the
		/// fixed key esDefault, which matches the only name this delegate is registered and called
		/// with.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// SQLAZURE repeats these column type names exactly. SQLITE and VISTADB differ only
				// in type names; the table and procedure names are the same in all four maps.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid")); 
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid")); 
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime")); 
				
		
				
				meta.Source = "DrawingStatesEnum_tombstones";
				meta.Destination = "DrawingStatesEnum_tombstones";
				
				meta.spInsert = "proc_DrawingStatesEnum_tombstonesInsert";				
				meta.spUpdate = "proc_DrawingStatesEnum_tombstonesUpdate";		
				meta.spDelete = "proc_DrawingStatesEnum_tombstonesDelete";
				meta.spLoadAll = "proc_DrawingStatesEnum_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingStatesEnum_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP SQLITE
		
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(DrawingStatesEnumTombstonesMetadata))
			{
				if (DrawingStatesEnumTombstonesMetadata.mapDelegates == null)
				{
					DrawingStatesEnumTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DrawingStatesEnumTombstonesMetadata.meta == null)
				{
					DrawingStatesEnumTombstonesMetadata.meta = new DrawingStatesEnumTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			
			return 0;
		}			

		/// <summary>
		/// Same build-and-cache pattern as esDefault, keyed by the fixed name SQLITE.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// The SQLite map gives both GUID columns the type name guid.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid")); 
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid")); 
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime")); 
				
		
				
				meta.Source = "DrawingStatesEnum_tombstones";
				meta.Destination = "DrawingStatesEnum_tombstones";
				
				meta.spInsert = "proc_DrawingStatesEnum_tombstonesInsert";				
				meta.spUpdate = "proc_DrawingStatesEnum_tombstonesUpdate";		
				meta.spDelete = "proc_DrawingStatesEnum_tombstonesDelete";
				meta.spLoadAll = "proc_DrawingStatesEnum_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingStatesEnum_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		#endregion
		
		#region MAP VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(DrawingStatesEnumTombstonesMetadata))
			{
				if (DrawingStatesEnumTombstonesMetadata.mapDelegates == null)
				{
					DrawingStatesEnumTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DrawingStatesEnumTombstonesMetadata.meta == null)
				{
					DrawingStatesEnumTombstonesMetadata.meta = new DrawingStatesEnumTombstonesMetadata();
				}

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

				// The VistaDB map uses capitalized forms of the same type names.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid")); 
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid")); 
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime")); 
				
		
				
				meta.Source = "DrawingStatesEnum_tombstones";
				meta.Destination = "DrawingStatesEnum_tombstones";
				
				meta.spInsert = "proc_DrawingStatesEnum_tombstonesInsert";				
				meta.spUpdate = "proc_DrawingStatesEnum_tombstonesUpdate";		
				meta.spDelete = "proc_DrawingStatesEnum_tombstonesDelete";
				meta.spLoadAll = "proc_DrawingStatesEnum_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingStatesEnum_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		#region MAP SQLAZURE
		
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(DrawingStatesEnumTombstonesMetadata))
			{
				if (DrawingStatesEnumTombstonesMetadata.mapDelegates == null)
				{
					DrawingStatesEnumTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DrawingStatesEnumTombstonesMetadata.meta == null)
				{
					DrawingStatesEnumTombstonesMetadata.meta = new DrawingStatesEnumTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			
			return 0;
		}			

		/// <summary>
		/// Same content as the esDefault map, cached under SQLAZURE.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid")); 
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid")); 
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime")); 
				
		
				
				meta.Source = "DrawingStatesEnum_tombstones";
				meta.Destination = "DrawingStatesEnum_tombstones";
				
				meta.spInsert = "proc_DrawingStatesEnum_tombstonesInsert";				
				meta.spUpdate = "proc_DrawingStatesEnum_tombstonesUpdate";		
				meta.spDelete = "proc_DrawingStatesEnum_tombstonesDelete";
				meta.spLoadAll = "proc_DrawingStatesEnum_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingStatesEnum_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, so esDefault is registered first. Each field
		/// only keeps the 0 its method returns; the registration itself is the purpose of the call.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
}
