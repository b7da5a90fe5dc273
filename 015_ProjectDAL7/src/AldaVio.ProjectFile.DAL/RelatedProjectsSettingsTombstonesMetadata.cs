/*
 * Supplies EntitySpaces metadata for the RelatedProjectsSettings_tombstones table. The table has
 * three columns, Id, DeletedPK and DeletedDate, with Id as the key. Four provider maps give
 * database type names, the table name and its stored procedures. Static field initializers run the
 * registrars in the order SQLAZURE, esDefault, SQLITE, VISTADB. The first creates the shared
 * dictionary and the single instance, and each registrar adds and immediately builds its own map
 * so GetProviderMetadata returns a cached object. The key's column name is ID, while its property
 * name and type-map key are Id.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class RelatedProjectsSettingsTombstonesMetadata : esMetadata, IMetadata
	{
		#region RelatedProjectsSettingsTombstonesMetadata Method Rewrites

		/// <summary>
		/// First registrar to run, so it creates mapDelegates and meta. A second Add of "SQLAZURE"
		/// would throw ArgumentException, which single-run type initialization avoids.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			// Serializes creation of the shared objects and the dictionary insert on the Type
			// object.
			lock (typeof(RelatedProjectsSettingsTombstonesMetadata))
			{
				if(RelatedProjectsSettingsTombstonesMetadata.mapDelegates == null)
				{
					RelatedProjectsSettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RelatedProjectsSettingsTombstonesMetadata.meta == null)
				{
					RelatedProjectsSettingsTombstonesMetadata.meta = new RelatedProjectsSettingsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Built eagerly so the map exists before any lookup reaches it.
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the SQL Azure map once and caches it under "SQLAZURE". Later calls skip the block
		/// and return the cached object.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Type maps are keyed by property name, so the key is "Id" rather than the column
				// name "ID".
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				

				// Source and Destination name the same table, so loads and saves go to it alike.
				meta.Source = "RelatedProjectsSettings_tombstones";
				meta.Destination = "RelatedProjectsSettings_tombstones";
				
				// Each operation maps to a procedure named after the table with an operation
				// suffix.
				meta.spInsert = "proc_RelatedProjectsSettings_tombstonesInsert";				
				meta.spUpdate = "proc_RelatedProjectsSettings_tombstonesUpdate";		
				meta.spDelete = "proc_RelatedProjectsSettings_tombstonesDelete";
				meta.spLoadAll = "proc_RelatedProjectsSettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsSettings_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion

		/// <summary>
		/// Three columns with ordinals 0, 1 and 2, matching their Add order.
		/// </summary>
		protected RelatedProjectsSettingsTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Id is the only key column and the only one not marked nullable. Its default
			// (newid()) lets the database fill it when an insert omits it.
			c = new esColumnMetadata(RelatedProjectsSettingsTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = RelatedProjectsSettingsTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			// DeletedPK and DeletedDate are nullable, so a row may carry either as null.
			c = new esColumnMetadata(RelatedProjectsSettingsTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = RelatedProjectsSettingsTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsSettingsTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RelatedProjectsSettingsTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}
				
		/// <summary>
		/// Reading meta forces type initialization first, so this returns the instance the
		/// registrars built.
		/// </summary>
		static public RelatedProjectsSettingsTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always true, matching the four provider maps registered by name.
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
		/// Database column names. Id maps to "ID", which differs only in case from
		/// PropertyNames.Id.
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
		/// Property names, used by the column metadata and as type-map keys.
		/// </summary>
		public class PropertyNames
		{ 
            public const string Id = "Id";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
		}
		#endregion	

        /// <summary>
        /// Looks up the builder by provider name and returns its cached map. A name other than
        /// SQLAZURE, esDefault, SQLITE or VISTADB makes the indexer throw KeyNotFoundException.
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

        #region MAP esDefault
        
        /// <summary>
        /// Second registrar. The shared objects already exist, so it only adds and builds the
        /// esDefault map.
        /// </summary>
        private static int RegisterDelegateesDefault()
		{
			lock (typeof(RelatedProjectsSettingsTombstonesMetadata))
			{
				if(RelatedProjectsSettingsTombstonesMetadata.mapDelegates == null)
				{
					RelatedProjectsSettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RelatedProjectsSettingsTombstonesMetadata.meta == null)
				{
					RelatedProjectsSettingsTombstonesMetadata.meta = new RelatedProjectsSettingsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// esDefault map, identical in types, table and procedures to the SQLAZURE map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				

				meta.Source = "RelatedProjectsSettings_tombstones";
				meta.Destination = "RelatedProjectsSettings_tombstones";
				
				meta.spInsert = "proc_RelatedProjectsSettings_tombstonesInsert";				
				meta.spUpdate = "proc_RelatedProjectsSettings_tombstonesUpdate";		
				meta.spDelete = "proc_RelatedProjectsSettings_tombstonesDelete";
				meta.spLoadAll = "proc_RelatedProjectsSettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsSettings_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP _SQLITE
		
		/// <summary>
		/// Third registrar. It adds and builds the SQLITE map.
		/// </summary>
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(RelatedProjectsSettingsTombstonesMetadata))
			{
				if(RelatedProjectsSettingsTombstonesMetadata.mapDelegates == null)
				{
					RelatedProjectsSettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RelatedProjectsSettingsTombstonesMetadata.meta == null)
				{
					RelatedProjectsSettingsTombstonesMetadata.meta = new RelatedProjectsSettingsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}
		
		/// <summary>
		/// SQLite spells both GUID columns as guid. DeletedDate stays datetime.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				

				meta.Source = "RelatedProjectsSettings_tombstones";
				meta.Destination = "RelatedProjectsSettings_tombstones";
				
				meta.spInsert = "proc_RelatedProjectsSettings_tombstonesInsert";				
				meta.spUpdate = "proc_RelatedProjectsSettings_tombstonesUpdate";		
				meta.spDelete = "proc_RelatedProjectsSettings_tombstonesDelete";
				meta.spLoadAll = "proc_RelatedProjectsSettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsSettings_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		#endregion
		
		#region MAP _VISTADB
		
		/// <summary>
		/// Last registrar. It adds and builds the VISTADB map.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(RelatedProjectsSettingsTombstonesMetadata))
			{
				if(RelatedProjectsSettingsTombstonesMetadata.mapDelegates == null)
				{
					RelatedProjectsSettingsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RelatedProjectsSettingsTombstonesMetadata.meta == null)
				{
					RelatedProjectsSettingsTombstonesMetadata.meta = new RelatedProjectsSettingsTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// VistaDB uses the capitalized names UniqueIdentifier and DateTime.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				

				meta.Source = "RelatedProjectsSettings_tombstones";
				meta.Destination = "RelatedProjectsSettings_tombstones";
				
				meta.spInsert = "proc_RelatedProjectsSettings_tombstonesInsert";				
				meta.spUpdate = "proc_RelatedProjectsSettings_tombstonesUpdate";		
				meta.spDelete = "proc_RelatedProjectsSettings_tombstonesDelete";
				meta.spLoadAll = "proc_RelatedProjectsSettings_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsSettings_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		/// <summary>
		/// Shared singleton and name-to-delegate dictionary. They have no initializers, so nothing
		/// resets them after the first registrar assigns them.
		/// </summary>
		static private RelatedProjectsSettingsTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Each value is 0 and serves only to run its registrar during type initialization, in
		/// textual order.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
