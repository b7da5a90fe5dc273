/*
 * Describes the Users_tombstones table to EntitySpaces: a Guid key with a database default, a
 * nullable Guid and a nullable date. It also gives, for each of four provider maps, the database
 * type names, the table name and the stored procedure names. When the type is first initialized,
 * the four static fields at the end run in order. Each registers a map delegate under its provider
 * key and calls it once, which creates the single shared instance and builds and caches that
 * provider's metadata. Afterwards Meta() hands out that instance, and GetProviderMetadata finds a
 * delegate by map name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class UsersTombstonesMetadata : esMetadata, IMetadata
	{
		#region StaticMetadata
		/// <summary>
		/// The one shared instance, created by whichever Register method runs first and returned by
		/// Meta().
		/// </summary>
		private static UsersTombstonesMetadata meta;
		
		/// <summary>
		/// Entity property names; they match ColumnNames except Id, whose database column is "ID".
		/// </summary>
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";

		}
			
		public class ColumnNames
		{
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";

		}
		#endregion	

		/// <summary>
		/// Maps a provider key to the delegate that builds its metadata; filled during type
		/// initialization and read by GetProviderMetadata.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		#region MapDelegates
		
		/// <summary>
		/// Static fields without initializers start null, so the dictionary and the shared instance
		/// are created here on demand. The delegate is called once right away so the map is built
		/// at load time, and the int return value exists only so this can initialize a static
		/// field. Dictionary.Add throws if the key is already present, so each provider key can be
		/// registered only once.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			// Holds the type lock so that creating the dictionary and the shared instance and
			// adding the delegate happen as one step.
			lock (typeof(UsersTombstonesMetadata))
			{
				if(UsersTombstonesMetadata.mapDelegates == null)
				{
					UsersTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if(UsersTombstonesMetadata.meta == null)
				{
					UsersTombstonesMetadata.meta = new UsersTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(UsersTombstonesMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}

			return 0;
		}	
					
		/// <summary>
		/// Builds the map on the first call and stores it in m_providerMetadataMaps; later calls
		/// find it and return the same object. Both shown callers pass "SQLAZURE", so the key
		/// checked and the key stored are the same.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			// Each entry pairs a property with its database type name and its CLR type; SQL Azure
			// uses uniqueidentifier for both Guid columns.
			meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

        // Reads come from and writes go to the same table.
        meta.Source = "Users_tombstones";
        meta.Destination = "Users_tombstones";
		
		// These procedure names are the same in all four maps.
		meta.spInsert = "proc_Users_tombstonesInsert";
        meta.spUpdate = "proc_Users_tombstonesUpdate";
        meta.spDelete = "proc_Users_tombstonesDelete";
		meta.spLoadAll = "proc_Users_tombstonesLoadAll";
		meta.spLoadByPrimaryKey = "proc_Users_tombstonesLoadByPrimaryKey";
                
                this.m_providerMetadataMaps["SQLAZURE"] = meta;
            }

            return this.m_providerMetadataMaps["SQLAZURE"];
		}
        
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(UsersTombstonesMetadata))
			{
				if(UsersTombstonesMetadata.mapDelegates == null)
				{
					UsersTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if(UsersTombstonesMetadata.meta == null)
				{
					UsersTombstonesMetadata.meta = new UsersTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(UsersTombstonesMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}	
					
		/// <summary>
		/// The default map uses the same type names as the SQL Azure map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

        meta.Source = "Users_tombstones";
        meta.Destination = "Users_tombstones";
		
		meta.spInsert = "proc_Users_tombstonesInsert";
        meta.spUpdate = "proc_Users_tombstonesUpdate";
        meta.spDelete = "proc_Users_tombstonesDelete";
		meta.spLoadAll = "proc_Users_tombstonesLoadAll";
		meta.spLoadByPrimaryKey = "proc_Users_tombstonesLoadByPrimaryKey";
                
                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
		}
        
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(UsersTombstonesMetadata))
			{
				if(UsersTombstonesMetadata.mapDelegates == null)
				{
					UsersTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if(UsersTombstonesMetadata.meta == null)
				{
					UsersTombstonesMetadata.meta = new UsersTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(UsersTombstonesMetadata.meta.SQLITE);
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

			// SQLite is the only map that names the Guid type "guid".
			meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
			meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
			meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

        meta.Source = "Users_tombstones";
        meta.Destination = "Users_tombstones";
		
		meta.spInsert = "proc_Users_tombstonesInsert";
        meta.spUpdate = "proc_Users_tombstonesUpdate";
        meta.spDelete = "proc_Users_tombstonesDelete";
		meta.spLoadAll = "proc_Users_tombstonesLoadAll";
		meta.spLoadByPrimaryKey = "proc_Users_tombstonesLoadByPrimaryKey";
                
                this.m_providerMetadataMaps["SQLITE"] = meta;
            }

            return this.m_providerMetadataMaps["SQLITE"];
		}
        
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(UsersTombstonesMetadata))
			{
				if(UsersTombstonesMetadata.mapDelegates == null)
				{
					UsersTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if(UsersTombstonesMetadata.meta == null)
				{
					UsersTombstonesMetadata.meta = new UsersTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(UsersTombstonesMetadata.meta.VISTADB);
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

			// VistaDB type names are written in mixed case, unlike the other maps.
			meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));

        meta.Source = "Users_tombstones";
        meta.Destination = "Users_tombstones";
		
		meta.spInsert = "proc_Users_tombstonesInsert";
        meta.spUpdate = "proc_Users_tombstonesUpdate";
        meta.spDelete = "proc_Users_tombstonesDelete";
		meta.spLoadAll = "proc_Users_tombstonesLoadAll";
		meta.spLoadByPrimaryKey = "proc_Users_tombstonesLoadByPrimaryKey";
                
                this.m_providerMetadataMaps["VISTADB"] = meta;
            }

            return this.m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// Only reached through the Register methods, and only once, because each checks whether
		/// meta is null. The ordinals 0 to 2 fix the order of the columns.
		/// </summary>
		protected UsersTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();			
			esColumnMetadata c;	
		
			
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			
				c.PropertyName = UsersTombstonesMetadata.PropertyNames.Id;
		
			// The Guid key is the only primary key column, and the database supplies newid() as
			// its default.
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			
				c.PropertyName = UsersTombstonesMetadata.PropertyNames.DeletedPK;
		
			// DeletedPK and DeletedDate may be null, unlike the key.
			c.IsNullable = true;
			m_columns.Add(c);
			
			
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			
				c.PropertyName = UsersTombstonesMetadata.PropertyNames.DeletedDate;
		
			c.IsNullable = true;
			m_columns.Add(c);
			
		}
		
		/// <summary>
		/// Reading the static field triggers type initialization first, so this returns the
		/// instance built during registration rather than null.
		/// </summary>
		static public UsersTombstonesMetadata Meta()
		{
			return UsersTombstonesMetadata.meta;
		}	
		
		
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
			
	    /// <summary>
	    /// For example, "SQLITE" finds the SQLITE delegate, which returns its cached map. A name
	    /// that is not one of the four keys makes the dictionary indexer throw
	    /// KeyNotFoundException; the null branch only covers a stored null delegate.
	    /// </summary>
	    public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		/// <summary>
		/// Static initializers run in text order, so the SQLAZURE registration creates the
		/// dictionary and the shared instance and the other three reuse them; every field just
		/// holds 0.
		/// </summary>
		static private int _SQLAZURE = UsersTombstonesMetadata.RegisterDelegateSQLAZURE();
		static private int _esDefault = UsersTombstonesMetadata.RegisterDelegateesDefault();
		static private int _SQLITE = UsersTombstonesMetadata.RegisterDelegateSQLITE();
		static private int _VISTADB = UsersTombstonesMetadata.RegisterDelegateVISTADB();
	}
}
