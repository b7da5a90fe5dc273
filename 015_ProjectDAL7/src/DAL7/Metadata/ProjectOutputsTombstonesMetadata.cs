/*
 * Describes the ProjectOutputs_tombstones table for EntitySpaces. It lists three columns with
 * their types, key and nullability, plus one provider-specific map per registered name giving
 * database type names, source and destination table, and stored procedure names. The shared
 * instance is created by whichever static registration runs first. Each registration adds its
 * delegate to a shared dictionary and builds its map at once, so GetProviderMetadata later returns
 * cached maps. Entities, collections and queries all reach this instance through Meta().
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class ProjectOutputsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Class Constructor

		/// <summary>
		/// Ordinals 0 to 2 fix the column order. ID is the only key column and the only one not
		/// marked nullable; it carries a database-side default instead.
		/// </summary>
		protected ProjectOutputsTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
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
        /// Returns the instance created during static initialization by the first registration.
        /// </summary>
        public static ProjectOutputsTombstonesMetadata Meta()
        {
            return meta;
        }	
        
		#endregion

		#region ColumnNames Values_ ...
		
		/// <summary>
		/// Database column names; only Id differs from its property name, since its column is ID.
		/// </summary>
		public class ColumnNames
		{ 
            public const string Id = "ID";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
        }
		#endregion	
		
		public class PropertyNames
		{ 
            public const string Id = "Id";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
        }
		#region Properties		
	
		public System.Guid DataID
		{
			get { return m_dataID; }
		}

		/// <summary>
		/// Always true, so lookups go through the named provider maps below.
		/// </summary>
		public bool MultiProviderMode
    	{
        	get { return true; }
    	}		
	
		public esColumnMetadataCollection Columns
		{
			get	{ return m_columns; }
		}
		#endregion
		
        #region Data Map
		private static ProjectOutputsTombstonesMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		/// <summary>
		/// An unknown map name throws KeyNotFoundException from the dictionary indexer, so the null
		/// branch is reached only if a null delegate was stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Runs under a lock on the type. It creates the shared dictionary and instance if they are
		/// absent, registers esDefault, and calls it once so its map is cached. Add throws if the
		/// name is already present.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectOutputsTombstonesMetadata))
			{
                if(ProjectOutputsTombstonesMetadata.mapDelegates == null)
                {
                    ProjectOutputsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (ProjectOutputsTombstonesMetadata.meta == null)
                {
                    ProjectOutputsTombstonesMetadata.meta = new ProjectOutputsTombstonesMetadata();
                }

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map only on the first call, stores it under esDefault and afterwards returns
		/// the stored map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			

				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				meta.Source = "ProjectOutputs_tombstones";
				meta.Destination = "ProjectOutputs_tombstones";
				
				meta.spInsert = "proc_ProjectOutputs_tombstonesInsert";
				meta.spUpdate = "proc_ProjectOutputs_tombstonesUpdate";
				meta.spDelete = "proc_ProjectOutputs_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectOutputs_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectOutputs_tombstonesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		#region MAP VISTADB
		
		/// <summary>
		/// Same steps as the esDefault registration, for the VISTADB map.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectOutputsTombstonesMetadata))
			{
                if(ProjectOutputsTombstonesMetadata.mapDelegates == null)
                {
                    ProjectOutputsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (ProjectOutputsTombstonesMetadata.meta == null)
                {
                    ProjectOutputsTombstonesMetadata.meta = new ProjectOutputsTombstonesMetadata();
                }

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Matches esDefault except for the casing of the type names, and is cached under VISTADB.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			

				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				meta.Source = "ProjectOutputs_tombstones";
				meta.Destination = "ProjectOutputs_tombstones";
				
				meta.spInsert = "proc_ProjectOutputs_tombstonesInsert";
				meta.spUpdate = "proc_ProjectOutputs_tombstonesUpdate";
				meta.spDelete = "proc_ProjectOutputs_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectOutputs_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectOutputs_tombstonesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
            }

            return this.m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, so the esDefault registration runs first and
		/// creates meta and mapDelegates, and the VISTADB registration then finds both present. The
		/// returned zeros only give the initializers a value.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
		#endregion
	}
}
