/*
 * Describes, for the EntitySpaces framework, how the UnassignedCables_tombstones table maps to
 * entity properties: three columns, their .NET types per database provider, and the stored
 * procedure names for each operation. Static field initializers run the four registration methods
 * in text order: SQLAZURE first, then esDefault, SQLITE and VISTADB. The first one creates the
 * shared delegate dictionary and the single metadata instance. Each one adds its builder delegate
 * under its provider key and calls it once, so that provider's map is built and cached before any
 * caller asks for it. GetProviderMetadata later finds the delegate by key and returns that cached
 * map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	public class UnassignedCablesTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance. It is null until the first registration method creates it,
		/// and Meta() returns it.
		/// </summary>
		private static UnassignedCablesTombstonesMetadata meta;
		/// <summary>
		/// Maps a provider key to the method that builds that provider's metadata. Each key is
		/// filled once during static initialization and read by GetProviderMetadata.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

        /// <summary>
        /// Runs as the initializer of _SQLAZURE. The lock keeps the registration methods from
        /// interleaving, so the null checks create the dictionary and the instance only once.
        /// Dictionary.Add throws if "SQLAZURE" is already present, so this must run only once. The
        /// return value 0 exists only so the method can serve as a field initializer.
        /// </summary>
        private static int RegisterDelegateSQLAZURE()
		{
			lock (typeof(UnassignedCablesTombstonesMetadata))
			{
				if(UnassignedCablesTombstonesMetadata.mapDelegates == null)
				{
					UnassignedCablesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(UnassignedCablesTombstonesMetadata.meta == null)
				{
					UnassignedCablesTombstonesMetadata.meta = new UnassignedCablesTombstonesMetadata();
				}
				
				// The delegate is bound to the singleton, so the map it builds is cached in that
				// instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(UnassignedCablesTombstonesMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the SQL Azure map on the first call and returns the cached map after that. The
		/// check uses mapName, but the store and the read use the literal key. They agree because
		/// the registration and GetProviderMetadata both pass "SQLAZURE".
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Each entry pairs a column with a database type name and a CLR type. These must
				// agree with the types in the constructor's column list: Guid, Guid, DateTime.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));	
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));	
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));	
				

				
				// Reads and writes both target the same table.
				meta.Source = "UnassignedCables_tombstones";
				meta.Destination = "UnassignedCables_tombstones";
				
				// Stored procedure names are registered for each operation. They are identical for
				// every provider in this class.
				meta.spInsert = "proc_UnassignedCables_tombstonesInsert";				
				meta.spUpdate = "proc_UnassignedCables_tombstonesUpdate";		
				meta.spDelete = "proc_UnassignedCables_tombstonesDelete";
				meta.spLoadAll = "proc_UnassignedCables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedCables_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
 
		
		
		
		
		
		
		
		
		/// <summary>
		/// This initializer sits above the other three, so it runs first and is the one that
		/// creates mapDelegates and meta.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		
		
		
		
		
		
		
		/// <summary>
		/// Follows the same steps as the SQL Azure registration, keyed "esDefault". Its builder
		/// produces the same values as the SQL Azure map.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(UnassignedCablesTombstonesMetadata))
			{
				if(UnassignedCablesTombstonesMetadata.mapDelegates == null)
				{
					UnassignedCablesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(UnassignedCablesTombstonesMetadata.meta == null)
				{
					UnassignedCablesTombstonesMetadata.meta = new UnassignedCablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(UnassignedCablesTombstonesMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));	
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));	
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));	
				

				
				meta.Source = "UnassignedCables_tombstones";
				meta.Destination = "UnassignedCables_tombstones";
				
				meta.spInsert = "proc_UnassignedCables_tombstonesInsert";				
				meta.spUpdate = "proc_UnassignedCables_tombstonesUpdate";		
				meta.spDelete = "proc_UnassignedCables_tombstonesDelete";
				meta.spLoadAll = "proc_UnassignedCables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedCables_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(UnassignedCablesTombstonesMetadata))
			{
				if(UnassignedCablesTombstonesMetadata.mapDelegates == null)
				{
					UnassignedCablesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(UnassignedCablesTombstonesMetadata.meta == null)
				{
					UnassignedCablesTombstonesMetadata.meta = new UnassignedCablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(UnassignedCablesTombstonesMetadata.meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}
		
		/// <summary>
		/// The SQLite map differs only in using the type name "guid" for the two Guid columns.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));	
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));	
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));	
				

				
				meta.Source = "UnassignedCables_tombstones";
				meta.Destination = "UnassignedCables_tombstones";
				
				meta.spInsert = "proc_UnassignedCables_tombstonesInsert";				
				meta.spUpdate = "proc_UnassignedCables_tombstonesUpdate";		
				meta.spDelete = "proc_UnassignedCables_tombstonesDelete";
				meta.spLoadAll = "proc_UnassignedCables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedCables_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
 
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(UnassignedCablesTombstonesMetadata))
			{
				if(UnassignedCablesTombstonesMetadata.mapDelegates == null)
				{
					UnassignedCablesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(UnassignedCablesTombstonesMetadata.meta == null)
				{
					UnassignedCablesTombstonesMetadata.meta = new UnassignedCablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(UnassignedCablesTombstonesMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// The VistaDB map uses the capitalized type names "UniqueIdentifier" and "DateTime". Its
		/// table and procedures are unchanged.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));	
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));	
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));	
				

				
				meta.Source = "UnassignedCables_tombstones";
				meta.Destination = "UnassignedCables_tombstones";
				
				meta.spInsert = "proc_UnassignedCables_tombstonesInsert";				
				meta.spUpdate = "proc_UnassignedCables_tombstonesUpdate";		
				meta.spDelete = "proc_UnassignedCables_tombstonesDelete";
				meta.spLoadAll = "proc_UnassignedCables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedCables_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
 
		/// <summary>
		/// These run after _SQLAZURE, so the dictionary and the instance already exist, and each
		/// call only adds its own key.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int _VISTADB = RegisterDelegateVISTADB();
		
		/// <summary>
		/// The constructor is protected, so instances come only from the registration methods.
		/// Ordinals 0, 1 and 2 give each column's position in the list.
		/// </summary>
		protected UnassignedCablesTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata column;

			// Id is the only primary key column and carries the database default "(newid())". The
			// two other columns are nullable.
			column = new esColumnMetadata(ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			column.PropertyName = PropertyNames.Id;
			column.IsInPrimaryKey = true;
			column.HasDefault = true;
			column.Default = "(newid())";
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			column.PropertyName = PropertyNames.DeletedPK;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			column.PropertyName = PropertyNames.DeletedDate;
			column.IsNullable = true;
			m_columns.Add(column);
		}
		
		/// <summary>
		/// Reading meta makes the runtime run the static initializers first, so callers always
		/// receive the fully registered instance.
		/// </summary>
		static public UnassignedCablesTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// A constant true. Per-provider maps are served by GetProviderMetadata.
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		
		/// <summary>
		/// Passing "SQLITE" returns the map that uses "guid" types. An unregistered name makes the
		/// Dictionary indexer throw KeyNotFoundException, so the null branch is reached only for a
		/// null delegate stored under a known key.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if(mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
			
		
		#region Properties	

        public class ColumnNames
        {
        
                         
            /// <summary>
            /// The column is "ID" but the property is "Id". The constructor pairs them by case, so
            /// each must keep its own spelling.
            /// </summary>
            public const string Id = "ID";
            
            
            
            
            
            
            
            public const string DeletedPK = "DeletedPK";
            
            
            
            
            
            
            
            public const string DeletedDate = "DeletedDate";
            
            
                        
        }

        public class PropertyNames
        {
        
            /// <summary>
            /// This must match the property name the constructor assigns to the ID column.
            /// </summary>
            public const string Id = "Id";
            
            
            
            
            
            
            
            public const string DeletedPK = "DeletedPK";
            
            
            
            
            
            
            
            public const string DeletedDate = "DeletedDate";
            
            
            
        }
        #endregion

    }
}
