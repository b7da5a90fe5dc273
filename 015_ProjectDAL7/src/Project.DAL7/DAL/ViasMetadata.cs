/*
 * Describes the Vias table to EntitySpaces. The constructor lists sixteen columns with their
 * types, key, nullability and length rules. Provider maps give each property a database type name,
 * plus the table and stored procedure names. One shared instance serves all callers: two static
 * field initializers build it during type initialization, each registering a named map delegate
 * ('esDefault' and 'VISTADB') and calling it once so its map is cached up front.
 * GetProviderMetadata later finds a delegate by name and returns that cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class ViasMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

		/// <summary>
		/// Columns are added in ordinal order 0 to 15, and each ordinal passed to esColumnMetadata
		/// matches its position in the collection. The constructor is protected, so outside code
		/// reaches the instance through Meta().
		/// </summary>
		protected ViasMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata  m;
			
			// VIAGUID is the only column with IsInPrimaryKey set and the only one marked as having
			// a database default.
			m = new esColumnMetadata("VIAGUID", 0, typeof(System.Guid), esSystemType.Guid);			
			m.PropertyName = "Viaguid";
			m.IsInPrimaryKey = true;
			m.HasDefault = true;
			m.Default = @"('(newid())')";
			m_columns.Add(m);
				
			// Precision 19 is the digit count of the largest 64-bit integer, 9223372036854775807.
			// Every column except the key is nullable.
			m = new esColumnMetadata("IDX", 1, typeof(System.Int64), esSystemType.Int64);			
			m.PropertyName = "Idx";
			m.NumericPrecision = 19;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("Name", 2, typeof(System.String), esSystemType.String);			
			m.PropertyName = "Name";
			// 2147483647 is int.MaxValue, used as the length of the unbounded text columns.
			// Location and Elevation below are limited to 255.
			m.CharacterMaxLength = 2147483647;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("Description", 3, typeof(System.String), esSystemType.String);			
			m.PropertyName = "Description";
			m.CharacterMaxLength = 2147483647;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("Type", 4, typeof(System.String), esSystemType.String);			
			m.PropertyName = "Type";
			m.CharacterMaxLength = 2147483647;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("GPSLat", 5, typeof(System.Decimal), esSystemType.Decimal);			
			m.PropertyName = "GPSLat";
			m.NumericPrecision = 18;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("GPSLon", 6, typeof(System.Decimal), esSystemType.Decimal);			
			m.PropertyName = "GPSLon";
			m.NumericPrecision = 18;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("GPSEl", 7, typeof(System.Decimal), esSystemType.Decimal);			
			m.PropertyName = "GPSEl";
			m.NumericPrecision = 18;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("Location", 8, typeof(System.String), esSystemType.String);			
			m.PropertyName = "Location";
			m.CharacterMaxLength = 255;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("Elevation", 9, typeof(System.String), esSystemType.String);			
			m.PropertyName = "Elevation";
			m.CharacterMaxLength = 255;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("Ports", 10, typeof(System.String), esSystemType.String);			
			m.PropertyName = "Ports";
			m.CharacterMaxLength = 2147483647;
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("FKCables", 11, typeof(System.Guid), esSystemType.Guid);			
			m.PropertyName = "FKCables";
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("FKCircuits", 12, typeof(System.Guid), esSystemType.Guid);			
			m.PropertyName = "FKCircuits";
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("CreatedOn", 13, typeof(System.DateTime), esSystemType.DateTime);			
			m.PropertyName = "CreatedOn";
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("ModifiedOn", 14, typeof(System.DateTime), esSystemType.DateTime);			
			m.PropertyName = "ModifiedOn";
			m.IsNullable = true;
			m_columns.Add(m);
				
			m = new esColumnMetadata("CreatedBy", 15, typeof(System.String), esSystemType.String);			
			m.PropertyName = "CreatedBy";
			m.CharacterMaxLength = 2147483647;
			m.IsNullable = true;
			m_columns.Add(m);
				
		}
		#endregion
	
		/// <summary>
		/// Returns the shared instance assigned by the registration initializers at the end of the
		/// class.
		/// </summary>
		static public ViasMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always true, so the framework may choose between more than one provider map; the two
		/// maps registered below are the choices.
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
		/// Database column names. Only Viaguid and Idx differ from their property names (VIAGUID,
		/// IDX). ViasProxyStub checks ModifiedColumns against these constants.
		/// </summary>
		public class ColumnNames
		{ 
			public const string Viaguid = "VIAGUID";
			public const string Idx = "IDX";
			public const string Name = "Name";
			public const string Description = "Description";
			public const string Type = "Type";
			public const string GPSLat = "GPSLat";
			public const string GPSLon = "GPSLon";
			public const string GPSEl = "GPSEl";
			public const string Location = "Location";
			public const string Elevation = "Elevation";
			public const string Ports = "Ports";
			public const string FKCables = "FKCables";
			public const string FKCircuits = "FKCircuits";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedBy = "CreatedBy";
		}
		#endregion	
	
	#region PropertyNames
		/// <summary>
		/// Property names, which the type maps below use as keys. They differ from ColumnNames only
		/// in the case of Viaguid and Idx.
		/// </summary>
		public class PropertyNames
		{ 
			public const string Viaguid = "Viaguid";
			public const string Idx = "Idx";
			public const string Name = "Name";
			public const string Description = "Description";
			public const string Type = "Type";
			public const string GPSLat = "GPSLat";
			public const string GPSLon = "GPSLon";
			public const string GPSEl = "GPSEl";
			public const string Location = "Location";
			public const string Elevation = "Elevation";
			public const string Ports = "Ports";
			public const string FKCables = "FKCables";
			public const string FKCircuits = "FKCircuits";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string CreatedBy = "CreatedBy";
		}
		#endregion	

		/// <summary>
		/// Looks up the delegate registered under mapName and runs it. The Dictionary indexer
		/// throws KeyNotFoundException for a name never registered, so null comes back only for a
		/// name stored with a null delegate.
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
		/// Runs once per type initialization, from the _esDefault field initializer. Under a lock
		/// on the type, it creates the delegate dictionary and the shared instance if they are
		/// still null. It then registers esDefault and calls it once so the map is built and cached
		/// immediately. The int return exists only so the call can initialize a static field.
		/// Dictionary.Add would throw if 'esDefault' were already registered.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ViasMetadata))
			{
                if (ViasMetadata.mapDelegates == null)
                {
                    ViasMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (ViasMetadata.meta == null)
                {
                    ViasMetadata.meta = new ViasMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map on the first call and caches it in m_providerMetadataMaps; later calls
		/// return the cached object. The presence check uses mapName, but the store and return use
		/// the literal 'esDefault'. These agree because registration and lookup pass that same
		/// name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();



				// Each entry maps a property name to the provider's type name and the .NET type it
				// reads as. Location and Elevation, the 255-length columns, use nvarchar, while
				// the unbounded strings use text.
				meta.AddTypeMap("Viaguid", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Idx", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("Name", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Type", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("GPSLat", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("GPSLon", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("GPSEl", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("Location", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Elevation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Ports", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("FKCables", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKCircuits", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("text", "System.String"));
			
				// Source and Destination name the table for reads and writes. The sp names are the
				// procedures for insert, update, delete, load-all and load-by-key.
				meta.Source = "VIAS";
				meta.Destination = "VIAS";
				
				meta.spInsert = "proc_VIASInsert";				
				meta.spUpdate = "proc_VIASUpdate";		
				meta.spDelete = "proc_VIASDelete";
				meta.spLoadAll = "proc_VIASLoadAll";
				meta.spLoadByPrimaryKey = "proc_VIASLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;			
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP VISTADB
		
		/// <summary>
		/// Same registration steps as RegisterDelegateesDefault, for the VISTADB map. It runs
		/// second because its field initializer follows _esDefault, so by then the dictionary and
		/// the shared instance already exist.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(ViasMetadata))
			{
                if (ViasMetadata.mapDelegates == null)
                {
                    ViasMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (ViasMetadata.meta == null)
                {
                    ViasMetadata.meta = new ViasMetadata();
                }

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");				
			}
			return 0;
		}	 

		/// <summary>
		/// Same columns and .NET types as esDefault, but with the provider's mixed-case type names.
		/// Table and procedure names are spelled Vias rather than VIAS, and the map is cached under
		/// 'VISTADB'.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();



				meta.AddTypeMap("Viaguid", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Idx", new esTypeMap("BigInt", "System.Int64"));
				meta.AddTypeMap("Name", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Type", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("GPSLat", new esTypeMap("Decimal", "System.Decimal"));
				meta.AddTypeMap("GPSLon", new esTypeMap("Decimal", "System.Decimal"));
				meta.AddTypeMap("GPSEl", new esTypeMap("Decimal", "System.Decimal"));
				meta.AddTypeMap("Location", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Elevation", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Ports", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("FKCables", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKCircuits", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("Text", "System.String"));
			

				meta.Source = "Vias";
				meta.Destination = "Vias";
				
				meta.spInsert = "proc_ViasInsert";				
				meta.spUpdate = "proc_ViasUpdate";		
				meta.spDelete = "proc_ViasDelete";
				meta.spLoadAll = "proc_ViasLoadAll";
				meta.spLoadByPrimaryKey = "proc_ViasLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;				
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}		
		
		#endregion

		/// <summary>
		/// Shared instance, assigned by whichever registration call runs first.
		/// </summary>
		static private ViasMetadata meta;
		/// <summary>
		/// Maps a map name to its delegate; it is filled with 'esDefault' and 'VISTADB' during type
		/// initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Static field initializers run in textual order. The esDefault registration therefore
		/// creates the dictionary and the shared instance, and the VISTADB registration reuses
		/// them.
		/// </summary>
		static private int _esDefault = ViasMetadata.RegisterDelegateesDefault();
		static private int _VISTADB = ViasMetadata.RegisterDelegateVISTADB();
	}
}
