/*
 * Supplies EntitySpaces with the layout of the NamedPaths_tombstones table: a Guid primary key ID
 * with a (newid()) default, a nullable Guid DeletedPK and a nullable DeletedDate, plus
 * per-provider type names, table name and stored procedure names. Static initializers call the
 * four registration methods in declaration order. The first one creates the shared delegate
 * dictionary and the single instance, and each one adds its provider's builder and calls it once
 * to cache that provider's map. GetProviderMetadata then resolves a provider name to its builder,
 * and Meta() returns the instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'NamedPaths_tombstones' table
	/// </summary>

	[Serializable]
	public class NamedPathsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Standard Members
		
		/// <summary>
		/// The single shared instance; the first registration to run, RegisterDelegateSQLAZURE,
		/// creates it.
		/// </summary>
		private static NamedPathsTombstonesMetadata meta;
		/// <summary>
		/// Maps a provider name to its map-building delegate; after type initialization the keys
		/// are SQLAZURE, esDefault, SQLITE and VISTADB.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Always 0; each initializer exists only to run a registration during type initialization,
		/// and these run in textual order.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int _VISTADB = RegisterDelegateVISTADB();
		
		#region Method RegisterDelegateSQLAZURE()
		
		/// <summary>
		/// The type lock guards the create-if-null steps for the shared state. Dictionary.Add
		/// throws on a repeated key, so each registration may run only once.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(NamedPathsTombstonesMetadata))
			{
				if (NamedPathsTombstonesMetadata.mapDelegates == null)
				{
					NamedPathsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (NamedPathsTombstonesMetadata.meta == null)
				{
					NamedPathsTombstonesMetadata.meta = new NamedPathsTombstonesMetadata();
				}

				// The delegate is bound to the shared instance, so the map it builds is cached in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// The result is discarded; the call only fills the cache.
				mapMethod("SQLAZURE");
			}

			return 0;
		}	
			
		/// <summary>
		/// Builds the map on the first call and returns the cached one after that. The check uses
		/// mapName but the store and lookup use SQLAZURE; these agree because both callers pass
		/// SQLAZURE.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static field meta; it is the provider map, not a class
				// instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Type maps are keyed by property name (Id, not column ID) and pair the SQL type
				// with the CLR type name.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", typeof(System.Guid).FullName));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", typeof(System.Guid).FullName));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", typeof(System.DateTime).FullName));			
				meta.Source = "NamedPaths_tombstones";
				meta.Destination = "NamedPaths_tombstones";
				
				meta.spInsert = "proc_NamedPaths_tombstonesInsert";				
				meta.spUpdate = "proc_NamedPaths_tombstonesUpdate";		
				meta.spDelete = "proc_NamedPaths_tombstonesDelete";
				meta.spLoadAll = "proc_NamedPaths_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_NamedPaths_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		#endregion	
		
		/// <summary>
		/// Protected, so instances come from the registrations here; builds the columns with
		/// ordinals 0 to 2.
		/// </summary>
		protected NamedPathsTombstonesMetadata()
		{
			// { ID, DeletedPK, DeletedDate }
			m_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();
			EntitySpaces.Interfaces.esColumnMetadata c;
			
			// The sole primary key column, marked as having the database default (newid()).
			c = new EntitySpaces.Interfaces.esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add( c );
			
			c = new EntitySpaces.Interfaces.esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.IsNullable = true;
			m_columns.Add( c );
			
			c = new EntitySpaces.Interfaces.esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.IsNullable = true;
			m_columns.Add( c );
			
		}	
			
		#region Method Meta()

		/// <summary>
		/// Reading meta first completes type initialization, so the registrations have already
		/// created the instance.
		/// </summary>
		static public NamedPathsTombstonesMetadata Meta()
		{
			return meta;
		}
		
		#endregion
		
		#region Default ( Collection Load Method ) Method RegisterDelegateesDefault()
		
		/// <summary>
		/// Runs second: the dictionary and instance already exist, so only the esDefault entry is
		/// added and cached.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(NamedPathsTombstonesMetadata))
			{
				if (NamedPathsTombstonesMetadata.mapDelegates == null)
				{
					NamedPathsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (NamedPathsTombstonesMetadata.meta == null)
				{
					NamedPathsTombstonesMetadata.meta = new NamedPathsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}	
			
		/// <summary>
		/// Uses the same names as the SQLAZURE map, cached under esDefault.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", typeof(System.Guid).FullName));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", typeof(System.Guid).FullName));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", typeof(System.DateTime).FullName));			
				meta.Source = "NamedPaths_tombstones";
				meta.Destination = "NamedPaths_tombstones";
				
				meta.spInsert = "proc_NamedPaths_tombstonesInsert";				
				meta.spUpdate = "proc_NamedPaths_tombstonesUpdate";		
				meta.spDelete = "proc_NamedPaths_tombstonesDelete";
				meta.spLoadAll = "proc_NamedPaths_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_NamedPaths_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion	
		
		#region Method RegisterDelegateSQLITE()
		
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(NamedPathsTombstonesMetadata))
			{
				if (NamedPathsTombstonesMetadata.mapDelegates == null)
				{
					NamedPathsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (NamedPathsTombstonesMetadata.meta == null)
				{
					NamedPathsTombstonesMetadata.meta = new NamedPathsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}

			return 0;
		}	
			
		/// <summary>
		/// Differs from the SQLAZURE map only in the type name guid for both Guid columns.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("guid", typeof(System.Guid).FullName));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", typeof(System.Guid).FullName));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", typeof(System.DateTime).FullName));			
				meta.Source = "NamedPaths_tombstones";
				meta.Destination = "NamedPaths_tombstones";
				
				meta.spInsert = "proc_NamedPaths_tombstonesInsert";				
				meta.spUpdate = "proc_NamedPaths_tombstonesUpdate";		
				meta.spDelete = "proc_NamedPaths_tombstonesDelete";
				meta.spLoadAll = "proc_NamedPaths_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_NamedPaths_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		#endregion	
		
		#region Method RegisterDelegateVISTADB()
		
		/// <summary>
		/// Runs last; after it, all four provider entries exist.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(NamedPathsTombstonesMetadata))
			{
				if (NamedPathsTombstonesMetadata.mapDelegates == null)
				{
					NamedPathsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (NamedPathsTombstonesMetadata.meta == null)
				{
					NamedPathsTombstonesMetadata.meta = new NamedPathsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

			return 0;
		}	
			
		/// <summary>
		/// Uses the capitalized type names UniqueIdentifier and DateTime; table and procedure names
		/// match the other maps.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", typeof(System.Guid).FullName));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", typeof(System.Guid).FullName));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", typeof(System.DateTime).FullName));			
				meta.Source = "NamedPaths_tombstones";
				meta.Destination = "NamedPaths_tombstones";
				
				meta.spInsert = "proc_NamedPaths_tombstonesInsert";				
				meta.spUpdate = "proc_NamedPaths_tombstonesUpdate";		
				meta.spDelete = "proc_NamedPaths_tombstonesDelete";
				meta.spLoadAll = "proc_NamedPaths_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_NamedPaths_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Built once by the constructor, in the order ID, DeletedPK, DeletedDate.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		/// <summary>
		/// Indexing throws KeyNotFoundException for an unregistered name such as ORACLE before the
		/// null check is reached. No registration stores a null delegate. Otherwise the builder
		/// returns the cached map.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}
			else
			{
				return null;
			}
		}
		#endregion
		
		#region Properties
		
			
		/// <summary>
		/// These are the keys of the type maps; they match ColumnNames except for Id against the
		/// column ID.
		/// </summary>
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion
		
		#region ColumnNames
		
		/// <summary>
		/// The names passed to the column metadata in the constructor.
		/// </summary>
		public class ColumnNames
		{
            public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion
		
	}
}
