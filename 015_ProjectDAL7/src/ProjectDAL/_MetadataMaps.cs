/*
 * Describes the SalesRowData_tombstones table to EntitySpaces: an ID key with a database default,
 * a nullable DeletedPK Guid and a nullable DeletedDate timestamp. It adds maps for the SQLAZURE,
 * esDefault, SQLITE and VISTADB providers. Four static fields run their Register methods in
 * textual order. The first creates the shared delegate dictionary and the single instance, and
 * each registration stores a delegate bound to that instance and calls it once to build and cache
 * its map. GetProviderMetadata later returns those cached maps by provider name.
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
	public class SalesRowDataTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		/// <summary>
		/// The single shared instance, created by the first Register method to run and returned by
		/// Meta().
		/// </summary>
		static private SalesRowDataTombstonesMetadata meta;
		/// <summary>
		/// Maps a provider name to the delegate that builds that provider's map. A repeated name
		/// would make Dictionary.Add throw during type initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// The int is never read. The initializer runs the registration during static
		/// initialization, and as the first field it is the one that creates mapDelegates and meta.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();

		private static int RegisterDelegateSQLAZURE()
		{
			// Holding the type lock makes the null checks and the creation of the shared statics
			// happen together.
			lock (typeof(SalesRowDataTombstonesMetadata))
			{
				if (mapDelegates == null)
					mapDelegates = new Dictionary<string, MapToMeta>();
		
				if (meta == null)
					meta = new SalesRowDataTombstonesMetadata();

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Invoked immediately so the SQLAZURE map is cached before any lookup. The return
				// value is ignored.
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
	
		/// <summary>
		/// The cache is filled on the first call and reused afterwards. The check is on mapName and
		/// the store is on "SQLAZURE", which line up because callers pass that name.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Type maps are keyed by property name, so "Id" here corresponds to column "ID".
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				// The table name keeps its underscore and lower-case suffix, unlike the class
				// name.
				meta.Source = "SalesRowData_tombstones";
				meta.Destination = "SalesRowData_tombstones";
				
				meta.spInsert = "proc_SalesRowData_tombstonesInsert";				
				meta.spUpdate = "proc_SalesRowData_tombstonesUpdate";		
				meta.spDelete = "proc_SalesRowData_tombstonesDelete";
				meta.spLoadAll = "proc_SalesRowData_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesRowData_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		/// <summary>
		/// Only the Register methods call this, so one instance exists per type.
		/// </summary>
		protected SalesRowDataTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
		
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SalesRowDataTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			// Stored as given. HasDefault tells the runtime that the database can supply ID when
			// the entity leaves it unset.
			c.Default = @"(newid())";
			m_columns.Add(c);				
			// DeletedPK is a plain nullable Guid and not part of the key.
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SalesRowDataTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SalesRowDataTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);				

		}
		#endregion

		/// <summary>
		/// Reading meta makes the static initializers run first, so this returns the registered
		/// instance.
		/// </summary>
		static public SalesRowDataTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true, so the runtime asks GetProviderMetadata for the map of the provider in use.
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
			/// These are the database column names; only ID differs from its property name Id.
			/// </summary>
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
	
		#region Reserved
		/// <summary>
		/// Finds the delegate by provider name and returns the map it yields, which is cached after
		/// the first build. An unregistered name throws KeyNotFoundException from the Dictionary
		/// indexer before the null check.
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
		/// Second registration. It reuses the existing instance and dictionary and adds only the
		/// esDefault entry.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(SalesRowDataTombstonesMetadata))
			{
				if (mapDelegates == null)
					mapDelegates = new Dictionary<string, MapToMeta>();
		
				if (meta == null)
					meta = new SalesRowDataTombstonesMetadata();

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		

		/// <summary>
		/// Same type names and procedures as SQLAZURE, cached under "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.Source = "SalesRowData_tombstones";
				meta.Destination = "SalesRowData_tombstones";
				
				meta.spInsert = "proc_SalesRowData_tombstonesInsert";				
				meta.spUpdate = "proc_SalesRowData_tombstonesUpdate";		
				meta.spDelete = "proc_SalesRowData_tombstonesDelete";
				meta.spLoadAll = "proc_SalesRowData_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesRowData_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		/// <summary>
		/// Third registration; it adds the SQLITE entry.
		/// </summary>
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(SalesRowDataTombstonesMetadata))
			{
				if (mapDelegates == null)
					mapDelegates = new Dictionary<string, MapToMeta>();
		
				if (meta == null)
					meta = new SalesRowDataTombstonesMetadata();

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
				// SQLite uses "guid" for both Guid columns, while the datetime mapping matches the
				// SQL Server-style maps.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.Source = "SalesRowData_tombstones";
				meta.Destination = "SalesRowData_tombstones";
				
				meta.spInsert = "proc_SalesRowData_tombstonesInsert";				
				meta.spUpdate = "proc_SalesRowData_tombstonesUpdate";		
				meta.spDelete = "proc_SalesRowData_tombstonesDelete";
				meta.spLoadAll = "proc_SalesRowData_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesRowData_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		/// <summary>
		/// Last registration. After it, lookups succeed for exactly the four names registered in
		/// this class.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(SalesRowDataTombstonesMetadata))
			{
				if (mapDelegates == null)
					mapDelegates = new Dictionary<string, MapToMeta>();
		
				if (meta == null)
					meta = new SalesRowDataTombstonesMetadata();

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
				// VistaDB type names use mixed case (UniqueIdentifier, DateTime).
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				meta.Source = "SalesRowData_tombstones";
				meta.Destination = "SalesRowData_tombstones";
				
				meta.spInsert = "proc_SalesRowData_tombstonesInsert";				
				meta.spUpdate = "proc_SalesRowData_tombstonesUpdate";		
				meta.spDelete = "proc_SalesRowData_tombstonesDelete";
				meta.spLoadAll = "proc_SalesRowData_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesRowData_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
	}
}
