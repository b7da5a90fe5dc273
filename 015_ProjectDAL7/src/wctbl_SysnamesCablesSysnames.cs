/*
 * Describes the sysnames_cables_sysnames table to the EntitySpaces runtime for four database
 * providers. The table has thirteen columns, and four of them (SysCabSysGUID, FigureHandle,
 * CableID, SysNameID) together form the primary key. Static initialization at the end of the class
 * runs four registration methods in order. The first creates the one shared metadata instance,
 * whose constructor builds the column list, and each stores a named delegate in mapDelegates and
 * invokes it once so its provider map is built and cached. GetProviderMetadata later resolves a
 * map name through those delegates to the cached esProviderSpecificMetadata.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
 
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Shares one column list among all provider maps; the maps differ only in the SQL type names
	/// they give each property. A single instance exists and is reached through Meta.
	/// </summary>
	[Serializable]
	public class SysnamesCablesSysnamesMetadata : esMetadata, IMetadata
	{
		#region Private Static Fields
		
		/// <summary>
		/// The single instance, created inside the first registration method to run; all four
		/// delegates are bound to its instance methods.
		/// </summary>
		private static SysnamesCablesSysnamesMetadata meta;
		/// <summary>
		/// Map name to builder delegate, holding the keys SQLAZURE, esDefault, SQLITE and VISTADB
		/// after static initialization. Dictionary.Add throws ArgumentException if a name is added
		/// twice, so each registration runs once per type load.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
			
		#endregion

		#region MapDelegates
	
		/// <summary>
		/// Registers the SQLAZURE map. The lock on the type object makes the lazy creation of the
		/// dictionary and the instance happen once. The returned 0 only gives a static field
		/// initializer something to assign.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(SysnamesCablesSysnamesMetadata))
			{
				if(SysnamesCablesSysnamesMetadata.mapDelegates == null)
				{
					SysnamesCablesSysnamesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(SysnamesCablesSysnamesMetadata.meta == null)
				{
					SysnamesCablesSysnamesMetadata.meta = new SysnamesCablesSysnamesMetadata();
				}
				
				// The delegate is bound to the shared instance's SQLAZURE method, so every call
				// through mapDelegates reads and fills that one object's cache.
				MapToMeta mapMethod = new MapToMeta(SysnamesCablesSysnamesMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Calling the delegate now builds the map during type initialization rather than
				// on first use.
				mapMethod("SQLAZURE");
			}
			return 0;
		}		

		/// <summary>
		/// Builds the SQL Server style map only when no entry exists for mapName, then returns the
		/// cached entry; repeated calls allocate nothing.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
					
				// Each type map links a property name to a provider type name and a .NET type. For
				// example, SysCabSysGUID maps uniqueidentifier to System.Guid, and FigureHandle
				// maps nvarchar to System.String.
				meta.AddTypeMap("SysCabSysGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CableNumber", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SrcSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SrcPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));
	
	
				
				// Source and Destination name the same table, so loads and saves go to one place.
				meta.Source = "sysnames_cables_sysnames";
				meta.Destination = "sysnames_cables_sysnames";
				
				// The procedure names follow the pattern proc_ plus the table name plus the
				// action, for insert, update, delete, load-all and load-by-key.
				meta.spInsert = "proc_sysnames_cables_sysnamesInsert";				
				meta.spUpdate = "proc_sysnames_cables_sysnamesUpdate";		
				meta.spDelete = "proc_sysnames_cables_sysnamesDelete";
				meta.spLoadAll = "proc_sysnames_cables_sysnamesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_cables_sysnamesLoadByPrimaryKey";
				

				// Stored under the literal SQLAZURE. This equals mapName when the method is
				// reached through its registered delegate, so the ContainsKey check above finds
				// the entry on the next call.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		#endregion
		
		/// <summary>
		/// Returns the shared instance built during static initialization; every caller gets the
		/// same object.
		/// </summary>
		static public SysnamesCablesSysnamesMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Fixed at true; the class carries four named provider maps that are chosen through
		/// GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
		/// <summary>
		/// Exposes the column list that the constructor builds, which is shared by every provider
		/// map.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
	#region ColumnNames
		
		/// <summary>
		/// Column names. Here each one equals its property name, so ColumnNames and PropertyNames
		/// hold the same thirteen strings.
		/// </summary>
		public class ColumnNames
		{ 
            public const string SysCabSysGUID = "SysCabSysGUID";
            public const string FigureHandle = "FigureHandle";
            public const string CableID = "CableID";
            public const string SysNameID = "SysNameID";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string CableNumber = "CableNumber";
            public const string DrawingName = "DrawingName";
            public const string SrcSys = "SrcSys";
            public const string SrcPin = "SrcPin";
            public const string DestSys = "DestSys";
            public const string DestPin = "DestPin";
		}
		#endregion	
		
	#region PropertyNames
		
		public class PropertyNames
		{ 
            public const string SysCabSysGUID = "SysCabSysGUID";
            public const string FigureHandle = "FigureHandle";
            public const string CableID = "CableID";
            public const string SysNameID = "SysNameID";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string CableNumber = "CableNumber";
            public const string DrawingName = "DrawingName";
            public const string SrcSys = "SrcSys";
            public const string SrcPin = "SrcPin";
            public const string DestSys = "DestSys";
            public const string DestPin = "DestPin";
		}
		#endregion	
	
		/// <summary>
		/// Resolves mapName to its delegate and returns that map's cached metadata. A name outside
		/// the four registered keys throws KeyNotFoundException at the indexer, so the null branch
		/// is reached only if a stored delegate were null.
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
		/// Registers esDefault using the same lock, lazy creation and immediate-invoke steps as
		/// SQLAZURE.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(SysnamesCablesSysnamesMetadata))
			{
				if(SysnamesCablesSysnamesMetadata.mapDelegates == null)
				{
					SysnamesCablesSysnamesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(SysnamesCablesSysnamesMetadata.meta == null)
				{
					SysnamesCablesSysnamesMetadata.meta = new SysnamesCablesSysnamesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(SysnamesCablesSysnamesMetadata.meta.esDefault);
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
				
                    
                // The type names in the esDefault map are identical to the SQLAZURE ones, column
                // for column.
                meta.AddTypeMap("SysCabSysGUID", new esTypeMap("uniqueidentifier", "System.Guid"));				
                meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));				
                meta.AddTypeMap("CableID", new esTypeMap("uniqueidentifier", "System.Guid"));				
                meta.AddTypeMap("SysNameID", new esTypeMap("uniqueidentifier", "System.Guid"));				
                meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));				
                meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));				
                meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));				
                meta.AddTypeMap("CableNumber", new esTypeMap("nvarchar", "System.String"));				
                meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));				
                meta.AddTypeMap("SrcSys", new esTypeMap("nvarchar", "System.String"));				
                meta.AddTypeMap("SrcPin", new esTypeMap("nvarchar", "System.String"));				
                meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));				
                meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));				
                
				
				
				meta.Source = "sysnames_cables_sysnames";
				meta.Destination = "sysnames_cables_sysnames";
				
				meta.spInsert = "proc_sysnames_cables_sysnamesInsert";				
				meta.spUpdate = "proc_sysnames_cables_sysnamesUpdate";		
				meta.spDelete = "proc_sysnames_cables_sysnamesDelete";
				meta.spLoadAll = "proc_sysnames_cables_sysnamesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_cables_sysnamesLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP _SQLITE

		/// <summary>
		/// Registers the SQLITE map with the same steps as the others.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(SysnamesCablesSysnamesMetadata))
			{
				if(SysnamesCablesSysnamesMetadata.mapDelegates == null)
				{
					SysnamesCablesSysnamesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(SysnamesCablesSysnamesMetadata.meta == null)
				{
					SysnamesCablesSysnamesMetadata.meta = new SysnamesCablesSysnamesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(SysnamesCablesSysnamesMetadata.meta.SQLITE);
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
				
				// The SQLite map uses guid for the four GUID columns but keeps nvarchar for
				// strings and datetime for dates, as the SQL Server maps do.
				meta.AddTypeMap("SysCabSysGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("CableNumber", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SrcSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SrcPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));
	
	
				
				meta.Source = "sysnames_cables_sysnames";
				meta.Destination = "sysnames_cables_sysnames";
				
				meta.spInsert = "proc_sysnames_cables_sysnamesInsert";				
				meta.spUpdate = "proc_sysnames_cables_sysnamesUpdate";		
				meta.spDelete = "proc_sysnames_cables_sysnamesDelete";
				meta.spLoadAll = "proc_sysnames_cables_sysnamesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_cables_sysnamesLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}	
		#endregion	
		
		#region MAP _VISTADB

		/// <summary>
		/// Registers the VISTADB map, the last of the four.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(SysnamesCablesSysnamesMetadata))
			{
				if(SysnamesCablesSysnamesMetadata.mapDelegates == null)
				{
					SysnamesCablesSysnamesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(SysnamesCablesSysnamesMetadata.meta == null)
				{
					SysnamesCablesSysnamesMetadata.meta = new SysnamesCablesSysnamesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(SysnamesCablesSysnamesMetadata.meta.VISTADB);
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
				
				// VistaDB type names are capitalized, such as UniqueIdentifier, NVarChar and
				// DateTime, while the .NET types stay the same as in the other maps.
				meta.AddTypeMap("SysCabSysGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CableNumber", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SrcSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SrcPin", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("NVarChar", "System.String"));
	
	
				
				meta.Source = "sysnames_cables_sysnames";
				meta.Destination = "sysnames_cables_sysnames";
				
				meta.spInsert = "proc_sysnames_cables_sysnamesInsert";				
				meta.spUpdate = "proc_sysnames_cables_sysnamesUpdate";		
				meta.spDelete = "proc_sysnames_cables_sysnamesDelete";
				meta.spLoadAll = "proc_sysnames_cables_sysnamesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_cables_sysnamesLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}	

		#endregion

		/// <summary>
		/// These initializers run top to bottom once per type load. The first creates meta and
		/// mapDelegates, and the three after it reuse them.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		
		/// <summary>
		/// Protected, so only the registration code creates the instance. It adds thirteen
		/// descriptors with ordinals 0 to 12 in the same order as the entries in ColumnNames.
		/// </summary>
		protected SysnamesCablesSysnamesMetadata()
		{
			base.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
	
			// First of the four key columns. Its default (newid()) lets the database generate the
			// GUID when an insert supplies none.
			c = new esColumnMetadata("SysCabSysGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ColumnNames.SysCabSysGUID;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// FigureHandle is part of the key, holds at most 50 characters, is not nullable and
			// has no default, so every row needs a value.
			c = new esColumnMetadata("FigureHandle", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.FigureHandle;
			c.IsInPrimaryKey = true;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			// CableID and SysNameID are the remaining key columns. Neither is nullable nor has a
			// default, so a full key is these two GUIDs plus SysCabSysGUID and FigureHandle.
			c = new esColumnMetadata("CableID", 2, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ColumnNames.CableID;
			c.IsInPrimaryKey = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SysNameID", 3, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ColumnNames.SysNameID;
			c.IsInPrimaryKey = true;
			m_columns.Add(c);
				
			// CreatedOn and ModifiedOn are nullable with no default set here, so this metadata
			// does not fill them in automatically.
			c = new esColumnMetadata("CreatedOn", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// RepGUID is an optional GUID outside the key.
			c = new esColumnMetadata("RepGUID", 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ColumnNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Each of the remaining six string columns is nullable and limited to 50 characters; a
			// 51-character CableNumber exceeds CharacterMaxLength.
			c = new esColumnMetadata("CableNumber", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.CableNumber;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DrawingName", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.DrawingName;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SrcSys", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.SrcSys;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SrcPin", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.SrcPin;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DestSys", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.DestSys;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// DestPin is the last column, at ordinal 12, which brings the list to thirteen
			// entries.
			c = new esColumnMetadata("DestPin", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.DestPin;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
					
		}
	}
}
