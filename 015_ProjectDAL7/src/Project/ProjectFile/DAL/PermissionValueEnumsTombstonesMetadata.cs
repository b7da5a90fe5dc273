/*
 * Holds the column and per-provider mapping metadata for the PermissionValueEnums_tombstones
 * table, with three columns: a Guid key, DeletedPK and DeletedDate. One shared instance is created
 * while the type's static fields initialize. In the same step, the four provider names are
 * registered as delegates and each one is run at once, so every provider map is cached in advance.
 * Meta() returns that instance, and GetProviderMetadata looks up the delegate for a name and
 * returns its cached map. The nested classes give the column and property names as constants for
 * queries and bindings.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Columns go into the inherited collection in the constructor. Provider maps go into the
	/// inherited per-instance dictionary, which is keyed by provider name.
	/// </summary>
	[Serializable]
	public class PermissionValueEnumsTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Created by the first registration to run; every stored delegate targets it.
		/// </summary>
		static PermissionValueEnumsTombstonesMetadata meta;
		/// <summary>
		/// Provider name to map-building delegate; written only while the type initializes.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// These run top to bottom when the type first initializes, SQLAZURE first. Each returns 0;
		/// the fields only force the registration calls.
		/// </summary>
		static int _SQLAZURE = RegisterDelegateSQLAZURE();
		static int _esDefault = RegisterDelegateesDefault();
		static int _SQLITE = RegisterDelegateSQLITE();
		static int _VISTADB = RegisterDelegateVISTADB();
		
		#region MapToMeta Delegates 
		/// <summary>
		/// The null checks work in any order, so the first call allocates the dictionary and the
		/// instance and later calls reuse them. Dictionary.Add throws on a repeated name.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(PermissionValueEnumsTombstonesMetadata))
			{
				if(PermissionValueEnumsTombstonesMetadata.mapDelegates == null)
				{
					PermissionValueEnumsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PermissionValueEnumsTombstonesMetadata.meta == null)
				{
					PermissionValueEnumsTombstonesMetadata.meta = new PermissionValueEnumsTombstonesMetadata();
				}
				
				// Bound to the shared instance rather than a new one, so all providers fill the
				// same cache.
				MapToMeta mapMethod = new MapToMeta(PermissionValueEnumsTombstonesMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Runs the builder once so the map is ready before the first lookup.
				mapMethod("SQLAZURE");
			}
			return 0;
		}		
				
		/// <summary>
		/// Builds once and caches. The lookup tests mapName but the entry is written and read under
		/// "SQLAZURE", which works because callers pass that same name.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				// Both Guid columns use SQL Server's uniqueidentifier type in this map.
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));		
				
				
				
				
				meta.Source = "PermissionValueEnums_tombstones";
				meta.Destination = "PermissionValueEnums_tombstones";
				
				meta.spInsert = "proc_PermissionValueEnums_tombstonesInsert";				
				meta.spUpdate = "proc_PermissionValueEnums_tombstonesUpdate";		
				meta.spDelete = "proc_PermissionValueEnums_tombstonesDelete";
				meta.spLoadAll = "proc_PermissionValueEnums_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionValueEnums_tombstonesLoadByPrimaryKey";
				
				// Later calls see this key and return the cached map without rebuilding it.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		static private int RegisterDelegateesDefault()
		{
			lock (typeof(PermissionValueEnumsTombstonesMetadata))
			{
				if(PermissionValueEnumsTombstonesMetadata.mapDelegates == null)
				{
					PermissionValueEnumsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PermissionValueEnumsTombstonesMetadata.meta == null)
				{
					PermissionValueEnumsTombstonesMetadata.meta = new PermissionValueEnumsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(PermissionValueEnumsTombstonesMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Same content as the SQLAZURE map, stored under "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				meta.Source = "PermissionValueEnums_tombstones";
				meta.Destination = "PermissionValueEnums_tombstones";
				
				meta.spInsert = "proc_PermissionValueEnums_tombstonesInsert";
				meta.spUpdate = "proc_PermissionValueEnums_tombstonesUpdate";
				meta.spDelete = "proc_PermissionValueEnums_tombstonesDelete";
				meta.spLoadAll = "proc_PermissionValueEnums_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionValueEnums_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(PermissionValueEnumsTombstonesMetadata))
			{
				if(PermissionValueEnumsTombstonesMetadata.mapDelegates == null)
				{
					PermissionValueEnumsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PermissionValueEnumsTombstonesMetadata.meta == null)
				{
					PermissionValueEnumsTombstonesMetadata.meta = new PermissionValueEnumsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(PermissionValueEnumsTombstonesMetadata.meta.SQLITE);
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
				
				// SQLite uses "guid" for both Guid columns; DeletedDate stays "datetime".
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				meta.Source = "PermissionValueEnums_tombstones";
				meta.Destination = "PermissionValueEnums_tombstones";
				
				meta.spInsert = "proc_PermissionValueEnums_tombstonesInsert";
				meta.spUpdate = "proc_PermissionValueEnums_tombstonesUpdate";
				meta.spDelete = "proc_PermissionValueEnums_tombstonesDelete";
				meta.spLoadAll = "proc_PermissionValueEnums_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionValueEnums_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(PermissionValueEnumsTombstonesMetadata))
			{
				if(PermissionValueEnumsTombstonesMetadata.mapDelegates == null)
				{
					PermissionValueEnumsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PermissionValueEnumsTombstonesMetadata.meta == null)
				{
					PermissionValueEnumsTombstonesMetadata.meta = new PermissionValueEnumsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(PermissionValueEnumsTombstonesMetadata.meta.VISTADB);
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
				
				// VistaDB uses capitalized type names; the CLR types are unchanged.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				
				meta.Source = "PermissionValueEnums_tombstones";
				meta.Destination = "PermissionValueEnums_tombstones";
				
				meta.spInsert = "proc_PermissionValueEnums_tombstonesInsert";
				meta.spUpdate = "proc_PermissionValueEnums_tombstonesUpdate";
				meta.spDelete = "proc_PermissionValueEnums_tombstonesDelete";
				meta.spLoadAll = "proc_PermissionValueEnums_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionValueEnums_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// The shared instance already exists by the time this returns, since calling a static
		/// member triggers the static initializers.
		/// </summary>
		static public PermissionValueEnumsTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always true: metadata is selected per provider name.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
        public esColumnMetadataCollection                  Columns		
		{
			get	{ return base.m_columns; }
		}
		
#pragma warning disable 0169
		/// <summary>
		/// An unregistered name makes the Dictionary indexer throw KeyNotFoundException. A
		/// registered name returns the map cached at startup.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
            
            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		}		
#pragma warning restore 0169
		
		/// <summary>
		/// Protected construction keeps callers on Meta(). Ordinals 0, 1 and 2 record the column
		/// order, and both non-key columns are nullable.
		/// </summary>
		protected PermissionValueEnumsTombstonesMetadata()
		{
			base.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
			
			// Key column "ID", exposed as property "Id"; "(newid())" is the database default
			// expression text, so an insert can omit the value.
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
		 
		/// <summary>
		/// Database column names; only the key differs from its property name ("ID" versus "Id").
		/// </summary>
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		
		/// <summary>
		/// Property names, also used as the type map keys in every provider map above.
		/// </summary>
		public class PropertyNames
		{ 
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
	}
}
