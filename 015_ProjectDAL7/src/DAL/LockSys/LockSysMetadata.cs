/*
 * Describes the LockSys table to the EntitySpaces framework: its six columns, their database and
 * .NET types per provider, and the stored procedures used to insert, update, delete and load rows.
 * Static field initializers run in textual order when the class is first used. Each one creates
 * the shared singleton and the delegate dictionary if needed, registers one provider-specific
 * builder under its map name, and runs that builder once so its metadata is cached. Callers then
 * get the singleton through Meta() and ask GetProviderMetadata for a map by name, such as
 * "SQLITE".
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Only one instance is normally created, by the first registration method to run; the
	/// protected constructor fills the column list that the Columns property exposes.
	/// </summary>
	[Serializable]
	public class LockSysMetadata : esMetadata, IMetadata
	{
		#region SQLAZURE

		/// <summary>
		/// Runs once, from the _SQLAZURE initializer. It is the first initializer in textual order,
		/// so it is the one that creates the dictionary and the singleton.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(LockSysMetadata))
			{
                // The null checks let any of the four registration methods run first; whichever
                // runs first creates the shared objects, and the others reuse them.
                if(LockSysMetadata.mapDelegates == null)
                {
                    LockSysMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
                if (LockSysMetadata.meta == null)
                {
                    LockSysMetadata.meta = new LockSysMetadata();
                }
				
				// The delegate is bound to the singleton's instance method, so every lookup by
				// name reads and fills that one object's cache.
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Calling the delegate now builds and caches the map straight away, so later
				// lookups only read the cache.
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the SQL Azure map on the first call and returns the cached one afterwards. The
		/// delegate always passes "SQLAZURE", so the key checked matches the key stored.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			// Type maps pair each column's database type name with its .NET type; esDefault
			// registers the same names as this map.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
 
				meta.AddTypeMap("LockID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("LockSystems", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
 
				// Reads and writes go to the same table, and the five procedure names are the same
				// in all four maps.
				meta.Source = "LockSys";
				meta.Destination = "LockSys";
				
				meta.spInsert = "proc_LockSysInsert";				
				meta.spUpdate = "proc_LockSysUpdate";		
				meta.spDelete = "proc_LockSysDelete";
				meta.spLoadAll = "proc_LockSysLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockSysLoadByPrimaryKey";
				
 
				// Storing under the fixed key is what makes the ContainsKey check above skip the
				// rebuild on later calls.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLAZURE"];
		}	
		
		#endregion	
		
		/// <summary>
		/// The value 0 itself is unused; assigning it is what makes the registration run during
		/// static initialization.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();	
		
		#region Function Properties
		
		/// <summary>
		/// Property and column names are identical here, so either set of constants can be used to
		/// refer to a column.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string LockID = "LockID";
			 public const string LockSystems = "LockSystems";
			 public const string LockedBy = "LockedBy";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		#region Function Names
		
		public class ColumnNames
		{
 			 public const string LockID = "LockID";
			 public const string LockSystems = "LockSystems";
			 public const string LockedBy = "LockedBy";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		/// <summary>
		/// Returns the singleton built during static initialization, so it is non-null once the
		/// class has been touched.
		/// </summary>
		static public LockSysMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always true, so the framework looks up metadata by provider map name instead of using
		/// one fixed map.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		} 
		
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		} 
		
		#region ColumnProperties
		
		/// <summary>
		/// Looks up a map by name, such as "VISTADB". A name that was never registered makes the
		/// dictionary indexer throw KeyNotFoundException; null is returned only if a stored
		/// delegate is itself null.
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
		
		#region Private Methods
 
		#region esDefault
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(LockSysMetadata))
			{
                if(LockSysMetadata.mapDelegates == null)
                {
                    LockSysMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
                if (LockSysMetadata.meta == null)
                {
                    LockSysMetadata.meta = new LockSysMetadata();
                }
				
				// Same pattern as the SQL Azure registration; this is the "esDefault" map, and its
				// types match SQL Azure.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
 
				meta.AddTypeMap("LockID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("LockSystems", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
 
				meta.Source = "LockSys";
				meta.Destination = "LockSys";
				
				meta.spInsert = "proc_LockSysInsert";				
				meta.spUpdate = "proc_LockSysUpdate";		
				meta.spDelete = "proc_LockSysDelete";
				meta.spLoadAll = "proc_LockSysLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockSysLoadByPrimaryKey";
				
 
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}
 
		#endregion
		
		static private int _esDefault = RegisterDelegateesDefault();
		
		#region SQLITE
		/// <summary>
		/// Third registration; by now the singleton and the dictionary exist, so only the delegate
		/// is added.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(LockSysMetadata))
			{
                if(LockSysMetadata.mapDelegates == null)
                {
                    LockSysMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
                if (LockSysMetadata.meta == null)
                {
                    LockSysMetadata.meta = new LockSysMetadata();
                }
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	
		
		/// <summary>
		/// The SQLite map differs only in its type names: "integer" for LockID and "guid" for
		/// RepGUID.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
 
				meta.AddTypeMap("LockID", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("LockSystems", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				
				
 
				meta.Source = "LockSys";
				meta.Destination = "LockSys";
				
				meta.spInsert = "proc_LockSysInsert";				
				meta.spUpdate = "proc_LockSysUpdate";		
				meta.spDelete = "proc_LockSysDelete";
				meta.spLoadAll = "proc_LockSysLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockSysLoadByPrimaryKey";
				
 
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLITE"];
		}	
		
		#endregion	
		
		static private int _SQLITE = RegisterDelegateSQLITE();
		#region VISTADB
		/// <summary>
		/// Last registration in textual order. A fifth provider needs its own builder, an
		/// initializer and a unique key, because Dictionary.Add throws on a duplicate name.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(LockSysMetadata))
			{
                if(LockSysMetadata.mapDelegates == null)
                {
                    LockSysMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
                if (LockSysMetadata.meta == null)
                {
                    LockSysMetadata.meta = new LockSysMetadata();
                }
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// VistaDB uses Pascal-case type names such as "NVarChar", but the same .NET types as the
		/// other maps.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
 
				meta.AddTypeMap("LockID", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("LockSystems", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
 
				meta.Source = "LockSys";
				meta.Destination = "LockSys";
				
				meta.spInsert = "proc_LockSysInsert";				
				meta.spUpdate = "proc_LockSysUpdate";		
				meta.spDelete = "proc_LockSysDelete";
				meta.spLoadAll = "proc_LockSysLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockSysLoadByPrimaryKey";
				
 
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this.m_providerMetadataMaps["VISTADB"];
		}	
		
		#endregion	
		
		static private int _VISTADB = RegisterDelegateVISTADB();
 
		#endregion
 		
		/// <summary>
		/// These fields must stay without initializers. Static initializers run in textual order,
		/// so an initializer here would run after the four registrations above and overwrite the
		/// objects they created.
		/// </summary>
		static private LockSysMetadata meta;
		
		protected static Dictionary<string, MapToMeta> mapDelegates;
			
		/// <summary>
		/// Builds the column list in ordinal order, 0 to 5, and each column's PropertyName matches
		/// its column name.
		/// </summary>
		protected LockSysMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// LockID is the only primary-key column and is not marked nullable, unlike the other
			// five.
			c = new esColumnMetadata("LockID", 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "LockID";
			c.IsInPrimaryKey = true;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			// Because the database supplies a default, an insert can leave LockID unset.
			c.Default = @"(CONVERT([int],CONVERT([varbinary](4000),newid(),(0)),(0)))";
			m_columns.Add(c);
				
			c = new esColumnMetadata("LockSystems", 1, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "LockSystems";
			c.HasDefault = true;
			// LockSystems defaults to 0 (false) in the database when no value is given.
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("LockedBy", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "LockedBy";
			// LockedBy holds at most 50 characters, which matches the nvarchar type in the
			// provider maps.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// RepGUID is last, at ordinal 5, and maps to a Guid, typed per provider as
			// uniqueidentifier, guid or UniqueIdentifier.
			c = new esColumnMetadata("RepGUID", 5, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.IsNullable = true;
			m_columns.Add(c);
				
		}		
	}
}
