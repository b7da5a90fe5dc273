/*
 * Describes the tblProjectPrefs_tombstones table to EntitySpaces. It defines three columns: the ID
 * key, which has a database default, plus DeletedPK and DeletedDate, which may be null. It also
 * sets, for each provider, the type maps, the table name and the stored-procedure names. Static
 * field initializers run once, in textual order, when the type is first used: _esDefault registers
 * first and creates the shared delegate dictionary and the single instance, then SQLAZURE, SQLITE
 * and VISTADB follow. Each registration stores a delegate under its provider key and calls it at
 * once, so every map is built and cached before GetProviderMetadata can read it.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    public class TblProjectPrefsTombstonesMetadata : esMetadata, IMetadata
    {
        /// <summary>
        /// Creates the shared dictionary and instance only if an earlier registration has not, then
        /// adds the SQLAZURE delegate. Dictionary.Add throws on a repeated key, but each
        /// initializer runs only once. The returned 0 exists only so a static field initializer can
        /// trigger this work.
        /// </summary>
        private static int RegisterDelegateSQLAZURE()
        {
            lock (typeof(TblProjectPrefsTombstonesMetadata))
            {
                if (TblProjectPrefsTombstonesMetadata.mapDelegates == null)
                {
                    TblProjectPrefsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (TblProjectPrefsTombstonesMetadata.meta == null)
                {
                    TblProjectPrefsTombstonesMetadata.meta = new TblProjectPrefsTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
                mapDelegates.Add("SQLAZURE", mapMethod);
                // Calling the delegate here fills the cache eagerly, so later lookups only read
                // it.
                mapMethod("SQLAZURE");
            }
            return 0;
        }

        /// <summary>
        /// Builds the map on the first call and caches it. The cache check uses mapName, but the
        /// store and the read use the fixed key SQLAZURE; these agree because registration passes
        /// that same string.
        /// </summary>
        private esProviderSpecificMetadata SQLAZURE(string mapName)
        {
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();



				// The first argument is the provider's column type name, the second the .NET type
				// it maps to.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Source and Destination name the same table here.
				meta.Source = "tblProjectPrefs_tombstones";
				meta.Destination = "tblProjectPrefs_tombstones";
				
				meta.spInsert = "proc_tblProjectPrefs_tombstonesInsert";				
				meta.spUpdate = "proc_tblProjectPrefs_tombstonesUpdate";		
				meta.spDelete = "proc_tblProjectPrefs_tombstonesDelete";
				meta.spLoadAll = "proc_tblProjectPrefs_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectPrefs_tombstonesLoadByPrimaryKey";
				

                this.m_providerMetadataMaps["SQLAZURE"] = meta;
            }

            return this.m_providerMetadataMaps["SQLAZURE"];
        }
	
	/// <summary>
	/// Same steps as the SQLAZURE registration, under the SQLITE key.
	/// </summary>
	private static int RegisterDelegateSQLITE()
	{
		lock (typeof(TblProjectPrefsTombstonesMetadata))
		{
			if(TblProjectPrefsTombstonesMetadata.mapDelegates == null)
			{
				TblProjectPrefsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
			}

			if(TblProjectPrefsTombstonesMetadata.meta == null)
			{
				TblProjectPrefsTombstonesMetadata.meta = new TblProjectPrefsTombstonesMetadata();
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


			
			// The SQLite map uses the type name guid where the SQL Server style maps use
			// uniqueidentifier.
			meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
			meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
			meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
			
			
			
			meta.Source = "tblProjectPrefs_tombstones";
			meta.Destination = "tblProjectPrefs_tombstones";
			
			meta.spInsert = "proc_tblProjectPrefs_tombstonesInsert";				
			meta.spUpdate = "proc_tblProjectPrefs_tombstonesUpdate";		
			meta.spDelete = "proc_tblProjectPrefs_tombstonesDelete";
			meta.spLoadAll = "proc_tblProjectPrefs_tombstonesLoadAll";
			meta.spLoadByPrimaryKey = "proc_tblProjectPrefs_tombstonesLoadByPrimaryKey";
			
			this.m_providerMetadataMaps["SQLITE"] = meta;
		}

		return this.m_providerMetadataMaps["SQLITE"];
	}

	private static int RegisterDelegateVISTADB()
	{
		lock (typeof(TblProjectPrefsTombstonesMetadata))
		{
			if(TblProjectPrefsTombstonesMetadata.mapDelegates == null)
			{
				TblProjectPrefsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
			}

			if(TblProjectPrefsTombstonesMetadata.meta == null)
			{
				TblProjectPrefsTombstonesMetadata.meta = new TblProjectPrefsTombstonesMetadata();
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


			
			// The VistaDB map capitalizes its type names: UniqueIdentifier and DateTime.
			meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
			
			
			
			meta.Source = "tblProjectPrefs_tombstones";
			meta.Destination = "tblProjectPrefs_tombstones";
			
			meta.spInsert = "proc_tblProjectPrefs_tombstonesInsert";				
			meta.spUpdate = "proc_tblProjectPrefs_tombstonesUpdate";		
			meta.spDelete = "proc_tblProjectPrefs_tombstonesDelete";
			meta.spLoadAll = "proc_tblProjectPrefs_tombstonesLoadAll";
			meta.spLoadByPrimaryKey = "proc_tblProjectPrefs_tombstonesLoadByPrimaryKey";
			
			this.m_providerMetadataMaps["VISTADB"] = meta;
		}

		return this.m_providerMetadataMaps["VISTADB"];
	}
	
	/// <summary>
	/// Returns the single instance created by whichever registration ran first. Reading the static
	/// field triggers type initialization, so the instance is set before this method returns it.
	/// </summary>
	static public TblProjectPrefsTombstonesMetadata Meta()
	{
		return meta;
	}	
	
	
	public Guid DataID
	{
		get { return base.m_dataID; }
	}

	/// <summary>
	/// Fixed at true, matching the several provider maps registered in this class.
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
	/// Database column names. The key column is spelled ID, while PropertyNames.Id is the entity
	/// property that maps to it.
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
    /// Looks up the delegate for mapName and runs it, which returns the cached map. The dictionary
    /// indexer throws KeyNotFoundException for an unregistered name, so the null branch runs only
    /// if a null delegate was stored.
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
    /// This initializer appears before the other static initializers, so it runs first and creates
    /// the dictionary and the instance.
    /// </summary>
    private static int _esDefault = RegisterDelegateesDefault();

	private static int RegisterDelegateesDefault()
	{
		lock (typeof(TblProjectPrefsTombstonesMetadata))
		{
			if(TblProjectPrefsTombstonesMetadata.mapDelegates == null)
			{
				TblProjectPrefsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
			}

			if(TblProjectPrefsTombstonesMetadata.meta == null)
			{
				TblProjectPrefsTombstonesMetadata.meta = new TblProjectPrefsTombstonesMetadata();
			}

			MapToMeta mapMethod = new MapToMeta(meta.esDefault);
			mapDelegates.Add("esDefault", mapMethod);
			mapMethod("esDefault");
		}
		return 0;
	}	
			
	/// <summary>
	/// Fallback map under the esDefault key, with the same SQL Server style type names as the
	/// SQLAZURE map.
	/// </summary>
	private esProviderSpecificMetadata esDefault(string mapName)
	{
		if(!m_providerMetadataMaps.ContainsKey(mapName))
		{
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


			
			meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
			
			
			
			meta.Source = "tblProjectPrefs_tombstones";
			meta.Destination = "tblProjectPrefs_tombstones";
			
			meta.spInsert = "proc_tblProjectPrefs_tombstonesInsert";				
			meta.spUpdate = "proc_tblProjectPrefs_tombstonesUpdate";		
			meta.spDelete = "proc_tblProjectPrefs_tombstonesDelete";
			meta.spLoadAll = "proc_tblProjectPrefs_tombstonesLoadAll";
			meta.spLoadByPrimaryKey = "proc_tblProjectPrefs_tombstonesLoadByPrimaryKey";
			
			this.m_providerMetadataMaps["esDefault"] = meta;
		}

		return this.m_providerMetadataMaps["esDefault"];
	}
	
	/// <summary>
	/// Protected, so only this class and its subclasses create instances; the registration methods
	/// make the shared one. Columns are added with ordinals 0, 1 and 2.
	/// </summary>
	protected TblProjectPrefsTombstonesMetadata()
	{
		
		m_columns = new esColumnMetadataCollection();
		esColumnMetadata col;

		col = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
		col.PropertyName = "Id";
		col.IsInPrimaryKey = true;
		// The default expression (newid()) lets the database generate the key Guid, so an insert
		// need not supply ID.
		col.HasDefault = true; 
		col.Default = "(newid())";
		m_columns.Add(col);				

		col = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
		col.PropertyName = "DeletedPK";

		// DeletedPK and DeletedDate are the only nullable columns; ID is not marked nullable.
		col.IsNullable = true;
		m_columns.Add(col);				

		col = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
		col.PropertyName = "DeletedDate";

		col.IsNullable = true;
		m_columns.Add(col);				

	}
	#endregion

    /// <summary>
    /// These fields have no initializers of their own, so the values that _esDefault's earlier
    /// initializer set in them are not overwritten.
    /// </summary>
    static private TblProjectPrefsTombstonesMetadata meta;
    protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
    /// <summary>
    /// These run after _esDefault, and each adds one delegate under its provider key.
    /// </summary>
    static private int _SQLAZURE = RegisterDelegateSQLAZURE();
    static private int _SQLITE = RegisterDelegateSQLITE();
    static private int _VISTADB = RegisterDelegateVISTADB();
}
}
