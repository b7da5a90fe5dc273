/*
 * Describes the tblProjectPrefs table to EntitySpaces: thirteen columns holding pinout and netlist
 * flags, delimiter strings, a timestamp, audit dates and RepGUID, plus the table and stored
 * procedure names. The protected constructor builds the column list once. Static field
 * initializers then register four provider maps (SQLAZURE, esDefault, SQLITE, VISTADB) into a
 * shared dictionary of delegates. Each registration creates the singleton and the dictionary if
 * they are still null, stores a delegate bound to the singleton, and calls it at once so the map
 * is cached. GetProviderMetadata later resolves a provider key to that cached map.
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
	public class TblProjectPrefsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Set by the first registration to run; Meta() hands out this one instance.
		/// </summary>
		private static TblProjectPrefsMetadata meta;
		/// <summary>
		/// Provider key to map-building delegate. The registrations insert with Add, so each key
		/// may be registered only once; a repeat would throw ArgumentException.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;  	

	    /// <summary>
	    /// The lock keeps the null checks and creation of the shared statics atomic with respect to
	    /// the other registrations. Invoking the delegate right away populates
	    /// m_providerMetadataMaps under SQLAZURE before any lookup. The int return exists only so a
	    /// static field initializer can call this.
	    /// </summary>
	    static private int RegisterDelegateSQLAZURE()
	    {
            lock (typeof(TblProjectPrefsMetadata))
            {
				if (mapDelegates == null)
				{
                    mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                if (meta == null)
                {
		            meta = new TblProjectPrefsMetadata();
                }

                esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// The ContainsKey test uses mapName while the store and return use the literal SQLAZURE.
		/// They line up because this delegate is only ever invoked with the key it was registered
		/// under. On later calls it returns the cached map without rebuilding it.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				// Keys are property names, not column names. For example, the timestamp is mapped
				// as SSMATimeStamp although its column is SSMA_TimeStamp.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("UsePinouts", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PinoutConflictMode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("NetlistOnOpen", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("NetlistOnSave", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SysNameDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysLocationDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysLocSlotDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysPinDelim", new esTypeMap("nvarchar", "System.String"));
				// SQL Server timestamp, surfaced as a byte array.
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("timestamp", "System.Byte[]"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
									
				// Source and Destination name the same table, so reads and writes both target
				// tblProjectPrefs.
				meta.Source = "tblProjectPrefs";
				meta.Destination = "tblProjectPrefs";
				
				meta.spInsert = "proc_tblProjectPrefsInsert";				
				meta.spUpdate = "proc_tblProjectPrefsUpdate";		
				meta.spDelete = "proc_tblProjectPrefsDelete";
				meta.spLoadAll = "proc_tblProjectPrefsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectPrefsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return m_providerMetadataMaps["SQLAZURE"];
		}
		

		 
		
		/// <summary>
		/// Builds the column list in table order, ordinals 0 to 12. Each entry links a column name
		/// to its property name from PropertyNames and records its key, default, length and
		/// nullability. The entries are exposed unchanged through Columns.
		/// </summary>
		protected TblProjectPrefsMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
		
			// ID is the only primary key column. Its server default newid() supplies a Guid when
			// the insert does not give one.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = "(newid())";			
			m_columns.Add(c);
				
		
			// The three flag columns have the server default ((0)), i.e. false, and are nullable.
			c = new esColumnMetadata("UsePinouts", 1, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UsePinouts;
			c.HasDefault = true;
			c.Default = "((0))";
			c.IsNullable = true;	
			m_columns.Add(c);
				
		
			// PinoutConflictMode is limited to 80 characters; the four delimiter columns that
			// follow are limited to 50.
			c = new esColumnMetadata("PinoutConflictMode", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.PinoutConflictMode;
			c.CharacterMaxLength = 80;
			c.IsNullable = true;	
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("NetlistOnOpen", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.NetlistOnOpen;
			c.HasDefault = true;
			c.Default = "((0))";
			c.IsNullable = true;	
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("NetlistOnSave", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.NetlistOnSave;
			c.HasDefault = true;
			c.Default = "((0))";
			c.IsNullable = true;	
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("SysNameDelim", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.SysNameDelim;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;	
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("SysLocationDelim", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.SysLocationDelim;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;	
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("SysLocSlotDelim", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.SysLocSlotDelim;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;	
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("SysPinDelim", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.SysPinDelim;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;	
			m_columns.Add(c);
				
		
			// The column is SSMA_TimeStamp but the property is SSMATimeStamp. Its length of 8
			// matches SQL Server's 8-byte timestamp. It is flagged computed and, unlike the other
			// non-key columns, not nullable.
			c = new esColumnMetadata("SSMA_TimeStamp", 9, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = PropertyNames.SSMATimeStamp;
			c.CharacterMaxLength = 8;
			c.IsComputed = true;	
			m_columns.Add(c);
				
		
			// CreatedOn and ModifiedOn have no defaults here and may be null.
			c = new esColumnMetadata("CreatedOn", 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.CreatedOn;
			c.IsNullable = true;	
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("ModifiedOn", 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ModifiedOn;
			c.IsNullable = true;	
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("RepGUID", 12, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.RepGUID;
			c.IsNullable = true;	
			m_columns.Add(c);
				
		}
		
		
		#region Static Meta Properties
		
		/// <summary>
		/// Reading meta forces type initialization first, so the returned instance already has all
		/// four provider maps registered.
		/// </summary>
		public static TblProjectPrefsMetadata Meta()
		{
			return meta;
		}	
		

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true; the provider-specific map is chosen per call by key through
		/// GetProviderMetadata.
		/// </summary>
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
        /// These run in textual order during type initialization. The first call creates meta and
        /// mapDelegates, and the other three add their keys. Their return values are not read.
        /// </summary>
        static private int _SQLAZURE = RegisterDelegateSQLAZURE();
        static private int _esDefault = RegisterDelegateesDefault();
        static private int _SQLITE = RegisterDelegateSQLITE();
        static private int _VISTADB = RegisterDelegateVISTADB();

        #region Property Names
        /// <summary>
        /// Column names as stored in the database; they differ from PropertyNames for ID and
        /// SSMA_TimeStamp.
        /// </summary>
        public class ColumnNames
        { 
            public const string Id = "ID";
            public const string UsePinouts = "UsePinouts";
            public const string PinoutConflictMode = "PinoutConflictMode";
            public const string NetlistOnOpen = "NetlistOnOpen";
            public const string NetlistOnSave = "NetlistOnSave";
            public const string SysNameDelim = "SysNameDelim";
            public const string SysLocationDelim = "SysLocationDelim";
            public const string SysLocSlotDelim = "SysLocSlotDelim";
            public const string SysPinDelim = "SysPinDelim";
            public const string SSMATimeStamp = "SSMA_TimeStamp";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
        }

        public class PropertyNames
        { 
            public const string Id = "Id";
            public const string UsePinouts = "UsePinouts";
            public const string PinoutConflictMode = "PinoutConflictMode";
            public const string NetlistOnOpen = "NetlistOnOpen";
            public const string NetlistOnSave = "NetlistOnSave";
            public const string SysNameDelim = "SysNameDelim";
            public const string SysLocationDelim = "SysLocationDelim";
            public const string SysLocSlotDelim = "SysLocSlotDelim";
            public const string SysPinDelim = "SysPinDelim";
            public const string SSMATimeStamp = "SSMATimeStamp";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
        }
        #endregion

		/// <summary>
		/// Resolves mapName to its delegate and runs it, returning the cached map. Valid keys are
		/// SQLAZURE, esDefault, SQLITE and VISTADB; any other key makes the dictionary indexer
		/// throw KeyNotFoundException.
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
	    /// Registers the esDefault key in the same way as the SQLAZURE registration; its map has
	    /// the same types, table and procedures as the SQLAZURE map.
	    /// </summary>
	    static private int RegisterDelegateesDefault()
	    {
            lock (typeof(TblProjectPrefsMetadata))
            {
				if (mapDelegates == null)
				{
                    mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                if (meta == null)
                {
		            meta = new TblProjectPrefsMetadata();
                }

                esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Builds and caches the esDefault map on the first call and returns the cached entry on
		/// every call.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("UsePinouts", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PinoutConflictMode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("NetlistOnOpen", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("NetlistOnSave", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SysNameDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysLocationDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysLocSlotDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysPinDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("timestamp", "System.Byte[]"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
									
				meta.Source = "tblProjectPrefs";
				meta.Destination = "tblProjectPrefs";
				
				meta.spInsert = "proc_tblProjectPrefsInsert";				
				meta.spUpdate = "proc_tblProjectPrefsUpdate";		
				meta.spDelete = "proc_tblProjectPrefsDelete";
				meta.spLoadAll = "proc_tblProjectPrefsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectPrefsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return m_providerMetadataMaps["esDefault"];
		}
		
	    #endregion

	    #region MAP esSQLite


	    /// <summary>
	    /// Registers the SQLITE key; it needs the same single, locked registration as the others.
	    /// </summary>
	    static private int RegisterDelegateSQLITE()
	    {
            lock (typeof(TblProjectPrefsMetadata))
            {
				if (mapDelegates == null)
				{
                    mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                if (meta == null)
                {
		            meta = new TblProjectPrefsMetadata();
                }

                esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}
		
		/// <summary>
		/// The SQLite map differs from the SQL Server ones in its type names: guid for Id and
		/// RepGUID, and blob for the timestamp.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			    meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("UsePinouts", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PinoutConflictMode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("NetlistOnOpen", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("NetlistOnSave", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SysNameDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysLocationDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysLocSlotDelim", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysPinDelim", new esTypeMap("nvarchar", "System.String"));
				// Stored as blob here but still surfaced as a byte array, like the column
				// metadata's type.
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("blob", "System.Byte[]"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				
									
				meta.Source = "tblProjectPrefs";
				meta.Destination = "tblProjectPrefs";
				
				meta.spInsert = "proc_tblProjectPrefsInsert";				
				meta.spUpdate = "proc_tblProjectPrefsUpdate";		
				meta.spDelete = "proc_tblProjectPrefsDelete";
				meta.spLoadAll = "proc_tblProjectPrefsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectPrefsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return m_providerMetadataMaps["SQLITE"];
		}
		
	    #endregion
		
	    #region MAP esVistaDB
		
		 /// <summary>
		 /// Registers the VISTADB key through the same locked create-if-null, add and invoke
		 /// sequence.
		 /// </summary>
		 static private int RegisterDelegateVISTADB()
	    {
            lock (typeof(TblProjectPrefsMetadata))
            {
				if (mapDelegates == null)
				{
                    mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                if (meta == null)
                {
		            meta = new TblProjectPrefsMetadata();
                }

                esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// The VistaDB map uses capitalized type names such as UniqueIdentifier, Bit, NVarChar and
		/// DateTime.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("UsePinouts", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("PinoutConflictMode", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("NetlistOnOpen", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("NetlistOnSave", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("SysNameDelim", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SysLocationDelim", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SysLocSlotDelim", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SysPinDelim", new esTypeMap("NVarChar", "System.String"));
				// Unlike the other three maps and the column metadata, which use System.Byte[],
				// this map gives the timestamp System.Int64.
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("Timestamp", "System.Int64"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
									
				meta.Source = "tblProjectPrefs";
				meta.Destination = "tblProjectPrefs";
				
				meta.spInsert = "proc_tblProjectPrefsInsert";				
				meta.spUpdate = "proc_tblProjectPrefsUpdate";		
				meta.spDelete = "proc_tblProjectPrefsDelete";
				meta.spLoadAll = "proc_tblProjectPrefsLoadAll";
				meta.spLoadByPrimaryKey = "proc_tblProjectPrefsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return m_providerMetadataMaps["VISTADB"];
		}
		
	    #endregion

    }
}
