/*
 * Describes the DrawingStatesEnum table to the EntitySpaces framework. It lists the five columns
 * with their .NET types and, for each of four provider keys, the database type names, table name
 * and stored procedure names. Type initialisation runs the four RegisterDelegate methods. Each
 * creates the shared dictionary and singleton if they are absent, stores a delegate under its key
 * and calls it once so that provider's map is built up front. Meta() hands out that singleton, and
 * GetProviderMetadata finds a delegate by key and returns the cached map that delegate built.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'DrawingStatesEnum' table
	/// </summary>
	
	[Serializable]
	public class DrawingStatesEnumMetadata : esMetadata, IMetadata
	{
	
		#region Columns Struct
		/// <summary>
		/// Database column names. Id maps to column "ID" while its property is "Id", so this class
		/// and PropertyNames differ for that one entry.
		/// </summary>
		public class ColumnNames
		{
			 public const string Id = "ID";
			 public const string Value = "Value";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string RepGUID = "RepGUID";
		}
		#endregion
		
		/// <summary>
		/// Entity property names; the constructor pairs each one with its column through
		/// esColumnMetadata.PropertyName.
		/// </summary>
		public class PropertyNames
		{
			 public const string Id = "Id";
			 public const string Value = "Value";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string RepGUID = "RepGUID";
		}
	
		#region Meta Constructor
		
		/// <summary>
		/// Singleton shared by all static members. It has no initializer and is set by the first
		/// RegisterDelegate method to run, which is esDefault because static initializers run in
		/// textual order.
		/// </summary>
		private static DrawingStatesEnumMetadata meta;
		
		/// <summary>
		/// Protected, so the only instance is the one the registration methods create. The second
		/// argument to esColumnMetadata is the ordinal, 0 to 4, matching the order of the Add
		/// calls.
		/// </summary>
		protected DrawingStatesEnumMetadata()
		{
			m_columns = new esColumnMetadataCollection();
            
			esColumnMetadata c;

			// Primary key. HasDefault with Default "(newid())" records that the table fills the
			// GUID itself when no value is given.
			c = new esColumnMetadata(DrawingStatesEnumMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = DrawingStatesEnumMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			// Only Value carries a length limit, 50 characters; all four non-key columns are
			// marked nullable.
			c = new esColumnMetadata(DrawingStatesEnumMetadata.ColumnNames.Value, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = DrawingStatesEnumMetadata.PropertyNames.Value;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(DrawingStatesEnumMetadata.ColumnNames.CreatedOn, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = DrawingStatesEnumMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(DrawingStatesEnumMetadata.ColumnNames.ModifiedOn, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = DrawingStatesEnumMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(DrawingStatesEnumMetadata.ColumnNames.RepGUID, 4, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = DrawingStatesEnumMetadata.PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		#endregion
		
		/// <summary>
		/// Reading the static field first runs the type's static initializers, which create the
		/// instance, so callers get a built singleton rather than null.
		/// </summary>
		static public DrawingStatesEnumMetadata Meta()
		{
			return meta;
		}	
		

		public Guid DataID
		{
			get { return m_dataID; }
		}	
		
		/// <summary>
		/// Always true; provider details are fetched per map name through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

        public esColumnMetadataCollection Columns
		{
			get	{ return m_columns; }
		}
		
        #region Provider Specific Metadata
        /// <summary>
        /// mapName must be one of the four registered keys: the dictionary indexer throws
        /// KeyNotFoundException for any other name, so the null branch is reached only if a stored
        /// delegate is null.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

		#region ESDefault
		/// <summary>
		/// Returns 0 only so the call can serve as the initializer of _esDefault; the work is its
		/// side effect. Dictionary.Add throws on a duplicate key, so each key is registered once
		/// per type load.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(DrawingStatesEnumMetadata))
			{
				if(DrawingStatesEnumMetadata.mapDelegates == null)
				{
					DrawingStatesEnumMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (DrawingStatesEnumMetadata.meta == null)
				{
					DrawingStatesEnumMetadata.meta = new DrawingStatesEnumMetadata();
				}
			
				// Binds the delegate to the singleton's instance method, so every later lookup
				// fills and reads that one instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(DrawingStatesEnumMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Called here so the map exists before any lookup; later calls find the key and
				// return the cached entry.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the map only on the first call. The check uses mapName while the store and read
		/// use the literal "esDefault"; these agree because the delegate is registered and looked
		/// up under "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Maps each property to its database type name and .NET type; Source and
				// Destination name the same table, and the sp fields name the stored procedure for
				// each operation.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Value", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			

				meta.Source = "DrawingStatesEnum";
				meta.Destination = "DrawingStatesEnum";
				meta.spInsert = "proc_DrawingStatesEnumInsert";				
				meta.spUpdate = "proc_DrawingStatesEnumUpdate";		
				meta.spDelete = "proc_DrawingStatesEnumDelete";
				meta.spLoadAll = "proc_DrawingStatesEnumLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingStatesEnumLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		#region SQLITE
		/// <summary>
		/// Same pattern as RegisterDelegateesDefault, under the key "SQLITE"; it reuses the
		/// dictionary and singleton already created.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(DrawingStatesEnumMetadata))
			{
				if(DrawingStatesEnumMetadata.mapDelegates == null)
				{
					DrawingStatesEnumMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (DrawingStatesEnumMetadata.meta == null)
				{
					DrawingStatesEnumMetadata.meta = new DrawingStatesEnumMetadata();
				}
			
				MapToMeta mapMethod = new MapToMeta(DrawingStatesEnumMetadata.meta.SQLITE);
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
			
				// Differs from the esDefault map only in naming the GUID columns "guid" instead of
				// "uniqueidentifier"; the table and procedure names are identical.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("Value", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			

				meta.Source = "DrawingStatesEnum";
				meta.Destination = "DrawingStatesEnum";
				meta.spInsert = "proc_DrawingStatesEnumInsert";				
				meta.spUpdate = "proc_DrawingStatesEnumUpdate";		
				meta.spDelete = "proc_DrawingStatesEnumDelete";
				meta.spLoadAll = "proc_DrawingStatesEnumLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingStatesEnumLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLITE"];
		}
		#endregion

		#region VISTADB
		/// <summary>
		/// Same pattern again, under the key "VISTADB".
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(DrawingStatesEnumMetadata))
			{
				if(DrawingStatesEnumMetadata.mapDelegates == null)
				{
					DrawingStatesEnumMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (DrawingStatesEnumMetadata.meta == null)
				{
					DrawingStatesEnumMetadata.meta = new DrawingStatesEnumMetadata();
				}
			
				MapToMeta mapMethod = new MapToMeta(DrawingStatesEnumMetadata.meta.VISTADB);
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
			
				// Same types as the esDefault map, spelled in capitalised form such as
				// "UniqueIdentifier" and "NVarChar".
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Value", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			

				meta.Source = "DrawingStatesEnum";
				meta.Destination = "DrawingStatesEnum";
				meta.spInsert = "proc_DrawingStatesEnumInsert";				
				meta.spUpdate = "proc_DrawingStatesEnumUpdate";		
				meta.spDelete = "proc_DrawingStatesEnumDelete";
				meta.spLoadAll = "proc_DrawingStatesEnumLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingStatesEnumLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion

		#region SQLAZURE
		/// <summary>
		/// Same pattern again, under the key "SQLAZURE".
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(DrawingStatesEnumMetadata))
			{
				if(DrawingStatesEnumMetadata.mapDelegates == null)
				{
					DrawingStatesEnumMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (DrawingStatesEnumMetadata.meta == null)
				{
					DrawingStatesEnumMetadata.meta = new DrawingStatesEnumMetadata();
				}
			
				MapToMeta mapMethod = new MapToMeta(DrawingStatesEnumMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Same type names, table and procedures as the esDefault map, stored under its own
				// key so lookups under "SQLAZURE" succeed.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Value", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			

				meta.Source = "DrawingStatesEnum";
				meta.Destination = "DrawingStatesEnum";
				meta.spInsert = "proc_DrawingStatesEnumInsert";				
				meta.spUpdate = "proc_DrawingStatesEnumUpdate";		
				meta.spDelete = "proc_DrawingStatesEnumDelete";
				meta.spLoadAll = "proc_DrawingStatesEnumLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingStatesEnumLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion
		
		/// <summary>
		/// These run in textual order, so esDefault registers first and creates the dictionary and
		/// singleton, and the later three find both already set.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	#endregion
		
		/// <summary>
		/// Must stay without an initializer. Because it comes after the four registrations in the
		/// text, an initializer here would run after them and replace the filled dictionary with an
		/// empty one.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

	}
}
