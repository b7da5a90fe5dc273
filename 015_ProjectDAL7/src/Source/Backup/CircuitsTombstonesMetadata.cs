/*
 * Describes the Circuits_tombstones table to EntitySpaces: three columns, plus type names, table
 * names and stored procedure names for four provider maps. While the type initializes, the four
 * static fields at the end run their registration methods in order. The first one creates the
 * shared delegate dictionary and the single metadata instance. Each one adds a delegate under its
 * map name and calls it once, so that provider map is built and cached up front. After that,
 * Meta() returns the instance and GetProviderMetadata finds a map by name through the delegate
 * dictionary.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class CircuitsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Static Meta Properties
		/// <summary>
		/// The single instance. The first registration method creates it during type
		/// initialization, and the protected constructor keeps other code from making more.
		/// </summary>
		private static CircuitsTombstonesMetadata meta;
		/// <summary>
		/// Maps a provider map name ("esDefault", "SQLITE", "VISTADB", "SQLAZURE") to the instance
		/// method that builds and caches that map.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		public static CircuitsTombstonesMetadata Meta()
		{
			// Not null once type initialization has finished, because the static field
			// initializers at the end of the class create it.
			return meta;
		}	
		
		public Guid DataID
		{
			get { return m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Always true, so callers pick provider details by map name through
			// GetProviderMetadata.
			get { return true; }
		}

        public esColumnMetadataCollection Columns 
		{
			get	{ return m_columns; }
		}
		#endregion
		
		#region Column Properties
	
		public class ColumnNames
		{ 
            /// <summary>
            /// The column name "ID" differs in case from the property name "Id". The type maps
            /// below are keyed by the property name.
            /// </summary>
            public const string Id = "ID";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
		}
		
		public class PropertyNames
		{	
            public const string Id = "Id";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
		}
		#endregion
		
		#region Protected Constructor
        /// <summary>
        /// Ordinals 0 to 2 follow the order the columns are added. Only ID is in the primary key
        /// and is not marked nullable, and its default expression is given in SQL text.
        /// </summary>
        protected CircuitsTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;	
		
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);	
            c.PropertyName = PropertyNames.Id;			
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = "(newid())";
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);	
            c.PropertyName = PropertyNames.DeletedPK;		
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);	
            c.PropertyName = PropertyNames.DeletedDate;		
			c.IsNullable = true;
			m_columns.Add(c);
			
		}
		#endregion
	
		#region Properties	

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unknown map name makes the indexer throw KeyNotFoundException before the null
			// check runs. Null comes back only when a stored delegate is null, and the
			// registration methods never store one.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		#endregion
		
		#region MAP esDefault
		
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CircuitsTombstonesMetadata))
			{
                if (CircuitsTombstonesMetadata.mapDelegates == null)
				{
                    CircuitsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
                if (CircuitsTombstonesMetadata.meta == null)
				{
                    CircuitsTombstonesMetadata.meta = new CircuitsTombstonesMetadata();
				}
				
				// The delegate is bound to the singleton, so the map it caches lives in that
				// instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so each map name may be registered
				// only once. The static field initializers run once per type, which gives that.
				mapDelegates.Add("esDefault", mapMethod);
				// Calls the delegate right away so the map is built during registration. The
				// returned value is not used.
				mapMethod("esDefault");
			}
			return 0;
		}	
	
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The delegate always passes "esDefault", so the key checked here and the key stored
			// below are the same. Later calls therefore return the cached object without
			// rebuilding it.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

            	// Type maps are keyed by property name and pair a native column type with a .NET
            	// type.
            	meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			

			
				// Reads and writes use the same table.
				meta.Source = "Circuits_tombstones";
				meta.Destination = "Circuits_tombstones";
				
				// These procedure names are the same in all four maps. Only the native type names
				// differ from provider to provider.
				meta.spInsert = "proc_Circuits_tombstonesInsert";				
				meta.spUpdate = "proc_Circuits_tombstonesUpdate";		
				meta.spDelete = "proc_Circuits_tombstonesDelete";
				meta.spLoadAll = "proc_Circuits_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Circuits_tombstonesLoadByPrimaryKey";
				
			
			
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP SQLITE
		
		private static int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(CircuitsTombstonesMetadata))
			{
                if (CircuitsTombstonesMetadata.mapDelegates == null)
				{
                    CircuitsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
                if (CircuitsTombstonesMetadata.meta == null)
				{
                    CircuitsTombstonesMetadata.meta = new CircuitsTombstonesMetadata();
				}
				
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

            	// SQLite spells the Guid column type "guid" instead of "uniqueidentifier".
            	meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			

			
				meta.Source = "Circuits_tombstones";
				meta.Destination = "Circuits_tombstones";
				
				meta.spInsert = "proc_Circuits_tombstonesInsert";				
				meta.spUpdate = "proc_Circuits_tombstonesUpdate";		
				meta.spDelete = "proc_Circuits_tombstonesDelete";
				meta.spLoadAll = "proc_Circuits_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Circuits_tombstonesLoadByPrimaryKey";
				
			
			
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		#endregion
		
		#region MAP VISTADB
		
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(CircuitsTombstonesMetadata))
			{
                if (CircuitsTombstonesMetadata.mapDelegates == null)
				{
                    CircuitsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
                if (CircuitsTombstonesMetadata.meta == null)
				{
                    CircuitsTombstonesMetadata.meta = new CircuitsTombstonesMetadata();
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

            	// VistaDB uses capitalized type names, "UniqueIdentifier" and "DateTime".
            	meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			

			
				meta.Source = "Circuits_tombstones";
				meta.Destination = "Circuits_tombstones";
				
				meta.spInsert = "proc_Circuits_tombstonesInsert";				
				meta.spUpdate = "proc_Circuits_tombstonesUpdate";		
				meta.spDelete = "proc_Circuits_tombstonesDelete";
				meta.spLoadAll = "proc_Circuits_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Circuits_tombstonesLoadByPrimaryKey";
				
			
			
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		#region MAP SQLAZURE
		
		private static int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(CircuitsTombstonesMetadata))
			{
                if (CircuitsTombstonesMetadata.mapDelegates == null)
				{
                    CircuitsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
                if (CircuitsTombstonesMetadata.meta == null)
				{
                    CircuitsTombstonesMetadata.meta = new CircuitsTombstonesMetadata();
				}
				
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

			
				meta.Source = "Circuits_tombstones";
				meta.Destination = "Circuits_tombstones";
				
				meta.spInsert = "proc_Circuits_tombstonesInsert";				
				meta.spUpdate = "proc_Circuits_tombstonesUpdate";		
				meta.spDelete = "proc_Circuits_tombstonesDelete";
				meta.spLoadAll = "proc_Circuits_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Circuits_tombstonesLoadByPrimaryKey";
				
			
			
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		#endregion

		/// <summary>
		/// Static initializers run in the order they appear, and meta and mapDelegates have no
		/// initializers of their own. The first call therefore finds both null and creates them,
		/// and the three later calls reuse them and add their own entries.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
}
