/*
 * Describes the SysNameFormatDetail_tombstones table to EntitySpaces: its three columns (ID,
 * DeletedPK, DeletedDate) and, for each of four provider keys, the database type names, the table
 * name and the stored procedure names. Static field initializers run the four registration methods
 * once per type load, in the order SQLAZURE, esDefault, SQLITE, VISTADB. The first registration
 * creates the shared singleton and the delegate dictionary. Each registration adds a delegate
 * bound to that singleton and calls it at once, so its provider map is built and cached up front.
 * Callers later reach a map through GetProviderMetadata by key, which runs the same delegate and
 * gets the cached entry back.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SysNameFormatDetailTombstonesMetadata : EntitySpaces.Core.esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton shared by every registration: created by whichever registration runs first and
		/// returned by Meta(). Inside the provider map methods, a local variable with the same name
		/// hides it.
		/// </summary>
		private static SysNameFormatDetailTombstonesMetadata meta;
		
		/// <summary>
		/// Maps a provider key to its map-building delegate. Keys are the four strings registered
		/// below, and because registration uses Dictionary.Add, registering a key twice would throw
		/// ArgumentException.
		/// </summary>
		protected static Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta> mapDelegates;



		#region Meta Delegate
		/// <summary>
		/// Creates the dictionary and singleton if this is the first registration, then registers
		/// the SQLAZURE delegate and runs it at once so the map is cached before any lookup.
		/// Locking the type object serializes this with the other registrations. The int return
		/// exists only so the method can run from a static field initializer.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			lock (typeof(SysNameFormatDetailTombstonesMetadata))
			{
				if (SysNameFormatDetailTombstonesMetadata.mapDelegates == null)
				{
					SysNameFormatDetailTombstonesMetadata.mapDelegates = new Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
				}

				if (SysNameFormatDetailTombstonesMetadata.meta == null)
				{
					SysNameFormatDetailTombstonesMetadata.meta = new SysNameFormatDetailTombstonesMetadata();
				}

				// The delegate is bound to the singleton's instance method, so every later call
				// reads and writes that one instance's m_providerMetadataMaps.
				EntitySpaces.Core.esMetadata.MapToMeta mapMethod = new EntitySpaces.Core.esMetadata.MapToMeta(SysNameFormatDetailTombstonesMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}

			return 0;
		}
		#endregion		
		
		#region MapSQLAZURE
		/// <summary>
		/// Builds the SQL Server-typed map on the first call and returns the cached object on
		/// repeat calls. The presence check uses mapName, but storing and returning use the fixed
		/// key "SQLAZURE"; the two agree because this delegate is only reached under that key.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				// Type maps are keyed by property name, so the key column appears here as Id even
				// though its column name is ID.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				// Reads and writes both target the same table.
				meta.Source = "SysNameFormatDetail_tombstones";
				meta.Destination = "SysNameFormatDetail_tombstones";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key; all
				// four providers set the same names.
				meta.spInsert = "proc_SysNameFormatDetail_tombstonesInsert";				
				meta.spUpdate = "proc_SysNameFormatDetail_tombstonesUpdate";		
				meta.spDelete = "proc_SysNameFormatDetail_tombstonesDelete";
				meta.spLoadAll = "proc_SysNameFormatDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatDetail_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, so this registration runs first and fills meta
		/// and mapDelegates. Those two fields have no initializers, so nothing resets them after
		/// they are filled here.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
	
		/// <summary>
		/// Being protected, the constructor is reached here only from the registration methods. It
		/// builds the three column descriptors with ordinals 0 to 2, in table order.
		/// </summary>
		protected SysNameFormatDetailTombstonesMetadata()
		{

			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// ID is the sole primary-key column and is not marked nullable. HasDefault together
			// with the newid() expression records that the database generates its value.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);	
            c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// DeletedPK and DeletedDate are both nullable and have no default.
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);	
            c.PropertyName = "DeletedPK";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);	
            c.PropertyName = "DeletedDate";
			c.IsNullable = true;
			m_columns.Add(c);
				
		}

		#region Private Methods
		/// <summary>
		/// Same steps as RegisterDelegateSQLAZURE, but for the esDefault key. It runs second, so it
		/// finds meta and mapDelegates already created.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(SysNameFormatDetailTombstonesMetadata))
			{
				if (SysNameFormatDetailTombstonesMetadata.mapDelegates == null)
				{
					SysNameFormatDetailTombstonesMetadata.mapDelegates = new Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
				}

				if (SysNameFormatDetailTombstonesMetadata.meta == null)
				{
					SysNameFormatDetailTombstonesMetadata.meta = new SysNameFormatDetailTombstonesMetadata();
				}

				EntitySpaces.Core.esMetadata.MapToMeta mapMethod = new EntitySpaces.Core.esMetadata.MapToMeta(SysNameFormatDetailTombstonesMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}		
		#endregion		
		
	#region MapesDefault
		/// <summary>
		/// Same shape as the SQLAZURE map with identical type names, cached under "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));				
				
				
				
				meta.Source = "SysNameFormatDetail_tombstones";
				meta.Destination = "SysNameFormatDetail_tombstones";
				
				
				meta.spInsert = "proc_SysNameFormatDetail_tombstonesInsert";				
				meta.spUpdate = "proc_SysNameFormatDetail_tombstonesUpdate";		
				meta.spDelete = "proc_SysNameFormatDetail_tombstonesDelete";
				meta.spLoadAll = "proc_SysNameFormatDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatDetail_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		private static int _esDefault = RegisterDelegateesDefault();
		
		#region Private Methods
		/// <summary>
		/// Same steps as the other registrations, for the SQLITE key; it runs third.
		/// </summary>
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(SysNameFormatDetailTombstonesMetadata))
			{
				if (SysNameFormatDetailTombstonesMetadata.mapDelegates == null)
				{
					SysNameFormatDetailTombstonesMetadata.mapDelegates = new Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
				}

				if (SysNameFormatDetailTombstonesMetadata.meta == null)
				{
					SysNameFormatDetailTombstonesMetadata.meta = new SysNameFormatDetailTombstonesMetadata();
				}

				EntitySpaces.Core.esMetadata.MapToMeta mapMethod = new EntitySpaces.Core.esMetadata.MapToMeta(SysNameFormatDetailTombstonesMetadata.meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}

			return 0;
		}		
		#endregion		
		
		#region MapSQLITE
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				// Differs from the SQL Server maps only by naming the database type of the two
				// GUID columns guid.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));				
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));				
				
				meta.Source = "SysNameFormatDetail_tombstones";
				meta.Destination = "SysNameFormatDetail_tombstones";
				
				meta.spInsert = "proc_SysNameFormatDetail_tombstonesInsert";				
				meta.spUpdate = "proc_SysNameFormatDetail_tombstonesUpdate";		
				meta.spDelete = "proc_SysNameFormatDetail_tombstonesDelete";
				meta.spLoadAll = "proc_SysNameFormatDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatDetail_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return m_providerMetadataMaps["SQLITE"];
		}
		#endregion
		
		private static int _SQLITE = RegisterDelegateSQLITE();
		
		#region Private Methods
		/// <summary>
		/// Same steps for the VISTADB key; it runs fourth and last.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(SysNameFormatDetailTombstonesMetadata))
			{
				if (SysNameFormatDetailTombstonesMetadata.mapDelegates == null)
				{
					SysNameFormatDetailTombstonesMetadata.mapDelegates = new Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
				}

				if (SysNameFormatDetailTombstonesMetadata.meta == null)
				{
					SysNameFormatDetailTombstonesMetadata.meta = new SysNameFormatDetailTombstonesMetadata();
				}

				EntitySpaces.Core.esMetadata.MapToMeta mapMethod = new EntitySpaces.Core.esMetadata.MapToMeta(SysNameFormatDetailTombstonesMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

			return 0;
		}		
		#endregion		
		
		#region MapVISTADB
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				// Uses the capitalized type names UniqueIdentifier and DateTime; the table and
				// procedure names match the other providers.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));				
				
				meta.Source = "SysNameFormatDetail_tombstones";
				meta.Destination = "SysNameFormatDetail_tombstones";
				
				meta.spInsert = "proc_SysNameFormatDetail_tombstonesInsert";				
				meta.spUpdate = "proc_SysNameFormatDetail_tombstonesUpdate";		
				meta.spDelete = "proc_SysNameFormatDetail_tombstonesDelete";
				meta.spLoadAll = "proc_SysNameFormatDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatDetail_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return m_providerMetadataMaps["VISTADB"];
		}
		#endregion
		/// <summary>
		/// After this runs, mapDelegates holds four keys and the singleton caches four maps.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();

        /// <summary>
        /// Returns the singleton. The static initializers fill it when the type loads, before this
        /// method can run.
        /// </summary>
        public static SysNameFormatDetailTombstonesMetadata Meta()
        {
            return meta;
        }	
        
        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        /// <summary>
        /// Fixed at true, matching the several provider maps this type registers.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return true; }
        }

        /// <summary>
        /// The column list built once by the singleton's constructor.
        /// </summary>
        public esColumnMetadataCollection Columns
        {
            get	{ return base.m_columns; }
        }

        #region ColumnNames
        /// <summary>
        /// Database column names. Id is "ID" here but "Id" in PropertyNames, so pick the class that
        /// matches the context.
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
 	    /// Looks up the delegate for mapName and runs it, returning the map cached at registration.
 	    /// An unregistered key makes the Dictionary indexer throw KeyNotFoundException. The null
 	    /// branch is reached only if a null delegate had been stored, which none of the
 	    /// registrations does.
 	    /// </summary>
 	    public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
            {
                return mapDelegate(mapName);
            }
            else
            {
                return null;
            }
        }
	}
}
