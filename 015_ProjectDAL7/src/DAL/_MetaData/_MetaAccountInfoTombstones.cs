/*
 * Describes one table, AccountInfo_tombstones, whose rows hold a Guid key, a nullable DeletedPK
 * Guid and a nullable DeletedDate, for four provider map names. Static field initializers run in
 * declaration order when the class is first used. Each Register method creates the shared delegate
 * dictionary and the single instance if they are missing, stores a delegate under its provider
 * key, and calls it once so that provider's metadata is built and cached. GetProviderMetadata
 * later finds the delegate by map name and returns the cached metadata. The protected constructor
 * builds the column collection that Columns returns.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class AccountInfoTombstonesMetadata : esMetadata, IMetadata
	{		
		#region Schema Load
        /// <summary>
        /// Setting this field runs the esDefault registration during type initialization; the
        /// stored value is always 0. Being the first initializer, it is the one that creates
        /// mapDelegates and meta.
        /// </summary>
        private static int _esDefault = RegisterDelegateesDefault();        
		private static int RegisterDelegateesDefault()
		{		
			// Taking a lock on the type object means only one registration can change the shared
			// dictionary and instance at a time.
			lock(typeof(AccountInfoTombstonesMetadata))
			{
                // Only the first registration to run finds this null; the three later ones reuse
                // the same dictionary.
                if (AccountInfoTombstonesMetadata.mapDelegates == null)
                {
                    AccountInfoTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (AccountInfoTombstonesMetadata.meta == null)
                {
                    // The constructor fills in the columns, and the delegates below are bound to
                    // this one instance.
                    AccountInfoTombstonesMetadata.meta = new AccountInfoTombstonesMetadata();
                }
                    
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);

                // Dictionary.Add throws ArgumentException on a duplicate key, so each provider
                // name can be registered only once.
                AccountInfoTombstonesMetadata.mapDelegates.Add("esDefault", mapDelegate);

                // Calling the delegate straight away builds and caches the map, so later lookups
                // only read the cache.
                mapDelegate("esDefault");
			}
		    
			return 0;
		}		
			
		/// <summary>
		/// Builds the provider map on the first call and returns the cached copy afterwards. Its
		/// callers pass "esDefault", so the key that is checked matches the key that is stored.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{		
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
							
				// Each entry pairs a provider column type name with a .NET type name, once for
				// each of the three properties.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				// Source and Destination name the same table, so reads and writes both use
				// AccountInfo_tombstones.
				meta.Source = "AccountInfo_tombstones";
				meta.Destination = "AccountInfo_tombstones";
				
				// The same five stored procedure names are set for every provider below.
				meta.spInsert = "proc_AccountInfo_tombstonesInsert";				
				meta.spUpdate = "proc_AccountInfo_tombstonesUpdate";		
				meta.spDelete = "proc_AccountInfo_tombstonesDelete";
				meta.spLoadAll = "proc_AccountInfo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountInfo_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
        #region SQLITE
        private static int _SQLITE = RegisterDelegateSQLITE();
		private static int RegisterDelegateSQLITE()
		{
            lock (typeof(AccountInfoTombstonesMetadata))
			{
                if (AccountInfoTombstonesMetadata.mapDelegates == null)
                {
                    AccountInfoTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (AccountInfoTombstonesMetadata.meta == null)
                {
                    AccountInfoTombstonesMetadata.meta = new AccountInfoTombstonesMetadata();
                }
					
                MapToMeta mapDelegate = new MapToMeta(meta.SQLITE);

                AccountInfoTombstonesMetadata.mapDelegates.Add("SQLITE", mapDelegate);

                mapDelegate("SQLITE");
			}			
							
			return 0;
		}		
			
		private esProviderSpecificMetadata SQLITE(string mapName)
		{		
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
							
				// Only the type names differ from esDefault: SQLite uses "guid" where SQL Server
				// uses "uniqueidentifier".
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.Source = "AccountInfo_tombstones";
				meta.Destination = "AccountInfo_tombstones";
				
				meta.spInsert = "proc_AccountInfo_tombstonesInsert";				
				meta.spUpdate = "proc_AccountInfo_tombstonesUpdate";		
				meta.spDelete = "proc_AccountInfo_tombstonesDelete";
				meta.spLoadAll = "proc_AccountInfo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountInfo_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}	
        #endregion
		
        #region VISTADB
        private static int _VISTADB = RegisterDelegateVISTADB();
		private static int RegisterDelegateVISTADB()
		{
            lock (typeof(AccountInfoTombstonesMetadata))
			{
                if (AccountInfoTombstonesMetadata.mapDelegates == null)
                {
                    AccountInfoTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (AccountInfoTombstonesMetadata.meta == null)
                {
                    AccountInfoTombstonesMetadata.meta = new AccountInfoTombstonesMetadata();
                }
					
                MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);

                AccountInfoTombstonesMetadata.mapDelegates.Add("VISTADB", mapDelegate);

                mapDelegate("VISTADB");
			}			
							
			return 0;
		}		
			
		private esProviderSpecificMetadata VISTADB(string mapName)
		{		
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
							
				// VistaDB uses capitalized type names; the table and procedure names match the
				// other providers.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				meta.Source = "AccountInfo_tombstones";
				meta.Destination = "AccountInfo_tombstones";
				
				meta.spInsert = "proc_AccountInfo_tombstonesInsert";				
				meta.spUpdate = "proc_AccountInfo_tombstonesUpdate";		
				meta.spDelete = "proc_AccountInfo_tombstonesDelete";
				meta.spLoadAll = "proc_AccountInfo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountInfo_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}	
        #endregion
		
        #region SQLAZURE
        private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		private static int RegisterDelegateSQLAZURE()
		{
            lock (typeof(AccountInfoTombstonesMetadata))
			{
                if (AccountInfoTombstonesMetadata.mapDelegates == null)
                {
                    AccountInfoTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (AccountInfoTombstonesMetadata.meta == null)
                {
                    AccountInfoTombstonesMetadata.meta = new AccountInfoTombstonesMetadata();
                }
					
                MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);

                AccountInfoTombstonesMetadata.mapDelegates.Add("SQLAZURE", mapDelegate);

                mapDelegate("SQLAZURE");
			}			
							
			return 0;
		}		
			
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{		
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
							
				// The type names match the esDefault map exactly.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.Source = "AccountInfo_tombstones";
				meta.Destination = "AccountInfo_tombstones";
				
				meta.spInsert = "proc_AccountInfo_tombstonesInsert";				
				meta.spUpdate = "proc_AccountInfo_tombstonesUpdate";		
				meta.spDelete = "proc_AccountInfo_tombstonesDelete";
				meta.spLoadAll = "proc_AccountInfo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountInfo_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}	
        #endregion
		
		/// <summary>
		/// Static initializers run before any static method is called, so this returns the instance
		/// created during registration.
		/// </summary>
		static public AccountInfoTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

        /// <summary>
        /// Returning true means the metadata is chosen by provider map name, through
        /// GetProviderMetadata.
        /// </summary>
        public bool MultiProviderMode
		{
			get { return true; }
		}
		
        public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
        #region ColumnNames
        public class ColumnNames
        {
            /// <summary>
            /// The database column is "ID", while the property in PropertyNames is "Id"; the two
            /// differ only in case.
            /// </summary>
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
        /// The dictionary indexer throws KeyNotFoundException for a name that was never registered,
        /// for example "ORACLE". Only "esDefault", "SQLITE", "VISTADB" and "SQLAZURE" are
        /// registered.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
        	MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
        	
		/// <summary>
		/// The single shared instance is created by whichever registration runs first.
		/// </summary>
		private	static AccountInfoTombstonesMetadata meta;
		/// <summary>
		/// Maps each provider name to the bound method that builds that provider's metadata.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;


		/// <summary>
		/// Adds the columns at positions 0, 1 and 2, matching the order of the type maps.
		/// </summary>
		protected AccountInfoTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;
			
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";			
			// ID is the only primary key column. It is not nullable, and the database can fill it
			// in by default.
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			// Stores the SQL default expression as text; the database, not this code, creates the
			// new Guid.
			c.Default = "(newid())";
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";	
			// DeletedPK and DeletedDate may be null, unlike ID.
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";	
			c.IsNullable = true;
			m_columns.Add(c);
			
		}
	}
}
