/*
 * Describes the columns of the cables_drawings_cables_tombstones table and, for each provider, its
 * table, type and stored-procedure names. Static field initializers build one instance of this
 * class. For each of four provider map names they then register a delegate in a shared dictionary
 * and call it once, so the instance caches that provider's metadata. GetProviderMetadata later
 * looks a delegate up by map name and returns the cached object it yields. Column and property
 * names are kept as constants in two nested classes, so the column list and callers share one
 * spelling.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class CablesDrawingsCablesTombstonesMetadata : esMetadata, IMetadata
	{
		#region Static Methods

		/// <summary>
		/// The single instance returned by Meta. Whichever registration method runs first creates
		/// it, so it is not null once the static initializers have finished.
		/// </summary>
		private static CablesDrawingsCablesTombstonesMetadata meta;

		/// <summary>
		/// Maps a map name to the instance method that builds or returns that provider's metadata.
		/// It is filled with four keys: esDefault, SQLITE, VISTADB and SQLAZURE.
		/// </summary>
		static protected System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;

		public static CablesDrawingsCablesTombstonesMetadata Meta()
		{
			return meta;
		}

		/// <summary>
		/// These int fields exist only to force the registration calls during static
		/// initialization, and each holds 0. C# runs static initializers in textual order, so
		/// esDefault is registered first and SQLAZURE last.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();

		static int _SQLITE = RegisterDelegateSQLITE();

		static int _VISTADB = RegisterDelegateVISTADB();

		static int _SQLAZURE = RegisterDelegateSQLAZURE();

		#endregion

		/// <summary>
		/// Protected, so outside code gets the instance through Meta. The ordinals 0 to 2 passed
		/// below give each column's position.
		/// </summary>
		protected CablesDrawingsCablesTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Id is the key column. HasDefault and Default tell the framework that the database
			// supplies a value through the newid() expression when none is given.
			c = new esColumnMetadata(CablesDrawingsCablesTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesDrawingsCablesTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			// Unlike Id, both remaining columns accept nulls and carry no default.
			c = new esColumnMetadata(CablesDrawingsCablesTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesDrawingsCablesTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(CablesDrawingsCablesTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesDrawingsCablesTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true, which has the framework pick provider metadata by map name through
		/// GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		 
		public esColumnMetadataCollection Columns
		{
			get	{ return	base.m_columns;	}
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch is reached only if a registered delegate were itself
			// null.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region ColumnNames
	
		/// <summary>
		/// Database column names. They match PropertyNames except for the key, whose column is ID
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
		
		#region MAP esDefault
		
		/// <summary>
		/// Runs once, from the _esDefault initializer. The lock serializes it with the other three
		/// registrations, and the null checks let whichever runs first create the shared dictionary
		/// and instance.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablesDrawingsCablesTombstonesMetadata))
			{
				if(CablesDrawingsCablesTombstonesMetadata.mapDelegates == null)
				{
					CablesDrawingsCablesTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if(CablesDrawingsCablesTombstonesMetadata.meta == null)
				{
					CablesDrawingsCablesTombstonesMetadata.meta = new CablesDrawingsCablesTombstonesMetadata();
				}
				
				// The delegate is bound to the single instance, so every lookup caches into that
				// one instance's provider maps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so each map name can be registered
				// only once per application domain.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the metadata, so later lookups
				// only read the cache.
				mapMethod("esDefault");
			}	
			return 0;
		}		
		 		
		/// <summary>
		/// Builds the metadata on the first call and returns the cached copy afterwards. The cache
		/// check uses mapName while the store and return use the literal key; these agree because
		/// the delegate is registered and looked up under esDefault.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each type map pairs a property with its database type name and CLR type. This
				// map names the Guid columns uniqueidentifier.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Source is the table read from and Destination the table written to; both are the
				// same table here.
				meta.Source = "cables_drawings_cables_tombstones";
				meta.Destination = "cables_drawings_cables_tombstones";
				
				// Names for the insert, update, delete, load-all and load-by-key procedures; they
				// are the same in all four maps.
				meta.spInsert = "proc_cables_drawings_cables_tombstonesInsert";                
				meta.spUpdate = "proc_cables_drawings_cables_tombstonesUpdate";        		
				meta.spDelete = "proc_cables_drawings_cables_tombstonesDelete";
				meta.spLoadAll = "proc_cables_drawings_cables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_cables_drawings_cables_tombstonesLoadByPrimaryKey";
				


				base.m_providerMetadataMaps["esDefault"] = meta;
			}		
			return base.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP SQLITE
		
		/// <summary>
		/// Same steps as RegisterDelegateesDefault, for the SQLITE map name.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablesDrawingsCablesTombstonesMetadata))
			{
				if(CablesDrawingsCablesTombstonesMetadata.mapDelegates == null)
				{
					CablesDrawingsCablesTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if(CablesDrawingsCablesTombstonesMetadata.meta == null)
				{
					CablesDrawingsCablesTombstonesMetadata.meta = new CablesDrawingsCablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}	
			return 0;
		}		
		 		
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Differs from the esDefault map only in naming the Guid type guid.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));				
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "cables_drawings_cables_tombstones";
				meta.Destination = "cables_drawings_cables_tombstones";
				
				meta.spInsert = "proc_cables_drawings_cables_tombstonesInsert";                
				meta.spUpdate = "proc_cables_drawings_cables_tombstonesUpdate";        		
				meta.spDelete = "proc_cables_drawings_cables_tombstonesDelete";
				meta.spLoadAll = "proc_cables_drawings_cables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_cables_drawings_cables_tombstonesLoadByPrimaryKey";
				


				base.m_providerMetadataMaps["SQLITE"] = meta;
			}		
			return base.m_providerMetadataMaps["SQLITE"];
		}
		#endregion
		
		#region MAP VISTADB
		
		/// <summary>
		/// Same registration steps, for the VISTADB map name.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablesDrawingsCablesTombstonesMetadata))
			{
				if(CablesDrawingsCablesTombstonesMetadata.mapDelegates == null)
				{
					CablesDrawingsCablesTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if(CablesDrawingsCablesTombstonesMetadata.meta == null)
				{
					CablesDrawingsCablesTombstonesMetadata.meta = new CablesDrawingsCablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}	
			return 0;
		}		
		 		
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Same columns, with the type names written in this provider's capitalization,
				// UniqueIdentifier and DateTime.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "cables_drawings_cables_tombstones";
				meta.Destination = "cables_drawings_cables_tombstones";
				
				meta.spInsert = "proc_cables_drawings_cables_tombstonesInsert";                
				meta.spUpdate = "proc_cables_drawings_cables_tombstonesUpdate";        		
				meta.spDelete = "proc_cables_drawings_cables_tombstonesDelete";
				meta.spLoadAll = "proc_cables_drawings_cables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_cables_drawings_cables_tombstonesLoadByPrimaryKey";
				


				base.m_providerMetadataMaps["VISTADB"] = meta;
			}		
			return base.m_providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		#region MAP SQLAZURE
		
		static private int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(CablesDrawingsCablesTombstonesMetadata))
			{
				if(CablesDrawingsCablesTombstonesMetadata.mapDelegates == null)
				{
					CablesDrawingsCablesTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if(CablesDrawingsCablesTombstonesMetadata.meta == null)
				{
					CablesDrawingsCablesTombstonesMetadata.meta = new CablesDrawingsCablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}	
			return 0;
		}		
		 		
		/// <summary>
		/// The SQLAZURE map uses the same type, table and procedure names as esDefault; only its
		/// cache key differs.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				meta.Source = "cables_drawings_cables_tombstones";
				meta.Destination = "cables_drawings_cables_tombstones";
				
				meta.spInsert = "proc_cables_drawings_cables_tombstonesInsert";                
				meta.spUpdate = "proc_cables_drawings_cables_tombstonesUpdate";        		
				meta.spDelete = "proc_cables_drawings_cables_tombstonesDelete";
				meta.spLoadAll = "proc_cables_drawings_cables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_cables_drawings_cables_tombstonesLoadByPrimaryKey";
				


				base.m_providerMetadataMaps["SQLAZURE"] = meta;
			}		
			return base.m_providerMetadataMaps["SQLAZURE"];
		}



		#endregion
		
	}
}
