/*
 * Describes the CableNoFormatMaster table to EntitySpaces: it records nine columns with their CLR
 * types, key, defaults and lengths, and one provider-specific map per database dialect. Each map
 * names the native column types, the table and five stored procedures. Type loading drives the
 * setup: the four static int fields at the bottom run their registration methods in textual order,
 * and the first one creates the shared dictionary and the single metadata instance that the others
 * reuse. Each registration stores a delegate under a dialect name and calls it once, so every map
 * is built and cached on the instance before Meta() can be read. GetProviderMetadata later finds
 * the delegate by name and returns the cached map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Holds the table's column metadata and its per-dialect maps; the constructor is protected,
	/// and in this file only the registration methods call it.
	/// </summary>
	[Serializable]
	public class CableNoFormatMasterMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The one shared instance. It is null until the first registration runs and is never
		/// replaced afterwards, because each registration creates it only when it is null.
		/// </summary>
		static private CableNoFormatMasterMetadata meta;
		/// <summary>
		/// Maps a dialect name to the instance method that builds that dialect's map. Each key is
		/// added once, since Dictionary.Add throws ArgumentException on a repeated key.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region Protected Constructor
		protected CableNoFormatMasterMetadata()
		{
			// Ordinals 0 to 8 follow the order the columns are added. Each PropertyName comes from
			// the PropertyNames constants, which here equal the column names.
			m_columns = new esColumnMetadataCollection();
			// FormatGUID is the only primary-key column. Its default is stored as the SQL
			// expression text (newid()), not as a .NET value.
			esColumnMetadata c = new esColumnMetadata("FormatGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.FormatGUID;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// FormatName is capped at 50 characters and, unlike the other string columns, is not
			// marked nullable.
			c = new esColumnMetadata("FormatName", 1, typeof(string), esSystemType.String);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.FormatName;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			c = new esColumnMetadata("FormatDescription", 2, typeof(string), esSystemType.String);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.FormatDescription;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			// Both mask columns get a far larger character limit than the name and description;
			// some dialect maps below give them text types (NText, ntext) to match.
			c = new esColumnMetadata("FormatMaskSimple", 3, typeof(string), esSystemType.String);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.FormatMaskSimple;
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("FormatMaskComplex", 4, typeof(string), esSystemType.String);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.FormatMaskComplex;
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);

			// SelectedFormat is both nullable and defaulted, with the default kept as the SQL text
			// ((0)).
			c = new esColumnMetadata("SelectedFormat", 5, typeof(bool), esSystemType.Boolean);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.SelectedFormat;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);

			// CreatedOn, ModifiedOn and RepGUID carry no default, so nothing in this metadata
			// fills them in.
			c = new esColumnMetadata("CreatedOn", 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ModifiedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RepGUID", 8, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CableNoFormatMasterMetadata.PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Returns the shared instance. Reading this static field forces the static initializers,
		/// and so all four registrations, to have run, so the value is not null.
		/// </summary>
		static public CableNoFormatMasterMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Returns the base class's data ID; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Fixed at true whichever dialects are registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Exposes the collection the constructor filled, in ordinal order.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Each constant here has the same value as its counterpart in PropertyNames.
		/// </summary>
		public class ColumnNames
		{ 
            public const string FormatGUID = "FormatGUID";
            public const string FormatName = "FormatName";
            public const string FormatDescription = "FormatDescription";
            public const string FormatMaskSimple = "FormatMaskSimple";
            public const string FormatMaskComplex = "FormatMaskComplex";
            public const string SelectedFormat = "SelectedFormat";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string FormatGUID = "FormatGUID";
            public const string FormatName = "FormatName";
            public const string FormatDescription = "FormatDescription";
            public const string FormatMaskSimple = "FormatMaskSimple";
            public const string FormatMaskComplex = "FormatMaskComplex";
            public const string SelectedFormat = "SelectedFormat";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion
		
		/// <summary>
		/// Looks up the builder registered under mapName and runs it, which returns the map cached
		/// on this instance. Only the four registered names work: the dictionary indexer throws
		/// KeyNotFoundException for any other name. The null branch therefore applies only to an
		/// entry stored with a null delegate, which the registrations never add.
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
		/// Runs once, from the _esDefault initializer, under a lock on the type. It creates the
		/// shared dictionary and instance if this is the first registration, adds the esDefault
		/// builder and calls it at once so the map exists before any lookup. The returned 0 is just
		/// the value stored in _esDefault.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(CableNoFormatMasterMetadata))
			{
				if(CableNoFormatMasterMetadata.mapDelegates == null)
				{
					CableNoFormatMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CableNoFormatMasterMetadata.meta == null)
				{
					CableNoFormatMasterMetadata.meta = new CableNoFormatMasterMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is stored in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the default dialect's map on the first call and caches it; later calls return the
		/// cached object. The check uses mapName while the store and the return use the literal
		/// esDefault. These agree because the method is registered only under that name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each column gets a native type name and the CLR type it maps to; in this map the
				// GUID columns are uniqueidentifier and all four string columns are nvarchar.
				meta.AddTypeMap("FormatGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FormatName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatMaskSimple", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatMaskComplex", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SelectedFormat", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				// Reads and writes both target the same table.
				meta.Source = "CableNoFormatMaster";
				meta.Destination = "CableNoFormatMaster";
				
				// Every dialect map in this file names the same five procedures.
				meta.spInsert = "proc_CableNoFormatMasterInsert";
				meta.spUpdate = "proc_CableNoFormatMasterUpdate";
				meta.spDelete = "proc_CableNoFormatMasterDelete";
				meta.spLoadAll = "proc_CableNoFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatMasterLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion

		#region MAP SQLITE

		/// <summary>
		/// Runs second, after RegisterDelegateesDefault, so the dictionary and the instance already
		/// exist; it adds and builds the SQLITE map with the same steps.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(CableNoFormatMasterMetadata))
			{
				if(CableNoFormatMasterMetadata.mapDelegates == null)
				{
					CableNoFormatMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CableNoFormatMasterMetadata.meta == null)
				{
					CableNoFormatMasterMetadata.meta = new CableNoFormatMasterMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}
		
		/// <summary>
		/// The SQLite map differs from the default only by mapping both GUID columns to guid.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("FormatGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("FormatName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatMaskSimple", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatMaskComplex", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SelectedFormat", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));
				meta.Source = "CableNoFormatMaster";
				meta.Destination = "CableNoFormatMaster";
				
				meta.spInsert = "proc_CableNoFormatMasterInsert";
				meta.spUpdate = "proc_CableNoFormatMasterUpdate";
				meta.spDelete = "proc_CableNoFormatMasterDelete";
				meta.spLoadAll = "proc_CableNoFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatMasterLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		#endregion
		
		#region MAP VISTADB

		/// <summary>
		/// Runs third and registers the VISTADB builder.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(CableNoFormatMasterMetadata))
			{
				if(CableNoFormatMasterMetadata.mapDelegates == null)
				{
					CableNoFormatMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CableNoFormatMasterMetadata.meta == null)
				{
					CableNoFormatMasterMetadata.meta = new CableNoFormatMasterMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// The VistaDB map uses capitalized type names and NText for the two mask columns.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("FormatGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FormatName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("FormatDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("FormatMaskSimple", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("FormatMaskComplex", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("SelectedFormat", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.Source = "CableNoFormatMaster";
				meta.Destination = "CableNoFormatMaster";
				
				meta.spInsert = "proc_CableNoFormatMasterInsert";
				meta.spUpdate = "proc_CableNoFormatMasterUpdate";
				meta.spDelete = "proc_CableNoFormatMasterDelete";
				meta.spLoadAll = "proc_CableNoFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatMasterLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion	
		
		#region MAP SQLAZURE

		/// <summary>
		/// Runs last and registers the SQLAZURE builder.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(CableNoFormatMasterMetadata))
			{
				if(CableNoFormatMasterMetadata.mapDelegates == null)
				{
					CableNoFormatMasterMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CableNoFormatMasterMetadata.meta == null)
				{
					CableNoFormatMasterMetadata.meta = new CableNoFormatMasterMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}
		
		/// <summary>
		/// The SQL Azure map is the same as the default except that both mask columns map to ntext.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("FormatGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FormatName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatMaskSimple", new esTypeMap("ntext", "System.String"));
				meta.AddTypeMap("FormatMaskComplex", new esTypeMap("ntext", "System.String"));
				meta.AddTypeMap("SelectedFormat", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.Source = "CableNoFormatMaster";
				meta.Destination = "CableNoFormatMaster";
				
				meta.spInsert = "proc_CableNoFormatMasterInsert";
				meta.spUpdate = "proc_CableNoFormatMasterUpdate";
				meta.spDelete = "proc_CableNoFormatMasterDelete";
				meta.spLoadAll = "proc_CableNoFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatMasterLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		#endregion

		/// <summary>
		/// Static initializers run in textual order, so these four fields set the registration
		/// order, and each holds only the 0 its method returns. A new dialect needs its own field
		/// and a distinct key here. Two fields using the same key would make Dictionary.Add throw
		/// during type initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
}
