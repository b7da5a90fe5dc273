/*
 * Gives EntitySpaces the metadata for the Users table: seven columns keyed by UserGUID, and one
 * provider map per database kind. Each map names the table, its stored procedures and each
 * column's native type. Type initialization runs the four registration methods in field order. The
 * first creates the shared delegate dictionary and the one UsersMetadata instance; each then adds
 * its delegate under its provider name and invokes it, so its map is cached on that instance.
 * GetProviderMetadata then resolves a provider name to its delegate and returns the cached map,
 * and Meta() hands out the shared instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Marked serializable; column data, data ID and the provider map cache are held in the
	/// esMetadata base fields this class fills.
	/// </summary>
	[Serializable]
	public class UsersMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The one UsersMetadata object, created inside the first registration to run and shared by
		/// all four delegates.
		/// </summary>
		private static UsersMetadata meta;
		/// <summary>
		/// Provider name to delegate. Each name is added exactly once, because a second Add with
		/// the same key would throw.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Field initializers run in this order during type initialization; the 0 each returns is
		/// stored but the registration side effects are what count.
		/// </summary>
		static int _SQLAZURE = RegisterDelegateSQLAZURE();
		static int _esDefault = RegisterDelegateesDefault();
		static int _SQLITE = RegisterDelegateSQLITE();
		static int _VISTADB = RegisterDelegateVISTADB();

		#region StaticMethods

		/// <summary>
		/// Locks on the Type object while it lazily creates shared state and registers the SQLAZURE
		/// delegate.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(UsersMetadata))
			{
				if (UsersMetadata.mapDelegates == null)
				{
					UsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (UsersMetadata.meta == null)
				{
					UsersMetadata.meta = new UsersMetadata();
				}

				// The delegate targets the singleton's instance method, so the map it builds lands
				// in that object's cache.
				MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapDelegate);
				// Invoking it once here means the SQLAZURE map already exists before any lookup.
				mapDelegate("SQLAZURE");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map on the first call and returns the cached one afterwards, so callers share
		/// one object per provider.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Type maps are keyed by property name; here every property name equals its column
				// name.
				meta.AddTypeMap("UserGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("UserName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Password", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("GroupID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));



				// Reads and writes both target the Users table.
				meta.Source = "Users";
				meta.Destination = "Users";
				
				// Stored procedure names for insert, update, delete, load all and load by primary
				// key.
				meta.spInsert = "proc_UsersInsert";				
				meta.spUpdate = "proc_UsersUpdate";		
				meta.spDelete = "proc_UsersDelete";
				meta.spLoadAll = "proc_UsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_UsersLoadByPrimaryKey";

				// Cached under the literal key, which equals mapName when called through the
				// registered delegate.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		#endregion

		/// <summary>
		/// Protected, so the registration methods create the only instance. Adds seven columns at
		/// ordinals 0 to 6.
		/// </summary>
		protected UsersMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// UserGUID is the only primary key column, and the recorded default newid() means the
			// database generates it.
			c = new esColumnMetadata("UserGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "UserGUID";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = "(newid())";
			m_columns.Add(c);

			c = new esColumnMetadata("UserName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "UserName";
			// UserName and Password allow up to 50 characters and are nullable.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("Password", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "Password";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// GroupID, CreatedOn, ModifiedOn and RepGUID are all nullable; none has a recorded
			// default.
			c = new esColumnMetadata("GroupID", 3, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "GroupID";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("CreatedOn", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ModifiedOn", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RepGUID", 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.IsNullable = true;
			m_columns.Add(c);
		}

		/// <summary>
		/// Returns the instance built during type initialization, the same object on every call.
		/// </summary>
		static public UsersMetadata Meta()
		{
			return meta;
		}	

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// The column collection filled by the constructor, in ordinal order.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Column names; for Users every entry equals its property name in PropertyNames below.
		/// </summary>
		public class ColumnNames
		{ 
            public const string UserGUID = "UserGUID";
            public const string UserName = "UserName";
            public const string Password = "Password";
            public const string GroupID = "GroupID";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string UserGUID = "UserGUID";
            public const string UserName = "UserName";
            public const string Password = "Password";
            public const string GroupID = "GroupID";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		/// <summary>
		/// Resolves mapName to its delegate and runs it, returning the map cached at registration.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unregistered name makes the Dictionary indexer throw KeyNotFoundException.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault

		/// <summary>
		/// Second registration, for esDefault. It finds meta and the dictionary already created by
		/// the SQLAZURE one.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(UsersMetadata))
			{
				if (UsersMetadata.mapDelegates == null)
				{
					UsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (UsersMetadata.meta == null)
				{
					UsersMetadata.meta = new UsersMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Same table, procedures and native types as SQLAZURE, cached under esDefault.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("UserGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("UserName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Password", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("GroupID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));



				meta.Source = "Users";
				meta.Destination = "Users";
				
				meta.spInsert = "proc_UsersInsert";				
				meta.spUpdate = "proc_UsersUpdate";		
				meta.spDelete = "proc_UsersDelete";
				meta.spLoadAll = "proc_UsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_UsersLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion 
		
		#region MAP SQLITE

		/// <summary>
		/// Third registration; adds and primes the SQLITE map.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(UsersMetadata))
			{
				if (UsersMetadata.mapDelegates == null)
				{
					UsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (UsersMetadata.meta == null)
				{
					UsersMetadata.meta = new UsersMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapDelegate);
				mapDelegate("SQLITE");
			}
			return 0;
		}

		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// SQLITE maps the three Guid columns to guid but keeps nvarchar and datetime for
				// the rest.
				meta.AddTypeMap("UserGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("UserName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Password", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("GroupID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));



				meta.Source = "Users";
				meta.Destination = "Users";
				
				meta.spInsert = "proc_UsersInsert";				
				meta.spUpdate = "proc_UsersUpdate";		
				meta.spDelete = "proc_UsersDelete";
				meta.spLoadAll = "proc_UsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_UsersLoadByPrimaryKey";

				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		#endregion 
		
		#region MAP VISTADB

		/// <summary>
		/// Last registration, for VISTADB; by now the other three keys are already in the
		/// dictionary.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(UsersMetadata))
			{
				if (UsersMetadata.mapDelegates == null)
				{
					UsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (UsersMetadata.meta == null)
				{
					UsersMetadata.meta = new UsersMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}

		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// VISTADB writes the type names as UniqueIdentifier, NVarChar and DateTime.
				meta.AddTypeMap("UserGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("UserName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Password", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("GroupID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));



				meta.Source = "Users";
				meta.Destination = "Users";
				
				meta.spInsert = "proc_UsersInsert";				
				meta.spUpdate = "proc_UsersUpdate";		
				meta.spDelete = "proc_UsersDelete";
				meta.spLoadAll = "proc_UsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_UsersLoadByPrimaryKey";

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			// Returns the VISTADB map held in the singleton's cache.
			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion
		
	}
}
