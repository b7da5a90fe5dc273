/*
 * Describes the DiscrepancyReport table to the EntitySpaces runtime. The constructor builds one
 * column list, and each provider key gets its own map holding native type names, the table name
 * and the stored procedure names. The four static int fields at the end of the class run the
 * RegisterDelegate methods during type initialization, in declaration order. Each of those methods
 * creates the shared delegate dictionary and the singleton if they are still null, registers its
 * builder under a provider key, and calls the builder once so the map is cached.
 * GetProviderMetadata later finds a map by that key and returns the cached object.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class DiscrepancyReportMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton returned by Meta(). It is created by the first RegisterDelegate method to run,
		/// which is RegisterDelegateesDefault given the order of the static fields at the end of
		/// the class.
		/// </summary>
		private static DiscrepancyReportMetadata meta;
		/// <summary>
		/// Maps a provider key to its map-builder delegate. It is filled with "esDefault",
		/// "SQLITE", "VISTADB" and "SQLAZURE" by the four RegisterDelegate methods.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		/// <summary>
		/// Protected, so outside code reaches the instance through Meta() instead of constructing
		/// one. Builds the provider-independent column list that all four provider maps share.
		/// </summary>
		protected DiscrepancyReportMetadata()
		{
			// The ordinal passed to each column matches its position in this collection, 0 through
			// 9.
			m_columns = new esColumnMetadataCollection();
			
			esColumnMetadata c;
			
			// The only primary-key column, and the only one with a database default, newid(). The
			// other nine columns are all nullable.
			c = new esColumnMetadata("DiscrepGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DiscrepGUID";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			c = new esColumnMetadata("Category", 1, typeof(string), esSystemType.String);
			c.PropertyName = "Category";
			// Every text column allows 50 characters except Description, which allows 255.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("SysName", 2, typeof(string), esSystemType.String);
			c.PropertyName = "SysName";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("Port", 3, typeof(string), esSystemType.String);
			c.PropertyName = "Port";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("PortType", 4, typeof(string), esSystemType.String);
			c.PropertyName = "PortType";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("Description", 5, typeof(string), esSystemType.String);
			c.PropertyName = "Description";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("CableNo", 6, typeof(string), esSystemType.String);
			c.PropertyName = "CableNo";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// The two timestamps and RepGUID set no length; only text columns set
			// CharacterMaxLength.
			c = new esColumnMetadata("CreatedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ModifiedOn", 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RepGUID", 9, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.IsNullable = true;
			m_columns.Add(c);

		}

		/// <summary>
		/// Returns the static field without creating anything. Reading that field triggers the
		/// static initializers first, so it holds the instance created during registration.
		/// </summary>
		public static DiscrepancyReportMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true; the class keeps separate maps for four provider keys.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return base.m_columns; }
		}
		
	    /// <summary>
	    /// Looks up the builder registered for mapName and invokes it. Each builder caches its
	    /// result, so repeated calls for one key return the same esProviderSpecificMetadata object.
	    /// The dictionary indexer throws KeyNotFoundException for a key that was never registered.
	    /// </summary>
	    public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapDelegate = mapDelegates[mapName];
            
            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
               return null;
        }

#region MAP esDefault

        /// <summary>
        /// Maps to DiscrepancyReport
        /// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DiscrepancyReportMetadata))
			{
                // The dictionary and the singleton are created inside the lock by whichever
                // registration method runs first, so the four methods do not depend on each
                // other's order.
                if(DiscrepancyReportMetadata.mapDelegates == null)
                {
                    DiscrepancyReportMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
                }
				
				if (DiscrepancyReportMetadata.meta == null)
				{
					DiscrepancyReportMetadata.meta = new DiscrepancyReportMetadata();
				}
				
				// The delegate is bound to the singleton, so the map it builds is cached in that
				// instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(DiscrepancyReportMetadata.meta.esDefault);
				// Dictionary.Add throws ArgumentException on a key that is already present, so
				// each registration method can succeed only once.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the builder here builds and caches the map during type initialization
				// instead of on first use. The returned map is discarded.
				mapMethod("esDefault");
			}
			// The value means nothing; it exists only so the method can initialize a static int
			// field.
			return 0;
		}	
		
		/// <summary>
		/// Builds the map on the first call and stores it in the inherited m_providerMetadataMaps;
		/// later calls skip the block and return the stored object. mapName equals "esDefault"
		/// here, because that is the only key this builder is registered and invoked under.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
		    if(!m_providerMetadataMaps.ContainsKey(mapName))
		    {
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Uses the lowercase SQL Server type names, the same ones the SQLAZURE map uses.
				// Each column defined in the constructor gets exactly one entry.
				meta.AddTypeMap("DiscrepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Category", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Port", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PortType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				// Source and Destination name the same table, so reads and writes both target
				// DiscrepancyReport.
				meta.Source = "DiscrepancyReport";
				meta.Destination = "DiscrepancyReport";

				// The same five procedure names appear in all four provider maps; only the native
				// type names differ between providers.
				meta.spInsert = "proc_DiscrepancyReportInsert";				
				meta.spUpdate = "proc_DiscrepancyReportUpdate";		
				meta.spDelete = "proc_DiscrepancyReportDelete";
				meta.spLoadAll = "proc_DiscrepancyReportLoadAll";
				meta.spLoadByPrimaryKey = "proc_DiscrepancyReportLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
#endregion
		
#region MAP SQLITE
		
		/// <summary>
		/// Maps to DiscrepancyReport
		/// </summary>
		private static int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(DiscrepancyReportMetadata))
			{
                if(DiscrepancyReportMetadata.mapDelegates == null)
                {
                    DiscrepancyReportMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
                }
                
				if (DiscrepancyReportMetadata.meta == null)
				{
					DiscrepancyReportMetadata.meta = new DiscrepancyReportMetadata();
				}

				// The same registration steps as for esDefault, under the key "SQLITE".
				MapToMeta mapMethod = new MapToMeta(DiscrepancyReportMetadata.meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	 

		/// <summary>
		/// Cached the same way as the esDefault map, under "SQLITE".
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
		    if(!m_providerMetadataMaps.ContainsKey(mapName))
		    {
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Differs from the esDefault map only in the type name for the two Guid columns,
				// which is "guid" instead of "uniqueidentifier".
				meta.AddTypeMap("DiscrepGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("Category", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Port", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PortType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				
				meta.Source = "DiscrepancyReport";
				meta.Destination = "DiscrepancyReport";

				meta.spInsert = "proc_DiscrepancyReportInsert";				
				meta.spUpdate = "proc_DiscrepancyReportUpdate";		
				meta.spDelete = "proc_DiscrepancyReportDelete";
				meta.spLoadAll = "proc_DiscrepancyReportLoadAll";
				meta.spLoadByPrimaryKey = "proc_DiscrepancyReportLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
#endregion
		
#region MAP VISTADB
		
		/// <summary>
		/// Maps to DiscrepancyReport
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(DiscrepancyReportMetadata))
			{
                if(DiscrepancyReportMetadata.mapDelegates == null)
                {
                    DiscrepancyReportMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
                }
                
				if (DiscrepancyReportMetadata.meta == null)
				{
					DiscrepancyReportMetadata.meta = new DiscrepancyReportMetadata();
				}
				
				// The same registration steps, under the key "VISTADB".
				MapToMeta mapMethod = new MapToMeta(DiscrepancyReportMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	 

		/// <summary>
		/// Cached the same way, under "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
		    if(!m_providerMetadataMaps.ContainsKey(mapName))
		    {
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Writes the type names in mixed case (UniqueIdentifier, NVarChar, DateTime);
				// otherwise it matches the esDefault map.
				meta.AddTypeMap("DiscrepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Category", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SysName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Port", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("PortType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				meta.Source = "DiscrepancyReport";
				meta.Destination = "DiscrepancyReport";

				meta.spInsert = "proc_DiscrepancyReportInsert";				
				meta.spUpdate = "proc_DiscrepancyReportUpdate";		
				meta.spDelete = "proc_DiscrepancyReportDelete";
				meta.spLoadAll = "proc_DiscrepancyReportLoadAll";
				meta.spLoadByPrimaryKey = "proc_DiscrepancyReportLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
#endregion
		
#region MAP SQLAZURE
		
		/// <summary>
		/// Maps to DiscrepancyReport
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(DiscrepancyReportMetadata))
			{
                if(DiscrepancyReportMetadata.mapDelegates == null)
                {
                    DiscrepancyReportMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
                }
                
				if (DiscrepancyReportMetadata.meta == null)
				{
					DiscrepancyReportMetadata.meta = new DiscrepancyReportMetadata();
				}
				
				// The same registration steps, under the key "SQLAZURE".
				MapToMeta mapMethod = new MapToMeta(DiscrepancyReportMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	 

		/// <summary>
		/// Cached the same way, under "SQLAZURE".
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
		    if(!m_providerMetadataMaps.ContainsKey(mapName))
		    {
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Same content as the esDefault map, kept under its own key so that lookups by
				// "SQLAZURE" succeed.
				meta.AddTypeMap("DiscrepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Category", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Port", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PortType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				meta.Source = "DiscrepancyReport";
				meta.Destination = "DiscrepancyReport";

				meta.spInsert = "proc_DiscrepancyReportInsert";				
				meta.spUpdate = "proc_DiscrepancyReportUpdate";		
				meta.spDelete = "proc_DiscrepancyReportDelete";
				meta.spLoadAll = "proc_DiscrepancyReportLoadAll";
				meta.spLoadByPrimaryKey = "proc_DiscrepancyReportLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
#endregion		
		
		/// <summary>
		/// Static field initializers run in textual order during type initialization, so the
		/// providers register in this order. meta and mapDelegates have no initializers of their
		/// own, so they stay null until the first of these calls.
		/// </summary>
		static private int _esDefault = DiscrepancyReportMetadata.RegisterDelegateesDefault();
		static private int _SQLITE = DiscrepancyReportMetadata.RegisterDelegateSQLITE();
		static private int _VISTADB = DiscrepancyReportMetadata.RegisterDelegateVISTADB();
		static private int _SQLAZURE = DiscrepancyReportMetadata.RegisterDelegateSQLAZURE();

		/// <summary>
		/// Database column names, matching the names passed to each esColumnMetadata.
		/// </summary>
		public class ColumnNames
		{
			public const string DiscrepGUID = "DiscrepGUID";
			public const string Category = "Category";
			public const string SysName = "SysName";
			public const string Port = "Port";
			public const string PortType = "PortType";
			public const string Description = "Description";
			public const string CableNo = "CableNo";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}

		/// <summary>
		/// Property names. Here each one equals its column name, whereas the tombstones entity maps
		/// property Id to column ID.
		/// </summary>
		public class PropertyNames
		{
			public const string DiscrepGUID = "DiscrepGUID";
			public const string Category = "Category";
			public const string SysName = "SysName";
			public const string Port = "Port";
			public const string PortType = "PortType";
			public const string Description = "Description";
			public const string CableNo = "CableNo";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
	}
}
