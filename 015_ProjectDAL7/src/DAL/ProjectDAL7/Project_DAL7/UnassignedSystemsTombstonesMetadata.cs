/*
 * Describes the UnassignedSystems_tombstones table to EntitySpaces: an ID key column, a deleted
 * key and a deletion time, plus one provider map per database kind. When the type is first used,
 * four static initializers run in field order. Each one locks the type, creates the shared
 * delegate dictionary and the single metadata instance if they are still missing, registers one
 * delegate under its provider name, and calls it once. As a result every provider map is built and
 * cached before anyone asks for it. GetProviderMetadata later looks up a delegate by name and
 * returns that cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Marked serializable; the column collection, data ID and provider map cache it fills all live
	/// in the esMetadata base.
	/// </summary>
	[Serializable]
	public class UnassignedSystemsTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Single shared instance, created by whichever registration method runs first (SQLAZURE,
		/// given field order) and then reused by the other three.
		/// </summary>
		private static UnassignedSystemsTombstonesMetadata meta;
		/// <summary>
		/// Maps a provider name to its delegate. Dictionary.Add throws on a repeated key, and each
		/// name is added once, from its own static initializer.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// These run top to bottom during type initialization, while meta and mapDelegates still
		/// start as null; each returns 0, and the calls matter only for their side effects.
		/// </summary>
		static int _SQLAZURE = RegisterDelegateSQLAZURE();
		static int _esDefault = RegisterDelegateesDefault();
		static int _SQLITE = RegisterDelegateSQLITE();
		static int _VISTADB = RegisterDelegateVISTADB();

		#region StaticMethods

		/// <summary>
		/// Locks on the Type object so that creating the dictionary and instance and the Add cannot
		/// interleave with another registration.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(UnassignedSystemsTombstonesMetadata))
			{
				if (UnassignedSystemsTombstonesMetadata.mapDelegates == null)
				{
					UnassignedSystemsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (UnassignedSystemsTombstonesMetadata.meta == null)
				{
					UnassignedSystemsTombstonesMetadata.meta = new UnassignedSystemsTombstonesMetadata();
				}

				// Binds the delegate to the singleton's instance method, so every later call fills
				// and reads that one object's provider map cache.
				MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapDelegate);
				// Invoking it immediately builds and caches the SQLAZURE map now rather than at
				// the first lookup.
				mapDelegate("SQLAZURE");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map only when the cache lacks it; otherwise it returns the cached object, so
		/// repeated calls hand back the same instance.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Type maps are keyed by property name, so the key column appears as Id here while
				// its column name is ID.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));



				// Source and Destination name the same table, so reads and writes target one
				// table.
				meta.Source = "UnassignedSystems_tombstones";
				meta.Destination = "UnassignedSystems_tombstones";
				
				// One stored procedure name per operation: insert, update, delete, load all, and
				// load by primary key.
				meta.spInsert = "proc_UnassignedSystems_tombstonesInsert";				
				meta.spUpdate = "proc_UnassignedSystems_tombstonesUpdate";		
				meta.spDelete = "proc_UnassignedSystems_tombstonesDelete";
				meta.spLoadAll = "proc_UnassignedSystems_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedSystems_tombstonesLoadByPrimaryKey";

				// Stored under the literal provider key; the presence check above uses mapName,
				// which equals this key when reached through the registered delegate.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		#endregion

		/// <summary>
		/// Protected, so instances come from the registration methods. Lists the columns at
		/// ordinals 0 to 2, whose names the type maps and name constants repeat.
		/// </summary>
		protected UnassignedSystemsTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// ID is the only primary key column; HasDefault with newid() records that the database
			// supplies its value.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = "(newid())";
			m_columns.Add(c);

			// DeletedPK and DeletedDate are both marked nullable.
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.IsNullable = true;
			m_columns.Add(c);
		}

		/// <summary>
		/// Returns the instance created during type initialization; every call returns that same
		/// object.
		/// </summary>
		static public UnassignedSystemsTombstonesMetadata Meta()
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
		/// The collection built once in the constructor, in ordinal order.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names. Id here is the column ID, while PropertyNames.Id below keeps the
		/// casing Id.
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
		/// Resolves mapName to its delegate and runs it, which returns the map already cached at
		/// registration.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for any name other than SQLAZURE,
			// esDefault, SQLITE or VISTADB.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault

		/// <summary>
		/// Same steps as the SQLAZURE registration, for the esDefault key. It runs second, so meta
		/// and the dictionary already exist.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(UnassignedSystemsTombstonesMetadata))
			{
				if (UnassignedSystemsTombstonesMetadata.mapDelegates == null)
				{
					UnassignedSystemsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (UnassignedSystemsTombstonesMetadata.meta == null)
				{
					UnassignedSystemsTombstonesMetadata.meta = new UnassignedSystemsTombstonesMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Same table, procedures and type names as SQLAZURE; only the cache key differs.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));



				meta.Source = "UnassignedSystems_tombstones";
				meta.Destination = "UnassignedSystems_tombstones";
				
				meta.spInsert = "proc_UnassignedSystems_tombstonesInsert";				
				meta.spUpdate = "proc_UnassignedSystems_tombstonesUpdate";		
				meta.spDelete = "proc_UnassignedSystems_tombstonesDelete";
				meta.spLoadAll = "proc_UnassignedSystems_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedSystems_tombstonesLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion 
		
		#region MAP SQLITE

		/// <summary>
		/// Third registration, adding and priming the SQLITE map.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(UnassignedSystemsTombstonesMetadata))
			{
				if (UnassignedSystemsTombstonesMetadata.mapDelegates == null)
				{
					UnassignedSystemsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (UnassignedSystemsTombstonesMetadata.meta == null)
				{
					UnassignedSystemsTombstonesMetadata.meta = new UnassignedSystemsTombstonesMetadata();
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
				// SQLITE uses the type name guid for both Guid columns, where the other maps use
				// uniqueidentifier.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));



				meta.Source = "UnassignedSystems_tombstones";
				meta.Destination = "UnassignedSystems_tombstones";
				
				meta.spInsert = "proc_UnassignedSystems_tombstonesInsert";				
				meta.spUpdate = "proc_UnassignedSystems_tombstonesUpdate";		
				meta.spDelete = "proc_UnassignedSystems_tombstonesDelete";
				meta.spLoadAll = "proc_UnassignedSystems_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedSystems_tombstonesLoadByPrimaryKey";

				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		#endregion 
		
		#region MAP VISTADB

		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(UnassignedSystemsTombstonesMetadata))
			{
				if (UnassignedSystemsTombstonesMetadata.mapDelegates == null)
				{
					UnassignedSystemsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (UnassignedSystemsTombstonesMetadata.meta == null)
				{
					UnassignedSystemsTombstonesMetadata.meta = new UnassignedSystemsTombstonesMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Same shape as the other maps, but the type names are written UniqueIdentifier and
		/// DateTime.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));



				meta.Source = "UnassignedSystems_tombstones";
				meta.Destination = "UnassignedSystems_tombstones";
				
				meta.spInsert = "proc_UnassignedSystems_tombstonesInsert";				
				meta.spUpdate = "proc_UnassignedSystems_tombstonesUpdate";		
				meta.spDelete = "proc_UnassignedSystems_tombstonesDelete";
				meta.spLoadAll = "proc_UnassignedSystems_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedSystems_tombstonesLoadByPrimaryKey";

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			// Returns the VISTADB map cached on the singleton; it is the last of the four
			// registrations to run.
			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion
		
	}
}
