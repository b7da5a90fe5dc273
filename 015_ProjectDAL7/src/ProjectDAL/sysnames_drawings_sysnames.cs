/*
 * Describes the table linking drawings to system names to the EntitySpaces framework: ten columns,
 * a four-column composite key, string lengths and nullability, plus per-provider type maps with
 * the table and stored procedure names. Static initialization creates one shared instance. It
 * wraps each of four provider builders in a delegate under its map name and calls each one once,
 * so its map is cached. GetProviderMetadata then resolves a map name through that dictionary to
 * the cached map, and Meta() exposes the shared instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Metadata for the drawing/system-name link table, read through the IMetadata members at the
	/// end of the class.
	/// </summary>
	[Serializable]
	public class SysnamesDrawingsSysnamesMetadata : esMetadata, IMetadata
	{
		#region class SysnamesDrawingsSysnamesMetadata
		
		/// <summary>
		/// Column names as stored in the database; here each one matches its property name.
		/// </summary>
		public class ColumnNames
		{
			public const string SysDrawSysGUID = "SysDrawSysGUID";
			public const string FigureHandle = "FigureHandle";
			public const string DrawingID = "DrawingID";
			public const string SysNameID = "SysNameID";
			public const string SysName = "SysName";
			public const string DrawingName = "DrawingName";
			public const string EntityType = "EntityType";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		
		/// <summary>
		/// Property names; the same strings key the type maps in each provider method, so renaming
		/// one means changing every AddTypeMap call that uses it.
		/// </summary>
		public class PropertyNames
		{
			public const string SysDrawSysGUID = "SysDrawSysGUID";
			public const string FigureHandle = "FigureHandle";
			public const string DrawingID = "DrawingID";
			public const string SysNameID = "SysNameID";
			public const string SysName = "SysName";
			public const string DrawingName = "DrawingName";
			public const string EntityType = "EntityType";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion
		
		/// <summary>
		/// Only the static registration code and subclasses can construct this; columns get
		/// ordinals 0 to 9, matching the order in which they are added.
		/// </summary>
		protected SysnamesDrawingsSysnamesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata col;
				
			// First of four key columns and the only one with a database default, newid(), so the
			// server can fill it; the other three key parts carry no default here.
			col = new esColumnMetadata("SysDrawSysGUID", 0, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "SysDrawSysGUID";
			col.IsInPrimaryKey = true;	
			col.HasDefault = true;
			col.Default = @"(newid())";
			m_columns.Add(col);
	
			// String key part capped at 50 characters; none of the four key columns is marked
			// nullable.
			col = new esColumnMetadata("FigureHandle", 1, typeof(System.String), esSystemType.String);
			col.PropertyName = "FigureHandle";
			col.IsInPrimaryKey = true;
			col.CharacterMaxLength = 50;	
			m_columns.Add(col);
	
			// Guid key parts; a row is identified by all four key values together, not by any one
			// alone.
			col = new esColumnMetadata("DrawingID", 2, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "DrawingID";
			col.IsInPrimaryKey = true;
			m_columns.Add(col);
	
			col = new esColumnMetadata("SysNameID", 3, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "SysNameID";
			col.IsInPrimaryKey = true;
			m_columns.Add(col);
	
			// SysName, DrawingName and EntityType are optional strings, each capped at 50
			// characters.
			col = new esColumnMetadata("SysName", 4, typeof(System.String), esSystemType.String);
			col.PropertyName = "SysName";
			col.CharacterMaxLength = 50;				
			col.IsNullable = true;
			m_columns.Add(col);
	
			col = new esColumnMetadata("DrawingName", 5, typeof(System.String), esSystemType.String);
			col.PropertyName = "DrawingName";
			col.CharacterMaxLength = 50;				
			col.IsNullable = true;
			m_columns.Add(col);
	
			col = new esColumnMetadata("EntityType", 6, typeof(System.String), esSystemType.String);
			col.PropertyName = "EntityType";
			col.CharacterMaxLength = 50;				
			col.IsNullable = true;
			m_columns.Add(col);
	
			// Both timestamps and RepGUID are nullable and have no default in this metadata, so
			// nothing here fills them on insert.
			col = new esColumnMetadata("CreatedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "CreatedOn";				
			col.IsNullable = true;
			m_columns.Add(col);
	
			col = new esColumnMetadata("ModifiedOn", 8, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "ModifiedOn";				
			col.IsNullable = true;
			m_columns.Add(col);
	
			col = new esColumnMetadata("RepGUID", 9, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "RepGUID";				
			col.IsNullable = true;
			m_columns.Add(col);
		}
	
		#region MultiProviderMode
		/// <summary>
		/// Shared instance, built by whichever registration method runs first and returned by
		/// Meta().
		/// </summary>
		private static SysnamesDrawingsSysnamesMetadata meta;
		/// <summary>
		/// Maps each map name to its delegate; being static, there is one dictionary per class, and
		/// the code here fills it only during static initialization.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Initializers that run the four registrations in textual order (SQLAZURE, esDefault,
		/// SQLITE, VISTADB) during type initialization; the ints are not read in this class. Adding
		/// a provider means adding a field here plus its register and build methods.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int _VISTADB = RegisterDelegateVISTADB();
		
		/// <summary>
		/// Locks on the type and creates the dictionary and shared instance if they are missing. It
		/// then registers the SQLAZURE builder and calls it at once to cache its map; because Add
		/// rejects duplicate keys, running this twice would throw ArgumentException.
		/// </summary>
		static int RegisterDelegateSQLAZURE()
		{
			lock (typeof(SysnamesDrawingsSysnamesMetadata))
			{
				if(mapDelegates == null)
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
					
				if(meta == null)
					meta = new SysnamesDrawingsSysnamesMetadata();
				
				// The delegate binds to the shared instance, so every later lookup builds into and
				// reads from that instance's map cache.
				esMetadata.MapToMeta del = new esMetadata.MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", del);
				del("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// On the first call, fills a new provider map and caches it under "SQLAZURE" in the
		/// inherited m_providerMetadataMaps; later calls with that name return the cached object
		/// unchanged.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each entry pairs a property name with a native column type and a .NET type; for
				// example, FigureHandle maps to nvarchar and System.String.
				meta.AddTypeMap("SysDrawSysGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EntityType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));				
				// The same table is used for reading (Source) and writing (Destination).
				meta.Source = "sysnames_drawings_sysnames";
				meta.Destination = "sysnames_drawings_sysnames";
				
				// All four providers use these same five procedure names.
				meta.spInsert = "proc_sysnames_drawings_sysnamesInsert";				
				meta.spUpdate = "proc_sysnames_drawings_sysnamesUpdate";		
				meta.spDelete = "proc_sysnames_drawings_sysnamesDelete";
				meta.spLoadAll = "proc_sysnames_drawings_sysnamesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_drawings_sysnamesLoadByPrimaryKey";
				
				m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return m_providerMetadataMaps["SQLAZURE"];
		}	

		static int RegisterDelegateesDefault()
		{
			lock (typeof(SysnamesDrawingsSysnamesMetadata))
			{
				if(mapDelegates == null)
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
					
				if(meta == null)
					meta = new SysnamesDrawingsSysnamesMetadata();
				
				esMetadata.MapToMeta del = new esMetadata.MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", del);
				del("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Default map, identical in content to the SQL Azure map and registered as "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("SysDrawSysGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EntityType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.Source = "sysnames_drawings_sysnames";
				meta.Destination = "sysnames_drawings_sysnames";
				
				meta.spInsert = "proc_sysnames_drawings_sysnamesInsert";				
				meta.spUpdate = "proc_sysnames_drawings_sysnamesUpdate";		
				meta.spDelete = "proc_sysnames_drawings_sysnamesDelete";
				meta.spLoadAll = "proc_sysnames_drawings_sysnamesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_drawings_sysnamesLoadByPrimaryKey";
				
				m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return m_providerMetadataMaps["esDefault"];
		}	

		static int RegisterDelegateSQLITE()
		{
			lock (typeof(SysnamesDrawingsSysnamesMetadata))
			{
				if(mapDelegates == null)
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
					
				if(meta == null)
					meta = new SysnamesDrawingsSysnamesMetadata();
				
				esMetadata.MapToMeta del = new esMetadata.MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", del);
				del("SQLITE");
			}
			return 0;
		}	
		
		/// <summary>
		/// SQLite map: Guid columns use the native type "guid", while strings stay nvarchar and
		/// dates stay datetime.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("SysDrawSysGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("SysName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EntityType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));				
				meta.Source = "sysnames_drawings_sysnames";
				meta.Destination = "sysnames_drawings_sysnames";
				
				meta.spInsert = "proc_sysnames_drawings_sysnamesInsert";				
				meta.spUpdate = "proc_sysnames_drawings_sysnamesUpdate";		
				meta.spDelete = "proc_sysnames_drawings_sysnamesDelete";
				meta.spLoadAll = "proc_sysnames_drawings_sysnamesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_drawings_sysnamesLoadByPrimaryKey";
				
				m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return m_providerMetadataMaps["SQLITE"];
		}	

		static int RegisterDelegateVISTADB()
		{
			lock (typeof(SysnamesDrawingsSysnamesMetadata))
			{
				if(mapDelegates == null)
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
					
				if(meta == null)
					meta = new SysnamesDrawingsSysnamesMetadata();
				
				esMetadata.MapToMeta del = new esMetadata.MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", del);
				del("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// VistaDB map: the same structure, with capitalized native type names such as
		/// "UniqueIdentifier" and "NVarChar".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("SysDrawSysGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FigureHandle", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DrawingID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SysName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DrawingName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EntityType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));				
				meta.Source = "sysnames_drawings_sysnames";
				meta.Destination = "sysnames_drawings_sysnames";
				
				meta.spInsert = "proc_sysnames_drawings_sysnamesInsert";				
				meta.spUpdate = "proc_sysnames_drawings_sysnamesUpdate";		
				meta.spDelete = "proc_sysnames_drawings_sysnamesDelete";
				meta.spLoadAll = "proc_sysnames_drawings_sysnamesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_drawings_sysnamesLoadByPrimaryKey";
				
				m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return m_providerMetadataMaps["VISTADB"];
		}	

		#endregion

		/// <summary>
		/// Returns the shared instance; calling this static method triggers type initialization
		/// first, so the registrations have already run.
		/// </summary>
		static public SysnamesDrawingsSysnamesMetadata Meta()
		{
			return meta;
		}	

		/// <summary>
		/// Identifier inherited from the esMetadata base class.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Constant true: provider details are held per map name and retrieved through
		/// GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

        /// <summary>
        /// Column list built by the constructor: ten entries in ordinal order.
        /// </summary>
        public esColumnMetadataCollection Columns
        {
            get	{ return base.m_columns; }
        }

		/// <summary>
		/// Finds the registered delegate for mapName and calls it; for any of the four registered
		/// names, this returns the map cached during registration.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unknown map name throws KeyNotFoundException here, and a null name throws
			// ArgumentNullException, before the null check below is reached.
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)			
				return mapMethod(mapName);
			else
				return null;
		}
	}
}
