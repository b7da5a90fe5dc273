/*
 * Describes the SysNameFormatDetail table for EntitySpaces: its sixteen columns, plus
 * provider-specific type maps, table names and stored procedure names. When the type is
 * initialized, four static field initializers run in textual order (SQLAZURE, esDefault, SQLITE,
 * VISTADB). The first creates the shared dictionary and the single shared instance; each one then
 * registers its builder under a provider name and calls it once, so the map is cached. Callers get
 * the instance from Meta() and pass a provider name to GetProviderMetadata, which dispatches
 * through the dictionary to the matching builder. The ColumnNames and PropertyNames constants
 * relate database column names to property names.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Metadata for one table, shared as a single instance that static initialization creates. The
	/// protected constructor fills the column collection, and the private builder methods fill
	/// per-provider maps in the base class's m_providerMetadataMaps.
	/// </summary>
	[Serializable]
	public class SysNameFormatDetailMetadata : esMetadata, IMetadata
	{	
		/// <summary>
		/// The shared instance returned by Meta(). It is created inside the first register method
		/// to run, which is RegisterDelegateSQLAZURE because its initializer appears first in the
		/// class.
		/// </summary>
		static SysNameFormatDetailMetadata meta;
		
		/// <summary>
		/// Maps a provider name to the builder that returns that provider's metadata. Static
		/// initialization adds four keys: "SQLAZURE", "esDefault", "SQLITE" and "VISTADB".
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		
		/// <summary>
		/// Runs once, from the static initializer of _SQLAZURE. It returns 0 only so it can be used
		/// as a field initializer.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			// All four register methods lock the same object, so creating the dictionary and the
			// instance and adding each key happen one at a time.
			lock (typeof(SysNameFormatDetailMetadata))
			{
		        // Only the first register method to run finds these fields null. The later ones
		        // reuse the dictionary and instance it created.
		        if (SysNameFormatDetailMetadata.mapDelegates == null)
				{
					SysNameFormatDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SysNameFormatDetailMetadata.meta == null)
				{
					SysNameFormatDetailMetadata.meta = new SysNameFormatDetailMetadata();
				}
				
				// The delegate is bound to the shared instance, so every later lookup through
				// mapDelegates reads that instance's cached maps.
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				// Dictionary.Add throws on a duplicate key. Each provider name is added once,
				// because each register method runs only from its own static initializer.
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Calling the builder now builds and stores the map during type initialization,
				// under the lock. Later calls find the key and only read.
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the SQLAZURE map the first time it is called and returns the stored map on every
		/// call. It is reached only through the delegate registered under "SQLAZURE".
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			// On the eager call from the register method this key is missing, so the map is built.
			// Every later call skips straight to the return.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local is named meta and hides the static meta field for the rest of this
				// block. Assignments here go to the provider map, not to the shared instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
		
				// Type maps are keyed by property name, not column name: "Id" here, against the
				// column "ID"; "FKSysNameFormatDetail" later, against "FK_SysNameFormatDetail".
				// Each entry pairs a database type name with a .NET type name.
				meta.AddTypeMap("SysFmtDetGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Id", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormatName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Field", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sequential", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SeqOn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Format", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AllowNull", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserEdit", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Order", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKSysNameFormatDetail", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				
				// The same table name is used to read (Source) and to write (Destination).
				meta.Source = "SysNameFormatDetail";
				meta.Destination = "SysNameFormatDetail";
				
				// Names of the stored procedures used for insert, update, delete, load-all and
				// load-by-key. All four builders set the same five names.
				meta.spInsert = "proc_SysNameFormatDetailInsert";				
				meta.spUpdate = "proc_SysNameFormatDetailUpdate";		
				meta.spDelete = "proc_SysNameFormatDetailDelete";
				meta.spLoadAll = "proc_SysNameFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatDetailLoadByPrimaryKey";
				
				// The map is stored under the literal "SQLAZURE" while the check above uses
				// mapName. The two agree because this builder is registered only under "SQLAZURE".
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		/// <summary>
		/// C# runs static field initializers in textual order. This one runs first, so it creates
		/// mapDelegates and meta for the three registrations below.
		/// </summary>
		static int _SQLAZURE = SysNameFormatDetailMetadata.RegisterDelegateSQLAZURE();
	
		#region Protected Constructor
		/// <summary>
		/// Runs once, from whichever register method runs first. It builds the column list shared
		/// by every provider. The second argument of each column is its ordinal, 0 through 15 in
		/// order.
		/// </summary>
		protected SysNameFormatDetailMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
		
			// The only primary key column. Its default text is stored as SQL for the database, so
			// the key can be generated on insert.
			c = new esColumnMetadata("SysFmtDetGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SysFmtDetGUID";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
		
			// The database column "ID" is exposed as the property "Id". Type maps and
			// PropertyNames use "Id"; ColumnNames uses "ID".
			c = new esColumnMetadata("ID", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Id";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("FormatName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "FormatName";
			// Each string column in this table has a maximum length of 50.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("Field", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "Field";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("Sequential", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "Sequential";
			c.HasDefault = true;
			// Defaults are kept as SQL expression text, not .NET values. Here "((0))" gives a bit
			// default of false.
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("SeqOn", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "SeqOn";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("Format", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "Format";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("AllowNull", 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "AllowNull";
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("UserEdit", 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserEdit";
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("AlwaysDisplay", 9, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "AlwaysDisplay";
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("Order", 10, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Order";
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			// A computed 8-byte column, exposed as the property "SSMATimeStamp" without the
			// underscore.
			c = new esColumnMetadata("SSMA_TimeStamp", 11, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SSMATimeStamp";
			c.CharacterMaxLength = 8;
			c.IsNullable = true;
			c.IsComputed = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("CreatedOn", 12, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("ModifiedOn", 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			c = new esColumnMetadata("RepGUID", 14, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.IsNullable = true;
			m_columns.Add(c);
				
		
			// A nullable Guid column whose database name has an underscore that the property name
			// drops.
			c = new esColumnMetadata("FK_SysNameFormatDetail", 15, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKSysNameFormatDetail";
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		#endregion
	
		/// <summary>
		/// Returns the shared instance. Reading the static field forces type initialization first,
		/// so this returns the instance that the first register method created.
		/// </summary>
		static public SysNameFormatDetailMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Exposes the base class's data ID.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always true: this metadata carries several provider maps, picked by name through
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
		
		#region ColumnNames
		/// <summary>
		/// Database column names, the values used to build the columns in the constructor.
		/// </summary>
		public class ColumnNames
		{ 
			public const string SysFmtDetGUID = "SysFmtDetGUID";
			public const string Id = "ID";
			public const string FormatName = "FormatName";
			public const string Field = "Field";
			public const string Sequential = "Sequential";
			public const string SeqOn = "SeqOn";
			public const string Format = "Format";
			public const string AllowNull = "AllowNull";
			public const string UserEdit = "UserEdit";
			public const string AlwaysDisplay = "AlwaysDisplay";
			public const string Order = "Order";
			public const string SSMATimeStamp = "SSMA_TimeStamp";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string FKSysNameFormatDetail = "FK_SysNameFormatDetail";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// Property names, the keys used in every type map. Only Id, SSMATimeStamp and
		/// FKSysNameFormatDetail differ from their ColumnNames values.
		/// </summary>
		public class PropertyNames
		{ 
			public const string SysFmtDetGUID = "SysFmtDetGUID";
			public const string Id = "Id";
			public const string FormatName = "FormatName";
			public const string Field = "Field";
			public const string Sequential = "Sequential";
			public const string SeqOn = "SeqOn";
			public const string Format = "Format";
			public const string AllowNull = "AllowNull";
			public const string UserEdit = "UserEdit";
			public const string AlwaysDisplay = "AlwaysDisplay";
			public const string Order = "Order";
			public const string SSMATimeStamp = "SSMATimeStamp";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string FKSysNameFormatDetail = "FKSysNameFormatDetail";
		}
		#endregion	

		/// <summary>
		/// Example: GetProviderMetadata("SQLITE") finds the SQLITE delegate and calls
		/// SQLITE("SQLITE"). The key already exists from static initialization, so it returns the
		/// cached map, where "Id" maps to "integer" and System.Int32.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, such as a different casing like "sqlite".
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
	
		#region MAP esDefault
		
		/// <summary>
		/// Second registration. It finds mapDelegates and meta already created and adds only the
		/// "esDefault" builder.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(SysNameFormatDetailMetadata))
			{
		        if (SysNameFormatDetailMetadata.mapDelegates == null)
				{
					SysNameFormatDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SysNameFormatDetailMetadata.meta == null)
				{
					SysNameFormatDetailMetadata.meta = new SysNameFormatDetailMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds and caches the esDefault map the same way as the SQLAZURE builder. It uses SQL
		/// Server-style type names and the same table and procedure names.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
		
				meta.AddTypeMap("SysFmtDetGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Id", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("FormatName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Field", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sequential", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SeqOn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Format", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AllowNull", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserEdit", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Order", new esTypeMap("int", "System.Int32"));
				// Maps the SSMATimeStamp property to the database type timestamp as a byte array,
				// matching the Byte[] type of the computed column.
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("timestamp", "System.Byte[]"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKSysNameFormatDetail", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				
				meta.Source = "SysNameFormatDetail";
				meta.Destination = "SysNameFormatDetail";
				
				meta.spInsert = "proc_SysNameFormatDetailInsert";				
				meta.spUpdate = "proc_SysNameFormatDetailUpdate";		
				meta.spDelete = "proc_SysNameFormatDetailDelete";
				meta.spLoadAll = "proc_SysNameFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatDetailLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Runs after _SQLAZURE, so the shared dictionary and instance already exist.
		/// </summary>
		static int _esDefault = SysNameFormatDetailMetadata.RegisterDelegateesDefault();
		#endregion	
		
		#region MAP SQLITE
		
		/// <summary>
		/// Third registration. It adds the "SQLITE" builder under the shared lock and builds its
		/// map right away.
		/// </summary>
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(SysNameFormatDetailMetadata))
			{
		        if (SysNameFormatDetailMetadata.mapDelegates == null)
				{
					SysNameFormatDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SysNameFormatDetailMetadata.meta == null)
				{
					SysNameFormatDetailMetadata.meta = new SysNameFormatDetailMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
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
			
		
				// The SQLITE map uses that provider's type names: "guid" for Guid columns,
				// "integer" for Int32 and "blob" for the byte-array column. The table and
				// procedure names are unchanged.
				meta.AddTypeMap("SysFmtDetGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("Id", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("FormatName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Field", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sequential", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SeqOn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Format", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AllowNull", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserEdit", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Order", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("blob", "System.Byte[]"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("FKSysNameFormatDetail", new esTypeMap("guid", "System.Guid"));			
				
				
				
				meta.Source = "SysNameFormatDetail";
				meta.Destination = "SysNameFormatDetail";
				
				meta.spInsert = "proc_SysNameFormatDetailInsert";				
				meta.spUpdate = "proc_SysNameFormatDetailUpdate";		
				meta.spDelete = "proc_SysNameFormatDetailDelete";
				meta.spLoadAll = "proc_SysNameFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatDetailLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		/// <summary>
		/// Runs third among the registration initializers.
		/// </summary>
		static int _SQLITE = SysNameFormatDetailMetadata.RegisterDelegateSQLITE();
		#endregion	
		
		#region MAP VISTADB
		
		/// <summary>
		/// Last registration. It adds the "VISTADB" builder and builds its map right away.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(SysNameFormatDetailMetadata))
			{
		        if (SysNameFormatDetailMetadata.mapDelegates == null)
				{
					SysNameFormatDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (SysNameFormatDetailMetadata.meta == null)
				{
					SysNameFormatDetailMetadata.meta = new SysNameFormatDetailMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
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
			
		
				// The VISTADB type names use mixed case, such as "UniqueIdentifier" and
				// "NVarChar", unlike the lowercase names in the other maps.
				meta.AddTypeMap("SysFmtDetGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Id", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("FormatName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Field", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Sequential", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("SeqOn", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Format", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AllowNull", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserEdit", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("Order", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("Timestamp", "System.Int64"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKSysNameFormatDetail", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				
				meta.Source = "SysNameFormatDetail";
				meta.Destination = "SysNameFormatDetail";
				
				meta.spInsert = "proc_SysNameFormatDetailInsert";				
				meta.spUpdate = "proc_SysNameFormatDetailUpdate";		
				meta.spDelete = "proc_SysNameFormatDetailDelete";
				meta.spLoadAll = "proc_SysNameFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatDetailLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// The last registration initializer to run. After it, mapDelegates holds all four provider
		/// names, each with a cached map.
		/// </summary>
		static int _VISTADB = SysNameFormatDetailMetadata.RegisterDelegateVISTADB();
		#endregion	
        	
	}
}
