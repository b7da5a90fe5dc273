/*
 * Describes the SysNameFormatMaster_tombstones table to the EntitySpaces runtime for several
 * database providers: a GUID key, a nullable GUID and a nullable timestamp. Static initialization
 * at the bottom of the class calls four registration methods in turn. The first of them creates
 * the single shared metadata instance, whose constructor builds the column list. Each one adds a
 * named delegate to mapDelegates and calls it once, so its provider map is built and cached before
 * any lookup. GetProviderMetadata later resolves a map name through mapDelegates to that cached
 * esProviderSpecificMetadata.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
 
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Holds one column list shared by all provider maps, plus per-provider SQL type names, table
	/// names and stored procedure names. Only one instance is created, during static
	/// initialization, and it is reached through Meta.
	/// </summary>
	[Serializable]
	public class SysNameFormatMasterTombstonesMetadata : esMetadata, IMetadata
	{
		#region Private Static Fields
		
		/// <summary>
		/// The single instance, created inside whichever registration method runs first; every
		/// delegate in mapDelegates is bound to it.
		/// </summary>
		private static SysNameFormatMasterTombstonesMetadata meta;
		/// <summary>
		/// Maps a map name to its builder delegate and is filled with four entries during static
		/// initialization. Dictionary.Add throws on a repeated name, so each registration method
		/// may run only once.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
			
		#endregion

		#region MapDelegates
	
		/// <summary>
		/// Registers the SQLAZURE map. The lock on the type object serializes the null checks, so
		/// only one dictionary and one instance are created. The int result exists so that a static
		/// field initializer can call this method.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(SysNameFormatMasterTombstonesMetadata))
			{
				if(SysNameFormatMasterTombstonesMetadata.mapDelegates == null)
				{
					SysNameFormatMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(SysNameFormatMasterTombstonesMetadata.meta == null)
				{
					SysNameFormatMasterTombstonesMetadata.meta = new SysNameFormatMasterTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(SysNameFormatMasterTombstonesMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Invoking the delegate right away builds and caches the map, so later lookups
				// only read it.
				mapMethod("SQLAZURE");
			}
			return 0;
		}		

		/// <summary>
		/// Builds the map on the first call and caches it in the inherited m_providerMetadataMaps;
		/// later calls return the cached object unchanged.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
					
				// Keys are property names, and each pair gives the provider's SQL type name and
				// the .NET type; for example, Id maps uniqueidentifier to System.Guid.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
	
	
				
				// Reads and writes use the same table. The five procedure names cover insert,
				// update, delete, load-all and load-by-key.
				meta.Source = "SysNameFormatMaster_tombstones";
				meta.Destination = "SysNameFormatMaster_tombstones";
				
				meta.spInsert = "proc_SysNameFormatMaster_tombstonesInsert";				
				meta.spUpdate = "proc_SysNameFormatMaster_tombstonesUpdate";		
				meta.spDelete = "proc_SysNameFormatMaster_tombstonesDelete";
				meta.spLoadAll = "proc_SysNameFormatMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatMaster_tombstonesLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		#endregion
		
		/// <summary>
		/// Returns the shared instance. Static initializers have run before any static method can
		/// be called, so the value is set by then.
		/// </summary>
		static public SysNameFormatMasterTombstonesMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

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
		/// Database column names. They differ from PropertyNames only for Id, whose column is ID
		/// while its property is Id.
		/// </summary>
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
	
		/// <summary>
		/// Looks up the delegate for mapName and returns the map it caches. An unknown name throws
		/// KeyNotFoundException from the dictionary indexer before the null check is reached.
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
		/// Same registration pattern as SQLAZURE, for the esDefault map; its type names match the
		/// SQLAZURE ones exactly.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(SysNameFormatMasterTombstonesMetadata))
			{
				if(SysNameFormatMasterTombstonesMetadata.mapDelegates == null)
				{
					SysNameFormatMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(SysNameFormatMasterTombstonesMetadata.meta == null)
				{
					SysNameFormatMasterTombstonesMetadata.meta = new SysNameFormatMasterTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(SysNameFormatMasterTombstonesMetadata.meta.esDefault);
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
				
                    
                meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));				
                meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));				
                meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));				
                
				
				
				meta.Source = "SysNameFormatMaster_tombstones";
				meta.Destination = "SysNameFormatMaster_tombstones";
				
				meta.spInsert = "proc_SysNameFormatMaster_tombstonesInsert";				
				meta.spUpdate = "proc_SysNameFormatMaster_tombstonesUpdate";		
				meta.spDelete = "proc_SysNameFormatMaster_tombstonesDelete";
				meta.spLoadAll = "proc_SysNameFormatMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatMaster_tombstonesLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP _SQLITE

		/// <summary>
		/// Registration for SQLITE. Its map differs from esDefault only in using the SQLite type
		/// name guid for both GUID columns.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(SysNameFormatMasterTombstonesMetadata))
			{
				if(SysNameFormatMasterTombstonesMetadata.mapDelegates == null)
				{
					SysNameFormatMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(SysNameFormatMasterTombstonesMetadata.meta == null)
				{
					SysNameFormatMasterTombstonesMetadata.meta = new SysNameFormatMasterTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(SysNameFormatMasterTombstonesMetadata.meta.SQLITE);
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
				
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
	
	
				
				meta.Source = "SysNameFormatMaster_tombstones";
				meta.Destination = "SysNameFormatMaster_tombstones";
				
				meta.spInsert = "proc_SysNameFormatMaster_tombstonesInsert";				
				meta.spUpdate = "proc_SysNameFormatMaster_tombstonesUpdate";		
				meta.spDelete = "proc_SysNameFormatMaster_tombstonesDelete";
				meta.spLoadAll = "proc_SysNameFormatMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatMaster_tombstonesLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}	
		#endregion	
		
		#region MAP _VISTADB

		/// <summary>
		/// Registration for VISTADB. Its type names are written in VistaDB's capitalized form, such
		/// as UniqueIdentifier and DateTime.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(SysNameFormatMasterTombstonesMetadata))
			{
				if(SysNameFormatMasterTombstonesMetadata.mapDelegates == null)
				{
					SysNameFormatMasterTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(SysNameFormatMasterTombstonesMetadata.meta == null)
				{
					SysNameFormatMasterTombstonesMetadata.meta = new SysNameFormatMasterTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(SysNameFormatMasterTombstonesMetadata.meta.VISTADB);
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
				
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
	
	
				
				meta.Source = "SysNameFormatMaster_tombstones";
				meta.Destination = "SysNameFormatMaster_tombstones";
				
				meta.spInsert = "proc_SysNameFormatMaster_tombstonesInsert";				
				meta.spUpdate = "proc_SysNameFormatMaster_tombstonesUpdate";		
				meta.spDelete = "proc_SysNameFormatMaster_tombstonesDelete";
				meta.spLoadAll = "proc_SysNameFormatMaster_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatMaster_tombstonesLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}	

		#endregion

		/// <summary>
		/// Static initializers run in textual order, so the maps register as SQLAZURE, esDefault,
		/// SQLITE, then VISTADB, after meta and mapDelegates exist as null fields.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		
		/// <summary>
		/// Protected, so instances are created only by the registration code. Builds the three
		/// column descriptors with ordinals 0 to 2 in table order.
		/// </summary>
		protected SysNameFormatMasterTombstonesMetadata()
		{
			base.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
	
			// ID is the only key column. It has the database default (newid()), so the database
			// supplies a GUID when an insert gives none.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// DeletedPK and DeletedDate are nullable. Their PropertyName comes from ColumnNames,
			// whose strings equal the PropertyNames ones for these two columns.
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ColumnNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
					
		}
	}
}
