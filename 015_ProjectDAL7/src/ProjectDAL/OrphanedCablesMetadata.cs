/*
 * Describes the OrphanedCables table to the EntitySpaces framework: 21 columns with their
 * ordinals, .NET types, key, default and length limits, plus per-provider maps of database type
 * names, table name and stored procedure names. One shared instance is created by the static field
 * initializers at the end of the class, which run in textual order when the type is first used.
 * Each initializer registers a delegate under a provider name in mapDelegates and calls it once,
 * so the map is cached before any lookup. Callers get the instance from Meta() and ask
 * GetProviderMetadata for a map by name, which dispatches to esDefault or VISTADB. Both maps share
 * one column collection and differ only in type-name spelling.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class OrphanedCablesMetadata : esMetadata, IMetadata
	{
		#region Private Constructor
		/// <summary>
		/// Singleton shared by Meta() and the registration methods; it stays null until the first
		/// registration initializer creates it.
		/// </summary>
		private static OrphanedCablesMetadata meta;
		/// <summary>
		/// Maps a provider name to its map-building delegate. The registration methods add the keys
		/// "esDefault" and "VISTADB" once each, and a second Add of either key would throw.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Only the registration methods or subclasses create instances. Columns are added in
		/// ordinal order, so each ordinal passed to esColumnMetadata equals its position in
		/// m_columns, 0 through 20. A new column must take the next ordinal and be added last to
		/// keep the two in step.
		/// </summary>
		protected OrphanedCablesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			// Sole primary key column. HasDefault with (newid()) records that the database can
			// supply the value, so a new row does not have to set it.
			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.CableGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.CableGUID;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			// Every column from here on is marked nullable; CableGUID is the only column left
			// non-nullable.
			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.FKDrawing, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.FKDrawing;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.Handle, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.Handle;
			// String columns carry a length limit of either 50 or 255 characters. The limit must
			// agree with the nvarchar width in the table.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.CableNo, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.CableNo;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.SRCSys, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.SRCSys;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.QualifiedSrcLoc, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.QualifiedSrcLoc;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.DestSys, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.DestSys;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.QualifiedDestLoc, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.QualifiedDestLoc;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.SRCPin, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.SRCPin;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.DestPin, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.DestPin;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.SRCConn, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.SRCConn;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.DestConn, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.DestConn;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.SignalType, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.SignalType;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.ProjectRevision, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.ProjectRevision;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.CreatedBy, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.CreatedBy;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// DateTime columns have no CharacterMaxLength and map to datetime or DateTime in the
			// provider maps below.
			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.CreatedOn, 15, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.ModifiedOn, 16, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.SrcSysLoc, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.SrcSysLoc;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.DestSysLoc, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.DestSysLoc;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			// OrphanedAt is held as a string of up to 50 characters, not a DateTime, and both
			// provider maps give it nvarchar.
			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.OrphanedAt, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.OrphanedAt;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(OrphanedCablesMetadata.ColumnNames.ErrorMessage, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = OrphanedCablesMetadata.PropertyNames.ErrorMessage;
			// 1073741823 is 2^30 - 1, the ntext character limit, matching the ntext/NText type
			// this column has in both maps.
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);

		}
		#endregion
	
		/// <summary>
		/// Static field initializers finish before a static method of the type first runs. The
		/// instance returned here therefore already exists, with both provider maps cached.
		/// </summary>
		static public OrphanedCablesMetadata Meta()
		{
			return meta;
		}

		/// <summary>
		/// Passes through the base class identifier; nothing in this class assigns m_dataID.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Constant true; provider-specific details are obtained by name through
		/// GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// The collection filled by the constructor; both provider maps describe these same
		/// columns.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names. They are used when building esColumnMetadata and match the keys
		/// in the AddTypeMap calls below.
		/// </summary>
		public class ColumnNames
		{ 
			public const string CableGUID = "CableGUID";
			public const string FKDrawing = "FKDrawing";
			public const string Handle = "Handle";
			public const string CableNo = "CableNo";
			public const string SRCSys = "SRCSys";
			public const string QualifiedSrcLoc = "QualifiedSrcLoc";
			public const string DestSys = "DestSys";
			public const string QualifiedDestLoc = "QualifiedDestLoc";
			public const string SRCPin = "SRCPin";
			public const string DestPin = "DestPin";
			public const string SRCConn = "SRCConn";
			public const string DestConn = "DestConn";
			public const string SignalType = "SignalType";
			public const string ProjectRevision = "ProjectRevision";
			public const string CreatedBy = "CreatedBy";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string SrcSysLoc = "SrcSysLoc";
			public const string DestSysLoc = "DestSysLoc";
			public const string OrphanedAt = "OrphanedAt";
			public const string ErrorMessage = "ErrorMessage";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names. Each currently equals its column name, but the constructor pairs
		/// them separately, so one can change without the other.
		/// </summary>
		public class PropertyNames
		{ 
			public const string CableGUID = "CableGUID";
			public const string FKDrawing = "FKDrawing";
			public const string Handle = "Handle";
			public const string CableNo = "CableNo";
			public const string SRCSys = "SRCSys";
			public const string QualifiedSrcLoc = "QualifiedSrcLoc";
			public const string DestSys = "DestSys";
			public const string QualifiedDestLoc = "QualifiedDestLoc";
			public const string SRCPin = "SRCPin";
			public const string DestPin = "DestPin";
			public const string SRCConn = "SRCConn";
			public const string DestConn = "DestConn";
			public const string SignalType = "SignalType";
			public const string ProjectRevision = "ProjectRevision";
			public const string CreatedBy = "CreatedBy";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string SrcSysLoc = "SrcSysLoc";
			public const string DestSysLoc = "DestSysLoc";
			public const string OrphanedAt = "OrphanedAt";
			public const string ErrorMessage = "ErrorMessage";
		}
		#endregion

		/// <summary>
		/// Fetches the delegate for mapName and invokes it, which returns the cached map and builds
		/// it only if absent. The Dictionary indexer throws KeyNotFoundException for any name other
		/// than "esDefault" or "VISTADB". The null branch is therefore reached only if a null
		/// delegate had been stored.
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
		/// Called once, from the _esDefault initializer. Under a lock on the type, it creates the
		/// dictionary and singleton if they do not exist yet and registers meta.esDefault. It then
		/// calls the delegate immediately so the map is built at type load. The int return value
		/// exists only so the call can initialize a static field.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(OrphanedCablesMetadata))
			{
				if(OrphanedCablesMetadata.mapDelegates == null)
				{
					OrphanedCablesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (OrphanedCablesMetadata.meta == null)
				{
					OrphanedCablesMetadata.meta = new OrphanedCablesMetadata();
				}

				// Bound to the singleton's instance method, so the built map is stored in that
				// instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the default provider map at most once per instance; later calls return the stored
		/// object unchanged. Type names use the lowercase SQL Server spelling: uniqueidentifier,
		/// nvarchar, datetime, ntext.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName, while the store and return below use the literal
			// "esDefault". They agree because both registration and GetProviderMetadata pass
			// "esDefault" to this method.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Type maps are keyed by column name and pair the database type with the .NET
				// type. They must match the esSystemType given to each column in the constructor.
				meta.AddTypeMap("CableGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKDrawing", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Handle", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("QualifiedSrcLoc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("QualifiedDestLoc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCConn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestConn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SignalType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("SrcSysLoc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSysLoc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("OrphanedAt", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ErrorMessage", new esTypeMap("ntext", "System.String"));			
				
				

				// Source and Destination both name the OrphanedCables table, so reads and writes
				// target the same table.
				meta.Source = "OrphanedCables";
				meta.Destination = "OrphanedCables";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key;
				// identical in both provider maps.
				meta.spInsert = "proc_OrphanedCablesInsert";				
				meta.spUpdate = "proc_OrphanedCablesUpdate";		
				meta.spDelete = "proc_OrphanedCablesDelete";
				meta.spLoadAll = "proc_OrphanedCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_OrphanedCablesLoadByPrimaryKey";
				
			

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP VISTADB

		/// <summary>
		/// Follows the same steps as RegisterDelegateesDefault for the "VISTADB" key. It runs
		/// second, when the dictionary and singleton already exist, so its null checks find nothing
		/// to create.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(OrphanedCablesMetadata))
			{
				if(OrphanedCablesMetadata.mapDelegates == null)
				{
					OrphanedCablesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (OrphanedCablesMetadata.meta == null)
				{
					OrphanedCablesMetadata.meta = new OrphanedCablesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Same structure and caching as esDefault, with PascalCase type names: UniqueIdentifier,
		/// NVarChar, DateTime, NText. Table and procedure names are unchanged.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// As in esDefault, the check uses mapName while the store uses the literal key. Both
			// are "VISTADB" on every call path shown.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("CableGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKDrawing", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Handle", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("QualifiedSrcLoc", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("QualifiedDestLoc", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCPin", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCConn", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestConn", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SignalType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProjectRevision", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("SrcSysLoc", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestSysLoc", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("OrphanedAt", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ErrorMessage", new esTypeMap("NText", "System.String"));			
				
				

				meta.Source = "OrphanedCables";
				meta.Destination = "OrphanedCables";
				
				meta.spInsert = "proc_OrphanedCablesInsert";				
				meta.spUpdate = "proc_OrphanedCablesUpdate";		
				meta.spDelete = "proc_OrphanedCablesDelete";
				meta.spLoadAll = "proc_OrphanedCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_OrphanedCablesLoadByPrimaryKey";
				
			

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion

		/// <summary>
		/// Static initializers run in textual order, and meta and mapDelegates have no
		/// initializers, so they start null. This line therefore registers esDefault first and
		/// creates the shared dictionary and instance.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Second registration. The field's value 0 serves only to force the call during type
		/// initialization.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
