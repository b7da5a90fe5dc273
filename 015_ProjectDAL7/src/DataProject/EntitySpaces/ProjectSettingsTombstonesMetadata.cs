/*
 * Describes to EntitySpaces how deleted project-settings rows are recorded. It declares three
 * columns (a Guid key named ID with a database default, and two nullable columns DeletedPK and
 * DeletedDate). For each of four provider names it builds a map with the SQL type names, the
 * ProjectSettings_tombstones table and five stored procedure names. Before any static field is
 * first read, the static initializers run the four registration methods in declaration order. The
 * first of these creates the one shared instance, whose constructor builds the columns, and the
 * delegate dictionary. Each method then registers its provider method and calls it once, so every
 * map is cached before Meta() or GetProviderMetadata reads it.
 */
using System;
using System.Collections.Generic;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Holds the column list and the per-provider maps for one table, in a single instance shared
	/// through the static field meta.
	/// </summary>
	[Serializable]
	public class ProjectSettingsTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Protected, so within this class only the registration methods create an instance, and
		/// only once, because each of them checks meta for null first.
		/// </summary>
		protected ProjectSettingsTombstonesMetadata()
		{
			this.m_columns = new esColumnMetadataCollection();
		    esColumnMetadata Id;
			// The database column is spelled "ID" but the property is "Id"; ColumnNames and
			// PropertyNames below keep the two spellings apart.
			Id = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			Id.PropertyName = "Id";
			Id.IsInPrimaryKey = true;
			// HasDefault with the text "(newid())" marks the key as having a database default,
			// given as SQL expression text rather than as a value computed here.
			Id.HasDefault = true;
			Id.Default = @"(newid())";
			this.m_columns.Add(Id);

			esColumnMetadata DeletedPK;
			// DeletedPK and DeletedDate are nullable and have no default, so nothing in this
			// metadata requires a row to carry either value.
			DeletedPK = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			DeletedPK.PropertyName = "DeletedPK";
			DeletedPK.IsNullable = true;
			this.m_columns.Add(DeletedPK);

			esColumnMetadata DeletedDate;
			DeletedDate = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			DeletedDate.PropertyName = "DeletedDate";
			DeletedDate.IsNullable = true;
			this.m_columns.Add(DeletedDate);
		}

        /// <summary>
        /// Returns the shared instance that the first registration initializer stored in meta; by
        /// the time this static method runs, that initializer has already set it.
        /// </summary>
        static public ProjectSettingsTombstonesMetadata Meta()
        {
            return meta;
        }	

        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        /// <summary>
        /// Always true, matching the design that keeps a separate provider map for each registered
        /// name instead of one fixed map.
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
		/// Has no initializer of its own, so nothing resets the instance that
		/// RegisterDelegateSQLAZURE stores here during static initialization.
		/// </summary>
		static private ProjectSettingsTombstonesMetadata meta;
		
		/// <summary>
		/// Maps a provider name to the method that builds its metadata; the four initializers below
		/// add one entry each, and Add throws on a repeated name.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// The int only ever holds 0; the field exists so that its initializer calls the
		/// registration method. The initializers run in textual order: SQLAZURE, esDefault, SQLITE,
		/// VISTADB.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		#region SqlAzure
		
		/// <summary>
		/// Runs under a lock on the type object. The first call creates both the dictionary and the
		/// instance; it then binds the instance's SQLAZURE method, registers it, and calls it at
		/// once so that the map is built now rather than at first lookup.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(ProjectSettingsTombstonesMetadata))
			{
				if(ProjectSettingsTombstonesMetadata.mapDelegates == null)
				{
					ProjectSettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ProjectSettingsTombstonesMetadata.meta == null)
				{
					ProjectSettingsTombstonesMetadata.meta = new ProjectSettingsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the map on the first call and returns the cached one afterwards. The check tests
		/// mapName while the store uses the literal "SQLAZURE"; the two agree because this delegate
		/// is only registered and called under that name.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
        {
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta hides the static field of the same name; it is the new provider
				// map, not the shared instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
			
			
				
				// Source and Destination name the same table, so both reads and writes go to
				// ProjectSettings_tombstones.
				meta.Source = "ProjectSettings_tombstones";
				meta.Destination = "ProjectSettings_tombstones";

                
				meta.spInsert = "proc_ProjectSettings_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectSettings_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectSettings_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectSettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSettings_tombstonesLoadByPrimaryKey";
			
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
				
			return this.m_providerMetadataMaps["SQLAZURE"];	
        }
		
		#endregion
		
		static private int _esDefault = RegisterDelegateesDefault();
		#region esDefault
		
		/// <summary>
		/// Same steps as the SQLAZURE registration; by now the dictionary and the instance already
		/// exist, so only the delegate is added and invoked.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(ProjectSettingsTombstonesMetadata))
			{
				if(ProjectSettingsTombstonesMetadata.mapDelegates == null)
				{
					ProjectSettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ProjectSettingsTombstonesMetadata.meta == null)
				{
					ProjectSettingsTombstonesMetadata.meta = new ProjectSettingsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Produces a map with the same content as the SQLAZURE one, cached under "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
        {
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
			
			
				
				meta.Source = "ProjectSettings_tombstones";
				meta.Destination = "ProjectSettings_tombstones";
				
				meta.spInsert = "proc_ProjectSettings_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectSettings_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectSettings_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectSettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSettings_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
				
			return this.m_providerMetadataMaps["esDefault"];	
        }
		
		#endregion
		
		static private int _SQLITE = RegisterDelegateSQLITE();
		#region SQLite
		
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(ProjectSettingsTombstonesMetadata))
			{
				if(ProjectSettingsTombstonesMetadata.mapDelegates == null)
				{
					ProjectSettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ProjectSettingsTombstonesMetadata.meta == null)
				{
					ProjectSettingsTombstonesMetadata.meta = new ProjectSettingsTombstonesMetadata();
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
			
				// The SQLite map differs from the others only in type names: both Guid columns use
				// "guid".
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
			
			
				
				meta.Source = "ProjectSettings_tombstones";
				meta.Destination = "ProjectSettings_tombstones";

                
				meta.spInsert = "proc_ProjectSettings_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectSettings_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectSettings_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectSettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSettings_tombstonesLoadByPrimaryKey";
			
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}
				
			return this.m_providerMetadataMaps["SQLITE"];	
        }
		
		#endregion
		
		static private int _VISTADB = RegisterDelegateVISTADB();
		#region VistaDB
		
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectSettingsTombstonesMetadata))
			{
				if (ProjectSettingsTombstonesMetadata.mapDelegates == null)
				{
					ProjectSettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ProjectSettingsTombstonesMetadata.meta == null)
				{
					ProjectSettingsTombstonesMetadata.meta = new ProjectSettingsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata VISTADB(string mapName)
        {
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// VistaDB uses the capitalised type names UniqueIdentifier and DateTime; the table
				// and procedure names match the other providers.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
			
			
				
				meta.Source = "ProjectSettings_tombstones";
				meta.Destination = "ProjectSettings_tombstones";

                
				meta.spInsert = "proc_ProjectSettings_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectSettings_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectSettings_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectSettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSettings_tombstonesLoadByPrimaryKey";
			
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
				
			return this.m_providerMetadataMaps["VISTADB"];	
        }
		
		#endregion
		
		/// <summary>
		/// Looks up the provider's delegate and runs it, which returns the map cached during static
		/// initialization. For any name other than the four registered, the Dictionary indexer
		/// throws KeyNotFoundException, so such a name never reaches the null branch.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
	    #region Property Names Enum

        /// <summary>
        /// Database column names, used where SQL-side names are expected; note that Id is "ID" here
        /// but "Id" in PropertyNames.
        /// </summary>
        public class ColumnNames
        {
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
        }

        public class PropertyNames
        {
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
        }

        #endregion
		
	}
}
