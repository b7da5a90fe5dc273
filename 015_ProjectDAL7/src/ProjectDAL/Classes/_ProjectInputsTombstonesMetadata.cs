/*
 * Describes the tombstone table's three columns and how each database provider maps them, for the
 * entity, collection and query classes that ask for it through Meta(). Static field initializers
 * build one shared instance and a table of delegates keyed by map name when the type is first
 * used. Each delegate builds its provider map once and caches it in m_providerMetadataMaps, and
 * GetProviderMetadata finds the delegate by map name. The default map and the VISTADB map differ
 * only in the letter case of their SQL type names.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL {
	[Serializable]
	public class ProjectInputsTombstonesMetadata : esMetadata, IMetadata {

		#region Protected Constructor

		/// <summary>
		/// Ordinals 0 to 2 fix the column order. Id is the only primary-key column and carries the
		/// database default newid(); the other two columns accept null.
		/// </summary>
		protected ProjectInputsTombstonesMetadata() {

			m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

			c = new esColumnMetadata(ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);		
			c.PropertyName = PropertyNames.Id;		
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);		
			c.PropertyName = PropertyNames.DeletedPK;		
			c.IsNullable = true;		
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);		
			c.PropertyName = PropertyNames.DeletedDate;		
			c.IsNullable = true;		
			m_columns.Add(c);
				
		}
		#endregion
		
		/// <summary>
		/// Returns the single instance created during static initialization, shared by every
		/// entity, collection and query for this table.
		/// </summary>
		static public ProjectInputsTombstonesMetadata Meta() {
			return meta;
		}	
		
		public Guid DataID {
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode {
			get { return true; }
		}
		
		#region Static Constructor
		public esColumnMetadataCollection Columns {
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// The map name picks a delegate registered at type initialization, such as "esDefault",
		/// which returns the provider map and builds it on first use.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName) {
			MapToMeta mapMethod = mapDelegates[mapName];

			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault

		/// <summary>
		/// Runs from a static field initializer. meta and mapDelegates are still null on the first
		/// call, so they are created here, and the VISTADB registration that follows reuses them.
		/// Calling the delegate at once builds the map before any query needs it; the returned 0
		/// only gives the initializer a value.
		/// </summary>
		static private int RegisterDelegateesDefault() {

			// This is only executed once per the life of the application
			lock (typeof(ProjectInputsTombstonesMetadata)) {
                if (ProjectInputsTombstonesMetadata.mapDelegates == null) {
                    ProjectInputsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (meta == null) {
                    meta = new ProjectInputsTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// The local meta here is the provider map, not the static singleton of the same name. The
		/// delegate always passes "esDefault", so the key checked and the key stored agree and the
		/// map is built once.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName) {

            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


            	meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));			
            	meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));			
            	meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				// Reads and writes use the same table; the procedure names are used when loading
				// goes through stored procedures instead of dynamic SQL.
				meta.Source = "ProjectInputs_tombstones";
				meta.Destination = "ProjectInputs_tombstones";
				
				meta.spInsert = "proc_ProjectInputs_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectInputs_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectInputs_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectInputs_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInputs_tombstonesLoadByPrimaryKey";
				
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		#region MAP VISTADB

		/// <summary>
		/// Same steps as the default registration, keyed "VISTADB". Dictionary.Add throws on a key
		/// already present, so each registration can run only once.
		/// </summary>
		static private int RegisterDelegateVISTADB() {

			// This is only executed once per the life of the application
			lock (typeof(ProjectInputsTombstonesMetadata)) {
                if (ProjectInputsTombstonesMetadata.mapDelegates == null) {
                    ProjectInputsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (meta == null) {
                    meta = new ProjectInputsTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
			}
			return 0;
		}

		private esProviderSpecificMetadata VISTADB(string mapName) {

            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


            	meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));			
            	meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));			
            	meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				meta.Source = "ProjectInputs_tombstones";
				meta.Destination = "ProjectInputs_tombstones";
				
				meta.spInsert = "proc_ProjectInputs_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectInputs_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectInputs_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectInputs_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInputs_tombstonesLoadByPrimaryKey";
				
				

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		#endregion
		
		
		
		#region ColumnNames
		
		/// <summary>
		/// Database column names. Id maps to the column "ID", so use these, not PropertyNames, when
		/// addressing columns.
		/// </summary>
		public class ColumnNames
		{
            public const string Id = "ID";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";

		};
		#endregion
	
		#region PropertyNames
		
		/// <summary>
		/// Entity property names, matched by SetProperty and QueryItemFromName.
		/// </summary>
		public class PropertyNames
		{
            public const string Id = "Id";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";

		};
		#endregion

		static private ProjectInputsTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates; 
		/// <summary>
		/// Static initializers run in text order, so the default map registers before VISTADB. meta
		/// and mapDelegates have no initializers of their own, so the values set inside these calls
		/// are kept.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
