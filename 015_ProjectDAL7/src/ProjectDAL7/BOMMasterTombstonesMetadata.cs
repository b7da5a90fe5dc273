/*
 * Describes the BOMMaster_tombstones table to EntitySpaces: three columns (a GUID key, a nullable
 * GUID of a deleted row and a nullable deletion time), plus, per provider key, SQL type names, the
 * table name and stored procedure names. Static field initializers build one shared instance and
 * register a delegate for each of four provider keys (esDefault, SQLITE, VISTADB, SQLAZURE) in a
 * shared dictionary. Each delegate is called once during registration, so its map is already
 * cached. GetProviderMetadata later looks the delegate up by key and returns that cached map.
 * Meta() hands out the shared instance.
 */
#region Using directives

using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

using System.Xml.Serialization;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class BOMMasterTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

		/// <summary>
		/// Protected, so instances come from the static register methods below or from subclasses;
		/// the column list is built here once for the shared instance.
		/// </summary>
		protected BOMMasterTombstonesMetadata()
		{
			// Ordinals 0, 1 and 2 passed below follow the order in which the columns are added.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Id is the sole primary-key column; HasDefault with "(newid())" records that the
			// database supplies a default value for it.
			c = new esColumnMetadata(BOMMasterTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = BOMMasterTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// Nullable, unlike Id, so a tombstone row may lack the deleted key.
			c = new esColumnMetadata(BOMMasterTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = BOMMasterTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(BOMMasterTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = BOMMasterTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		#endregion
		
		/// <summary>
		/// Returns the static singleton assigned during static initialization, so it is non-null
		/// once the type has been initialized.
		/// </summary>
		static public BOMMasterTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			// Fixed at true; the class carries several provider maps selected by name.
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		#region ColumnNames
		public class ColumnNames
        {
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion

		#region PropertyNames
		public class PropertyNames
        {
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion
		
		#region GetProviderMetadata
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
			// A key that was never registered makes the Dictionary indexer throw
			// KeyNotFoundException before the null check is reached.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
        }
		#endregion
		
		#region MAP esDefault
			
		static private int RegisterDelegateesDefault()
		{
			// All four register methods lock the same type object while creating the shared
			// dictionary and singleton.
			lock (typeof(BOMMasterTombstonesMetadata))
			{
				if(BOMMasterTombstonesMetadata.mapDelegates == null)
				{
					BOMMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (BOMMasterTombstonesMetadata.meta == null)
				{
					BOMMasterTombstonesMetadata.meta = new BOMMasterTombstonesMetadata();
				}
					
				// The delegate is bound to the singleton instance, so the map it builds is cached
				// in that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this method must
				// run exactly once; the static field initializer guarantees that.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked immediately so the provider map is built and cached during type
				// initialization, not on the first query.
				mapMethod("esDefault");
			}
			// The return value exists only to give a static field an initializer that triggers
			// this call.
			return 0;
		}	
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// First call builds the map; every later call with the same key returns the same
			// cached object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static singleton field inside the block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// SQL Server style type names: uniqueidentifier for both GUID columns and datetime
				// for the timestamp.
				meta.AddTypeMap(BOMMasterTombstonesMetadata.PropertyNames.Id, new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap(BOMMasterTombstonesMetadata.ColumnNames.DeletedPK, new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap(BOMMasterTombstonesMetadata.ColumnNames.DeletedDate, new esTypeMap("datetime", "System.DateTime"));
			
				// Source and Destination name the same table, so reads and writes target one
				// table.
				meta.Source = "BOMMaster_tombstones";
				meta.Destination = "BOMMaster_tombstones";
				
				meta.spInsert = "proc_BOMMaster_tombstonesInsert";				
				meta.spUpdate = "proc_BOMMaster_tombstonesUpdate";		
				meta.spDelete = "proc_BOMMaster_tombstonesDelete";
				meta.spLoadAll = "proc_BOMMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMMaster_tombstonesLoadByPrimaryKey";
				
				// Stored under the literal key that the registration passes as mapName, so the
				// ContainsKey check finds it on the next call.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP SQLITE
			
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(BOMMasterTombstonesMetadata))
			{
				if(BOMMasterTombstonesMetadata.mapDelegates == null)
				{
					BOMMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (BOMMasterTombstonesMetadata.meta == null)
				{
					BOMMasterTombstonesMetadata.meta = new BOMMasterTombstonesMetadata();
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
				
				// Same table and procedures as esDefault; only the GUID type name differs, "guid"
				// for SQLite.
				meta.AddTypeMap(BOMMasterTombstonesMetadata.PropertyNames.Id, new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap(BOMMasterTombstonesMetadata.ColumnNames.DeletedPK, new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap(BOMMasterTombstonesMetadata.ColumnNames.DeletedDate, new esTypeMap("datetime", "System.DateTime"));
			
				meta.Source = "BOMMaster_tombstones";
				meta.Destination = "BOMMaster_tombstones";
				
				meta.spInsert = "proc_BOMMaster_tombstonesInsert";				
				meta.spUpdate = "proc_BOMMaster_tombstonesUpdate";		
				meta.spDelete = "proc_BOMMaster_tombstonesDelete";
				meta.spLoadAll = "proc_BOMMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMMaster_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		#endregion
		
		#region MAP VISTADB
			
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(BOMMasterTombstonesMetadata))
			{
				if(BOMMasterTombstonesMetadata.mapDelegates == null)
				{
					BOMMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (BOMMasterTombstonesMetadata.meta == null)
				{
					BOMMasterTombstonesMetadata.meta = new BOMMasterTombstonesMetadata();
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
				
				// Same as esDefault except for the capitalised type names UniqueIdentifier and
				// DateTime.
				meta.AddTypeMap(BOMMasterTombstonesMetadata.PropertyNames.Id, new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap(BOMMasterTombstonesMetadata.ColumnNames.DeletedPK, new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap(BOMMasterTombstonesMetadata.ColumnNames.DeletedDate, new esTypeMap("DateTime", "System.DateTime"));
			
				meta.Source = "BOMMaster_tombstones";
				meta.Destination = "BOMMaster_tombstones";
				
				meta.spInsert = "proc_BOMMaster_tombstonesInsert";				
				meta.spUpdate = "proc_BOMMaster_tombstonesUpdate";		
				meta.spDelete = "proc_BOMMaster_tombstonesDelete";
				meta.spLoadAll = "proc_BOMMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMMaster_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		#region MAP SQLAZURE
			
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(BOMMasterTombstonesMetadata))
			{
				if(BOMMasterTombstonesMetadata.mapDelegates == null)
				{
					BOMMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
			
				if (BOMMasterTombstonesMetadata.meta == null)
				{
					BOMMasterTombstonesMetadata.meta = new BOMMasterTombstonesMetadata();
				}
					
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Identical type names, table and procedures to the esDefault map.
				meta.AddTypeMap(BOMMasterTombstonesMetadata.PropertyNames.Id, new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap(BOMMasterTombstonesMetadata.ColumnNames.DeletedPK, new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap(BOMMasterTombstonesMetadata.ColumnNames.DeletedDate, new esTypeMap("datetime", "System.DateTime"));
			
				meta.Source = "BOMMaster_tombstones";
				meta.Destination = "BOMMaster_tombstones";
				
				meta.spInsert = "proc_BOMMaster_tombstonesInsert";				
				meta.spUpdate = "proc_BOMMaster_tombstonesUpdate";		
				meta.spDelete = "proc_BOMMaster_tombstonesDelete";
				meta.spLoadAll = "proc_BOMMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMMaster_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		#endregion
		
		/// <summary>
		/// Static initializers run in textual order: the first call creates the dictionary and
		/// singleton, and the other three reuse them and add their own keys.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		
		/// <summary>
		/// These two fields have no initializers on purpose; because they are declared after the
		/// register calls, an added "= null" would run after registration and wipe the dictionary
		/// and singleton.
		/// </summary>
		static private BOMMasterTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
	}
}
