/*
 * Describes the DefaultDisplaySettings_tombstones table to the data access layer: the three
 * columns with their ordinals, key and nullability, plus one map per database provider giving the
 * database type names, the table name and the stored procedure names. A single shared instance is
 * created during static initialization, which also registers a delegate for each provider name in
 * mapDelegates and calls it once, so all four maps exist before any lookup. GetProviderMetadata
 * then resolves a map by provider name through those delegates. ColumnNames are used for database
 * access and PropertyNames for change notification and property lookup.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class DefaultDisplaySettingsTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Protected, so the only instance is the shared one created by the static registration
		/// methods below.
		/// </summary>
		protected DefaultDisplaySettingsTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Ordinals 0, 1 and 2 follow the table's column order; only Id is in the primary key,
			// and it is the only column not marked nullable.
			c = new esColumnMetadata(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = DefaultDisplaySettingsTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			// Default expression recorded for the key column, which is marked as having a default.
			c.Default = "(newid())";
			m_columns.Add(c);

			c = new esColumnMetadata(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = DefaultDisplaySettingsTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = DefaultDisplaySettingsTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		static public DefaultDisplaySettingsTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID 
		{ 
			get { return base.m_dataID; } 
		}
		
		/// <summary>
		/// Always true, so the layer looks up a provider-specific map through GetProviderMetadata
		/// rather than using one fixed map.
		/// </summary>
		public bool MultiProviderMode 
		{ 
			get { return true; } 
		}

		public esColumnMetadataCollection Columns 
		{ 
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for a name that was never registered,
		/// so the null branch is reached only if a null delegate was stored under that name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region ColumnNames
		/// <summary>
		/// Database column names; they differ from PropertyNames only for the key, whose column is
		/// "ID" while its property is "Id".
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
		
		/// <summary>
		/// Null until the first Register method runs; Meta() returns this shared instance.
		/// </summary>
		static private DefaultDisplaySettingsTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Runs under a lock on the type, creates the delegate dictionary and the shared instance
		/// if they are missing, then registers the default map and builds it at once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(DefaultDisplaySettingsTombstonesMetadata))
			{
				if(DefaultDisplaySettingsTombstonesMetadata.mapDelegates == null)
				{
					DefaultDisplaySettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
					
				if(DefaultDisplaySettingsTombstonesMetadata.meta == null)
				{
					DefaultDisplaySettingsTombstonesMetadata.meta = new DefaultDisplaySettingsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws if "esDefault" is already registered; this method runs
				// once, from its static field initializer.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the map on the first call and returns the cached instance on every later call.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Type maps are keyed by property name and give the database type name next to the
				// .NET type.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				// The same table name serves as both the read source and the write destination.
				meta.Source = "DefaultDisplaySettings_tombstones";
				meta.Destination = "DefaultDisplaySettings_tombstones";
				
				meta.spInsert = "proc_DefaultDisplaySettings_tombstonesInsert";				
				meta.spUpdate = "proc_DefaultDisplaySettings_tombstonesUpdate";		
				meta.spDelete = "proc_DefaultDisplaySettings_tombstonesDelete";
				meta.spLoadAll = "proc_DefaultDisplaySettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DefaultDisplaySettings_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Same registration steps as the default map, under the name "SQLITE".
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(DefaultDisplaySettingsTombstonesMetadata))
			{
				if(DefaultDisplaySettingsTombstonesMetadata.mapDelegates == null)
				{
					DefaultDisplaySettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
					
				if(DefaultDisplaySettingsTombstonesMetadata.meta == null)
				{
					DefaultDisplaySettingsTombstonesMetadata.meta = new DefaultDisplaySettingsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}
		
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// This map differs from the default one only in the database type name for the two
				// Guid columns.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.Source = "DefaultDisplaySettings_tombstones";
				meta.Destination = "DefaultDisplaySettings_tombstones";
				
				meta.spInsert = "proc_DefaultDisplaySettings_tombstonesInsert";				
				meta.spUpdate = "proc_DefaultDisplaySettings_tombstonesUpdate";		
				meta.spDelete = "proc_DefaultDisplaySettings_tombstonesDelete";
				meta.spLoadAll = "proc_DefaultDisplaySettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DefaultDisplaySettings_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(DefaultDisplaySettingsTombstonesMetadata))
			{
				if(DefaultDisplaySettingsTombstonesMetadata.mapDelegates == null)
				{
					DefaultDisplaySettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
					
				if(DefaultDisplaySettingsTombstonesMetadata.meta == null)
				{
					DefaultDisplaySettingsTombstonesMetadata.meta = new DefaultDisplaySettingsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Same table and procedure names as the default map, with the type names spelled
		/// "UniqueIdentifier" and "DateTime".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.Source = "DefaultDisplaySettings_tombstones";
				meta.Destination = "DefaultDisplaySettings_tombstones";
				
				meta.spInsert = "proc_DefaultDisplaySettings_tombstonesInsert";				
				meta.spUpdate = "proc_DefaultDisplaySettings_tombstonesUpdate";		
				meta.spDelete = "proc_DefaultDisplaySettings_tombstonesDelete";
				meta.spLoadAll = "proc_DefaultDisplaySettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DefaultDisplaySettings_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(DefaultDisplaySettingsTombstonesMetadata))
			{
				if(DefaultDisplaySettingsTombstonesMetadata.mapDelegates == null)
				{
					DefaultDisplaySettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
					
				if(DefaultDisplaySettingsTombstonesMetadata.meta == null)
				{
					DefaultDisplaySettingsTombstonesMetadata.meta = new DefaultDisplaySettingsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}
		
		/// <summary>
		/// Produces the same type names, table and procedure names as the default map, stored under
		/// the name "SQLAZURE".
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.Source = "DefaultDisplaySettings_tombstones";
				meta.Destination = "DefaultDisplaySettings_tombstones";
				
				meta.spInsert = "proc_DefaultDisplaySettings_tombstonesInsert";				
				meta.spUpdate = "proc_DefaultDisplaySettings_tombstonesUpdate";		
				meta.spDelete = "proc_DefaultDisplaySettings_tombstonesDelete";
				meta.spLoadAll = "proc_DefaultDisplaySettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DefaultDisplaySettings_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		/// <summary>
		/// Static initializers run in textual order after meta and mapDelegates start as null, so
		/// the default registration creates the shared instance and the next three reuse it.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
}
