/*
 * Describes the UnassignedCables table to the EntitySpaces framework. This covers its sixteen
 * columns with types, lengths and key, and, for each provider, the SQL type names, the table name
 * and the stored procedure names. Static initialization builds one shared instance and registers
 * two map builders, one under "esDefault" and one under "VISTADB". Each builder is called once at
 * registration, so its map is cached in m_providerMetadataMaps. GetProviderMetadata later finds a
 * builder by map name and returns the cached map, while Meta() hands out the shared instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	public class UnassignedCablesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance, created by whichever registration method runs first.
		/// </summary>
		private static UnassignedCablesMetadata meta;
		/// <summary>
		/// Map name to builder; each name can be added once, since Dictionary.Add throws on a
		/// duplicate key.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		private static int RegisterDelegateesDefault()
		{
			// Both registration methods lock on the same Type object and create the dictionary and
			// the instance only when still null, so the second one reuses what the first made.
			lock (typeof(UnassignedCablesMetadata))
			{
				if(UnassignedCablesMetadata.mapDelegates == null)
				{
					UnassignedCablesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(UnassignedCablesMetadata.meta == null)
				{
					UnassignedCablesMetadata.meta = new UnassignedCablesMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds lands in that
				// instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(UnassignedCablesMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling it here builds and caches the map during type initialization rather than
				// on the first query.
				mapMethod("esDefault");
			}
			// The return value only lets this method serve as a static field initializer.
			return 0;
		}
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map only on the first call. The check uses mapName but the map is stored
			// under the fixed key. The two match because this builder is registered under
			// "esDefault" and GetProviderMetadata passes the key it found the builder by.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a column with its SQL Server type name and the .NET type it
				// reads into; the names must match ColumnNames.
				meta.AddTypeMap("CableGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKDrawing", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Handle", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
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

				// Source and Destination name the same table, so reads and writes both go to
				// UnassignedCables.
				meta.Source = "UnassignedCables";
				meta.Destination = "UnassignedCables";
				
				// Stored procedure names for insert, update, delete, load all and load by primary
				// key, the same in both provider maps.
				meta.spInsert = "proc_UnassignedCablesInsert";
				meta.spUpdate = "proc_UnassignedCablesUpdate";
				meta.spDelete = "proc_UnassignedCablesDelete";
				meta.spLoadAll = "proc_UnassignedCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedCablesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(UnassignedCablesMetadata))
			{
				if(UnassignedCablesMetadata.mapDelegates == null)
				{
					UnassignedCablesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(UnassignedCablesMetadata.meta == null)
				{
					UnassignedCablesMetadata.meta = new UnassignedCablesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(UnassignedCablesMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Same columns, table and procedures as esDefault; only the type names are spelled in
		/// VistaDB's casing, e.g. NVarChar for nvarchar and UniqueIdentifier for uniqueidentifier.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("CableGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKDrawing", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Handle", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SRCSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("NVarChar", "System.String"));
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

				meta.Source = "UnassignedCables";
				meta.Destination = "UnassignedCables";
				
				meta.spInsert = "proc_UnassignedCablesInsert";
				meta.spUpdate = "proc_UnassignedCablesUpdate";
				meta.spDelete = "proc_UnassignedCablesDelete";
				meta.spLoadAll = "proc_UnassignedCablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_UnassignedCablesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		/// <summary>
		/// Static field initializers run in text order, so the default map is registered before the
		/// VistaDB one. meta and mapDelegates have no initializer and are still null when the first
		/// call runs, which is why it creates them.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _VISTADB = RegisterDelegateVISTADB();
		
		/// <summary>
		/// Protected, so instances come only from the registration methods or from subclasses.
		/// </summary>
		protected UnassignedCablesMetadata()
		{
			// Columns are added with ordinals 0 to 15 in the order they are listed here.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata column;

			column = new esColumnMetadata(ColumnNames.CableGUID, 0, typeof(System.Guid), esSystemType.Guid);
			column.PropertyName = PropertyNames.CableGUID;
			// CableGUID alone forms the primary key; its default is the SQL Server expression
			// (newid()), which yields a new GUID for each row.
			column.IsInPrimaryKey = true;
			column.HasDefault = true;
			column.Default = "(newid())";
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.FKDrawing, 1, typeof(System.Guid), esSystemType.Guid);
			column.PropertyName = PropertyNames.FKDrawing;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.Handle, 2, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.Handle;
			// Length limits are 50 characters for most text columns and 255 for the two location
			// columns, SrcSysLoc and DestSysLoc.
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.SRCSys, 3, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.SRCSys;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DestSys, 4, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.DestSys;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.SRCPin, 5, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.SRCPin;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DestPin, 6, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.DestPin;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.SRCConn, 7, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.SRCConn;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DestConn, 8, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.DestConn;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.SignalType, 9, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.SignalType;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.ProjectRevision, 10, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.ProjectRevision;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.CreatedBy, 11, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.CreatedBy;
			column.CharacterMaxLength = 50;
			column.IsNullable = true;
			m_columns.Add(column);

			// The two timestamps carry no length and, like every column except the key, accept
			// null.
			column = new esColumnMetadata(ColumnNames.CreatedOn, 12, typeof(System.DateTime), esSystemType.DateTime);
			column.PropertyName = PropertyNames.CreatedOn;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.ModifiedOn, 13, typeof(System.DateTime), esSystemType.DateTime);
			column.PropertyName = PropertyNames.ModifiedOn;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.SrcSysLoc, 14, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.SrcSysLoc;
			column.CharacterMaxLength = 255;
			column.IsNullable = true;
			m_columns.Add(column);

			column = new esColumnMetadata(ColumnNames.DestSysLoc, 15, typeof(System.String), esSystemType.String);
			column.PropertyName = PropertyNames.DestSysLoc;
			column.CharacterMaxLength = 255;
			column.IsNullable = true;
			m_columns.Add(column);
		}
		
		/// <summary>
		/// Returns the instance made during static initialization; reading the static field
		/// triggers that initialization first, so the result is not null.
		/// </summary>
		static public UnassignedCablesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Reports true, matching the two provider maps this class registers.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unknown map name makes the dictionary indexer throw KeyNotFoundException before
			// the null branch is reached.
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if(mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region Properties	

		/// <summary>
		/// Database column names. PropertyNames below holds the same strings for the entity
		/// properties, so a rename must be made in both classes and in the type maps.
		/// </summary>
		public class ColumnNames
		{
			public const string CableGUID = "CableGUID";
			public const string FKDrawing = "FKDrawing";
			public const string Handle = "Handle";
			public const string SRCSys = "SRCSys";
			public const string DestSys = "DestSys";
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
		}

		public class PropertyNames
		{
			public const string CableGUID = "CableGUID";
			public const string FKDrawing = "FKDrawing";
			public const string Handle = "Handle";
			public const string SRCSys = "SRCSys";
			public const string DestSys = "DestSys";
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
		}

		#endregion
	}
}
