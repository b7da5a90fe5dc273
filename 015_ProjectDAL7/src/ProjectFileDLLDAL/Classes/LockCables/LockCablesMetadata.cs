/*
 * Describes the LockCables table to EntitySpaces: six columns, plus four provider maps (SQL Azure,
 * default, SQLite, VistaDB). Each map gives each column's SQL type, the table name and the CRUD
 * stored procedure names. Static initializers run in textual order, so the SQL Azure registration
 * creates the shared dictionary and the single instance. Every later registration only adds its
 * key and eagerly builds its map. Meta() hands out that instance, and GetProviderMetadata
 * dispatches a provider key to the builder that returns the cached map.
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
    /// Serializable metadata type with a protected constructor; the static registrations create its
    /// only instance here.
    /// </summary>
    [Serializable]
	public class LockCablesMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Singleton created by the first registration to run; all four delegates are bound to its
        /// instance methods.
        /// </summary>
        private static LockCablesMetadata meta;
        /// <summary>
        /// Provider key to builder delegate. Once type initialization ends it holds four entries:
        /// SQLAZURE, esDefault, SQLITE and VISTADB.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;

        #region RegisterDelegateSQLAZURE
        /// <summary>
        /// Returns 0 only so it can initialize a static field. Checking both statics for null lets
        /// any of the four registrations run first without losing the shared state.
        /// </summary>
        private static int RegisterDelegateSQLAZURE()
        {
            lock (typeof(LockCablesMetadata))
            {
                if (LockCablesMetadata.mapDelegates == null)
                {
                    LockCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (LockCablesMetadata.meta == null)
                {
                    LockCablesMetadata.meta = new LockCablesMetadata();
                }

                // Dictionary.Add throws if the key already exists, so each key must be registered
                // once. The immediate call fills the map cache during type initialization.
                MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);
                mapDelegates.Add("SQLAZURE", mapDelegate);
				mapDelegate("SQLAZURE");
            }
            return 0;
        }		
		
		/// <summary>
		/// Builds the SQL Azure map on first call and caches it in the base class's
		/// m_providerMetadataMaps; later calls return that same object. It caches under the fixed
		/// key SQLAZURE, matching the key it is registered under.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// The local meta hides the static singleton within this block, so these
				// assignments affect only the provider map.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("LockID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("LockCables", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.Source = "LockCables";
				meta.Destination = "LockCables";
				
				meta.spInsert = "proc_LockCablesInsert";					
				meta.spUpdate = "proc_LockCablesUpdate";		
				meta.spDelete = "proc_LockCablesDelete";
				meta.spLoadAll = "proc_LockCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockCablesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLAZURE"];
		}
 		
		#endregion
		
		/// <summary>
		/// First registering initializer, so this call creates the dictionary and the instance.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();

        #region RegisterDelegatesDefault
        private static int RegisterDelegateesDefault()
        {
            lock (typeof(LockCablesMetadata))
            {
                if (LockCablesMetadata.mapDelegates == null)
                {
                    LockCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (LockCablesMetadata.meta == null)
                {
                    LockCablesMetadata.meta = new LockCablesMetadata();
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
				meta.AddTypeMap("LockID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("LockCables", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.Source = "LockCables";
				meta.Destination = "LockCables";
				
				meta.spInsert = "proc_LockCablesInsert";					
				meta.spUpdate = "proc_LockCablesUpdate";		
				meta.spDelete = "proc_LockCablesDelete";
				meta.spLoadAll = "proc_LockCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockCablesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
 		
		#endregion
		
		static private int _esDefault = RegisterDelegateesDefault();

        #region RegisterDelegateSQLITE
        private static int RegisterDelegateSQLITE()
        {
            lock (typeof(LockCablesMetadata))
            {
                if (LockCablesMetadata.mapDelegates == null)
                {
                    LockCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (LockCablesMetadata.meta == null)
                {
                    LockCablesMetadata.meta = new LockCablesMetadata();
                }

                MapToMeta mapDelegate = new MapToMeta(meta.SQLITE);
                mapDelegates.Add("SQLITE", mapDelegate);
				mapDelegate("SQLITE");
            }
            return 0;
        }		
		
		/// <summary>
		/// SQLite map: same table and procedures, but with SQLite type names for two columns.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// integer here where the SQL Server maps use int.
				meta.AddTypeMap("LockID", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("LockCables", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				// guid here where the SQL Server maps use uniqueidentifier.
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				meta.Source = "LockCables";
				meta.Destination = "LockCables";
				
				meta.spInsert = "proc_LockCablesInsert";					
				meta.spUpdate = "proc_LockCablesUpdate";		
				meta.spDelete = "proc_LockCablesDelete";
				meta.spLoadAll = "proc_LockCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockCablesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLITE"];
		}
 		
		#endregion
		
		static private int _SQLITE = RegisterDelegateSQLITE();

        #region RegisterDelegateVISTADB
        private static int RegisterDelegateVISTADB()
        {
            lock (typeof(LockCablesMetadata))
            {
                if (LockCablesMetadata.mapDelegates == null)
                {
                    LockCablesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (LockCablesMetadata.meta == null)
                {
                    LockCablesMetadata.meta = new LockCablesMetadata();
                }

                MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
            }
            return 0;
        }		
		
		/// <summary>
		/// VistaDB map, with type names in that provider's casing such as NVarChar and
		/// UniqueIdentifier.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("LockID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("LockCables", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.Source = "LockCables";
				meta.Destination = "LockCables";
				
				meta.spInsert = "proc_LockCablesInsert";					
				meta.spUpdate = "proc_LockCablesUpdate";		
				meta.spDelete = "proc_LockCablesDelete";
				meta.spLoadAll = "proc_LockCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockCablesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this.m_providerMetadataMaps["VISTADB"];
		}
 		
		#endregion
		
		static private int _VISTADB = RegisterDelegateVISTADB();
	
		/// <summary>
		/// Runs inside the first registration while static initialization is still running, so it
		/// only builds m_columns and must not use mapDelegates or Meta(). Ordinals 0 to 5 follow
		/// table order.
		/// </summary>
		protected LockCablesMetadata()
		{
			
			m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;	

            // LockID is the primary key, and the database fills it when no value is given.
            c = new esColumnMetadata("LockID", 0, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "LockID";
			c.IsInPrimaryKey = true;
			// Precision 10 matches the digit count of the largest Int32, 2147483647.
			c.NumericPrecision = 10;
			c.HasDefault = true;
			// SQL default: converts a fresh newid() GUID to varbinary, then to int, so each new
			// row gets an integer taken from new GUID bytes.
			c.Default = @"(CONVERT([int],CONVERT([varbinary](4000),newid(),(0)),(0)))";
			m_columns.Add(c);
				
            // Nullable, with database default ((0)), which stores false in a bit column.
            c = new esColumnMetadata("LockCables", 1, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "LockCables";
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
            // Nullable nvarchar limited to 50 characters.
            c = new esColumnMetadata("LockedBy", 2, typeof(System.String), esSystemType.String);	
			c.PropertyName = "LockedBy";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
            c = new esColumnMetadata("CreatedOn", 3, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			m_columns.Add(c);
				
            c = new esColumnMetadata("ModifiedOn", 4, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			m_columns.Add(c);
				
            c = new esColumnMetadata("RepGUID", 5, typeof(System.Guid), esSystemType.Guid);	
			c.PropertyName = "RepGUID";
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		
		/// <summary>
		/// Accessing the static field forces the static initializers to complete first, so the
		/// returned instance already has all four maps cached.
		/// </summary>
		static public LockCablesMetadata Meta()
		{
			return meta;
		}	
		
		#region IMetadata Members

	    public System.Guid DataID
	    {
	        get { return base.m_dataID; }
	    }
	    
        /// <summary>
        /// Always true: this type keeps a separate map per provider key.
        /// </summary>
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
    	/// Dispatches to the registered builder, which returns the cached map. An unregistered key
    	/// makes the Dictionary indexer throw KeyNotFoundException before the null check, and a
    	/// null key throws ArgumentNullException.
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
        /// Database column names; here each matches its property name.
        /// </summary>
        public class ColumnNames
        {
            public const string LockID = "LockID";
            public const string LockCables = "LockCables";
            public const string LockedBy = "LockedBy";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
        }
        #endregion
        
        #region PropertyNames
        /// <summary>
        /// Entity property names, the same strings that key the type maps above.
        /// </summary>
        public class PropertyNames
        {
            public const string LockID = "LockID";
            public const string LockCables = "LockCables";
            public const string LockedBy = "LockedBy";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
        }
        #endregion
    }
}
