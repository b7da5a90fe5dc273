/*
 * Describes the ProjectInfo_tombstones table to EntitySpaces: its three columns and a per-provider
 * map of type names, table names and stored procedures. When the type initializes, each static int
 * field runs a RegisterDelegate method. That method, under a lock on the type, creates the shared
 * delegate dictionary and the single metadata instance if they are absent. It then registers a
 * delegate under a provider key and calls it once, so that provider's map is built and cached.
 * GetProviderMetadata later finds the delegate by map name and calls it again, which returns the
 * cached map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class ProjectInfoTombstonesMetadata : esMetadata, IMetadata
	{
		#region SQLAZURE Tombstone Meta
		/// <summary>
		/// Creates the shared state lazily, so whichever registration runs first does the setup and
		/// the later ones reuse it.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectInfoTombstonesMetadata))
			{
				if (ProjectInfoTombstonesMetadata.mapDelegates == null)
				{
					ProjectInfoTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ProjectInfoTombstonesMetadata.meta == null)
				{
					ProjectInfoTombstonesMetadata.meta = new ProjectInfoTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				// Dictionary.Add throws on a duplicate key, so each provider key can be registered
				// only once per application domain.
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Calling the delegate immediately builds and stores the SQLAZURE map now, not on
				// the first query.
				mapMethod("SQLAZURE");
			}

			return 0;
		}

		/// <summary>
		/// Builds the map only when it is not already cached, and afterwards returns the same
		/// object from m_providerMetadataMaps.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each type map pairs the property name with the provider's column type name and
				// the .NET type it is read into.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
			

				// Source and Destination name the same table, so reads and writes both target
				// ProjectInfo_tombstones.
				meta.Source = "ProjectInfo_tombstones";
				meta.Destination = "ProjectInfo_tombstones";
				
				// Stored procedure names used for insert, update, delete, load-all and load-by-key
				// on this provider.
				meta.spInsert = "proc_ProjectInfo_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectInfo_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectInfo_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectInfo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInfo_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion
		
		/// <summary>
		/// The value 0 is never used; the initializer exists only to force registration when the
		/// type initializes.
		/// </summary>
		static int _SQLAZURE = RegisterDelegateSQLAZURE();
		#region esDefault Tombstone Meta
		/// <summary>
		/// Same registration pattern as SQLAZURE, for the "esDefault" key.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectInfoTombstonesMetadata))
			{
				if (ProjectInfoTombstonesMetadata.mapDelegates == null)
				{
					ProjectInfoTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ProjectInfoTombstonesMetadata.meta == null)
				{
					ProjectInfoTombstonesMetadata.meta = new ProjectInfoTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}

		/// <summary>
		/// Uses the same SQL Server type names as the SQLAZURE map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
			

				meta.Source = "ProjectInfo_tombstones";
				meta.Destination = "ProjectInfo_tombstones";
				
				meta.spInsert = "proc_ProjectInfo_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectInfo_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectInfo_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectInfo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInfo_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		static int _esDefault = RegisterDelegateesDefault();
		#region SQLITE Tombstone Meta
		/// <summary>
		/// Registers the "SQLITE" key; its map differs only in the GUID type name.
		/// </summary>
		private static int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectInfoTombstonesMetadata))
			{
				if (ProjectInfoTombstonesMetadata.mapDelegates == null)
				{
					ProjectInfoTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ProjectInfoTombstonesMetadata.meta == null)
				{
					ProjectInfoTombstonesMetadata.meta = new ProjectInfoTombstonesMetadata();
				}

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
				
				// SQLite maps GUID columns under the type name "guid" rather than
				// "uniqueidentifier".
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
			

				meta.Source = "ProjectInfo_tombstones";
				meta.Destination = "ProjectInfo_tombstones";
				
				meta.spInsert = "proc_ProjectInfo_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectInfo_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectInfo_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectInfo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInfo_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		#endregion
		
		static int _SQLITE = RegisterDelegateSQLITE();
		#region VISTADB Tombstone Meta
		/// <summary>
		/// Registers the "VISTADB" key; its map uses capitalized type names.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectInfoTombstonesMetadata))
			{
				if (ProjectInfoTombstonesMetadata.mapDelegates == null)
				{
					ProjectInfoTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ProjectInfoTombstonesMetadata.meta == null)
				{
					ProjectInfoTombstonesMetadata.meta = new ProjectInfoTombstonesMetadata();
				}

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
				
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
			

				meta.Source = "ProjectInfo_tombstones";
				meta.Destination = "ProjectInfo_tombstones";
				
				meta.spInsert = "proc_ProjectInfo_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectInfo_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectInfo_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectInfo_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInfo_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		static int _VISTADB = RegisterDelegateVISTADB();
	
		/// <summary>
		/// Protected, so the only instance is the one the registration methods create; column
		/// ordinals run 0 to 2 in table order.
		/// </summary>
		protected ProjectInfoTombstonesMetadata()
		{
			
			m_columns = new esColumnMetadataCollection();
			
			
			esColumnMetadata c;
			c = new esColumnMetadata(ProjectInfoTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectInfoTombstonesMetadata.PropertyNames.Id;
			// Id is the sole primary key, and its server default newid() lets the database
			// generate it when no value is supplied.
			c.IsInPrimaryKey = true;			
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectInfoTombstonesMetadata.PropertyNames.DeletedPK;
			// DeletedPK and DeletedDate may be null, unlike the key column.
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectInfoTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Calling this static method triggers type initialization first, so it returns the
		/// instance built during registration.
		/// </summary>
		public static ProjectInfoTombstonesMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID { get { return base.m_dataID; } }
		/// <summary>
		/// Always true, telling EntitySpaces to choose a provider map by name through
		/// GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode { get { return true; } }
			
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		/// <summary>
		/// For example, "SQLITE" finds the registered delegate, which returns the cached map with
		/// "guid" types. An unregistered name makes the indexer throw KeyNotFoundException, so the
		/// null branch is reached only if a null delegate was stored.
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
		/// Database column names; note that Id maps to the column "ID".
		/// </summary>
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		 }
		#endregion
	
		#region PropertyNames
		/// <summary>
		/// Entity property names, matching the keys passed to AddTypeMap.
		/// </summary>
		public class PropertyNames
		{ 
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		 }
		#endregion
		
		/// <summary>
		/// This field has no initializer, so textual-order static initialization does not reset the
		/// instance that the earlier registration calls assigned.
		/// </summary>
		static private ProjectInfoTombstonesMetadata meta;
		/// <summary>
		/// Keyed by provider map name; this field also has no initializer, so the four registered
		/// delegates survive static initialization.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
	}
}
