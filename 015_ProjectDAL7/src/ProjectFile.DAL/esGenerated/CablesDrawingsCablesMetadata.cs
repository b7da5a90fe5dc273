/*
 * Describes the cables_drawings_cables table to EntitySpaces: twelve columns with their CLR types,
 * ordinals, key flags, lengths and nullability, plus one provider-specific map per database
 * provider naming the table, its stored procedures and each column's native type. A single shared
 * instance is built during static initialization, when the four static int fields call their
 * Register methods in declaration order. Each Register method adds a delegate to mapDelegates
 * under its provider name and calls it at once, so all four maps are built and cached in
 * m_providerMetadataMaps before the type is used. GetProviderMetadata later looks up a map by
 * name, and Meta returns the shared instance.
 */
using System;
namespace AldaVio.ProjectFile.DAL
{
	using System.Collections.Generic;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	[Serializable]
	public class CablesDrawingsCablesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance, created by whichever Register method runs first during static
		/// initialization.
		/// </summary>
		private static CablesDrawingsCablesMetadata meta;
		
		/// <summary>
		/// The stored values are always 0 and nothing reads them; assigning them runs each Register
		/// method during static initialization, in the order esDefault, SQLITE, VISTADB, SQLAZURE.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		/// <summary>
		/// Declared after the four Register fields and given no initializer: static initializers
		/// run in textual order, so an initializer here would run after the registrations and
		/// replace the filled dictionary with an empty one.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Builds the column list for the shared instance. Ordinals run 0 to 11 in the order the
		/// columns are added, and four columns form the composite primary key: CableDrawCableGuid,
		/// FigureHandle, DrawingID and CableID.
		/// </summary>
		protected CablesDrawingsCablesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The column name comes from ColumnNames and the property name from PropertyNames; for
			// this column the two differ only in the case of the first letter.
			c = new esColumnMetadata(CablesDrawingsCablesMetadata.ColumnNames.CableDrawCableGuid, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesDrawingsCablesMetadata.PropertyNames.CableDrawCableGuid;
			c.IsInPrimaryKey = true;
			m_columns.Add(c);

			// Key columns are not marked nullable; every column after the four key columns is.
			c = new esColumnMetadata(CablesDrawingsCablesMetadata.ColumnNames.FigureHandle, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesDrawingsCablesMetadata.PropertyNames.FigureHandle;
			c.IsInPrimaryKey = true;
			// Maximum string length reported for this column; the other five string columns also
			// use 50.
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			c = new esColumnMetadata(CablesDrawingsCablesMetadata.ColumnNames.DrawingID, 2, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesDrawingsCablesMetadata.PropertyNames.DrawingID;
			c.IsInPrimaryKey = true;
			m_columns.Add(c);

			c = new esColumnMetadata(CablesDrawingsCablesMetadata.ColumnNames.CableID, 3, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesDrawingsCablesMetadata.PropertyNames.CableID;
			c.IsInPrimaryKey = true;
			m_columns.Add(c);

			c = new esColumnMetadata(CablesDrawingsCablesMetadata.ColumnNames.SrcSys, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesDrawingsCablesMetadata.PropertyNames.SrcSys;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(CablesDrawingsCablesMetadata.ColumnNames.SrcPin, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesDrawingsCablesMetadata.PropertyNames.SrcPin;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(CablesDrawingsCablesMetadata.ColumnNames.DestSys, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesDrawingsCablesMetadata.PropertyNames.DestSys;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(CablesDrawingsCablesMetadata.ColumnNames.DestPin, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesDrawingsCablesMetadata.PropertyNames.DestPin;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(CablesDrawingsCablesMetadata.ColumnNames.CableNo, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesDrawingsCablesMetadata.PropertyNames.CableNo;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// Date and Guid columns get no CharacterMaxLength.
			c = new esColumnMetadata(CablesDrawingsCablesMetadata.ColumnNames.CreatedOn, 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesDrawingsCablesMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(CablesDrawingsCablesMetadata.ColumnNames.ModifiedOn, 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesDrawingsCablesMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(CablesDrawingsCablesMetadata.ColumnNames.RepGUID, 11, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesDrawingsCablesMetadata.PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		/// <summary>
		/// Runs as the first static initializer. It creates mapDelegates and the shared instance if
		/// they are absent, registers the esDefault delegate and calls it immediately, so the
		/// default map is built now rather than on the first lookup. Dictionary.Add throws if the
		/// key is already present, so a second call would fail.
		/// </summary>
		static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablesDrawingsCablesMetadata))
			{
                // The null checks let whichever Register method runs first create the shared
                // dictionary and instance; the later ones reuse them.
                if(mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if(meta == null)
                {
                    meta = new CablesDrawingsCablesMetadata();
                }
                
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// The returned map is discarded; the call only fills the cache in
				// m_providerMetadataMaps.
				mapDelegate("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the default map on the first call and stores it in m_providerMetadataMaps; later
		/// calls return the stored object. Native type names here are uniqueidentifier, nvarchar
		/// and datetime.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Type map keys match PropertyNames, including the upper-case C of
				// CableDrawCableGuid.
				meta.AddTypeMap("CableDrawCableGuid", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CableID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SrcSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SrcPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				
				// Source and Destination name the same table, so reads and writes both target
				// cables_drawings_cables.
				meta.Source = "cables_drawings_cables";
				meta.Destination = "cables_drawings_cables";
				
				// Stored procedure names for insert, update, delete, loading all rows and loading
				// one row by its four-part key; all four provider maps use the same names.
				meta.spInsert = "proc_cables_drawings_cablesInsert";				
				meta.spUpdate = "proc_cables_drawings_cablesUpdate";		
				meta.spDelete = "proc_cables_drawings_cablesDelete";
				meta.spLoadAll = "proc_cables_drawings_cablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_cables_drawings_cablesLoadByPrimaryKey";
				
				
					
				// Stored under the literal key esDefault, which matches mapName when the method is
				// called through the registered delegate.
				m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Second registration, following the same pattern as RegisterDelegateesDefault for the
		/// SQLITE map.
		/// </summary>
		static int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablesDrawingsCablesMetadata))
			{
                if(mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if(meta == null)
                {
                    meta = new CablesDrawingsCablesMetadata();
                }
                
				MapToMeta mapDelegate = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapDelegate);
				mapDelegate("SQLITE");
			}
			return 0;
		}
		
		/// <summary>
		/// Differs from the default map only in native type names: Guid columns map to guid instead
		/// of uniqueidentifier, while the table and procedure names are the same.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				meta.AddTypeMap("CableDrawCableGuid", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("CableID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("SrcSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SrcPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				
				
				
				meta.Source = "cables_drawings_cables";
				meta.Destination = "cables_drawings_cables";
				
				meta.spInsert = "proc_cables_drawings_cablesInsert";				
				meta.spUpdate = "proc_cables_drawings_cablesUpdate";		
				meta.spDelete = "proc_cables_drawings_cablesDelete";
				meta.spLoadAll = "proc_cables_drawings_cablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_cables_drawings_cablesLoadByPrimaryKey";
				
				
					
				m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return m_providerMetadataMaps["SQLITE"];
		}
		
		/// <summary>
		/// Third registration, for the VISTADB map.
		/// </summary>
		static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablesDrawingsCablesMetadata))
			{
                if(mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if(meta == null)
                {
                    meta = new CablesDrawingsCablesMetadata();
                }
                
				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Same columns with capitalised native type names such as UniqueIdentifier, NVarChar and
		/// DateTime.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				meta.AddTypeMap("CableDrawCableGuid", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DrawingID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CableID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SrcSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SrcPin", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				
				meta.Source = "cables_drawings_cables";
				meta.Destination = "cables_drawings_cables";
				
				meta.spInsert = "proc_cables_drawings_cablesInsert";				
				meta.spUpdate = "proc_cables_drawings_cablesUpdate";		
				meta.spDelete = "proc_cables_drawings_cablesDelete";
				meta.spLoadAll = "proc_cables_drawings_cablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_cables_drawings_cablesLoadByPrimaryKey";
				
				
					
				m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return m_providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// Last registration; once it returns, all four maps are cached.
		/// </summary>
		static int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablesDrawingsCablesMetadata))
			{
                if(mapDelegates == null)
                {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if(meta == null)
                {
                    meta = new CablesDrawingsCablesMetadata();
                }
                
				MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapDelegate);
				mapDelegate("SQLAZURE");
			}
			return 0;
		}
		
		/// <summary>
		/// Type names match the esDefault map exactly; only the key under which the map is cached
		/// differs.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				meta.AddTypeMap("CableDrawCableGuid", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CableID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SrcSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SrcPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				
				meta.Source = "cables_drawings_cables";
				meta.Destination = "cables_drawings_cables";
				
				meta.spInsert = "proc_cables_drawings_cablesInsert";				
				meta.spUpdate = "proc_cables_drawings_cablesUpdate";		
				meta.spDelete = "proc_cables_drawings_cablesDelete";
				meta.spLoadAll = "proc_cables_drawings_cablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_cables_drawings_cablesLoadByPrimaryKey";
				
				
					
				m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return m_providerMetadataMaps["SQLAZURE"];
		}
		
		#region Properties	
	
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
	 	/// <summary>
	 	/// Always true: the class keeps a separate map per provider, and GetProviderMetadata picks
	 	/// one by name.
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
		/// Looks up the delegate registered under mapName and invokes it, which returns the cached
		/// map. A name other than esDefault, SQLITE, VISTADB or SQLAZURE makes the dictionary
		/// indexer throw KeyNotFoundException before the null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#endregion		
		
		/// <summary>
		/// Calling this static method first triggers static initialization, so the instance it
		/// returns has already been built and registered.
		/// </summary>
		static public CablesDrawingsCablesMetadata Meta()
		{
			return meta;
		}	
		

		/// <summary>
		/// Property names, used for PropertyName on each column and as the keys of every type map.
		/// </summary>
		public class PropertyNames
		{
			public const string CableDrawCableGuid = "CableDrawCableGuid";
			public const string FigureHandle = "FigureHandle";
			public const string DrawingID = "DrawingID";
			public const string CableID = "CableID";
			public const string SrcSys = "SrcSys";
			public const string SrcPin = "SrcPin";
			public const string DestSys = "DestSys";
			public const string DestPin = "DestPin";
			public const string CableNo = "CableNo";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}

		/// <summary>
		/// Database column names. All of them match PropertyNames except CableDrawCableGuid, which
		/// starts with a lower-case letter here. The proxy stub passes these names to
		/// GetOriginalColumnValue.
		/// </summary>
		public class ColumnNames
		{
            public const string CableDrawCableGuid = "cableDrawCableGuid";
			public const string FigureHandle = "FigureHandle";
			public const string DrawingID = "DrawingID";
			public const string CableID = "CableID";
			public const string SrcSys = "SrcSys";
			public const string SrcPin = "SrcPin";
			public const string DestSys = "DestSys";
			public const string DestPin = "DestPin";
			public const string CableNo = "CableNo";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
	}
}
