/*
 * Supplies the column and per-provider mapping metadata for the PermissionValueEnums table through
 * one shared instance. Static field initializers build that instance, register one mapping
 * delegate per provider name and run each delegate once, so all four provider maps exist before
 * any other member is used. Callers reach the instance through Meta() and ask GetProviderMetadata
 * for a provider name. That call dispatches through the shared delegate dictionary to an instance
 * method, which returns the cached map. The column list is fixed in the constructor, and the
 * nested name classes give the column and property strings as constants.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Each instance fills the inherited column collection once in its constructor. The provider
	/// maps are kept in the inherited per-instance dictionary, which is keyed by provider name.
	/// </summary>
	[Serializable]
	public class PermissionValueEnumsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance created by whichever registration method runs first; every delegate in
		/// mapDelegates is bound to this object.
		/// </summary>
		static PermissionValueEnumsMetadata meta;
		/// <summary>
		/// Maps a provider name to the method that builds or returns its metadata; filled only
		/// during type initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Static initializers run in textual order, so SQLAZURE registers first and creates both
		/// the dictionary and the shared instance. The int values are always 0 and exist only so
		/// the registration calls run.
		/// </summary>
		static int _SQLAZURE = RegisterDelegateSQLAZURE();
		static int _esDefault = RegisterDelegateesDefault();
		static int _SQLITE = RegisterDelegateSQLITE();
		static int _VISTADB = RegisterDelegateVISTADB();
		
		#region MapToMeta Delegates 
		/// <summary>
		/// The null checks let any registration run first; the lock serializes registrations on the
		/// type object. Adding a name that is already present makes Dictionary.Add throw, so each
		/// name may be registered only once.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(PermissionValueEnumsMetadata))
			{
				if(PermissionValueEnumsMetadata.mapDelegates == null)
				{
					PermissionValueEnumsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PermissionValueEnumsMetadata.meta == null)
				{
					PermissionValueEnumsMetadata.meta = new PermissionValueEnumsMetadata();
				}
				
				// The delegate captures the shared instance, so later calls fill and read that
				// instance's provider map dictionary.
				MapToMeta mapMethod = new MapToMeta(PermissionValueEnumsMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Invoking it now builds and caches the map during type initialization instead of
				// on first lookup.
				mapMethod("SQLAZURE");
			}
			return 0;
		}		
				
		/// <summary>
		/// Builds the map on the first call and returns the same cached object afterwards. The
		/// check uses mapName, but the store and the read use the fixed "SQLAZURE" key, so the two
		/// only agree when the name passed in is "SQLAZURE", as it is on both call paths.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ValueEnum", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				// Type map keys are property names, not column names; for example the primary key
				// is mapped as "Id" while its column is "ID".
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));		
				
				
				
				
				
				meta.Source = "PermissionValueEnums";
				meta.Destination = "PermissionValueEnums";
				
				meta.spInsert = "proc_PermissionValueEnumsInsert";				
				meta.spUpdate = "proc_PermissionValueEnumsUpdate";		
				meta.spDelete = "proc_PermissionValueEnumsDelete";
				meta.spLoadAll = "proc_PermissionValueEnumsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionValueEnumsLoadByPrimaryKey";
				
				// Later calls find this entry and skip the rebuild.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		static private int RegisterDelegateesDefault()
		{
			lock (typeof(PermissionValueEnumsMetadata))
			{
				if(PermissionValueEnumsMetadata.mapDelegates == null)
				{
					PermissionValueEnumsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PermissionValueEnumsMetadata.meta == null)
				{
					PermissionValueEnumsMetadata.meta = new PermissionValueEnumsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(PermissionValueEnumsMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Produces the same type map, table and procedure names as SQLAZURE, cached under
		/// "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ValueEnum", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.Source = "PermissionValueEnums";
				meta.Destination = "PermissionValueEnums";
				
				meta.spInsert = "proc_PermissionValueEnumsInsert";
				meta.spUpdate = "proc_PermissionValueEnumsUpdate";
				meta.spDelete = "proc_PermissionValueEnumsDelete";
				meta.spLoadAll = "proc_PermissionValueEnumsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionValueEnumsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(PermissionValueEnumsMetadata))
			{
				if(PermissionValueEnumsMetadata.mapDelegates == null)
				{
					PermissionValueEnumsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PermissionValueEnumsMetadata.meta == null)
				{
					PermissionValueEnumsMetadata.meta = new PermissionValueEnumsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(PermissionValueEnumsMetadata.meta.SQLITE);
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
				
				// SQLite maps the Guid columns to "guid" where the SQL Server style maps use
				// "uniqueidentifier".
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("ValueEnum", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));
				
				meta.Source = "PermissionValueEnums";
				meta.Destination = "PermissionValueEnums";
				
				meta.spInsert = "proc_PermissionValueEnumsInsert";
				meta.spUpdate = "proc_PermissionValueEnumsUpdate";
				meta.spDelete = "proc_PermissionValueEnumsDelete";
				meta.spLoadAll = "proc_PermissionValueEnumsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionValueEnumsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(PermissionValueEnumsMetadata))
			{
				if(PermissionValueEnumsMetadata.mapDelegates == null)
				{
					PermissionValueEnumsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (PermissionValueEnumsMetadata.meta == null)
				{
					PermissionValueEnumsMetadata.meta = new PermissionValueEnumsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(PermissionValueEnumsMetadata.meta.VISTADB);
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
				
				// Same mappings as the default, with VistaDB-cased type names such as
				// "UniqueIdentifier" and "NVarChar".
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("ValueEnum", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				meta.Source = "PermissionValueEnums";
				meta.Destination = "PermissionValueEnums";
				
				meta.spInsert = "proc_PermissionValueEnumsInsert";
				meta.spUpdate = "proc_PermissionValueEnumsUpdate";
				meta.spDelete = "proc_PermissionValueEnumsDelete";
				meta.spLoadAll = "proc_PermissionValueEnumsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionValueEnumsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// Never null once callers can reach it, because calling a static method first runs the
		/// static initializers that create the instance.
		/// </summary>
		static public PermissionValueEnumsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always true, so callers pick a map by provider name through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
        public esColumnMetadataCollection                  Columns		
		{
			get	{ return base.m_columns; }
		}
		
#pragma warning disable 0169
		/// <summary>
		/// For a name that was never registered, the Dictionary indexer throws KeyNotFoundException
		/// rather than returning null. For a registered name, the delegate returns the map cached
		/// at type initialization.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
            
            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		}		
#pragma warning restore 0169
		
		/// <summary>
		/// Protected, so outside code gets the shared instance through Meta(). Ordinals 0 to 4
		/// follow the order of the columns added below.
		/// </summary>
		protected PermissionValueEnumsMetadata()
		{
			base.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
			
			// The key column is named "ID" in the database but "Id" as a property. Its default is
			// stored as the SQL expression text "(newid())", so the database can supply the value.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			c = new esColumnMetadata("ValueEnum", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "ValueEnum";
			// ValueEnum is limited to 50 characters; every column except the key allows nulls.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("RepGUID", 4, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.IsNullable = true;
			m_columns.Add(c);
			
	
		}
		 
		/// <summary>
		/// Database column names. They match PropertyNames except for the key, which is "ID" here
		/// and "Id" there.
		/// </summary>
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string ValueEnum = "ValueEnum";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		
		/// <summary>
		/// Property names, which are also the keys of the provider type maps above.
		/// </summary>
		public class PropertyNames
		{ 
			public const string Id = "Id";
			public const string ValueEnum = "ValueEnum";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
	}
}
