/*
 * Describes the Locations_tombstones table to EntitySpaces. For each database provider it records
 * its three columns, the SQL type of each column, the table name and the stored procedures for
 * insert, update, delete, load-all and load-by-key. Static field initializers run in textual
 * order. The first registration creates the shared delegate dictionary and the single instance,
 * and each registration then adds its provider key and builds that provider's map at once. Callers
 * reach the instance through Meta() and ask GetProviderMetadata for a map by provider key.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// The constructor is protected, so in this file the only instance is the one the static
    /// registrations create.
    /// </summary>
    [Serializable]
	public class LocationsTombstonesMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Singleton set by whichever registration runs first; every registered delegate is bound
        /// to this one instance.
        /// </summary>
        private static LocationsTombstonesMetadata meta;
        /// <summary>
        /// Maps a provider key to its builder delegate. After type initialization it holds exactly
        /// SQLAZURE, esDefault and VISTADB; Dictionary.Add throws on a duplicate key.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;

        #region RegisterDelegateSQLAZURE
        /// <summary>
        /// Returns 0 only so it can serve as a static field initializer. Creating the dictionary
        /// and instance when null lets it work whichever registration runs first.
        /// </summary>
        private static int RegisterDelegateSQLAZURE()
        {
            lock (typeof(LocationsTombstonesMetadata))
            {
                if (LocationsTombstonesMetadata.mapDelegates == null)
                {
                    LocationsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (LocationsTombstonesMetadata.meta == null)
                {
                    LocationsTombstonesMetadata.meta = new LocationsTombstonesMetadata();
                }

                // Calling the bound delegate right away builds and caches the provider map during
                // type initialization instead of on first request.
                MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);
                mapDelegates.Add("SQLAZURE", mapDelegate);
				mapDelegate("SQLAZURE");
            }
            return 0;
        }		
		
		/// <summary>
		/// Builds the SQL Azure map once and caches it in the base class's m_providerMetadataMaps.
		/// The lookup key is mapName, the stored key is fixed; they agree because this delegate is
		/// only registered and called under SQLAZURE.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static singleton inside this block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "Locations_tombstones";
				meta.Destination = "Locations_tombstones";
				
				meta.spInsert = "proc_Locations_tombstonesInsert";					
				meta.spUpdate = "proc_Locations_tombstonesUpdate";		
				meta.spDelete = "proc_Locations_tombstonesDelete";
				meta.spLoadAll = "proc_Locations_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Locations_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLAZURE"];
		}
 		
		#endregion
		
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();

        #region RegisterDelegatesDefault
        private static int RegisterDelegateesDefault()
        {
            lock (typeof(LocationsTombstonesMetadata))
            {
                if (LocationsTombstonesMetadata.mapDelegates == null)
                {
                    LocationsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (LocationsTombstonesMetadata.meta == null)
                {
                    LocationsTombstonesMetadata.meta = new LocationsTombstonesMetadata();
                }

                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
            }
            return 0;
        }		
		
		/// <summary>
		/// Same SQL Server type names as the SQL Azure map, cached under esDefault.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "Locations_tombstones";
				meta.Destination = "Locations_tombstones";
				
				meta.spInsert = "proc_Locations_tombstonesInsert";					
				meta.spUpdate = "proc_Locations_tombstonesUpdate";		
				meta.spDelete = "proc_Locations_tombstonesDelete";
				meta.spLoadAll = "proc_Locations_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Locations_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
 		
		#endregion
		
		static private int _esDefault = RegisterDelegateesDefault();

        #region RegisterDelegateVISTADB
        private static int RegisterDelegateVISTADB()
        {
            lock (typeof(LocationsTombstonesMetadata))
            {
                if (LocationsTombstonesMetadata.mapDelegates == null)
                {
                    LocationsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (LocationsTombstonesMetadata.meta == null)
                {
                    LocationsTombstonesMetadata.meta = new LocationsTombstonesMetadata();
                }

                MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
            }
            return 0;
        }		
		
		/// <summary>
		/// Same table and procedures, with type names in VistaDB casing such as UniqueIdentifier.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				meta.Source = "Locations_tombstones";
				meta.Destination = "Locations_tombstones";
				
				meta.spInsert = "proc_Locations_tombstonesInsert";					
				meta.spUpdate = "proc_Locations_tombstonesUpdate";		
				meta.spDelete = "proc_Locations_tombstonesDelete";
				meta.spLoadAll = "proc_Locations_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Locations_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this.m_providerMetadataMaps["VISTADB"];
		}
 		
		#endregion
		
		static private int _VISTADB = RegisterDelegateVISTADB();
	
		/// <summary>
		/// Runs inside the first registration while static initialization is still under way, so it
		/// only fills m_columns and must not touch mapDelegates or Meta(). Ordinals run 0 to 2.
		/// </summary>
		protected LocationsTombstonesMetadata()
		{
			
			m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;	

            // Column ID maps to property Id; with the newid() default the database supplies a GUID
            // when none is given.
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
		/// Reading the static field makes the runtime finish the static initializers first, so all
		/// provider maps are already cached.
		/// </summary>
		static public LocationsTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		#region IMetadata Members

	    public System.Guid DataID
	    {
	        get { return base.m_dataID; }
	    }
	    
        public bool MultiProviderMode
        {
            get { return true; }
        }

        public esColumnMetadataCollection Columns
        {
	        get { return base.m_columns; }
        }
		
		#endregion
		
    	/// <summary>
    	/// Returns the cached map via the registered builder. An unknown key makes the Dictionary
    	/// indexer throw KeyNotFoundException; a null key throws ArgumentNullException.
    	/// </summary>
    	public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{			
			MapToMeta mapDelegate = mapDelegates[mapName];
            if (mapDelegate != null)
            {
                return mapDelegate(mapName);
            }
            return null;
        }

        #region ColumnNames
        /// <summary>
        /// Database column names; they differ from PropertyNames only in ID versus Id.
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
    }
}
