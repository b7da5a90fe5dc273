/*
 * Describes a three-column table (a Guid key, a nullable Guid and a nullable DateTime) to the
 * EntitySpaces framework under four provider map names. When the type initializes, four static
 * field initializers each call a register method. Each one creates the shared singleton if needed,
 * binds one of its per-provider builder methods to a delegate, stores that delegate by map name
 * and calls it once, so the map is built and cached right away. GetProviderMetadata later finds
 * the delegate by name and returns the cached map, while the constructor supplies the column list
 * that is the same for every provider.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SalesMasterDataTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Maps a name to its builder delegate. It is filled only by the four register methods
		/// during static initialization, so its keys are SQLAZURE, esDefault, SQLITE and VISTADB.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
	
		#region MapDelegates
			
		/// <summary>
		/// Runs once, from the _SQLAZURE initializer. The lock and null checks let whichever
		/// register method runs first create the dictionary and the singleton, and later ones reuse
		/// them. Dictionary.Add throws if the name is already present.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			lock(typeof(SalesMasterDataTombstonesMetadata))
			{
				if(SalesMasterDataTombstonesMetadata.mapDelegates == null)
				{					
					SalesMasterDataTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SalesMasterDataTombstonesMetadata.meta == null)
				{
					SalesMasterDataTombstonesMetadata.meta = new SalesMasterDataTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(SalesMasterDataTombstonesMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Calling the delegate at once builds and caches the SQLAZURE map, so later
				// lookups only read m_providerMetadataMaps.
				mapMethod("SQLAZURE");
			}				
			return 0;
		}				
		
		/// <summary>
		/// Builds the map on the first call and returns the cached one afterwards. Every caller in
		/// this class passes SQLAZURE, so the ContainsKey check and the fixed key used for storing
		/// and returning agree.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
    			// Each entry pairs a property name with the native column type and the .NET type
    			// it is read into.
    			meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
			
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
			
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
							
							
				// Source and Destination name the same table, so reads and writes both target it.
				meta.Source = "SalesMasterData_tombstones";
				meta.Destination = "SalesMasterData_tombstones";
				
				// Stored procedure names for each operation. The same names are set in every
				// provider map in this class.
				meta.spInsert = "proc_SalesMasterData_tombstonesInsert";				
				meta.spUpdate = "proc_SalesMasterData_tombstonesUpdate";		
				meta.spDelete = "proc_SalesMasterData_tombstonesDelete";
				meta.spLoadAll = "proc_SalesMasterData_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesMasterData_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}			
			
			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		/// <summary>
		/// Static initializers run in textual order, so this one runs first and creates meta and
		/// mapDelegates. The int it stores only serves to trigger the call.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
			
		private static int RegisterDelegateesDefault()
		{
			lock(typeof(SalesMasterDataTombstonesMetadata))
			{
				if(SalesMasterDataTombstonesMetadata.mapDelegates == null)
				{					
					SalesMasterDataTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SalesMasterDataTombstonesMetadata.meta == null)
				{
					SalesMasterDataTombstonesMetadata.meta = new SalesMasterDataTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(SalesMasterDataTombstonesMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}				
			return 0;
		}				
		
		/// <summary>
		/// Same content as the SQLAZURE map, kept under the esDefault key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
    			meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
			
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
			
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
							
							
				meta.Source = "SalesMasterData_tombstones";
				meta.Destination = "SalesMasterData_tombstones";
				
				meta.spInsert = "proc_SalesMasterData_tombstonesInsert";				
				meta.spUpdate = "proc_SalesMasterData_tombstonesUpdate";		
				meta.spDelete = "proc_SalesMasterData_tombstonesDelete";
				meta.spLoadAll = "proc_SalesMasterData_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesMasterData_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}			
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		static private int _esDefault = RegisterDelegateesDefault();
				
		private static int RegisterDelegateSQLITE()
		{
			lock(typeof(SalesMasterDataTombstonesMetadata))
			{
				if(SalesMasterDataTombstonesMetadata.mapDelegates == null)
				{					
					SalesMasterDataTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SalesMasterDataTombstonesMetadata.meta == null)
				{
					SalesMasterDataTombstonesMetadata.meta = new SalesMasterDataTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(SalesMasterDataTombstonesMetadata.meta.SQLITE);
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
			
    			// The SQLite map types the Guid columns as guid instead of uniqueidentifier.
    			// Everything else matches the other maps.
    			meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
			
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
			
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
							
							
				meta.Source = "SalesMasterData_tombstones";
				meta.Destination = "SalesMasterData_tombstones";
				
				meta.spInsert = "proc_SalesMasterData_tombstonesInsert";				
				meta.spUpdate = "proc_SalesMasterData_tombstonesUpdate";		
				meta.spDelete = "proc_SalesMasterData_tombstonesDelete";
				meta.spLoadAll = "proc_SalesMasterData_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesMasterData_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}			
			
			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		static private int _SQLITE = RegisterDelegateSQLITE();
				
		private static int RegisterDelegateVISTADB()
		{
			lock(typeof(SalesMasterDataTombstonesMetadata))
			{
				if(SalesMasterDataTombstonesMetadata.mapDelegates == null)
				{					
					SalesMasterDataTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (SalesMasterDataTombstonesMetadata.meta == null)
				{
					SalesMasterDataTombstonesMetadata.meta = new SalesMasterDataTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(SalesMasterDataTombstonesMetadata.meta.VISTADB);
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
			
    			// The VistaDB map differs only in the capitalization of its native type names.
    			meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
			
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
			
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
							
							
				meta.Source = "SalesMasterData_tombstones";
				meta.Destination = "SalesMasterData_tombstones";
				
				meta.spInsert = "proc_SalesMasterData_tombstonesInsert";				
				meta.spUpdate = "proc_SalesMasterData_tombstonesUpdate";		
				meta.spDelete = "proc_SalesMasterData_tombstonesDelete";
				meta.spLoadAll = "proc_SalesMasterData_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesMasterData_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}			
			
			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// The last registration. After it runs, all four delegates and their cached maps exist.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		
		#endregion	
		
		#region Properties Collection Class
    	
    	public  class PropertyNames
    	{
            public  const string Id = "Id";
            public  const string DeletedPK = "DeletedPK";
            public  const string DeletedDate = "DeletedDate";
		}
    	
		#endregion		
    	
		#region Column Names Class
    	
		/// <summary>
		/// Database column names. Only Id differs from its property name: it maps to column ID,
		/// matching the constructor's first column.
		/// </summary>
		public  class ColumnNames
		{
            public  const string Id = "ID";
            public  const string DeletedPK = "DeletedPK";
            public  const string DeletedDate = "DeletedDate";
		}
    	
		#endregion		
	
		#region Properties
	
		
		
		/// <summary>
		/// Returns the singleton built during static initialization, which is set once the type has
		/// initialized.
		/// </summary>
		static public SalesMasterDataTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always true, which matches the several provider maps held in mapDelegates.
		/// </summary>
		public bool MultiProviderMode
        {
            get { return true; }
        }
		
		public esColumnMetadataCollection  Columns
		{
			get	{ return base.m_columns; }
		}		
		
		#endregion		
		
		#region Private Methods		
		
		/// <summary>
		/// Protected, so the instance comes from the register methods, and the column list is built
		/// once for the singleton. Ordinals 0 to 2 follow the column order. Only ID is in the
		/// primary key and carries the server default newid(), while the other two columns accept
		/// null.
		/// </summary>
		protected SalesMasterDataTombstonesMetadata()
		{
		
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata  m;
			
    		
    		
            m = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			m.PropertyName = "Id";
			m.IsInPrimaryKey = true;
			m.HasDefault = true;
			m.Default = @"(newid())";			
    		m_columns.Add(m);
    		
            m = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			m.PropertyName = "DeletedPK";
			m.IsNullable = true;
			
    		m_columns.Add(m);
    		
            m = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			m.PropertyName = "DeletedDate";
			m.IsNullable = true;
			
    		m_columns.Add(m);
				
		}
		
		#endregion
		
		/// <summary>
		/// Declared without an initializer, so static initialization does not reset it after the
		/// register methods above have already set it.
		/// </summary>
		static private SalesMasterDataTombstonesMetadata meta;

		#region esProviderMetadata Members

		/// <summary>
		/// Looks up the builder delegate by name and returns its cached map. An unknown name makes
		/// the dictionary indexer throw KeyNotFoundException before the null check is reached. Null
		/// would be returned only for a stored null delegate, which the register methods never add.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#endregion
	}
}
