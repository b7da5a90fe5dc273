/*
 * Describes one table's columns and, for each of four database providers, its type mapping, table
 * name and stored procedure names, all held by a single shared metadata instance. Static field
 * initializers run in declaration order. The first registration creates the delegate dictionary
 * and the one instance. Each registration then adds a delegate keyed by provider name and calls it
 * once, so that provider's map is built and cached up front. Callers reach a map through
 * Meta(mapName) or GetProviderMetadata, which look up the delegate by name and return its cached
 * map.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;				
	using System.Collections.Generic;		
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	[Serializable]	
	public class ProjectSignalTypesTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single instance, created by whichever registration runs first. That is the SQLAZURE
		/// one, since it is declared first among the static initializers. Meta() returns this
		/// instance.
		/// </summary>
		private static ProjectSignalTypesTombstonesMetadata meta;
		/// <summary>
		/// Maps a provider name to the delegate that builds its metadata. Each of the four
		/// registration methods fills one name once, so Add would throw if a name were registered
		/// twice.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;		
		/// <summary>
		/// Declared right after meta and mapDelegates, so both are still null when this runs. The
		/// int it holds is always 0; the field exists only to make the registration run during type
		/// initialization.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();		
	
		#region MapToMeta Delegates (SQLAZURE)

		/// <summary>
		/// Creates the shared dictionary and instance if they are still missing, then registers the
		/// SQLAZURE delegate bound to that instance. It invokes the delegate once to fill the
		/// cache. The lock serializes this with the other three registration methods, which share
		/// the same null checks.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			lock (typeof(ProjectSignalTypesTombstonesMetadata))
			{
				if(ProjectSignalTypesTombstonesMetadata.mapDelegates == null)
				{
					ProjectSignalTypesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}				
				if (ProjectSignalTypesTombstonesMetadata.meta == null)
				{
					ProjectSignalTypesTombstonesMetadata.meta = new ProjectSignalTypesTombstonesMetadata();
				}
				
				// Binds to the instance method on the singleton, so every later call builds into
				// and reads from that one object's map cache.
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// The returned map is discarded; the call is made only so the map is cached before
				// any lookup.
				mapMethod("SQLAZURE");
			}
			return 0;
		}			
		
		/// <summary>
		/// Builds the map on the first call and returns the cached one afterwards. Inside this
		/// method the local meta hides the static singleton field, so the assignments below go to
		/// the new provider map. The cache test uses mapName, while the store and read use the
		/// literal key. They agree because this delegate is only reached under the "SQLAZURE" key.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Type maps are keyed by property name, for example "Id" rather than the column
				// name "ID". Each pairs a database type name with a .NET type.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

				
				
				// Reads and writes both go to the same table.
				meta.Source = "ProjectSignalTypes_tombstones";
				meta.Destination = "ProjectSignalTypes_tombstones";
				
				meta.spInsert = "proc_ProjectSignalTypes_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectSignalTypes_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectSignalTypes_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectSignalTypes_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSignalTypes_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return m_providerMetadataMaps["SQLAZURE"];
		}		
		
		#endregion
		
		/// <summary>
		/// Non-null once type initialization has finished, because the static initializers create
		/// the instance before any static member can be used.
		/// </summary>
		static public ProjectSignalTypesTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true, which matches the four provider maps registered in this class.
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
		/// Protected, so the only instance comes from the static registrations. Columns are added
		/// with ordinals 0 to 2 in table order. CharacterMaxLength is 0 because none of these
		/// columns is text.
		/// </summary>
		protected ProjectSignalTypesTombstonesMetadata()
		{

			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
			
			// The database column is "ID" while the property is "Id". ColumnNames and
			// PropertyNames below keep the two spellings apart.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid) , esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			// The key column gets a database default expression for new rows. Unlike the other two
			// columns, IsNullable is not set for it.
			c.HasDefault = true;
			c.Default = @"(newid())";
			c.CharacterMaxLength = 0;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid) , esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			c.CharacterMaxLength = 0;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime) , esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			c.CharacterMaxLength = 0;
			m_columns.Add(c);
				
		}		

		/// <summary>
		/// Looks up the delegate by provider name and runs it. An unregistered name, or one that
		/// differs only in case, makes the dictionary indexer throw KeyNotFoundException. A null
		/// name throws ArgumentNullException. The null branch is reached only if a null delegate
		/// were stored, and the registrations here never add one.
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
		/// Runs after _SQLAZURE because of declaration order, so the dictionary and instance
		/// already exist by then. The null checks still keep this registration from depending on
		/// that order.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
        
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(ProjectSignalTypesTombstonesMetadata))
            {
				if (ProjectSignalTypesTombstonesMetadata.mapDelegates == null)
				{
					ProjectSignalTypesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ProjectSignalTypesTombstonesMetadata.meta == null)
				{
					ProjectSignalTypesTombstonesMetadata.meta = new ProjectSignalTypesTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Holds the same content as the SQLAZURE map, cached under its own "esDefault" key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

				
				meta.Source = "ProjectSignalTypes_tombstones";
				meta.Destination = "ProjectSignalTypes_tombstones";
				
				meta.spInsert = "proc_ProjectSignalTypes_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectSignalTypes_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectSignalTypes_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectSignalTypes_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSignalTypes_tombstonesLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP SQLITE
		
		private static int _SQLITE = RegisterDelegateSQLITE();
        
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(ProjectSignalTypesTombstonesMetadata))
            {
				if (ProjectSignalTypesTombstonesMetadata.mapDelegates == null)
				{
					ProjectSignalTypesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ProjectSignalTypesTombstonesMetadata.meta == null)
				{
					ProjectSignalTypesTombstonesMetadata.meta = new ProjectSignalTypesTombstonesMetadata();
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

				// The SQLite map types the Guid columns as "guid" instead of "uniqueidentifier";
				// the table and stored procedure names stay the same.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

				
				meta.Source = "ProjectSignalTypes_tombstones";
				meta.Destination = "ProjectSignalTypes_tombstones";
				
				meta.spInsert = "proc_ProjectSignalTypes_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectSignalTypes_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectSignalTypes_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectSignalTypes_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSignalTypes_tombstonesLoadByPrimaryKey";

				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		#endregion
		
		#region MAP VISTADB
		
		private static int _VISTADB = RegisterDelegateVISTADB();
        
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectSignalTypesTombstonesMetadata))
            {
				if (ProjectSignalTypesTombstonesMetadata.mapDelegates == null)
				{
					ProjectSignalTypesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ProjectSignalTypesTombstonesMetadata.meta == null)
				{
					ProjectSignalTypesTombstonesMetadata.meta = new ProjectSignalTypesTombstonesMetadata();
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

				// The VISTADB map uses capitalized type names but otherwise matches the SQLAZURE
				// map.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));

				
				meta.Source = "ProjectSignalTypes_tombstones";
				meta.Destination = "ProjectSignalTypes_tombstones";
				
				meta.spInsert = "proc_ProjectSignalTypes_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectSignalTypes_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectSignalTypes_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectSignalTypes_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSignalTypes_tombstonesLoadByPrimaryKey";

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// A static shortcut to GetProviderMetadata on the singleton. For example, Meta("SQLITE")
		/// returns the map built by the SQLITE method.
		/// </summary>
		static public esProviderSpecificMetadata Meta(string mapName)
		{
			return meta.GetProviderMetadata(mapName);
		}

		#region ColumnNames
		/// <summary>
		/// Database column names; "ID" here differs from the "Id" property name.
		/// </summary>
		public class ColumnNames
		{ 
            				
			public const string Id = "ID";
            			
			public const string DeletedPK = "DeletedPK";
            			
			public const string DeletedDate = "DeletedDate";
					
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Property names, which are the keys of the type maps above.
		/// </summary>
		public class PropertyNames
		{ 
            			
			public const string Id = "Id";
            			
			public const string DeletedPK = "DeletedPK";
            			
			public const string DeletedDate = "DeletedDate";
					
		}
		#endregion		
	}
}
