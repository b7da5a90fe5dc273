/*
 * Describes the Permissions_tombstones table to EntitySpaces: a Guid key column ID with a newid()
 * default, a nullable Guid DeletedPK and a nullable DeletedDate. It also registers per-provider
 * maps of type names, table names and stored procedure names. The four static registration fields
 * run in text order. The first creates the delegate dictionary and the single instance, and each
 * one adds its map name and immediately builds and caches that map. GetProviderMetadata then
 * resolves a registered name to the cached map.
 */
using System;

using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using AldaVio.ProjectFile.DAL;

/// <summary>
/// Encapsulates the 'Permissions_tombstones' table
/// </summary>

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The single instance is created during static initialization by the registration methods and
	/// reached through Meta().
	/// </summary>
	[Serializable]
	public class PermissionsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Constructors

        /// <summary>
        /// Shared instance, filled by whichever registration runs first (SQLAZURE, by text order).
        /// </summary>
        private static PermissionsTombstonesMetadata meta;
        /// <summary>
        /// Must stay without an initializer. One placed after a RegisterDelegate field would run
        /// later and replace the populated dictionary with an empty one.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// The returned 0 is never used. The assignment only forces the registration call during
        /// type initialization.
        /// </summary>
        static int _SQLAZURE = RegisterDelegateSQLAZURE();

		protected PermissionsTombstonesMetadata()
		{
			// Column ID is exposed as property Id. Ordinals run 0 to 2 in entry order, and only ID
			// is in the primary key, defaulting to newid() in the database.
			m_columns = new esColumnMetadataCollection
			{
				new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid) { PropertyName = "Id"
	
						, IsInPrimaryKey = true
						, HasDefault = true				, Default = @"(newid())"			 },
				new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid) { PropertyName = "DeletedPK"
	
						, IsNullable = true				 },
				new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime) { PropertyName = "DeletedDate"
	
						, IsNullable = true				 }			};
		}
		
		/// <summary>
		/// Reading the static field triggers the initializers first, so the result is the populated
		/// shared instance.
		/// </summary>
		public static PermissionsTombstonesMetadata Meta()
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
			get { return m_columns; }
		}
		
		/// <summary>
		/// Lock plus null checks let whichever registration runs first create both shared objects.
		/// Add throws on a repeated "SQLAZURE" key, so the method relies on running once.
		/// </summary>
		static int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(PermissionsTombstonesMetadata))
			{
                if (PermissionsTombstonesMetadata.mapDelegates == null)
                {
					PermissionsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (PermissionsTombstonesMetadata.meta == null)
                {
					PermissionsTombstonesMetadata.meta = new PermissionsTombstonesMetadata();
				}

				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.SQLAZURE);
                mapDelegates.Add("SQLAZURE", mapMethod);
                mapMethod("SQLAZURE");
			}
			
			return 0;
		}		
		
		/// <summary>
		/// Builds and caches the map only on the first call. Later calls return the same cached
		/// object.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				// The key is the property name Id, not the column name ID, so the type map lines
				// up with PropertyName rather than with ColumnNames.Id.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "Permissions_tombstones";
				meta.Destination = "Permissions_tombstones";				
				meta.spInsert = "proc_Permissions_tombstonesInsert";				
				meta.spUpdate = "proc_Permissions_tombstonesUpdate";		
				meta.spDelete = "proc_Permissions_tombstonesDelete";
				meta.spLoadAll = "proc_Permissions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Permissions_tombstonesLoadByPrimaryKey";

				m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return m_providerMetadataMaps["SQLAZURE"];
		}

		/// <summary>
		/// Unregistered names throw KeyNotFoundException from the Dictionary indexer. Registered
		/// names return the map cached during registration.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esMetadata.MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}	
		#endregion
		
		#region esDefault

        /// <summary>
        /// Runs after SQLAZURE, so it finds the dictionary and instance already created.
        /// </summary>
        static int _esDefault = RegisterDelegateesDefault();

		static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PermissionsTombstonesMetadata))
			{
                if (PermissionsTombstonesMetadata.mapDelegates == null)
                {
                    PermissionsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (PermissionsTombstonesMetadata.meta == null)
                {
					PermissionsTombstonesMetadata.meta = new PermissionsTombstonesMetadata();
				}

				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");

			}
			
			return 0;
		}		
		
		/// <summary>
		/// Same type names and procedures as SQLAZURE, cached under "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "Permissions_tombstones";
				meta.Destination = "Permissions_tombstones";
				
				meta.spInsert = "proc_Permissions_tombstonesInsert";				
				meta.spUpdate = "proc_Permissions_tombstonesUpdate";		
				meta.spDelete = "proc_Permissions_tombstonesDelete";
				meta.spLoadAll = "proc_Permissions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Permissions_tombstonesLoadByPrimaryKey";

				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region SQLITE

        /// <summary>
        /// Third registration, adding "SQLITE".
        /// </summary>
        static int _SQLITE = RegisterDelegateSQLITE();

		static int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(PermissionsTombstonesMetadata))
			{
                if (PermissionsTombstonesMetadata.mapDelegates == null)
                {
					PermissionsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (PermissionsTombstonesMetadata.meta == null)
                {
					PermissionsTombstonesMetadata.meta = new PermissionsTombstonesMetadata();
				}

				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.SQLITE);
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
				// Differs from the SQLAZURE map only in using "guid" for the two Guid columns.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "Permissions_tombstones";
				meta.Destination = "Permissions_tombstones";				
				meta.spInsert = "proc_Permissions_tombstonesInsert";				
				meta.spUpdate = "proc_Permissions_tombstonesUpdate";		
				meta.spDelete = "proc_Permissions_tombstonesDelete";
				meta.spLoadAll = "proc_Permissions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Permissions_tombstonesLoadByPrimaryKey";
				
				m_providerMetadataMaps["SQLITE"] = meta;	
			}
			
			return m_providerMetadataMaps["SQLITE"];
		}

		#endregion
		
		#region VISTADB

        /// <summary>
        /// Final registration. Afterwards the dictionary holds exactly the four names SQLAZURE,
        /// esDefault, SQLITE and VISTADB.
        /// </summary>
        static int _VISTADB = RegisterDelegateVISTADB();

		static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(PermissionsTombstonesMetadata))
			{
                if (PermissionsTombstonesMetadata.mapDelegates == null)
                {
					PermissionsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (PermissionsTombstonesMetadata.meta == null)
                {
					PermissionsTombstonesMetadata.meta = new PermissionsTombstonesMetadata();
				}

				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.VISTADB);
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
					
				// Same types as SQLAZURE, written in mixed case.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				meta.Source = "Permissions_tombstones";
				meta.Destination = "Permissions_tombstones";
				
				meta.spInsert = "proc_Permissions_tombstonesInsert";				
				meta.spUpdate = "proc_Permissions_tombstonesUpdate";		
				meta.spDelete = "proc_Permissions_tombstonesDelete";
				meta.spLoadAll = "proc_Permissions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Permissions_tombstonesLoadByPrimaryKey";

				m_providerMetadataMaps["VISTADB"] = meta;
			}

			return m_providerMetadataMaps["VISTADB"];
		}

		#endregion
        #region Property/Column Names class

        /// <summary>
        /// Physical column names. ColumnNames.Id is "ID" while PropertyNames.Id is "Id", so use
        /// this class for table columns and PropertyNames for type-map keys.
        /// </summary>
        public class ColumnNames
        {
            public const string Id = "ID";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
        }

        /// <summary>
        /// Property names. These, not the column names, are the keys passed to AddTypeMap in every
        /// provider map.
        /// </summary>
        public class PropertyNames
        {
            public const string Id = "Id";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
        }
        #endregion
    }
		
}
