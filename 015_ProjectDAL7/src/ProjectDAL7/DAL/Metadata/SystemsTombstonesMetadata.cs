/*
 * Describes the Systems_tombstones table to EntitySpaces: its three columns, their database types
 * for each provider, and the table and stored procedure names for insert, update, delete, load-all
 * and load-by-key. During type initialization, four registration calls run. Each one creates the
 * shared singleton and the delegate dictionary if they are still null. It then stores one delegate
 * under its provider key (SQLAZURE, esDefault, SQLITE, VISTADB) and runs it once, so every
 * provider map is built eagerly. GetProviderMetadata later finds the delegate by key and returns
 * the cached map.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;

using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SystemsTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton created by whichever registration runs first. It has no initializer of its
		/// own, so nothing resets it after the registration calls fill it.
		/// </summary>
		private static SystemsTombstonesMetadata meta;
		/// <summary>
		/// Maps each provider key to the delegate that builds its metadata. Entries go in through
		/// Dictionary.Add, so each key can be registered only once; registering the same key again
		/// would throw ArgumentException.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;  	

	    /// <summary>
	    /// The lock serializes the check-then-create of the shared statics with the other three
	    /// registrations. The immediate call builds and caches the SQLAZURE map, so later lookups
	    /// only read it. The method returns 0 only so it can run from a static field initializer.
	    /// </summary>
	    static private int RegisterDelegateSQLAZURE()
	    {
            lock (typeof(SystemsTombstonesMetadata))
            {
				if (mapDelegates == null)
				{
                    mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                if (meta == null)
                {
		            meta = new SystemsTombstonesMetadata();
                }

                esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the map on the first call and returns the cached one after that. The check uses
		/// mapName, but the store and return use the literal key. These agree because the delegate
		/// is always invoked with its own key.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				// Type maps are keyed by property name, so the primary key appears here as Id
				// although its column is ID.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
									
				meta.Source = "Systems_tombstones";
				meta.Destination = "Systems_tombstones";
				
				meta.spInsert = "proc_Systems_tombstonesInsert";				
				meta.spUpdate = "proc_Systems_tombstonesUpdate";		
				meta.spDelete = "proc_Systems_tombstonesDelete";
				meta.spLoadAll = "proc_Systems_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Systems_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return m_providerMetadataMaps["SQLAZURE"];
		}
		

		 
		
		/// <summary>
		/// Ordinals 0 to 2 give the column positions. ID is the primary key and has the server
		/// default newid(). DeletedPK and DeletedDate may be null.
		/// </summary>
		protected SystemsTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
		
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = "(newid())";			
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.DeletedPK;
			c.IsNullable = true;	
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.DeletedDate;
			c.IsNullable = true;	
			m_columns.Add(c);
				
		}
		
		
		#region Static Meta Properties
		
		/// <summary>
		/// Reading the static field triggers type initialization first, so all four provider maps
		/// are already registered when this returns.
		/// </summary>
		public static SystemsTombstonesMetadata Meta()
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
		
		#endregion

        /// <summary>
        /// Static initializers run in textual order, so these calls come after the meta and
        /// mapDelegates declarations above. The first call creates both, and each later call adds
        /// its own key. The stored zeros are not read.
        /// </summary>
        static private int _SQLAZURE = RegisterDelegateSQLAZURE();
        static private int _esDefault = RegisterDelegateesDefault();
        static private int _SQLITE = RegisterDelegateSQLITE();
        static private int _VISTADB = RegisterDelegateVISTADB();

        #region Property Names
        /// <summary>
        /// ColumnNames holds the database column names and PropertyNames the entity property names;
        /// they differ only for ID versus Id.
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

		/// <summary>
		/// Runs the delegate stored under mapName, which returns the map cached at registration. A
		/// key other than the four registered ones makes the dictionary indexer throw
		/// KeyNotFoundException.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

	    #region MAP esDefault

	    /// <summary>
	    /// Same pattern as the SQLAZURE registration, under the esDefault key; its map content
	    /// matches the SQLAZURE one.
	    /// </summary>
	    static private int RegisterDelegateesDefault()
	    {
            lock (typeof(SystemsTombstonesMetadata))
            {
				if (mapDelegates == null)
				{
                    mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                if (meta == null)
                {
		            meta = new SystemsTombstonesMetadata();
                }

                esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
									
				meta.Source = "Systems_tombstones";
				meta.Destination = "Systems_tombstones";
				
				meta.spInsert = "proc_Systems_tombstonesInsert";				
				meta.spUpdate = "proc_Systems_tombstonesUpdate";		
				meta.spDelete = "proc_Systems_tombstonesDelete";
				meta.spLoadAll = "proc_Systems_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Systems_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return m_providerMetadataMaps["esDefault"];
		}
		
	    #endregion

	    #region MAP esSQLite


	    static private int RegisterDelegateSQLITE()
	    {
            lock (typeof(SystemsTombstonesMetadata))
            {
				if (mapDelegates == null)
				{
                    mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                if (meta == null)
                {
		            meta = new SystemsTombstonesMetadata();
                }

                esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}
		
		/// <summary>
		/// The SQLite map names the Guid columns guid rather than uniqueidentifier; the table and
		/// procedure names match the other providers.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			    meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
									
				meta.Source = "Systems_tombstones";
				meta.Destination = "Systems_tombstones";
				
				meta.spInsert = "proc_Systems_tombstonesInsert";				
				meta.spUpdate = "proc_Systems_tombstonesUpdate";		
				meta.spDelete = "proc_Systems_tombstonesDelete";
				meta.spLoadAll = "proc_Systems_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Systems_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return m_providerMetadataMaps["SQLITE"];
		}
		
	    #endregion
		
	    #region MAP esVistaDB
		
		 static private int RegisterDelegateVISTADB()
	    {
            lock (typeof(SystemsTombstonesMetadata))
            {
				if (mapDelegates == null)
				{
                    mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                if (meta == null)
                {
		            meta = new SystemsTombstonesMetadata();
                }

                esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// The VistaDB map uses capitalized type names such as UniqueIdentifier and DateTime;
		/// everything else matches the other maps.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
									
				meta.Source = "Systems_tombstones";
				meta.Destination = "Systems_tombstones";
				
				meta.spInsert = "proc_Systems_tombstonesInsert";				
				meta.spUpdate = "proc_Systems_tombstonesUpdate";		
				meta.spDelete = "proc_Systems_tombstonesDelete";
				meta.spLoadAll = "proc_Systems_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Systems_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return m_providerMetadataMaps["VISTADB"];
		}
		
	    #endregion

    }
}
