/*
 * Describes the ProjectSettings table to EntitySpaces: seven columns (a Guid key SettingD, three
 * length-limited strings, two DateTimes and RepGUID), plus a per-provider type map with table and
 * stored-procedure names. During type initialization, the four static int initializers at the
 * bottom each call a registrar in turn. The registrar creates the shared dictionary and singleton
 * if needed, adds a delegate bound to one builder method, and invokes it to fill the instance's
 * provider cache. Later GetProviderMetadata calls resolve a provider name to that delegate and get
 * back the cached map. The SQLITE map differs from the rest by also mapping an AllowedValues name.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	public class ProjectSettingsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single instance all registered delegates are bound to. Meta() hands it out, and its
		/// m_providerMetadataMaps holds every built map.
		/// </summary>
		static private ProjectSettingsMetadata meta;
		/// <summary>
		/// Provider name to builder delegate. It is written only by the four registrars, each
		/// adding its own fixed key once; a repeated Add would throw ArgumentException.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region ProjectSettingsMetadata

		/// <summary>
		/// The _SQLAZURE field initializer calls this first. It creates the dictionary and the
		/// instance when still null, then registers and runs the SQLAZURE builder. The 0 result has
		/// no use except as the initializer value.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			lock (typeof(ProjectSettingsMetadata))
			{
				if(ProjectSettingsMetadata.mapDelegates == null)
				{
					ProjectSettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(ProjectSettingsMetadata.meta == null)
				{
					ProjectSettingsMetadata.meta = new ProjectSettingsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Invoking the delegate here builds the SQLAZURE map up front, so the first real
				// lookup just reads the cache.
				mapMethod("SQLAZURE");
			}
			return 0;
		}			

		/// <summary>
		/// Lazy and idempotent: a second call finds mapName in the cache and returns the same
		/// object without rebuilding. The cache test uses mapName while storing and returning use
		/// "SQLAZURE", which works because the registrar passes exactly that name.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static meta field; here it is the provider map under
				// construction.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                
				// The keys match the PropertyNames spellings, including the odd name SettingD, and
				// each pairs a SQL Server type name with its CLR type.
				meta.AddTypeMap("SettingD", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SettingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SettingValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DefaultValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));				
				
				meta.Source = "ProjectSettings";
				meta.Destination = "ProjectSettings";
				
				// The insert, update, delete, load-all and load-by-key procedures all follow
				// proc_ProjectSettings<Operation>.
				meta.spInsert = "proc_ProjectSettingsInsert";				
				meta.spUpdate = "proc_ProjectSettingsUpdate";		
				meta.spDelete = "proc_ProjectSettingsDelete";
				meta.spLoadAll = "proc_ProjectSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSettingsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}	
		
		#endregion

		/// <summary>
		/// Protected constructor, reached only through the registrars' null check, so one instance
		/// exists. Ordinals 0 to 6 follow the order columns are added.
		/// </summary>
		protected ProjectSettingsMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.SettingD, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.SettingD;
			// SettingD is the sole primary-key column. Its SQL Server default (newid()) generates
			// the Guid when the insert supplies none.
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.SettingName, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.SettingName;
			// SettingName is capped at 50 characters, while SettingValue and DefaultValue below
			// allow 255. All three are nullable.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.SettingValue, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.SettingValue;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.DefaultValue, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.DefaultValue;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			// CreatedOn, ModifiedOn and RepGUID are nullable and have no database default, so
			// their values come from the caller or stay null.
			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.CreatedOn, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.ModifiedOn, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectSettingsMetadata.ColumnNames.RepGUID, 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectSettingsMetadata.PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		/// <summary>
		/// Accessing the static field forces type initialization, so this returns the instance
		/// created by the first registrar, never null.
		/// </summary>
		static public ProjectSettingsMetadata Meta()
		{
			return meta;
		}

        public Guid DataID
		{
			get { return base.m_dataID; }
		}

        /// <summary>
        /// Reports true; four provider names are registered.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return true; }
        }

        /// <summary>
        /// Exposes the seven column entries built in the constructor, in ordinal order.
        /// </summary>
        public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames

        /// <summary>
        /// Each column name here has the same spelling as its property name.
        /// </summary>
        public class ColumnNames
        {
            public const string SettingD = "SettingD";
            public const string SettingName = "SettingName";
            public const string SettingValue = "SettingValue";
            public const string DefaultValue = "DefaultValue";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
        }
		#endregion	

		#region PropertyNames

        public class PropertyNames
        {
            public const string SettingD = "SettingD";
            public const string SettingName = "SettingName";
            public const string SettingValue = "SettingValue";
            public const string DefaultValue = "DefaultValue";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
        }
		#endregion	

		/// <summary>
		/// Looks up the delegate and calls it with the same name, which returns the cached map. A
		/// name outside SQLAZURE, esDefault, SQLITE and VISTADB throws KeyNotFoundException from
		/// the indexer before the null test. For example, "VISTADB" returns the map with
		/// capitalized type names.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if(mapMethod != null)
			{
				return mapMethod(mapName);
			}
			else
			{
				return null;
			}
		}

		#region MAP esDefault
		
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(ProjectSettingsMetadata))
			{
				if(ProjectSettingsMetadata.mapDelegates == null)
				{
					ProjectSettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(ProjectSettingsMetadata.meta == null)
				{
					ProjectSettingsMetadata.meta = new ProjectSettingsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Has the same contents as the SQLAZURE map but is built and cached separately under
		/// "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                
				meta.AddTypeMap("SettingD", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SettingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SettingValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DefaultValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));				
				
				meta.Source = "ProjectSettings";
				meta.Destination = "ProjectSettings";
				
				meta.spInsert = "proc_ProjectSettingsInsert";				
				meta.spUpdate = "proc_ProjectSettingsUpdate";		
				meta.spDelete = "proc_ProjectSettingsDelete";
				meta.spLoadAll = "proc_ProjectSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSettingsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}	
		
		#endregion
		
		#region MAP SQLITE
		
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(ProjectSettingsMetadata))
			{
				if(ProjectSettingsMetadata.mapDelegates == null)
				{
					ProjectSettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(ProjectSettingsMetadata.meta == null)
				{
					ProjectSettingsMetadata.meta = new ProjectSettingsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	

		/// <summary>
		/// Uses "guid" for both Guid columns where the SQL Server maps use "uniqueidentifier".
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                
				meta.AddTypeMap("SettingD", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("SettingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SettingValue", new esTypeMap("nvarchar", "System.String"));
				// Only this map has an AllowedValues entry; neither the other three maps nor the
				// constructor's column collection include that name.
				meta.AddTypeMap("AllowedValues", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DefaultValue", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));				
				
				meta.Source = "ProjectSettings";
				meta.Destination = "ProjectSettings";
				
				meta.spInsert = "proc_ProjectSettingsInsert";				
				meta.spUpdate = "proc_ProjectSettingsUpdate";		
				meta.spDelete = "proc_ProjectSettingsDelete";
				meta.spLoadAll = "proc_ProjectSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSettingsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}	
		
		#endregion
		
		#region MAP VISTADB
		
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectSettingsMetadata))
			{
				if(ProjectSettingsMetadata.mapDelegates == null)
				{
					ProjectSettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(ProjectSettingsMetadata.meta == null)
				{
					ProjectSettingsMetadata.meta = new ProjectSettingsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	

		/// <summary>
		/// Same fields as the SQL Server maps, with VistaDB's capitalized type names
		/// ("UniqueIdentifier", "NVarChar", "DateTime").
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                
				meta.AddTypeMap("SettingD", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SettingName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SettingValue", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DefaultValue", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));				
				
				meta.Source = "ProjectSettings";
				meta.Destination = "ProjectSettings";
				
				meta.spInsert = "proc_ProjectSettingsInsert";				
				meta.spUpdate = "proc_ProjectSettingsUpdate";		
				meta.spDelete = "proc_ProjectSettingsDelete";
				meta.spLoadAll = "proc_ProjectSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSettingsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}	
		
		#endregion
		
		/// <summary>
		/// These run in textual order during type initialization. The registrars fire SQLAZURE,
		/// esDefault, SQLITE, then VISTADB, and the first one creates meta and mapDelegates.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
