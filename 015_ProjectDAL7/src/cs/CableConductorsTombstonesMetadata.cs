/*
 * Describes the cable conductors tombstones table for the EntitySpaces framework: three columns (a
 * Guid key, a deleted Guid and a deletion time) and, for each database provider, each property's
 * native type, the table name and the stored procedure names. Static field initializers create one
 * shared instance. In textual order they register one delegate per provider name into a shared
 * dictionary and call each once, so every map is built and cached up front. Callers get the
 * instance through Meta and ask GetProviderMetadata for a provider's map by name.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class CableConductorsTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton created by whichever registration initializer runs first; Meta returns it.
		/// </summary>
		private static CableConductorsTombstonesMetadata meta;
		
		/// <summary>
		/// Maps a provider name to the delegate that builds its map; only the four static
		/// initializers fill it, with keys esDefault, SQLITE, VISTADB and SQLAZURE.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Protected, so instances come only from the registration methods; the column ordinals 0
		/// to 2 set the column order.
		/// </summary>
		protected CableConductorsTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;

			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			// The property name "Id" differs from the column name "ID", and the provider type maps
			// below are keyed by property name.
			c.PropertyName = CableConductorsTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			// The database generates the key via newid() when no value is supplied.
			c.HasDefault = true;
			c.Default = "(newid())";
			m_columns.Add(c);
				
			// Both tombstone columns are nullable, unlike the key.
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CableConductorsTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CableConductorsTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Non-null once the static initializers have run, which the runtime does before this body
		/// executes.
		/// </summary>
		public static CableConductorsTombstonesMetadata Meta()
		{
			return meta;
		}	

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Constant true, so a provider-specific map is chosen by name through GetProviderMetadata.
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
		/// <summary>
		/// Database column names; only Id differs in case from PropertyNames.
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
		/// Returns the cached map for one of the four registered provider names.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The indexer throws KeyNotFoundException for any name that was not registered, so an
			// unknown provider fails here instead of returning null.
			MapToMeta mapMethod = mapDelegates[mapName];

			// The registration methods always store a non-null delegate, so the null branch
			// applies only if a null value were stored.
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Builds the map on the first call and returns the cached one afterwards. The check uses
		/// mapName while the store uses the literal "esDefault"; they agree because this delegate
		/// is registered and looked up only under that name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Type maps are keyed by property name and pair the native column type with its
				// .NET type.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				// The same table serves reads (Source) and writes (Destination).
				meta.Source = "CableConductors_tombstones";
				meta.Destination = "CableConductors_tombstones";
				
				// Procedure names are the same in all four provider maps; only the native type
				// names differ.
				meta.spInsert = "proc_CableConductors_tombstonesInsert";				
				meta.spUpdate = "proc_CableConductors_tombstonesUpdate";		
				meta.spDelete = "proc_CableConductors_tombstonesDelete";
				meta.spLoadAll = "proc_CableConductors_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableConductors_tombstonesLoadByPrimaryKey";
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		#region MAP SQLITE
		
		/// <summary>
		/// Same caching pattern as esDefault, stored under "SQLITE".
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Guid columns use the native type name "guid" here instead of "uniqueidentifier".
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));			
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));			
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.Source = "CableConductors_tombstones";
				meta.Destination = "CableConductors_tombstones";
				
				meta.spInsert = "proc_CableConductors_tombstonesInsert";				
				meta.spUpdate = "proc_CableConductors_tombstonesUpdate";		
				meta.spDelete = "proc_CableConductors_tombstonesDelete";
				meta.spLoadAll = "proc_CableConductors_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableConductors_tombstonesLoadByPrimaryKey";
				
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLITE"];
		}
		#endregion

		#region MAP VISTADB
		
		/// <summary>
		/// Same pattern stored under "VISTADB"; its type names differ from esDefault only in
		/// capitalization.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				meta.Source = "CableConductors_tombstones";
				meta.Destination = "CableConductors_tombstones";
				
				meta.spInsert = "proc_CableConductors_tombstonesInsert";				
				meta.spUpdate = "proc_CableConductors_tombstonesUpdate";		
				meta.spDelete = "proc_CableConductors_tombstonesDelete";
				meta.spLoadAll = "proc_CableConductors_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableConductors_tombstonesLoadByPrimaryKey";
				
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion

		#region MAP SQLAZURE
		
		/// <summary>
		/// Content matches esDefault, stored under "SQLAZURE".
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.Source = "CableConductors_tombstones";
				meta.Destination = "CableConductors_tombstones";
				
				meta.spInsert = "proc_CableConductors_tombstonesInsert";				
				meta.spUpdate = "proc_CableConductors_tombstonesUpdate";		
				meta.spDelete = "proc_CableConductors_tombstonesDelete";
				meta.spLoadAll = "proc_CableConductors_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableConductors_tombstonesLoadByPrimaryKey";
				
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion
		
		/// <summary>
		/// Runs as a static field initializer. The null checks let whichever registration runs
		/// first create the dictionary and the singleton, and the later ones reuse them.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(CableConductorsTombstonesMetadata))
			{
				if(CableConductorsTombstonesMetadata.mapDelegates == null)
				{
					CableConductorsTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if(CableConductorsTombstonesMetadata.meta == null)
				{
					CableConductorsTombstonesMetadata.meta = new CableConductorsTombstonesMetadata();
				}
				
				// Binds the delegate to the singleton instance, so the built map is cached in that
				// instance.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key; each name is added once because this
				// runs only during type initialization.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate at once builds and caches the map, so later lookups only
				// read it.
				mapMethod("esDefault");
			}
			return 0;
		}		
			
		/// <summary>
		/// The returned 0 exists only to give the field a value. The assignment runs the
		/// registration during static initialization, in declaration order after meta and
		/// mapDelegates.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(CableConductorsTombstonesMetadata))
			{
				if(CableConductorsTombstonesMetadata.mapDelegates == null)
				{
					CableConductorsTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if(CableConductorsTombstonesMetadata.meta == null)
				{
					CableConductorsTombstonesMetadata.meta = new CableConductorsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}		
			
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(CableConductorsTombstonesMetadata))
			{
				if(CableConductorsTombstonesMetadata.mapDelegates == null)
				{
					CableConductorsTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if(CableConductorsTombstonesMetadata.meta == null)
				{
					CableConductorsTombstonesMetadata.meta = new CableConductorsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}		
			
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(CableConductorsTombstonesMetadata))
			{
				if(CableConductorsTombstonesMetadata.mapDelegates == null)
				{
					CableConductorsTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if(CableConductorsTombstonesMetadata.meta == null)
				{
					CableConductorsTombstonesMetadata.meta = new CableConductorsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}		
			
		/// <summary>
		/// Last of the four registrations; after it, mapDelegates holds all four providers.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
}
