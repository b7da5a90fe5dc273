/*
 * Describes a three-column table of deletion records for EntitySpaces: database column names, .NET
 * types, key, default and nullability, plus per-provider type names, table name and stored
 * procedure names. Static field initializers run in declaration order, and each Register method
 * lazily creates the shared delegate dictionary and the single instance, adds one delegate under a
 * provider key, and calls it once so that provider's metadata is built and cached before any
 * lookup. GetProviderMetadata then routes a provider key through that dictionary to the cached
 * entry.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class RelatedProjectsTombstonesMetadata : esMetadata, IMetadata
	{	
		#region ColumnNames
		
        /// <summary>
        /// Database column names; only the key differs from its property name, column "ID" against
        /// property "Id".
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
        /// Property names paired with ColumnNames by the constructor through
        /// esColumnMetadata.PropertyName.
        /// </summary>
        public class PropertyNames
        {
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";	
		}
		#endregion		

		/// <summary>
		/// Returns the single instance created by whichever registration initializer runs first;
		/// the constructor is protected, so callers reach metadata through here.
		/// </summary>
		static public RelatedProjectsTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true, matching the four provider maps registered below.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region Properties	
		
		/// <summary>
		/// Looks up the delegate registered for mapName and invokes it, which returns the already
		/// cached provider entry, for example "SQLITE" yields the map built with "guid" type names.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch is reached only if a stored delegate is null.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}		
		
		#endregion

		/// <summary>
		/// Neither meta nor mapDelegates has an initializer, so both are still null when the first
		/// Register call runs and are created inside it.
		/// </summary>
		static private RelatedProjectsTombstonesMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in textual order, so providers are registered SQLAZURE,
		/// esDefault, SQLITE, VISTADB; the returned 0 is kept only as the field value.
		/// </summary>
		static int _SQLAZURE = RegisterDelegateSQLAZURE();
		static int _esDefault = RegisterDelegateesDefault();
		static int _SQLITE = RegisterDelegateSQLITE();
		static int _VISTADB = RegisterDelegateVISTADB();
	
		#region Constructor
		
		/// <summary>
		/// Builds the provider-neutral column list; the ordinals 0, 1 and 2 give each column's
		/// position.
		/// </summary>
		protected RelatedProjectsTombstonesMetadata()
		{	
			base.m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;
			
            c = new esColumnMetadata(RelatedProjectsTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = RelatedProjectsTombstonesMetadata.PropertyNames.Id;
			// Id is the sole primary key and carries a database default of newid(), so a row can
			// be inserted without supplying it.
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
            c = new esColumnMetadata(RelatedProjectsTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = RelatedProjectsTombstonesMetadata.PropertyNames.DeletedPK;
			// DeletedPK and DeletedDate may be null, unlike the key.
			c.IsNullable = true;
			m_columns.Add(c);
				
            c = new esColumnMetadata(RelatedProjectsTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RelatedProjectsTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
				

		}		
		#endregion

		#region SQLAZURE
         
		private static int RegisterDelegateSQLAZURE()
		{
			// Locking on the type serializes registrations that share mapDelegates and meta.
			lock (typeof(RelatedProjectsTombstonesMetadata))
			{
				if(RelatedProjectsTombstonesMetadata.mapDelegates == null)
				{
					RelatedProjectsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				// Whichever registration runs first creates the instance; later ones reuse it.
				if(RelatedProjectsTombstonesMetadata.meta == null)
				{
					RelatedProjectsTombstonesMetadata.meta = new RelatedProjectsTombstonesMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);
				// Dictionary.Add throws on a duplicate key, so each provider name can be
				// registered only once per type initialization.
				mapDelegates.Add("SQLAZURE", mapDelegate);
				// Invoking the delegate immediately builds and caches this provider's metadata, so
				// later lookups only read the cache.
				mapDelegate("SQLAZURE");								
			}

			return 0;
		}

		/// <summary>
		/// Builds the SQL Azure entry on first call and caches it; the ContainsKey check uses
		/// mapName while storage uses the fixed key, which agree because the delegate is registered
		/// and called under "SQLAZURE".
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta hides the static singleton field of the same name within this
				// block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				// Maps each property to the provider's column type and the .NET type it is read
				// as.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				
				
				// Source and Destination name the same table, so loads and saves use one table.
				meta.Source = "RelatedProjects_tombstones";
				meta.Destination = "RelatedProjects_tombstones";

				// Stored procedure names for insert, update, delete, load-all and load-by-key on
				// this table.
				meta.spInsert = "proc_RelatedProjects_tombstonesInsert";				
				meta.spUpdate = "proc_RelatedProjects_tombstonesUpdate";		
				meta.spDelete = "proc_RelatedProjects_tombstonesDelete";
				meta.spLoadAll = "proc_RelatedProjects_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjects_tombstonesLoadByPrimaryKey";
				
				
				
				base.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return base.m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion
		
		#region esDefault
        		
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(RelatedProjectsTombstonesMetadata))
			{
				if(RelatedProjectsTombstonesMetadata.mapDelegates == null)
				{
					RelatedProjectsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(RelatedProjectsTombstonesMetadata.meta == null)
				{
					RelatedProjectsTombstonesMetadata.meta = new RelatedProjectsTombstonesMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");								
			}

			return 0;
		}	
				
		/// <summary>
		/// Produces the same table, procedure and type mappings as SQLAZURE, cached under
		/// "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				
				
				meta.Source = "RelatedProjects_tombstones";
				meta.Destination = "RelatedProjects_tombstones";

				meta.spInsert = "proc_RelatedProjects_tombstonesInsert";				
				meta.spUpdate = "proc_RelatedProjects_tombstonesUpdate";		
				meta.spDelete = "proc_RelatedProjects_tombstonesDelete";
				meta.spLoadAll = "proc_RelatedProjects_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjects_tombstonesLoadByPrimaryKey";
				
				
				
				base.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return base.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region SQLITE
         
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(RelatedProjectsTombstonesMetadata))
			{
				if(RelatedProjectsTombstonesMetadata.mapDelegates == null)
				{
					RelatedProjectsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(RelatedProjectsTombstonesMetadata.meta == null)
				{
					RelatedProjectsTombstonesMetadata.meta = new RelatedProjectsTombstonesMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapDelegate);
				mapDelegate("SQLITE");								
			}

			return 0;
		}

		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				// SQLite uses "guid" rather than "uniqueidentifier" for the two key-like columns;
				// table and procedure names match the other providers.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				
				
				meta.Source = "RelatedProjects_tombstones";
				meta.Destination = "RelatedProjects_tombstones";

				meta.spInsert = "proc_RelatedProjects_tombstonesInsert";				
				meta.spUpdate = "proc_RelatedProjects_tombstonesUpdate";		
				meta.spDelete = "proc_RelatedProjects_tombstonesDelete";
				meta.spLoadAll = "proc_RelatedProjects_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjects_tombstonesLoadByPrimaryKey";
				
				
				
				base.m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return base.m_providerMetadataMaps["SQLITE"];
		}
		#endregion
		
		#region VISTADB
         
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(RelatedProjectsTombstonesMetadata))
			{
				if(RelatedProjectsTombstonesMetadata.mapDelegates == null)
				{
					RelatedProjectsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(RelatedProjectsTombstonesMetadata.meta == null)
				{
					RelatedProjectsTombstonesMetadata.meta = new RelatedProjectsTombstonesMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");								
			}

			return 0;
		}

		/// <summary>
		/// VistaDB entry, built and cached the same way as the others.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				// VistaDB type names are written in mixed case, "UniqueIdentifier" and "DateTime".
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				
				
				
				meta.Source = "RelatedProjects_tombstones";
				meta.Destination = "RelatedProjects_tombstones";

				meta.spInsert = "proc_RelatedProjects_tombstonesInsert";				
				meta.spUpdate = "proc_RelatedProjects_tombstonesUpdate";		
				meta.spDelete = "proc_RelatedProjects_tombstonesDelete";
				meta.spLoadAll = "proc_RelatedProjects_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjects_tombstonesLoadByPrimaryKey";
				
				
				
				// Stored under the fixed "VISTADB" key that the registration used, so
				// GetProviderMetadata("VISTADB") returns this instance.
				base.m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return base.m_providerMetadataMaps["VISTADB"];
		}
		#endregion
		
	}
}
