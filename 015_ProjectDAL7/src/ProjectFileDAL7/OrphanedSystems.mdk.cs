/*
 * Describes the OrphanedSystems table to the EntitySpaces framework: column metadata built once in
 * the constructor, plus per-provider maps that pair each column with a database type and name the
 * table and stored procedures. Static field initializers run two registration methods that create
 * the shared instance and add one delegate per map name ("esDefault", "VISTADB") to a static
 * dictionary. GetProviderMetadata looks up a delegate by name and calls it. Each delegate builds
 * its map on the first call, caches it in m_providerMetadataMaps, and returns the cached object on
 * later calls.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The constructor is protected, so outside code reaches the shared instance through Meta()
	/// rather than building its own.
	/// </summary>
	[Serializable]
	public class OrphanedSystemsMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		/// <summary>
		/// Adds the thirteen columns with ordinals 0 to 12 in table order; each PropertyName equals
		/// its column name, which is why ColumnNames and PropertyNames hold identical strings.
		/// </summary>
		protected OrphanedSystemsMetadata()
		{
			
			// Init the columns collection
			m_columns = new esColumnMetadataCollection();
			// One variable is reused for every column; each object is added to m_columns before
			// the variable is reassigned.
			esColumnMetadata c;

			c = new esColumnMetadata("SysNameGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SysNameGUID";
			// SysNameGUID is the only primary key column and the only one not marked nullable; its
			// default is the SQL expression newid(), so the database can supply the key when none
			// is given.
			c.IsInPrimaryKey = true;
			c.HasDefault=true; c.Default="(newid())";
			this.m_columns.Add(c);
				

			c = new esColumnMetadata("FKDrawing", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKDrawing";
			c.IsNullable = true;
			this.m_columns.Add(c);
				

			c = new esColumnMetadata("FigureHandle", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "FigureHandle";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				

			c = new esColumnMetadata("SysName", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "SysName";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				

			c = new esColumnMetadata("QualifiedLocation", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "QualifiedLocation";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);
				

			c = new esColumnMetadata("Manufacturer", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "Manufacturer";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				

			c = new esColumnMetadata("EquipmentName", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "EquipmentName";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				

			c = new esColumnMetadata("EntityType", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "EntityType";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				

			c = new esColumnMetadata("CurrentProjectRevision", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "CurrentProjectRevision";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				

			// The two DateTime columns set no CharacterMaxLength, which is set only on the string
			// columns.
			c = new esColumnMetadata("CreatedOn", 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			this.m_columns.Add(c);
				

			c = new esColumnMetadata("ModifiedOn", 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			this.m_columns.Add(c);
				

			c = new esColumnMetadata("OrphanedAt", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "OrphanedAt";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				

			c = new esColumnMetadata("ErrorMessage", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "ErrorMessage";
			// 1073741823 is the largest length of the ntext type this column is mapped to in both
			// provider maps.
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
		}
		#endregion
	
		/// <summary>
		/// Static initializers run in textual order before any static member is used, so
		/// RegisterDelegateesDefault has already set meta by the time this returns it.
		/// </summary>
		static public OrphanedSystemsMetadata Meta()
		{
			return meta;
		}
		
		
		/// <summary>
		/// Passes through the base class's m_dataID unchanged.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Fixed at true; the provider maps are chosen by name through GetProviderMetadata.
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
		/// The proxy stub uses these constants with GetOriginalColumnValue and ModifiedColumns, so
		/// each must equal the name given to esColumnMetadata.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string SysNameGUID = "SysNameGUID";
			 public const string FKDrawing = "FKDrawing";
			 public const string FigureHandle = "FigureHandle";
			 public const string SysName = "SysName";
			 public const string QualifiedLocation = "QualifiedLocation";
			 public const string Manufacturer = "Manufacturer";
			 public const string EquipmentName = "EquipmentName";
			 public const string EntityType = "EntityType";
			 public const string CurrentProjectRevision = "CurrentProjectRevision";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string OrphanedAt = "OrphanedAt";
			 public const string ErrorMessage = "ErrorMessage";
		}
		#endregion		
	
		#region PropertyNames
		public class PropertyNames
		{ 
			 public const string SysNameGUID = "SysNameGUID";
			 public const string FKDrawing = "FKDrawing";
			 public const string FigureHandle = "FigureHandle";
			 public const string SysName = "SysName";
			 public const string QualifiedLocation = "QualifiedLocation";
			 public const string Manufacturer = "Manufacturer";
			 public const string EquipmentName = "EquipmentName";
			 public const string EntityType = "EntityType";
			 public const string CurrentProjectRevision = "CurrentProjectRevision";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string OrphanedAt = "OrphanedAt";
			 public const string ErrorMessage = "ErrorMessage";
		}
		#endregion		
		
		#region Properties
			
		/// <summary>
		/// Only "esDefault" and "VISTADB" are registered; for any other name the Dictionary indexer
		/// throws KeyNotFoundException, so the null branch is taken only when a null delegate is
		/// stored.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];
			
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		#endregion
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs once, from the _esDefault initializer, under a lock on the type. It creates the
		/// dictionary and shared instance if absent, so either registration works whichever runs
		/// first. Add throws on a duplicate key, so a second registration under the same name would
		/// fail.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(OrphanedSystemsMetadata))
			{
				if (OrphanedSystemsMetadata.mapDelegates == null)
				{
					OrphanedSystemsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (OrphanedSystemsMetadata.meta == null)
				{
					OrphanedSystemsMetadata.meta = new OrphanedSystemsMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is cached in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				// Calling the delegate at once builds and caches the map during static
				// initialization, so later lookups take the cached branch.
				mapDelegate("esDefault");
			}
			return 0;
		}		

		/// <summary>
		/// Builds the SQL Server style map, with lowercase type names such as uniqueidentifier,
		/// nvarchar, datetime and ntext.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName but returns the "esDefault" entry; callers pass "esDefault",
			// so both keys agree.
			if (m_providerMetadataMaps.ContainsKey(mapName))
			{
				return m_providerMetadataMaps["esDefault"];
			}
		
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
			// Keys must match the column names added in the constructor; each pairs a database
			// type with the CLR type declared there.
			meta.AddTypeMap("SysNameGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("FKDrawing", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("SysName", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("QualifiedLocation", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentName", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EntityType", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
			meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
			meta.AddTypeMap("OrphanedAt", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("ErrorMessage", new esTypeMap("ntext", "System.String"));			
			
			
			
			// Source For Insert / Update / Delete
			meta.Source = "OrphanedSystems";
			// Both reads and writes target the OrphanedSystems table.
			meta.Destination = "OrphanedSystems";
			
			// Both provider maps use these same five stored procedure names.
			meta.spInsert = "proc_OrphanedSystemsInsert";
			meta.spUpdate = "proc_OrphanedSystemsUpdate";
			meta.spDelete = "proc_OrphanedSystemsDelete";
			meta.spLoadAll = "proc_OrphanedSystemsLoadAll";
			meta.spLoadByPrimaryKey = "proc_OrphanedSystemsLoadByPrimaryKey";
			

						
			
				// Stores the map, then reads it back, so the first call builds it and every later
				// call, such as GetProviderMetadata("esDefault"), returns this same object.
				m_providerMetadataMaps["esDefault"] = meta;
				return m_providerMetadataMaps["esDefault"];
		}
		#endregion
				
		#region MAP VISTADB
		
		/// <summary>
		/// Runs from the _VISTADB initializer after _esDefault, so meta and mapDelegates already
		/// exist here; the null checks keep it correct if the order changes.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(OrphanedSystemsMetadata))
			{
				if (OrphanedSystemsMetadata.mapDelegates == null)
				{
					OrphanedSystemsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (OrphanedSystemsMetadata.meta == null)
				{
					OrphanedSystemsMetadata.meta = new OrphanedSystemsMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}		

		/// <summary>
		/// Same columns, table and procedures as esDefault, but with VistaDB casing of the type
		/// names, for example UniqueIdentifier, NVarChar and NText.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (m_providerMetadataMaps.ContainsKey(mapName))
			{
				return m_providerMetadataMaps["VISTADB"];
			}
		
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
			meta.AddTypeMap("SysNameGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("FKDrawing", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("FigureHandle", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("SysName", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("QualifiedLocation", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("Manufacturer", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentName", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EntityType", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
			meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
			meta.AddTypeMap("OrphanedAt", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("ErrorMessage", new esTypeMap("NText", "System.String"));			
			
			
			
			// Source For Insert / Update / Delete
			meta.Source = "OrphanedSystems";
			meta.Destination = "OrphanedSystems";
			
			meta.spInsert = "proc_OrphanedSystemsInsert";
			meta.spUpdate = "proc_OrphanedSystemsUpdate";
			meta.spDelete = "proc_OrphanedSystemsDelete";
			meta.spLoadAll = "proc_OrphanedSystemsLoadAll";
			meta.spLoadByPrimaryKey = "proc_OrphanedSystemsLoadByPrimaryKey";
			

						
			
				// Caches under "VISTADB" so repeated lookups reuse one map.
				m_providerMetadataMaps["VISTADB"] = meta;
				return m_providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		/// <summary>
		/// Starts null and is assigned inside the first registration method that runs.
		/// </summary>
		static private OrphanedSystemsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Declared after meta and mapDelegates so those fields are initialized first; both
		/// registration methods always return 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
