/*
 * Describes the Permissions table to EntitySpaces: eight columns with their .NET types, key and
 * defaults, plus, for four provider map names, the database type names, table names and stored
 * procedure names. Static field initializers run in text order. The SQLAZURE registration
 * therefore creates the shared delegate dictionary and the single metadata instance, and the
 * esDefault, SQLITE and VISTADB registrations reuse them. Each registration stores a delegate
 * under its map name and calls it once, so the map is built and cached in m_providerMetadataMaps
 * before GetProviderMetadata looks it up.
 */
using System;

using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using AldaVio.ProjectFile.DAL;

/// <summary>
/// Encapsulates the 'Permissions' table
/// </summary>

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// There is one shared instance per application domain. It is created inside the registration
	/// methods, so callers reach it through Meta() rather than the protected constructor.
	/// </summary>
	[Serializable]
	public class PermissionsMetadata : esMetadata, IMetadata
	{
		#region Constructors

        /// <summary>
        /// Holds the shared instance. The first registration to run fills it, and the later ones
        /// see it is non-null and reuse it.
        /// </summary>
        private static PermissionsMetadata meta;
        /// <summary>
        /// Maps a provider map name to the method that builds its metadata. Keep this field and
        /// meta free of initializers: an initializer written after a RegisterDelegate field would
        /// run later and wipe what that field registered.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// The int value is always 0 and is never read. The field exists only so the static
        /// initializer calls the registration method.
        /// </summary>
        static int _SQLAZURE = RegisterDelegateSQLAZURE();

		/// <summary>
		/// Builds only the column list. Provider-specific maps are added later by the registration
		/// methods.
		/// </summary>
		protected PermissionsMetadata()
		{
			// The second argument is the column's ordinal, 0 through 7, matching the order of the
			// entries. PermGUID is the only key column and gets its value from the database
			// default newid() when none is supplied. Every other column is nullable. Both string
			// columns are capped at 50 characters, and PermissionValue has a precision of 10.
			m_columns = new esColumnMetadataCollection
			{
				new esColumnMetadata("PermGUID", 0, typeof(System.Guid), esSystemType.Guid) { PropertyName = "PermGUID"
				, IsInPrimaryKey = true
						, HasDefault = true				, Default = @"(newid())"			 },
				new esColumnMetadata("GroupID", 1, typeof(System.Guid), esSystemType.Guid) { PropertyName = "GroupID"
	
						, IsNullable = true				 },
				new esColumnMetadata("PermissonName", 2, typeof(System.String), esSystemType.String) { PropertyName = "PermissonName"
	
				 , CharacterMaxLength = 50						, IsNullable = true							 },
				new esColumnMetadata("PermissionValue", 3, typeof(System.Int32), esSystemType.Int32) { PropertyName = "PermissionValue"
	
						 , NumericPrecision = 10				, IsNullable = true				 },
				new esColumnMetadata("AllowedValues", 4, typeof(System.String), esSystemType.String) { PropertyName = "AllowedValues"
	
				 , CharacterMaxLength = 50						, IsNullable = true							 },
				new esColumnMetadata("CreatedOn", 5, typeof(System.DateTime), esSystemType.DateTime) { PropertyName = "CreatedOn"
	
						, IsNullable = true				 },
				new esColumnMetadata("ModifiedOn", 6, typeof(System.DateTime), esSystemType.DateTime) { PropertyName = "ModifiedOn"
	
						, IsNullable = true				 },
				new esColumnMetadata("RepGUID", 7, typeof(System.Guid), esSystemType.Guid) { PropertyName = "RepGUID"
	
						, IsNullable = true				 }			};
		}
		
		/// <summary>
		/// Never returns null once static initialization has run, because reading the static field
		/// triggers the initializers that create the instance.
		/// </summary>
		public static PermissionsMetadata Meta()
		{
			return meta;
		}

		public Guid DataID
		{
			get { return m_dataID; }
		}

		/// <summary>
		/// Always true, so the framework picks one of the registered provider maps by name.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return m_columns; }
		}
		
		/// <summary>
		/// Runs first because its field is the first initializer in the class. The lock keeps a
		/// concurrent registration from seeing the dictionary or instance half-created.
		/// Dictionary.Add throws if "SQLAZURE" is already present, so this must run only once.
		/// </summary>
		static int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(PermissionsMetadata))
			{
                if (PermissionsMetadata.mapDelegates == null)
                {
					PermissionsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (PermissionsMetadata.meta == null)
                {
					PermissionsMetadata.meta = new PermissionsMetadata();
				}

				// The delegate is bound to the shared instance. Calling it right away builds and
				// caches the SQLAZURE map during type initialization instead of on first lookup.
				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.SQLAZURE);
                mapDelegates.Add("SQLAZURE", mapMethod);
                mapMethod("SQLAZURE");
			}
			
			return 0;
		}		
		
		/// <summary>
		/// Builds the map only when mapName has no cached entry, then returns the entry stored
		/// under the literal "SQLAZURE". This method is registered under that same key, so a lookup
		/// by that key finds its own entry.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				// Type-map keys are property names. They equal the column names here, so renaming
				// a property means changing these keys too.
				meta.AddTypeMap("PermGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("GroupID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("PermissonName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PermissionValue", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AllowedValues", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.Source = "Permissions";
				meta.Destination = "Permissions";				
				// CRUD goes through these procedure names. The same five names appear in every map
				// in this file.
				meta.spInsert = "proc_PermissionsInsert";				
				meta.spUpdate = "proc_PermissionsUpdate";		
				meta.spDelete = "proc_PermissionsDelete";
				meta.spLoadAll = "proc_PermissionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionsLoadByPrimaryKey";

				m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return m_providerMetadataMaps["SQLAZURE"];
		}

		/// <summary>
		/// Only the four registered names resolve. Any other name makes the Dictionary indexer
		/// throw KeyNotFoundException before the null check is reached.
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
        /// Second initializer in text order, so the dictionary and instance already exist when it
        /// runs.
        /// </summary>
        static int _esDefault = RegisterDelegateesDefault();

		static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(PermissionsMetadata))
			{
                if (PermissionsMetadata.mapDelegates == null)
                {
                    PermissionsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (PermissionsMetadata.meta == null)
                {
					PermissionsMetadata.meta = new PermissionsMetadata();
				}

				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");

			}
			
			return 0;
		}		
		
		/// <summary>
		/// Same content as the SQLAZURE map, including the lowercase type names, but cached under
		/// "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				meta.AddTypeMap("PermGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("GroupID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("PermissonName", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("PermissionValue", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("AllowedValues", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.Source = "Permissions";
				meta.Destination = "Permissions";
				
				meta.spInsert = "proc_PermissionsInsert";				
				meta.spUpdate = "proc_PermissionsUpdate";		
				meta.spDelete = "proc_PermissionsDelete";
				meta.spLoadAll = "proc_PermissionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionsLoadByPrimaryKey";

				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region SQLITE

        /// <summary>
        /// Third registration, adding the "SQLITE" key.
        /// </summary>
        static int _SQLITE = RegisterDelegateSQLITE();

		static int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(PermissionsMetadata))
			{
                if (PermissionsMetadata.mapDelegates == null)
                {
					PermissionsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (PermissionsMetadata.meta == null)
                {
					PermissionsMetadata.meta = new PermissionsMetadata();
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
				// This map differs from the SQLAZURE one only in type names: "guid" for the three
				// Guid columns and "integer" for PermissionValue.
				meta.AddTypeMap("PermGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("GroupID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("PermissonName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PermissionValue", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("AllowedValues", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				meta.Source = "Permissions";
				meta.Destination = "Permissions";				
				meta.spInsert = "proc_PermissionsInsert";				
				meta.spUpdate = "proc_PermissionsUpdate";		
				meta.spDelete = "proc_PermissionsDelete";
				meta.spLoadAll = "proc_PermissionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionsLoadByPrimaryKey";
				
				m_providerMetadataMaps["SQLITE"] = meta;	
			}
			
			return m_providerMetadataMaps["SQLITE"];
		}

		#endregion
		
		#region VISTADB

        /// <summary>
        /// Last initializer in the class. After it runs, mapDelegates holds four entries.
        /// </summary>
        static int _VISTADB = RegisterDelegateVISTADB();

		static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(PermissionsMetadata))
			{
                if (PermissionsMetadata.mapDelegates == null)
                {
					PermissionsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (PermissionsMetadata.meta == null)
                {
					PermissionsMetadata.meta = new PermissionsMetadata();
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
					
				// Same types as the SQLAZURE map, written in mixed case, for example
				// "UniqueIdentifier" and "NVarChar".
				meta.AddTypeMap("PermGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("GroupID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("PermissonName", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("PermissionValue", new esTypeMap("Int", "System.Int32"));			
				meta.AddTypeMap("AllowedValues", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.Source = "Permissions";
				meta.Destination = "Permissions";
				
				meta.spInsert = "proc_PermissionsInsert";				
				meta.spUpdate = "proc_PermissionsUpdate";		
				meta.spDelete = "proc_PermissionsDelete";
				meta.spLoadAll = "proc_PermissionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionsLoadByPrimaryKey";

				m_providerMetadataMaps["VISTADB"] = meta;
			}

			return m_providerMetadataMaps["VISTADB"];
		}

		#endregion
        #region Property/Column Names class

        /// <summary>
        /// Physical column names as given to esColumnMetadata. Here they match the property names
        /// one-for-one, so PermissonName keeps its spelling in both places.
        /// </summary>
        public class ColumnNames
        {
            public const string PermGUID = "PermGUID";
            public const string GroupID = "GroupID";
            public const string PermissonName = "PermissonName";
            public const string PermissionValue = "PermissionValue";
            public const string AllowedValues = "AllowedValues";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
        }

        /// <summary>
        /// Property names used as type-map keys. A change here must be mirrored in every AddTypeMap
        /// call above.
        /// </summary>
        public class PropertyNames
        {
            public const string PermGUID = "PermGUID";
            public const string GroupID = "GroupID";
            public const string PermissonName = "PermissonName";
            public const string PermissionValue = "PermissionValue";
            public const string AllowedValues = "AllowedValues";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
        }
        #endregion
    }
		
}
