/*
 * Describes the WorkOrderDetail_tombstones table to EntitySpaces: three columns with their .NET
 * types, plus per-provider database type names, table names and stored procedure names. At type
 * initialization, static field initializers run in source order, and each one calls a
 * RegisterDelegate method. Each such method creates the shared singleton and delegate dictionary
 * if they are still null, registers one provider's map method under its name, and calls it once to
 * build and cache that provider's metadata. Four maps are registered: SQLAZURE, esDefault, SQLITE
 * and VISTADB. Callers reach the singleton through Meta() and fetch a provider's metadata through
 * GetProviderMetadata.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public partial class WorkOrderDetailTombstonesMetadata : esMetadata, IMetadata
	{
		#region MAPPING SQLAZURE

        /// <summary>
        /// Singleton shared by every map; whichever RegisterDelegate runs first creates it, and the
        /// rest reuse it.
        /// </summary>
        private static WorkOrderDetailTombstonesMetadata meta;
		
		/// <summary>
		/// Map name to builder delegate, filled once per provider during type initialization; Add
		/// throws on a repeated name, so each provider may register only once.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Runs from the _SQLAZURE initializer; the null checks are needed because this is the
		/// first of the four registrations in source order, so both statics are still unset here.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			lock (typeof(WorkOrderDetailTombstonesMetadata))
			{
				if (WorkOrderDetailTombstonesMetadata.mapDelegates == null)
				{
					WorkOrderDetailTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				if (WorkOrderDetailTombstonesMetadata.meta == null)
				{
					WorkOrderDetailTombstonesMetadata.meta = new WorkOrderDetailTombstonesMetadata();
				}

				// Invoking the delegate right away builds the SQLAZURE metadata during type
				// initialization rather than on first lookup.
				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}

		/// <summary>
		/// Builds the metadata once and caches it in the instance's provider map; later calls skip
		/// the block and return the cached object.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Maps each property to the SQL Server type name and the CLR type used to read it.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Reads and writes both target the same table.
				meta.Source = "WorkOrderDetail_tombstones";
				meta.Destination = "WorkOrderDetail_tombstones";
				
				// Stored procedure names used for the CRUD and load operations.
				meta.spInsert = "proc_WorkOrderDetail_tombstonesInsert";				
				meta.spUpdate = "proc_WorkOrderDetail_tombstonesUpdate";		
				meta.spDelete = "proc_WorkOrderDetail_tombstonesDelete";
				meta.spLoadAll = "proc_WorkOrderDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderDetail_tombstonesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

        /// <summary>
        /// Dummy int field whose initializer exists only to run the registration during static
        /// construction; the value 0 is never used.
        /// </summary>
        static int _SQLAZURE = WorkOrderDetailTombstonesMetadata.RegisterDelegateSQLAZURE();
		#endregion		

		#region Protected Constructor

		/// <summary>
		/// Protected, so instances come from the registration methods; columns are added in ordinal
		/// order 0, 1, 2, matching the second constructor argument.
		/// </summary>
		protected WorkOrderDetailTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The primary key; its column name is "ID" while its property name is "Id".
			c = new esColumnMetadata(WorkOrderDetailTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = WorkOrderDetailTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			// The database generates the key with newid() when no value is supplied.
			c.Default = @"(newid())";
			m_columns.Add(c);

			// Guid of the deleted WorkOrderDetail row; nullable, unlike Id.
			c = new esColumnMetadata(WorkOrderDetailTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = WorkOrderDetailTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(WorkOrderDetailTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WorkOrderDetailTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion

		#region MAPPING esDefault
		
		/// <summary>
		/// Same pattern as the SQLAZURE registration; by the time this runs, meta and mapDelegates
		/// already exist, so only the delegate is added.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(WorkOrderDetailTombstonesMetadata))
			{
				if (WorkOrderDetailTombstonesMetadata.mapDelegates == null)
				{
					WorkOrderDetailTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				if (WorkOrderDetailTombstonesMetadata.meta == null)
				{
					WorkOrderDetailTombstonesMetadata.meta = new WorkOrderDetailTombstonesMetadata();
				}

				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// The default map repeats the SQLAZURE type names, table and procedures, cached under
		/// "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "WorkOrderDetail_tombstones";
				meta.Destination = "WorkOrderDetail_tombstones";
				
				meta.spInsert = "proc_WorkOrderDetail_tombstonesInsert";				
				meta.spUpdate = "proc_WorkOrderDetail_tombstonesUpdate";		
				meta.spDelete = "proc_WorkOrderDetail_tombstonesDelete";
				meta.spLoadAll = "proc_WorkOrderDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderDetail_tombstonesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}		
		
		/// <summary>
		/// Runs after _SQLAZURE because static initializers execute in textual order.
		/// </summary>
		static int _esDefault = WorkOrderDetailTombstonesMetadata.RegisterDelegateesDefault();
		#endregion		

		/// <summary>
		/// Non-null once type initialization has finished, since every registration creates or
		/// reuses the same instance.
		/// </summary>
		static public WorkOrderDetailTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		
		
		/// <summary>
		/// Exposes the identifier held by the base metadata.
		/// </summary>
		public  Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		
		/// <summary>
		/// Always true, telling EntitySpaces to pick metadata per provider by map name.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
		/// <summary>
		/// The column collection built in the constructor.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names, used when building SQL.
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
		/// Entity property names; these differ from ColumnNames only in the case of Id.
		/// </summary>
		public class PropertyNames
		{ 
			
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion		
			
		/// <summary>
		/// Dispatches to the builder registered under mapName and returns its cached metadata.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for any name other than the four
			// registered ones.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

        #region MAPPING SQLITE

        /// <summary>
        /// Third registration in source order; adds the SQLite builder.
        /// </summary>
        private static int RegisterDelegateSQLITE()
		{
			lock (typeof(WorkOrderDetailTombstonesMetadata))
			{
				if (WorkOrderDetailTombstonesMetadata.mapDelegates == null)
				{
					WorkOrderDetailTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				if (WorkOrderDetailTombstonesMetadata.meta == null)
				{
					WorkOrderDetailTombstonesMetadata.meta = new WorkOrderDetailTombstonesMetadata();
				}

				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}

		/// <summary>
		/// Same table and procedure names as the other maps, with SQLite type names.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// SQLite stores Guid columns under the type name "guid" instead of
				// "uniqueidentifier".
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));



				meta.Source = "WorkOrderDetail_tombstones";
				meta.Destination = "WorkOrderDetail_tombstones";

				meta.spInsert = "proc_WorkOrderDetail_tombstonesInsert";
				meta.spUpdate = "proc_WorkOrderDetail_tombstonesUpdate";
				meta.spDelete = "proc_WorkOrderDetail_tombstonesDelete";
				meta.spLoadAll = "proc_WorkOrderDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderDetail_tombstonesLoadByPrimaryKey";



                this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

        /// <summary>
        /// Triggers the SQLite registration during static construction.
        /// </summary>
        static int _SQLITE = WorkOrderDetailTombstonesMetadata.RegisterDelegateSQLITE();
        #endregion

        #region MAPPING VISTADB

        /// <summary>
        /// Last registration in source order; adds the VistaDB builder.
        /// </summary>
        private static int RegisterDelegateVISTADB()
        {
            lock (typeof(WorkOrderDetailTombstonesMetadata))
            {
                if (WorkOrderDetailTombstonesMetadata.mapDelegates == null)
                {
                    WorkOrderDetailTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
                }
                if (WorkOrderDetailTombstonesMetadata.meta == null)
                {
                    WorkOrderDetailTombstonesMetadata.meta = new WorkOrderDetailTombstonesMetadata();
                }

                esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
            }
            return 0;
        }

        /// <summary>
        /// Builds and caches the VistaDB map under "VISTADB".
        /// </summary>
        private esProviderSpecificMetadata VISTADB(string mapName)
        {
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // VistaDB type names are written in mixed case.
                meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));



                meta.Source = "WorkOrderDetail_tombstones";
                meta.Destination = "WorkOrderDetail_tombstones";

                meta.spInsert = "proc_WorkOrderDetail_tombstonesInsert";
                meta.spUpdate = "proc_WorkOrderDetail_tombstonesUpdate";
                meta.spDelete = "proc_WorkOrderDetail_tombstonesDelete";
                meta.spLoadAll = "proc_WorkOrderDetail_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_WorkOrderDetail_tombstonesLoadByPrimaryKey";



                this.m_providerMetadataMaps["VISTADB"] = meta;
            }

            return this.m_providerMetadataMaps["VISTADB"];
        }

        /// <summary>
        /// Triggers the VistaDB registration, completing the four entries in mapDelegates.
        /// </summary>
        static int _VISTADB = WorkOrderDetailTombstonesMetadata.RegisterDelegateVISTADB();
        #endregion
	}
}
