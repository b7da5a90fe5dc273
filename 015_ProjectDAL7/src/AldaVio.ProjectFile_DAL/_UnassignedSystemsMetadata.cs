/*
 * Describes, for the EntitySpaces framework, how the UnassignedSystems table maps to entity
 * properties. It covers nine columns: two Guids, five strings of at most 50 characters, and two
 * DateTimes. It also gives each column's type names for four provider keys and the stored
 * procedure names for each operation. Static field initializers run the registration methods in
 * text order: SQLAZURE, then esDefault, SQLITE and VISTADB. The first one creates the shared
 * delegate dictionary and the single instance, whose constructor builds the column list. Each
 * registration stores its builder under its key and invokes it at once, so the per-provider map is
 * cached in the instance. GetProviderMetadata returns that cached map by key.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	public class UnassignedSystemsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The one shared instance. It is created by the first registration method and returned by
		/// Meta().
		/// </summary>
		private static UnassignedSystemsMetadata meta;
		/// <summary>
		/// Maps a provider key to its builder delegate. Keys are added once each during static
		/// initialization.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

        /// <summary>
        /// Serves as the initializer of _SQLAZURE. Under the type lock it creates the dictionary
        /// and instance if they are still null, registers the SQL Azure builder and calls it
        /// immediately to fill the cache. A second call for this type would throw from
        /// Dictionary.Add because the key already exists.
        /// </summary>
        private static int RegisterDelegateSQLAZURE()
		{
			lock (typeof(UnassignedSystemsMetadata))
			{
				if(UnassignedSystemsMetadata.mapDelegates == null)
				{
					UnassignedSystemsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(UnassignedSystemsMetadata.meta == null)
				{
					UnassignedSystemsMetadata.meta = new UnassignedSystemsMetadata();
				}
				
				// The delegate targets the singleton, so every cached map belongs to that one
				// instance.
				MapToMeta mapMethod = new MapToMeta(UnassignedSystemsMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}
		
		/// <summary>
		/// Creates the SQL Azure map only on the first call and afterwards returns the stored one.
		/// The cache key is the literal "SQLAZURE", which matches the mapName every caller in this
		/// class passes.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// The type names must line up with the CLR types set in the constructor. The two
				// Guid columns map to "uniqueidentifier" and the five string columns to
				// "nvarchar".
				meta.AddTypeMap("SysNameGUID", new esTypeMap("uniqueidentifier", "System.Guid"));	
				meta.AddTypeMap("FKDrawing", new esTypeMap("uniqueidentifier", "System.Guid"));	
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("EquipmentName", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("EntityType", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));	
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));	
				

				
				// Reads and writes both use the UnassignedSystems table.
				meta.Source = "UnassignedSystems";
				meta.Destination = "UnassignedSystems";
				
				// The stored procedure names are the same for all four provider maps.
				meta.spInsert = "proc_UnassignedSystemsInsert";				
				meta.spUpdate = "proc_UnassignedSystemsUpdate";		
				meta.spDelete = "proc_UnassignedSystemsDelete";
				meta.spLoadAll = "proc_UnassignedSystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedSystemsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
 
		
		
		
		
		
		
		
		
		/// <summary>
		/// Declared before the other registration fields, so it runs first and sets up mapDelegates
		/// and meta for the rest.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		
		
		
		
		
		
		
		/// <summary>
		/// Registers the "esDefault" builder with the same steps as the SQL Azure registration. The
		/// resulting map's contents equal the SQL Azure map.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(UnassignedSystemsMetadata))
			{
				if(UnassignedSystemsMetadata.mapDelegates == null)
				{
					UnassignedSystemsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(UnassignedSystemsMetadata.meta == null)
				{
					UnassignedSystemsMetadata.meta = new UnassignedSystemsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(UnassignedSystemsMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// The esDefault map mirrors the SQL Azure type names, table and procedures.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("SysNameGUID", new esTypeMap("uniqueidentifier", "System.Guid"));	
				meta.AddTypeMap("FKDrawing", new esTypeMap("uniqueidentifier", "System.Guid"));	
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("EquipmentName", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("EntityType", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));	
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));	
				

				
				meta.Source = "UnassignedSystems";
				meta.Destination = "UnassignedSystems";
				
				meta.spInsert = "proc_UnassignedSystemsInsert";				
				meta.spUpdate = "proc_UnassignedSystemsUpdate";		
				meta.spDelete = "proc_UnassignedSystemsDelete";
				meta.spLoadAll = "proc_UnassignedSystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedSystemsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Adds the SQLite builder under "SQLITE" and fills its cache entry immediately.
		/// </summary>
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(UnassignedSystemsMetadata))
			{
				if(UnassignedSystemsMetadata.mapDelegates == null)
				{
					UnassignedSystemsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(UnassignedSystemsMetadata.meta == null)
				{
					UnassignedSystemsMetadata.meta = new UnassignedSystemsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(UnassignedSystemsMetadata.meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the SQLite map. The only difference from SQL Azure is "guid" for the two Guid
		/// columns.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Strings stay "nvarchar" and dates stay "datetime" here.
				meta.AddTypeMap("SysNameGUID", new esTypeMap("guid", "System.Guid"));	
				meta.AddTypeMap("FKDrawing", new esTypeMap("guid", "System.Guid"));	
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("EquipmentName", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("EntityType", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));	
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));	
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));	
				

				
				meta.Source = "UnassignedSystems";
				meta.Destination = "UnassignedSystems";
				
				meta.spInsert = "proc_UnassignedSystemsInsert";				
				meta.spUpdate = "proc_UnassignedSystemsUpdate";		
				meta.spDelete = "proc_UnassignedSystemsDelete";
				meta.spLoadAll = "proc_UnassignedSystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedSystemsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
 
		/// <summary>
		/// Adds the VistaDB builder under "VISTADB" and builds its map at once.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(UnassignedSystemsMetadata))
			{
				if(UnassignedSystemsMetadata.mapDelegates == null)
				{
					UnassignedSystemsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(UnassignedSystemsMetadata.meta == null)
				{
					UnassignedSystemsMetadata.meta = new UnassignedSystemsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(UnassignedSystemsMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the VistaDB map. It uses the capitalized spellings "UniqueIdentifier", "NVarChar"
		/// and "DateTime".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("SysNameGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));	
				meta.AddTypeMap("FKDrawing", new esTypeMap("UniqueIdentifier", "System.Guid"));	
				meta.AddTypeMap("FigureHandle", new esTypeMap("NVarChar", "System.String"));	
				meta.AddTypeMap("Manufacturer", new esTypeMap("NVarChar", "System.String"));	
				meta.AddTypeMap("EquipmentName", new esTypeMap("NVarChar", "System.String"));	
				meta.AddTypeMap("EntityType", new esTypeMap("NVarChar", "System.String"));	
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("NVarChar", "System.String"));	
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));	
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));	
				

				
				meta.Source = "UnassignedSystems";
				meta.Destination = "UnassignedSystems";
				
				meta.spInsert = "proc_UnassignedSystemsInsert";				
				meta.spUpdate = "proc_UnassignedSystemsUpdate";		
				meta.spDelete = "proc_UnassignedSystemsDelete";
				meta.spLoadAll = "proc_UnassignedSystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedSystemsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
 
		/// <summary>
		/// These run after _SQLAZURE in text order and find the dictionary and instance already
		/// created.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int _VISTADB = RegisterDelegateVISTADB();
		
		/// <summary>
		/// The constructor is protected, so the registration methods are the only place an instance
		/// is made. It builds the column list with ordinals 0 to 8 in the order the columns are
		/// added.
		/// </summary>
		protected UnassignedSystemsMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata column;

			// SysNameGUID is the only primary key column and has the database default "(newid())".
			// All other columns are nullable.
			column = new esColumnMetadata(ColumnNames.SysNameGUID, 0, typeof(System.Guid), esSystemType.Guid);
			column.PropertyName = PropertyNames.SysNameGUID;
			column.IsInPrimaryKey = true;
			column.HasDefault = true;
			column.Default = "(newid())";
			m_columns.Add(column);

			// FKDrawing is a nullable Guid with no default.
			column = new esColumnMetadata(ColumnNames.FKDrawing, 1, typeof(System.Guid), esSystemType.Guid);
			column.PropertyName = PropertyNames.FKDrawing;
			column.IsNullable = true;
			m_columns.Add(column);

			// Each of the five string columns is capped at 50 characters. A value of 51 characters
			// exceeds this limit.
			column = new esColumnMetadata(ColumnNames.FigureHandle, 2, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.FigureHandle;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.Manufacturer, 3, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.Manufacturer;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.EquipmentName, 4, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.EquipmentName;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.EntityType, 5, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.EntityType;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.CurrentProjectRevision, 6, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.CurrentProjectRevision;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			// CreatedOn and ModifiedOn are plain nullable DateTimes. No default is declared for
			// either.
			column = new esColumnMetadata(ColumnNames.CreatedOn, 7, typeof(System.DateTime), esSystemType.DateTime);
			column.PropertyName = PropertyNames.CreatedOn;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.ModifiedOn, 8, typeof(System.DateTime), esSystemType.DateTime);
			column.PropertyName = PropertyNames.ModifiedOn;
			column.IsNullable = true;
			m_columns.Add(column);
		}
		
		/// <summary>
		/// Reading meta triggers the static initializers first, so the returned instance already
		/// has all four provider maps cached.
		/// </summary>
		static public UnassignedSystemsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true. Metadata is chosen per provider key through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the list built by the constructor, with nine columns in ordinal order.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		
		/// <summary>
		/// "VISTADB" returns the map that uses "NVarChar" types. A key never registered makes the
		/// dictionary indexer throw KeyNotFoundException instead of returning null. The null branch
		/// covers only a null delegate stored under a registered key.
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

        /// <summary>
        /// Database column names, which the constructor pairs with the matching PropertyNames
        /// entries. Here every column name equals its property name.
        /// </summary>
        public class ColumnNames
        {
        
                         
            /// <summary>
            /// Used both as the column name and as the primary key column in the constructor.
            /// </summary>
            public const string SysNameGUID = "SysNameGUID";
            
            
            
            
            
            
            
            public const string FKDrawing = "FKDrawing";
            
            
            
            
            
            
            
            public const string FigureHandle = "FigureHandle";
            
            
            
            
            
            
            
            public const string Manufacturer = "Manufacturer";
            
            
            
            
            
            
            
            public const string EquipmentName = "EquipmentName";
            
            
            
            
            
            
            
            public const string EntityType = "EntityType";
            
            
            
            
            
            
            
            public const string CurrentProjectRevision = "CurrentProjectRevision";
            
            
            
            
            
            
            
            public const string CreatedOn = "CreatedOn";
            
            
            
            
            
            
            
            public const string ModifiedOn = "ModifiedOn";
            
            
                        
        }

        /// <summary>
        /// Entity property names assigned to each column in the constructor. Renaming one here
        /// changes the name the column maps to.
        /// </summary>
        public class PropertyNames
        {
        
            /// <summary>
            /// Must stay paired with the primary key column SysNameGUID.
            /// </summary>
            public const string SysNameGUID = "SysNameGUID";
            
            
            
            
            
            
            
            public const string FKDrawing = "FKDrawing";
            
            
            
            
            
            
            
            public const string FigureHandle = "FigureHandle";
            
            
            
            
            
            
            
            public const string Manufacturer = "Manufacturer";
            
            
            
            
            
            
            
            public const string EquipmentName = "EquipmentName";
            
            
            
            
            
            
            
            public const string EntityType = "EntityType";
            
            
            
            
            
            
            
            public const string CurrentProjectRevision = "CurrentProjectRevision";
            
            
            
            
            
            
            
            public const string CreatedOn = "CreatedOn";
            
            
            
            
            
            
            
            /// <summary>
            /// The last of the nine property names; it matches the column at ordinal 8.
            /// </summary>
            public const string ModifiedOn = "ModifiedOn";
            
            
            
        }
        #endregion
		
    }
}
