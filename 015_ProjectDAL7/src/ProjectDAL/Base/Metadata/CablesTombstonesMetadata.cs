/*
 * Describes the Cables_tombstones table to the EntitySpaces runtime. It defines three columns: a
 * Guid key with a database default, a nullable Guid and a nullable date. For each provider map
 * name it also holds the column type names, the table source and destination, and the stored
 * procedure names. The static field initializers near the end run at type initialization, and each
 * calls a RegisterDelegate method. Each of these lazily creates the shared delegate dictionary and
 * the single instance, registers that instance's map method under its name, and invokes it once so
 * the map is built up front. Callers then use Meta() and GetProviderMetadata(name), which looks up
 * the delegate and returns the cached map.
 */
#pragma warning disable 1591

namespace AldaVio.ProjectFile.DAL
{

	using System;
	using System.Collections.Generic;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	[Serializable]
	public class CablesTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
	
		/// <summary>
		/// Protected so that instances come only from the registration methods, which keep one in
		/// the static meta field; the ordinals 0 to 2 passed below fix each column's position.
		/// </summary>
		protected CablesTombstonesMetadata()
		{
	
			// Fills the base class column collection that the Columns property exposes.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;		
	
			// Id is the only primary key column and records the database default (newid()) as its
			// value when none is supplied.
			c = new esColumnMetadata(CablesTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// DeletedPK and DeletedDate are nullable, so rows may leave them unset.
			c = new esColumnMetadata(CablesTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CablesTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);

		}
		#endregion
	
		/// <summary>
		/// Reading meta triggers type initialization, which runs the registrations below, so the
		/// returned instance is already set.
		/// </summary>
		public static CablesTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always true; the per-provider maps below are what GetProviderMetadata selects among.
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
  		/// Looks up the delegate registered for mapName (esDefault, SQLITE, VISTADB or SQLAZURE)
  		/// and runs it, which returns the cached map. A name that was never registered makes the
  		/// Dictionary indexer throw KeyNotFoundException instead of reaching the null branch.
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
		/// Runs once, from the _esDefault initializer. The lock guards creation of the shared
		/// dictionary and instance, and Add would throw ArgumentException if "esDefault" were
		/// registered twice. Calling the delegate straight away builds and caches the map, so later
		/// lookups only read it.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablesTombstonesMetadata))
			{
                if (mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (meta == null)
				{
					meta = new CablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map on the first call and stores it in the base class's
		/// m_providerMetadataMaps; later calls return that stored object. ContainsKey tests mapName
		/// while the store and read use the fixed "esDefault" key; these agree because both callers
		/// pass "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Type names for the default map: uniqueidentifier for both Guid columns and
				// datetime for the date.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Reads and writes both target the Cables_tombstones table; the sp names are the
				// stored procedures for each insert, update, delete and load operation.
				meta.Source = "Cables_tombstones";
				meta.Destination = "Cables_tombstones";
				
				meta.spInsert = "proc_Cables_tombstonesInsert";				
				meta.spUpdate = "proc_Cables_tombstonesUpdate";		
				meta.spDelete = "proc_Cables_tombstonesDelete";
				meta.spLoadAll = "proc_Cables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Cables_tombstonesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}


		#endregion

		#region MAP SQLITE
		
		/// <summary>
		/// Same registration pattern as the default map, under the key SQLITE and run from the
		/// _SQLITE initializer.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablesTombstonesMetadata))
			{
                if (mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (meta == null)
				{
					meta = new CablesTombstonesMetadata();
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
				
				
				// This map gives the Guid columns the type name guid instead of uniqueidentifier;
				// the table and procedure names match the default map.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "Cables_tombstones";
				meta.Destination = "Cables_tombstones";
				
				meta.spInsert = "proc_Cables_tombstonesInsert";				
				meta.spUpdate = "proc_Cables_tombstonesUpdate";		
				meta.spDelete = "proc_Cables_tombstonesDelete";
				meta.spLoadAll = "proc_Cables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Cables_tombstonesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}


		#endregion

		#region MAP VISTADB
		
		/// <summary>
		/// Registers the VISTADB map the same way, from the _VISTADB initializer.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablesTombstonesMetadata))
			{
                if (mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (meta == null)
				{
					meta = new CablesTombstonesMetadata();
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
				
				
				// Same mapping as the default map apart from the capitalized type names
				// UniqueIdentifier and DateTime.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "Cables_tombstones";
				meta.Destination = "Cables_tombstones";
				
				meta.spInsert = "proc_Cables_tombstonesInsert";				
				meta.spUpdate = "proc_Cables_tombstonesUpdate";		
				meta.spDelete = "proc_Cables_tombstonesDelete";
				meta.spLoadAll = "proc_Cables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Cables_tombstonesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}


		#endregion

		#region MAP SQLAZURE
		
		/// <summary>
		/// Registers the SQLAZURE map, from the last initializer in the chain.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablesTombstonesMetadata))
			{
                if (mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
				if (meta == null)
				{
					meta = new CablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}

		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Type names, table name and procedure names are identical to the default map.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "Cables_tombstones";
				meta.Destination = "Cables_tombstones";
				
				meta.spInsert = "proc_Cables_tombstonesInsert";				
				meta.spUpdate = "proc_Cables_tombstonesUpdate";		
				meta.spDelete = "proc_Cables_tombstonesDelete";
				meta.spLoadAll = "proc_Cables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Cables_tombstonesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}


		#endregion

        /// <summary>
        /// Static initializers run in textual order. The first call creates mapDelegates and meta,
        /// and later calls reuse them, leaving four entries in the dictionary. The int results are
        /// always 0 and only serve to trigger the calls.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
        static private int _SQLITE = RegisterDelegateSQLITE();
        static private int _VISTADB = RegisterDelegateVISTADB();
        static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	
		#region Protected Static Members

		/// <summary>
		/// Declared without initializers, so they start null and the first RegisterDelegate call
		/// fills them. An initializer here would run after the registrations above and overwrite
		/// their work.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		static CablesTombstonesMetadata meta;

		#endregion
		
		#region ColumnNames
		
        /// <summary>
        /// Database column names; only the key differs from its property name (ID versus Id).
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
	}
}
