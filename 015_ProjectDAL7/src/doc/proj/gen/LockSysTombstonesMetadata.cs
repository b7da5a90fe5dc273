/*
 * Describes the LockSys_tombstones table to EntitySpaces: three columns with their types, key and
 * nullability, plus per-provider maps of database type names, table name and stored procedure
 * names. Static field initializers run the three RegisterDelegate methods in order. The first of
 * them creates the shared delegate dictionary and the single metadata instance, and each one
 * stores its map delegate under a provider name and calls it once, so that map is built and
 * cached. GetProviderMetadata then looks up a delegate by that name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	
	[Serializable]
	public class LockSysTombstonesMetadata : esMetadata, IMetadata
	{
        /// <summary>
        /// Maps a provider map name to the method that builds its metadata; filled only by the
        /// static registration methods below.
        /// </summary>
        protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
        /// <summary>
        /// Single shared instance returned by Meta(), created by whichever registration runs first.
        /// </summary>
        private static LockSysTombstonesMetadata meta;
        /// <summary>
        /// Database column names; Id maps to the column ID, so column and property names differ
        /// only there.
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
        
        /// <summary>
        /// Columns are added with ordinals 0 to 2 in table order; Id is the primary key and has a
        /// database-side default, while DeletedPK and DeletedDate accept nulls.
        /// </summary>
        protected LockSysTombstonesMetadata()
		{
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata m;
            
            m = new esColumnMetadata(LockSysTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
            m.PropertyName = LockSysTombstonesMetadata.PropertyNames.Id;
            m.IsInPrimaryKey = true;
            m.HasDefault = true;
            m.Default = @"(newid())";
            m_columns.Add(m);
            
            
            m = new esColumnMetadata(LockSysTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
            m.PropertyName = LockSysTombstonesMetadata.PropertyNames.DeletedPK;
            m.IsNullable = true;
            m_columns.Add(m);
            
            
            m = new esColumnMetadata(LockSysTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
            m.PropertyName = LockSysTombstonesMetadata.PropertyNames.DeletedDate;
            m.IsNullable = true;
            m_columns.Add(m);
            
		}
	
		static public LockSysTombstonesMetadata Meta()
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
		
        public esColumnMetadataCollection Columns
        {
			get	{ return base.m_columns; }
        }		
				
		/// <summary>
		/// mapName must be one of esDefault, SQLITE or VISTADB, since the Dictionary indexer throws
		/// KeyNotFoundException for any other key.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// The lock guards the lazy creation of the shared dictionary and instance; Add throws on a
		/// repeated name, so each registration must run only once, through its static field below.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
            lock (typeof(LockSysTombstonesMetadata))
            {
                if (LockSysTombstonesMetadata.mapDelegates == null)
                {
                    LockSysTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (LockSysTombstonesMetadata.meta == null)
                {
                    LockSysTombstonesMetadata.meta = new LockSysTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate at once builds and caches the esDefault map before any
				// query needs it.
				mapMethod("esDefault");
            }
			return 0;
		}	
		
		/// <summary>
		/// Builds the map on the first call and caches it in m_providerMetadataMaps, so later calls
		/// return the same object; this map uses the type names uniqueidentifier and datetime.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				

				
				// Reads and writes both target the LockSys_tombstones table; the sp fields name
				// the stored procedures used when access is not dynamic SQL, as in
				// LoadByPrimaryKey.
				meta.Source = "LockSys_tombstones";
				meta.Destination = "LockSys_tombstones";
				
				meta.spInsert = "proc_LockSys_tombstonesInsert";				
				meta.spUpdate = "proc_LockSys_tombstonesUpdate";		
				meta.spDelete = "proc_LockSys_tombstonesDelete";
				meta.spLoadAll = "proc_LockSys_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockSys_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP SQLITE
		
		static private int RegisterDelegateSQLITE()
		{
            lock (typeof(LockSysTombstonesMetadata))
            {
                if (LockSysTombstonesMetadata.mapDelegates == null)
                {
                    LockSysTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (LockSysTombstonesMetadata.meta == null)
                {
                    LockSysTombstonesMetadata.meta = new LockSysTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
                mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
            }
			return 0;
		}	
		
		/// <summary>
		/// Same shape as esDefault, differing only in the guid type name for the two Guid columns.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				

				
				meta.Source = "LockSys_tombstones";
				meta.Destination = "LockSys_tombstones";
				
				meta.spInsert = "proc_LockSys_tombstonesInsert";				
				meta.spUpdate = "proc_LockSys_tombstonesUpdate";		
				meta.spDelete = "proc_LockSys_tombstonesDelete";
				meta.spLoadAll = "proc_LockSys_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockSys_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		#endregion
		
		#region MAP VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
            lock (typeof(LockSysTombstonesMetadata))
            {
                if (LockSysTombstonesMetadata.mapDelegates == null)
                {
                    LockSysTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (LockSysTombstonesMetadata.meta == null)
                {
                    LockSysTombstonesMetadata.meta = new LockSysTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
            }
			return 0;
		}	
		
		/// <summary>
		/// Same shape as esDefault, with the type names UniqueIdentifier and DateTime.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				

				
				meta.Source = "LockSys_tombstones";
				meta.Destination = "LockSys_tombstones";
				
				meta.spInsert = "proc_LockSys_tombstonesInsert";				
				meta.spUpdate = "proc_LockSys_tombstonesUpdate";		
				meta.spDelete = "proc_LockSys_tombstonesDelete";
				meta.spLoadAll = "proc_LockSys_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockSys_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, so esDefault is registered first and creates
		/// the dictionary and instance that the other two reuse.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
