/*
 * Describes the SettingsValueEnums table to EntitySpaces: six columns with ID as the primary key,
 * and one map per provider for SQLAZURE, esDefault, SQLITE and VISTADB. The four static fields run
 * their Register methods in that textual order. The first creates the shared dictionary and the
 * single instance, and the rest reuse them. Each registration stores a delegate bound to the
 * instance and calls it once, so every provider map is built and cached while the type
 * initializes. GetProviderMetadata later finds the delegate by name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SettingsValueEnumsMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		/// <summary>
		/// The single shared instance. It is created inside whichever Register method runs first
		/// and is returned by Meta().
		/// </summary>
		static private SettingsValueEnumsMetadata meta;
		/// <summary>
		/// Maps a provider name to the delegate that builds that provider's map. Dictionary.Add
		/// throws on a repeated key, so a new provider needs a name not already used.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// The int result is unused. The initializer only forces the registration during static
		/// initialization, and as the first field it creates mapDelegates and meta.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();

		private static int RegisterDelegateSQLAZURE()
		{
			// Holding the type lock makes checking and creating the shared statics a single step.
			lock (typeof(SettingsValueEnumsMetadata))
			{
				if (mapDelegates == null)
					mapDelegates = new Dictionary<string, MapToMeta>();
		
				if (meta == null)
					meta = new SettingsValueEnumsMetadata();

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Calling the delegate at once caches the SQLAZURE map before any caller asks for
				// it.
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
	
		/// <summary>
		/// Builds and caches the map on the first call, then returns the cached object afterwards.
		/// The cache check uses mapName while the store uses "SQLAZURE", and these match because
		/// every caller passes that name.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Keys are property names, so the map entry is "Id" even though the column is
				// "ID".
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Key", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Value", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				meta.Source = "SettingsValueEnums";
				meta.Destination = "SettingsValueEnums";
				
				meta.spInsert = "proc_SettingsValueEnumsInsert";				
				meta.spUpdate = "proc_SettingsValueEnumsUpdate";		
				meta.spDelete = "proc_SettingsValueEnumsDelete";
				meta.spLoadAll = "proc_SettingsValueEnumsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SettingsValueEnumsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		/// <summary>
		/// Only the Register methods call this, which keeps one instance per type. ID is the key
		/// here but, unlike the other two tables, declares no database default.
		/// </summary>
		protected SettingsValueEnumsMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
		
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SettingsValueEnumsMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			m_columns.Add(c);				
			c = new esColumnMetadata("Key", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = SettingsValueEnumsMetadata.PropertyNames.Key;
			// Key holds up to 50 characters and Value up to 255. Every column except ID is
			// nullable.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);				
			c = new esColumnMetadata("Value", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = SettingsValueEnumsMetadata.PropertyNames.Value;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);				
			// Both timestamps are plain nullable DateTime columns. Nothing here fills them.
			c = new esColumnMetadata("CreatedOn", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SettingsValueEnumsMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);				
			c = new esColumnMetadata("ModifiedOn", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SettingsValueEnumsMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);				
			// RepGUID is a second Guid column, nullable and outside the primary key.
			c = new esColumnMetadata("RepGUID", 5, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SettingsValueEnumsMetadata.PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);				

		}
		#endregion

		/// <summary>
		/// Reading meta makes the static initializers run first, so this returns the instance built
		/// during registration.
		/// </summary>
		static public SettingsValueEnumsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true: the provider-specific map is picked by name through GetProviderMetadata.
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
			/// These are database column names. They match the PropertyNames constants except ID
			/// versus Id.
			/// </summary>
			public const string Id = "ID";
			public const string Key = "Key";
			public const string Value = "Value";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string Key = "Key";
			public const string Value = "Value";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion		
	
		#region Reserved
		/// <summary>
		/// Looks up the delegate by provider name and runs it, which returns the cached map. An
		/// unknown name makes the Dictionary indexer throw KeyNotFoundException, so the null branch
		/// is not reached.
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
			
		/// <summary>
		/// Second registration. The dictionary and instance already exist, so it only adds the
		/// esDefault delegate and map.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(SettingsValueEnumsMetadata))
			{
				if (mapDelegates == null)
					mapDelegates = new Dictionary<string, MapToMeta>();
		
				if (meta == null)
					meta = new SettingsValueEnumsMetadata();

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		

		/// <summary>
		/// Same type names, table name and procedures as SQLAZURE, stored under the "esDefault"
		/// key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Key", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Value", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				meta.Source = "SettingsValueEnums";
				meta.Destination = "SettingsValueEnums";
				
				meta.spInsert = "proc_SettingsValueEnumsInsert";				
				meta.spUpdate = "proc_SettingsValueEnumsUpdate";		
				meta.spDelete = "proc_SettingsValueEnumsDelete";
				meta.spLoadAll = "proc_SettingsValueEnumsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SettingsValueEnumsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		/// <summary>
		/// Third registration; it adds the map used when the SQLITE provider name is requested.
		/// </summary>
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(SettingsValueEnumsMetadata))
			{
				if (mapDelegates == null)
					mapDelegates = new Dictionary<string, MapToMeta>();
		
				if (meta == null)
					meta = new SettingsValueEnumsMetadata();

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	
	
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// SQLite maps the Guid columns (Id, RepGUID) to "guid", where the SQL Server-style
				// maps use "uniqueidentifier". The string and DateTime mappings stay the same.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("Key", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Value", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				
				meta.Source = "SettingsValueEnums";
				meta.Destination = "SettingsValueEnums";
				
				meta.spInsert = "proc_SettingsValueEnumsInsert";				
				meta.spUpdate = "proc_SettingsValueEnumsUpdate";		
				meta.spDelete = "proc_SettingsValueEnumsDelete";
				meta.spLoadAll = "proc_SettingsValueEnumsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SettingsValueEnumsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		/// <summary>
		/// Last registration. After it the dictionary holds four entries, one per provider name.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(SettingsValueEnumsMetadata))
			{
				if (mapDelegates == null)
					mapDelegates = new Dictionary<string, MapToMeta>();
		
				if (meta == null)
					meta = new SettingsValueEnumsMetadata();

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
	
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// VistaDB type names are written in mixed case, such as UniqueIdentifier and
				// NVarChar.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Key", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Value", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				meta.Source = "SettingsValueEnums";
				meta.Destination = "SettingsValueEnums";
				
				meta.spInsert = "proc_SettingsValueEnumsInsert";				
				meta.spUpdate = "proc_SettingsValueEnumsUpdate";		
				meta.spDelete = "proc_SettingsValueEnumsDelete";
				meta.spLoadAll = "proc_SettingsValueEnumsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SettingsValueEnumsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
	}
}
