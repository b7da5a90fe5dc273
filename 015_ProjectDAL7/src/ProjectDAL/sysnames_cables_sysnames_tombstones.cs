/*
 * Describes one tombstone table to the EntitySpaces framework: its three columns, which column is
 * the key, and, for each of four provider map names, how each property maps to a native database
 * type, plus the table and stored procedure names. Static field initialization creates one shared
 * instance. It wraps each provider-building method in a delegate stored under its map name and
 * calls that delegate once, so the map is cached before any lookup. GetProviderMetadata later
 * resolves a map name through the delegate dictionary and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SysnamesCablesSysnamesTombstonesMetadata : esMetadata, IMetadata
	{
		#region class SysnamesCablesSysnamesTombstonesMetadata
		
		/// <summary>
		/// Database column names, which can differ from property names: the column "ID" here backs
		/// the property "Id".
		/// </summary>
		public class ColumnNames
		{
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		
		/// <summary>
		/// Property names; the same strings serve as keys in every AddTypeMap call below, so
		/// renaming one means changing each of those calls.
		/// </summary>
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion
		
		/// <summary>
		/// Protected, so instances come from the static registration code, which keeps one shared
		/// instance in meta; columns are added with ordinals 0 to 2 in the order shown.
		/// </summary>
		protected SysnamesCablesSysnamesTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata col;
				
			// Guid primary key whose database default newid() lets the server generate the value
			// when none is given.
			col = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "Id";
			col.IsInPrimaryKey = true;	
			col.HasDefault = true;
			col.Default = @"(newid())";
			m_columns.Add(col);
	
			// Both remaining columns are nullable, so a tombstone row may lack the deleted key or
			// the deletion time.
			col = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = "DeletedPK";				
			col.IsNullable = true;
			m_columns.Add(col);
	
			col = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = "DeletedDate";				
			col.IsNullable = true;
			m_columns.Add(col);
		}
	
		#region MultiProviderMode
		/// <summary>
		/// Shared instance created by whichever registration method runs first; Meta() returns it.
		/// </summary>
		private static SysnamesCablesSysnamesTombstonesMetadata meta;
		/// <summary>
		/// Maps each map name to the delegate that builds or returns that provider's metadata;
		/// filled during static initialization and read by GetProviderMetadata.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// These fields exist so that their initializers run the four registrations, in this
		/// textual order, during type initialization; the stored zeros are not read in this class.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int _VISTADB = RegisterDelegateVISTADB();
		
		/// <summary>
		/// Under a lock on the type, creates the dictionary and the shared instance if they are
		/// still null, registers the SQLAZURE builder and calls it once to cache its map;
		/// Dictionary.Add throws if the same key is registered twice.
		/// </summary>
		static int RegisterDelegateSQLAZURE()
		{
			lock (typeof(SysnamesCablesSysnamesTombstonesMetadata))
			{
				if(mapDelegates == null)
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
					
				if(meta == null)
					meta = new SysnamesCablesSysnamesTombstonesMetadata();
				
				esMetadata.MapToMeta del = new esMetadata.MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", del);
				del("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// On the first call, builds the map and stores it in the inherited m_providerMetadataMaps;
		/// later calls with the same name skip the block and return the cached object. Each type
		/// map pairs a property with a native column type and a .NET type.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));				
				meta.Source = "sysnames_cables_sysnames_tombstones";
				meta.Destination = "sysnames_cables_sysnames_tombstones";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key.
				meta.spInsert = "proc_sysnames_cables_sysnames_tombstonesInsert";				
				meta.spUpdate = "proc_sysnames_cables_sysnames_tombstonesUpdate";		
				meta.spDelete = "proc_sysnames_cables_sysnames_tombstonesDelete";
				meta.spLoadAll = "proc_sysnames_cables_sysnames_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_cables_sysnames_tombstonesLoadByPrimaryKey";
				
				m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return m_providerMetadataMaps["SQLAZURE"];
		}	

		static int RegisterDelegateesDefault()
		{
			lock (typeof(SysnamesCablesSysnamesTombstonesMetadata))
			{
				if(mapDelegates == null)
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
					
				if(meta == null)
					meta = new SysnamesCablesSysnamesTombstonesMetadata();
				
				esMetadata.MapToMeta del = new esMetadata.MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", del);
				del("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Default map, with the same content as the SQL Azure map, registered under "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));				
				meta.Source = "sysnames_cables_sysnames_tombstones";
				meta.Destination = "sysnames_cables_sysnames_tombstones";
				
				meta.spInsert = "proc_sysnames_cables_sysnames_tombstonesInsert";				
				meta.spUpdate = "proc_sysnames_cables_sysnames_tombstonesUpdate";		
				meta.spDelete = "proc_sysnames_cables_sysnames_tombstonesDelete";
				meta.spLoadAll = "proc_sysnames_cables_sysnames_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_cables_sysnames_tombstonesLoadByPrimaryKey";
				
				m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return m_providerMetadataMaps["esDefault"];
		}	

		static int RegisterDelegateSQLITE()
		{
			lock (typeof(SysnamesCablesSysnamesTombstonesMetadata))
			{
				if(mapDelegates == null)
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
					
				if(meta == null)
					meta = new SysnamesCablesSysnamesTombstonesMetadata();
				
				esMetadata.MapToMeta del = new esMetadata.MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", del);
				del("SQLITE");
			}
			return 0;
		}	
		
		/// <summary>
		/// SQLite map: the same as the others, except that the Guid columns use the native type
		/// name "guid".
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));				
				meta.Source = "sysnames_cables_sysnames_tombstones";
				meta.Destination = "sysnames_cables_sysnames_tombstones";
				
				meta.spInsert = "proc_sysnames_cables_sysnames_tombstonesInsert";				
				meta.spUpdate = "proc_sysnames_cables_sysnames_tombstonesUpdate";		
				meta.spDelete = "proc_sysnames_cables_sysnames_tombstonesDelete";
				meta.spLoadAll = "proc_sysnames_cables_sysnames_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_cables_sysnames_tombstonesLoadByPrimaryKey";
				
				m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return m_providerMetadataMaps["SQLITE"];
		}	

		static int RegisterDelegateVISTADB()
		{
			lock (typeof(SysnamesCablesSysnamesTombstonesMetadata))
			{
				if(mapDelegates == null)
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
					
				if(meta == null)
					meta = new SysnamesCablesSysnamesTombstonesMetadata();
				
				esMetadata.MapToMeta del = new esMetadata.MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", del);
				del("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// VistaDB map: the same table and procedure names, with native type names written as
		/// "UniqueIdentifier" and "DateTime".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));				
				meta.Source = "sysnames_cables_sysnames_tombstones";
				meta.Destination = "sysnames_cables_sysnames_tombstones";
				
				meta.spInsert = "proc_sysnames_cables_sysnames_tombstonesInsert";				
				meta.spUpdate = "proc_sysnames_cables_sysnames_tombstonesUpdate";		
				meta.spDelete = "proc_sysnames_cables_sysnames_tombstonesDelete";
				meta.spLoadAll = "proc_sysnames_cables_sysnames_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_sysnames_cables_sysnames_tombstonesLoadByPrimaryKey";
				
				m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return m_providerMetadataMaps["VISTADB"];
		}	

		#endregion

		/// <summary>
		/// Returns the shared instance; calling this static method triggers type initialization
		/// first, so the registrations have already run.
		/// </summary>
		static public SysnamesCablesSysnamesTombstonesMetadata Meta()
		{
			return meta;
		}	

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Constant true, reporting that provider details are kept per map name and fetched through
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

		/// <summary>
		/// Runs the delegate registered for mapName, which returns the map cached at registration.
		/// An unregistered name makes the indexer throw KeyNotFoundException, and a null name
		/// throws ArgumentNullException, before the null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)			
				return mapMethod(mapName);
			else
				return null;
		}
	}
}
