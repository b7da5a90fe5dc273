/*
 * Describes the ProjectManufacturers table for the EntitySpaces framework: eleven columns with
 * their ordinals, CLR types, lengths, nullability and key, plus a provider map per map name. One
 * shared instance is created by the static field initializers, which also register a delegate for
 * each map name, "esDefault" and "VISTADB", and call it once so its map is prebuilt.
 * GetProviderMetadata looks up the delegate by map name, and the delegate builds or returns the
 * cached map of database type names, source and destination table, and stored procedure names. The
 * constructor must fill m_columns before any map is built.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class ProjectManufacturersMetadata : esMetadata, IMetadata
	{
		#region Class Methods
		/// <summary>
		/// Protected so that callers reach the shared instance through Meta rather than creating
		/// their own.
		/// </summary>
		protected ProjectManufacturersMetadata()
		{
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			c = new esColumnMetadata("ManuGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "ManuGUID";
			// ManuGUID is the only primary key column; its default lets the database supply a
			// value for a new row.
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
		    
			// The nullable text columns ManufacturerID, ManufacturerName and UserAdded are each
			// limited to 50 characters.
			c = new esColumnMetadata("ManufacturerID", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "ManufacturerID";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
		    
			c = new esColumnMetadata("ManufacturerName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "ManufacturerName";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
		    
			c = new esColumnMetadata("DisplayInEquipment", 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "DisplayInEquipment";
			c.IsNullable = true;
			m_columns.Add(c);
		    
			c = new esColumnMetadata("DisplayInCableTypes", 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "DisplayInCableTypes";
			c.IsNullable = true;
			m_columns.Add(c);
		    
			c = new esColumnMetadata("ManfacturerWebSite", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "ManfacturerWebSite";
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);
		    
			c = new esColumnMetadata("ManufacturerImage", 6, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "ManufacturerImage";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
		    
			c = new esColumnMetadata("UserAdded", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "UserAdded";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// ModifiedBy holds a numeric value with precision 10, not a user name like UserAdded.
			c = new esColumnMetadata("ModifiedBy", 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ModifiedBy";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ModifiedOn", 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("CreatedOn", 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			m_columns.Add(c);

		}
		#endregion

		/// <summary>
		/// Returns the instance created during type initialization, so accessing Meta runs both
		/// registrations first.
		/// </summary>
		static public ProjectManufacturersMetadata Meta()
		{
			return meta;
		}

		public Guid DataID
		{
			get { return m_dataID; }
		}

		/// <summary>
		/// Always true, so the framework picks the provider map by map name through
		/// GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode	
		{
			get { return true; }
		}

		/// <summary>
		/// The same collection built in the constructor, in ordinal order 0 to 10.
		/// </summary>
		public esColumnMetadataCollection Columns	
		{
			get	{ return m_columns; }
		}

		#region ColumnNames
		public class ColumnNames
		{ 
			public const string ManuGUID = "ManuGUID";
			public const string ManufacturerID = "ManufacturerID";
			public const string ManufacturerName = "ManufacturerName";
			public const string DisplayInEquipment = "DisplayInEquipment";
			public const string DisplayInCableTypes = "DisplayInCableTypes";
			public const string ManfacturerWebSite = "ManfacturerWebSite";
			public const string ManufacturerImage = "ManufacturerImage";
			public const string UserAdded = "UserAdded";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
		};
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// Each property name here equals its column name in ColumnNames, because every
		/// PropertyName in the constructor is set to the column name.
		/// </summary>
		public class PropertyNames
		{ 
			public const string ManuGUID = "ManuGUID";
			public const string ManufacturerID = "ManufacturerID";
			public const string ManufacturerName = "ManufacturerName";
			public const string DisplayInEquipment = "DisplayInEquipment";
			public const string DisplayInCableTypes = "DisplayInCableTypes";
			public const string ManfacturerWebSite = "ManfacturerWebSite";
			public const string ManufacturerImage = "ManufacturerImage";
			public const string UserAdded = "UserAdded";
			public const string ModifiedBy = "ModifiedBy";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedOn = "CreatedOn";
		};
		#endregion
		
		/// <summary>
		/// The dictionary holds only the names registered below; looking up a name that was never
		/// registered makes the indexer throw rather than return null.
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
		/// Runs once, from the _esDefault initializer. The lock keeps it serialized with the
		/// VISTADB registration, and the null checks create the shared dictionary and instance on
		/// whichever registration runs first. A second Add with the same key would throw, so this
		/// must not be called again.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(ProjectManufacturersMetadata))
			{
				if(ProjectManufacturersMetadata.mapDelegates == null)
				{
					ProjectManufacturersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (ProjectManufacturersMetadata.meta == null)
				{
					ProjectManufacturersMetadata.meta = new ProjectManufacturersMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is stored in
				// that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked once here so the map already exists before the first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map the first time it is asked for and returns the cached one after that. It
		/// pairs each column with a lowercase database type name and a CLR type.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				meta.AddTypeMap("ManuGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ManufacturerID", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ManufacturerName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DisplayInEquipment", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DisplayInCableTypes", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ManfacturerWebSite", new esTypeMap("ntext", "System.String"));
				meta.AddTypeMap("ManufacturerImage", new esTypeMap("image", "System.Byte[]"));
				meta.AddTypeMap("UserAdded", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				
				// Rows are read from and written to the same table.
				meta.Source = "ProjectManufacturers";
				meta.Destination = "ProjectManufacturers";
				
				// These stored procedure names are what the entity classes use when the SQL access
				// type is not dynamic SQL.
				meta.spInsert = "proc_ProjectManufacturersInsert";				
				meta.spUpdate = "proc_ProjectManufacturersUpdate";		
				meta.spDelete = "proc_ProjectManufacturersDelete";
				meta.spLoadAll = "proc_ProjectManufacturersLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectManufacturersLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion

		#region MAP VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectManufacturersMetadata))
			{
				if(ProjectManufacturersMetadata.mapDelegates == null)
				{
					ProjectManufacturersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (ProjectManufacturersMetadata.meta == null)
				{
					ProjectManufacturersMetadata.meta = new ProjectManufacturersMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Holds the same table, CLR types and stored procedures as esDefault, but spells the
		/// database type names in mixed case, for example "NVarChar" where esDefault has
		/// "nvarchar".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				meta.AddTypeMap("ManuGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("ManufacturerID", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ManufacturerName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DisplayInEquipment", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("DisplayInCableTypes", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("ManfacturerWebSite", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("ManufacturerImage", new esTypeMap("Image", "System.Byte[]"));
				meta.AddTypeMap("UserAdded", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				
				meta.Source = "ProjectManufacturers";
				meta.Destination = "ProjectManufacturers";
				
				meta.spInsert = "proc_ProjectManufacturersInsert";				
				meta.spUpdate = "proc_ProjectManufacturersUpdate";		
				meta.spDelete = "proc_ProjectManufacturersDelete";
				meta.spLoadAll = "proc_ProjectManufacturersLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectManufacturersLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion

		/// <summary>
		/// These fields have no initializers, so they stay null until the first registration method
		/// sets them.
		/// </summary>
		static private ProjectManufacturersMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// The int values exist only to run registration during type initialization. Static
		/// initializers run in textual order, so esDefault is registered before VISTADB.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
