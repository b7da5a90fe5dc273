/*
 * Describes the CableNoFormatDetail table to EntitySpaces: sixteen columns with their ordinals,
 * CLR types, key, defaults and nullability, plus per-provider maps giving each property's database
 * type, the source and destination table and five stored procedure names. One shared instance is
 * created during static initialization and returned by Meta. The four static fields at the bottom
 * run in textual order; each registers a delegate under a provider name in a shared dictionary and
 * calls it at once, so all four provider maps are built and cached before first use.
 * GetProviderMetadata later resolves a map by that name.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Collections.Generic;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class CableNoFormatDetailMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		
		/// <summary>
		/// Protected, so instances come only from the registration methods below, which create the
		/// single shared one; the ordinal passed to each column is its position, 0 through 15, and
		/// must stay unique and in step with the order of Add calls.
		/// </summary>
		protected CableNoFormatDetailMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
	
			// The only primary-key column; HasDefault with the text "(newid())" records that the
			// database supplies the value, so an insert may omit it.
			c = new esColumnMetadata("FormatDetailGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FormatDetailGUID";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;        	
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// Column and property names differ here ("ID" versus "Id"), as they do for
			// SSMA_TimeStamp and FK_CableFormatMaster; the provider type maps below are keyed by
			// property name, not column name.
			c = new esColumnMetadata("ID", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Id";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CableFormat", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "CableFormat";
			c.CharacterMaxLength = 50;		
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("Field", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "Field";
			c.CharacterMaxLength = 50;		
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Defaults are stored as the database's own expression text, such as "((0))", not as
			// CLR values.
			c = new esColumnMetadata("Sequential", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "Sequential";
			c.HasDefault = true;        	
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
				
			// Unlike the other Boolean columns, AllowNull carries no default.
			c = new esColumnMetadata("AllowNull", 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "AllowNull";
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
				
			// Marked computed and, alone among the columns, not nullable; its length of 8 matches
			// the eight-byte array its type map describes for most providers.
			c = new esColumnMetadata("SSMA_TimeStamp", 11, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "SSMATimeStamp";
			c.CharacterMaxLength = 8;		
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
				
			c = new esColumnMetadata("FK_CableFormatMaster", 15, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKCableFormatMaster";
			c.IsNullable = true;
			m_columns.Add(c);
				

		}
		#endregion
		
		/// <summary>
		/// Returns the instance built during static initialization; it is non-null once the class's
		/// static initializers have run.
		/// </summary>
		static public CableNoFormatDetailMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true, which tells the framework to pick provider metadata by map name through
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
		/// Physical column names as the database knows them, for building queries.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string FormatDetailGUID = "FormatDetailGUID";
			 public const string Id = "ID";
			 public const string CableFormat = "CableFormat";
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
			 public const string FKCableFormatMaster = "FK_CableFormatMaster";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// Entity property names, which are the keys used in the AddTypeMap calls below.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string FormatDetailGUID = "FormatDetailGUID";
			 public const string Id = "Id";
			 public const string CableFormat = "CableFormat";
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
			 public const string FKCableFormatMaster = "FKCableFormatMaster";
		}
		#endregion	
		
		/// <summary>
		/// Only the four names registered by the static fields resolve; the Dictionary indexer
		/// throws KeyNotFoundException for any other name, so the null branch returns null only if
		/// a null delegate was stored.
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
		/// Runs once from the _esDefault initializer; being first, it is the call that actually
		/// creates the shared dictionary and instance, and the later registrations find them
		/// already set.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locking on the type object serializes the lazy creation and the Add, which would
			// throw ArgumentException if a name were registered twice.
			lock (typeof(CableNoFormatDetailMetadata))
			{
				if (CableNoFormatDetailMetadata.mapDelegates == null)
				{
					CableNoFormatDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CableNoFormatDetailMetadata.meta == null)
				{
					CableNoFormatDetailMetadata.meta = new CableNoFormatDetailMetadata();
				}

				// The delegate is bound to the shared instance, not a new one, and invoking it
				// right away fills that instance's cache for "esDefault".
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the SQL Server-style map once and caches it; the check uses mapName while the
		/// store and return use the literal, which agree because registration passes that same
		/// literal.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static field of the same name, so inside the block "meta"
				// is the new provider map, not the shared metadata instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
								
			
				// Each entry pairs a database type name with the CLR type name for one property;
				// for example, Sequential is stored as "bit" and read as System.Boolean.
				meta.AddTypeMap("FormatDetailGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Id", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CableFormat", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Field", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sequential", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SeqOn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Format", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AllowNull", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserEdit", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Order", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("timestamp", "System.Byte[]"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKCableFormatMaster", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				
				// Source is the table read from and Destination the table written to; both name
				// the same table here.
				meta.Source = "CableNoFormatDetail";
				meta.Destination = "CableNoFormatDetail";
				
				// Stored procedures for insert, update, delete, load-all and load-by-key,
				// identical across all four maps.
				meta.spInsert = "proc_CableNoFormatDetailInsert";				
				meta.spUpdate = "proc_CableNoFormatDetailUpdate";		
				meta.spDelete = "proc_CableNoFormatDetailDelete";
				meta.spLoadAll = "proc_CableNoFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatDetailLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		#region MAP SQLITE
			
		/// <summary>
		/// Same pattern as RegisterDelegateesDefault, registering under "SQLITE".
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(CableNoFormatDetailMetadata))
			{
				if (CableNoFormatDetailMetadata.mapDelegates == null)
				{
					CableNoFormatDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CableNoFormatDetailMetadata.meta == null)
				{
					CableNoFormatDetailMetadata.meta = new CableNoFormatDetailMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	
		
		/// <summary>
		/// SQLite variant: the same properties with lower-case SQLite type names such as "guid",
		/// "integer" and "blob".
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
								
			
				meta.AddTypeMap("FormatDetailGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("Id", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("CableFormat", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Field", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sequential", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SeqOn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Format", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AllowNull", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserEdit", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Order", new esTypeMap("integer", "System.Int32"));
				// SQLite has no timestamp type here, so the computed column is described as a blob
				// still read as Byte[].
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("blob", "System.Byte[]"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("FKCableFormatMaster", new esTypeMap("guid", "System.Guid"));			
				
				
				
				meta.Source = "CableNoFormatDetail";
				meta.Destination = "CableNoFormatDetail";
				
				meta.spInsert = "proc_CableNoFormatDetailInsert";				
				meta.spUpdate = "proc_CableNoFormatDetailUpdate";		
				meta.spDelete = "proc_CableNoFormatDetailDelete";
				meta.spLoadAll = "proc_CableNoFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatDetailLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		#endregion
		
		#region MAP VISTADB
			
		/// <summary>
		/// Same pattern as the other registrations, under "VISTADB".
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(CableNoFormatDetailMetadata))
			{
				if (CableNoFormatDetailMetadata.mapDelegates == null)
				{
					CableNoFormatDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CableNoFormatDetailMetadata.meta == null)
				{
					CableNoFormatDetailMetadata.meta = new CableNoFormatDetailMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// VistaDB variant, using Pascal-case type names such as "UniqueIdentifier" and "NVarChar".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
								
			
				meta.AddTypeMap("FormatDetailGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Id", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("CableFormat", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Field", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Sequential", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("SeqOn", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Format", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AllowNull", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserEdit", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("Order", new esTypeMap("Int", "System.Int32"));
				// In this map SSMATimeStamp is read as System.Int64, while the column metadata and
				// the other maps give Byte[].
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("Timestamp", "System.Int64"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKCableFormatMaster", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				
				meta.Source = "CableNoFormatDetail";
				meta.Destination = "CableNoFormatDetail";
				
				meta.spInsert = "proc_CableNoFormatDetailInsert";				
				meta.spUpdate = "proc_CableNoFormatDetailUpdate";		
				meta.spDelete = "proc_CableNoFormatDetailDelete";
				meta.spLoadAll = "proc_CableNoFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatDetailLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		#region MAP SQLAZURE
			
		/// <summary>
		/// Same pattern as the other registrations, under "SQLAZURE".
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(CableNoFormatDetailMetadata))
			{
				if (CableNoFormatDetailMetadata.mapDelegates == null)
				{
					CableNoFormatDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CableNoFormatDetailMetadata.meta == null)
				{
					CableNoFormatDetailMetadata.meta = new CableNoFormatDetailMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Azure SQL variant with the same type names as esDefault.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
								
			
				meta.AddTypeMap("FormatDetailGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Id", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CableFormat", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Field", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sequential", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SeqOn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Format", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AllowNull", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserEdit", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AlwaysDisplay", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Order", new esTypeMap("int", "System.Int32"));
				// This map has no type entry for SSMATimeStamp; the list goes straight from Order
				// to CreatedOn.
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKCableFormatMaster", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				
				meta.Source = "CableNoFormatDetail";
				meta.Destination = "CableNoFormatDetail";
				
				meta.spInsert = "proc_CableNoFormatDetailInsert";				
				meta.spUpdate = "proc_CableNoFormatDetailUpdate";		
				meta.spDelete = "proc_CableNoFormatDetailDelete";
				meta.spLoadAll = "proc_CableNoFormatDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatDetailLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion
		
		/// <summary>
		/// Set by whichever registration method runs first and shared by all four delegates.
		/// </summary>
		static private CableNoFormatDetailMetadata meta;
		/// <summary>
		/// Provider name to delegate; filled only by the four registration methods, each adding one
		/// key.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// These initializers exist to run the registrations in this order when the class is first
		/// used; the int results are always 0 and are not read here.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
}
