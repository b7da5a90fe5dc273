/*
 * Holds the column and provider metadata for the WorkOrder_tombstones table in one static
 * instance. Each static field initializer calls a Register method that runs under a lock on the
 * type. Inside the lock it creates the delegate dictionary and the singleton if they are still
 * missing, adds a builder delegate under a provider map name, and calls that delegate once. That
 * first call builds the provider metadata and caches it. GetProviderMetadata later finds the
 * builder by name and returns the cached map. The four registered maps differ only in the database
 * type names they assign to the columns.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class WorkOrderTombstonesMetadata : esMetadata, IMetadata
	{
		#region Meta Constructor
		/// <summary>
		/// Created by whichever Register method runs first during type initialization, because no
		/// field initializer sets it.
		/// </summary>
		private static WorkOrderTombstonesMetadata meta;
		/// <summary>
		/// Maps a provider map name to its builder delegate. Add throws on a duplicate name, so
		/// each name can be registered only once.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		private static int RegisterDelegateSQLAZURE()
		{
			lock (typeof(WorkOrderTombstonesMetadata))
			{
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				if(WorkOrderTombstonesMetadata.meta == null)
				{
					WorkOrderTombstonesMetadata.meta = new WorkOrderTombstonesMetadata();
				}

				// The delegate is bound to the singleton, and calling it here fills
				// m_providerMetadataMaps before any lookup happens.
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}

		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			// Builds the map only the first time it is requested. Later calls return the cached
			// object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "WorkOrder_tombstones";
				meta.Destination = "WorkOrder_tombstones";
				
				meta.spInsert = "proc_WorkOrder_tombstonesInsert";			
				meta.spUpdate = "proc_WorkOrder_tombstonesUpdate";		
				meta.spDelete = "proc_WorkOrder_tombstonesDelete";
				meta.spLoadAll = "proc_WorkOrder_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrder_tombstonesLoadByPrimaryKey";
				m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			return m_providerMetadataMaps["SQLAZURE"];
		}

		/// <summary>
		/// This initializer is what runs the SQLAZURE registration during type initialization.
		/// Static initializers run in textual order, which is why each Register method checks for
		/// null before creating the shared fields.
		/// </summary>
		private static int _SQLAZURE = WorkOrderTombstonesMetadata.RegisterDelegateSQLAZURE();

		/// <summary>
		/// Defines three columns at ordinal positions 0 to 2. Id is the primary key and has a
		/// server-side default. DeletedPK and DeletedDate are nullable.
		/// </summary>
		protected WorkOrderTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(WorkOrderTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = WorkOrderTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			// Stored as the SQL default expression text.
			c.Default = @"(newid())";
			m_columns.Add(c);

			c = new esColumnMetadata(WorkOrderTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = WorkOrderTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(WorkOrderTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WorkOrderTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}

	#endregion
		
		/// <summary>
		/// Returns the singleton that the static initializers created.
		/// </summary>
		static public WorkOrderTombstonesMetadata Meta()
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

        public esColumnMetadataCollection  Columns
		{
			get	{ return base.m_columns; }
		}
	
    	#region ColumnNames
        /// <summary>
        /// The database column "ID" maps to the property "Id". The other two column names match
        /// their property names.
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
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unregistered map name throws KeyNotFoundException from the dictionary indexer
			// instead of returning null.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Follows the same pattern as the SQLAZURE registration, this time for the "esDefault" map
		/// name.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(WorkOrderTombstonesMetadata))
			{
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				if(WorkOrderTombstonesMetadata.meta == null)
				{
					WorkOrderTombstonesMetadata.meta = new WorkOrderTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "WorkOrder_tombstones";
				meta.Destination = "WorkOrder_tombstones";
				
				meta.spInsert = "proc_WorkOrder_tombstonesInsert";			
				meta.spUpdate = "proc_WorkOrder_tombstonesUpdate";		
				meta.spDelete = "proc_WorkOrder_tombstonesDelete";
				meta.spLoadAll = "proc_WorkOrder_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrder_tombstonesLoadByPrimaryKey";
				m_providerMetadataMaps["esDefault"] = meta;
			}
			return m_providerMetadataMaps["esDefault"];
		}

		private static int _esDefault = WorkOrderTombstonesMetadata.RegisterDelegateesDefault();
		#endregion
		
		#region MAP SQLITE
		
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(WorkOrderTombstonesMetadata))
			{
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				if(WorkOrderTombstonesMetadata.meta == null)
				{
					WorkOrderTombstonesMetadata.meta = new WorkOrderTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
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
				// The SQLite map names both Guid columns with the type "guid".
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "WorkOrder_tombstones";
				meta.Destination = "WorkOrder_tombstones";
				
				meta.spInsert = "proc_WorkOrder_tombstonesInsert";			
				meta.spUpdate = "proc_WorkOrder_tombstonesUpdate";		
				meta.spDelete = "proc_WorkOrder_tombstonesDelete";
				meta.spLoadAll = "proc_WorkOrder_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrder_tombstonesLoadByPrimaryKey";
				m_providerMetadataMaps["SQLITE"] = meta;
			}
			return m_providerMetadataMaps["SQLITE"];
		}

		private static int _SQLITE = WorkOrderTombstonesMetadata.RegisterDelegateSQLITE();
		#endregion
		
		#region MAP VISTADB
		
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(WorkOrderTombstonesMetadata))
			{
				if(mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				if(WorkOrderTombstonesMetadata.meta == null)
				{
					WorkOrderTombstonesMetadata.meta = new WorkOrderTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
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
				// The VistaDB map uses mixed-case type names. The table and procedure names are
				// the same as in the other maps.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				meta.Source = "WorkOrder_tombstones";
				meta.Destination = "WorkOrder_tombstones";
				
				meta.spInsert = "proc_WorkOrder_tombstonesInsert";			
				meta.spUpdate = "proc_WorkOrder_tombstonesUpdate";		
				meta.spDelete = "proc_WorkOrder_tombstonesDelete";
				meta.spLoadAll = "proc_WorkOrder_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrder_tombstonesLoadByPrimaryKey";
				m_providerMetadataMaps["VISTADB"] = meta;
			}
			return m_providerMetadataMaps["VISTADB"];
		}

		private static int _VISTADB = WorkOrderTombstonesMetadata.RegisterDelegateVISTADB();
		#endregion

	}
}
