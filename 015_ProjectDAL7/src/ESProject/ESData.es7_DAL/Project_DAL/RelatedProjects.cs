/*
 * Describes the related-projects table as one shared metadata instance. It holds the thirteen
 * column definitions and, for each of four database providers, a map of database types, the table
 * name and stored procedure names. Static field initializers run in declaration order. The
 * SQLAZURE registration, declared first, creates the delegate dictionary and the instance. Each
 * registration adds a delegate under its provider name and calls it once, so its map is cached
 * before use. GetProviderMetadata and the static Meta(mapName) find a delegate by provider name
 * and return the map it cached on the singleton.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;				
	using System.Collections.Generic;		
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	[Serializable]	
	public class RelatedProjectsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single instance, created inside the first registration method to run. Meta() returns
		/// it, and every provider delegate is bound to it.
		/// </summary>
		private static RelatedProjectsMetadata meta;
		/// <summary>
		/// Maps a provider name to the delegate that builds its metadata. Each name is added once
		/// with Add, which would throw on a repeat.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;		
		/// <summary>
		/// Runs while meta and mapDelegates are still null, because it is declared right after
		/// them. The stored value is always 0; only the call's side effects matter.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();		
	
		#region MapToMeta Delegates (SQLAZURE)

		/// <summary>
		/// Creates the dictionary and the instance if they are missing, registers the SQLAZURE
		/// delegate, and calls it once to cache its map. The lock serializes this with the three
		/// other registration methods, which use the same checks.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			lock (typeof(RelatedProjectsMetadata))
			{
				if(RelatedProjectsMetadata.mapDelegates == null)
				{
					RelatedProjectsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}				
				if (RelatedProjectsMetadata.meta == null)
				{
					RelatedProjectsMetadata.meta = new RelatedProjectsMetadata();
				}
				
				// Binding to the singleton's instance method means the map is cached in that
				// object, where later GetProviderMetadata calls find it.
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// The result is discarded; the call only fills the cache.
				mapMethod("SQLAZURE");
			}
			return 0;
		}			
		
		/// <summary>
		/// Builds the map on the first call and returns the cached one afterwards. Inside this
		/// method the local meta hides the static singleton field, so every assignment below
		/// targets the new provider map. The cache check uses mapName, while the store and read use
		/// the literal key. Both are "SQLAZURE" because the delegate is only reached under that
		/// key.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// One entry per property, in the same order as the column ordinals. Each pairs a
				// database type name with the .NET type used for the property.
				meta.AddTypeMap("RelatedProjGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ProjectName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectConnectionMode", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Path", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ConnectionString", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Host", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Password", new esTypeMap("nvarchar", "System.String"));
				// Stored as "text", matching the unbounded CharacterMaxLength given to this column
				// in the constructor.
				meta.AddTypeMap("ProjectLocatorFileXML", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				
				// Reads and writes both target the same table.
				meta.Source = "RelatedProjects";
				meta.Destination = "RelatedProjects";
				
				meta.spInsert = "proc_RelatedProjectsInsert";				
				meta.spUpdate = "proc_RelatedProjectsUpdate";		
				meta.spDelete = "proc_RelatedProjectsDelete";
				meta.spLoadAll = "proc_RelatedProjectsLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return m_providerMetadataMaps["SQLAZURE"];
		}		
		
		#endregion
		
		/// <summary>
		/// Non-null after type initialization, since the static initializers create the instance
		/// before any static member runs.
		/// </summary>
		static public RelatedProjectsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true, consistent with the four provider maps registered in this class.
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
		/// Protected, so the only instance is the one the static registrations create. Columns are
		/// added with ordinals 0 to 12 in table order. Only the key column has a default; every
		/// other column is marked nullable.
		/// </summary>
		protected RelatedProjectsMetadata()
		{

			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
			
			// The primary key is a Guid whose database default expression supplies a value for new
			// rows. Its column and property names are spelled the same.
			c = new esColumnMetadata("RelatedProjGUID", 0, typeof(System.Guid) , esSystemType.Guid);
			c.PropertyName = "RelatedProjGUID";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			c.CharacterMaxLength = 0;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProjectName", 1, typeof(System.String) , esSystemType.String);
			c.PropertyName = "ProjectName";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			// Strings are limited to 50 characters for the name, host, user and password columns,
			// and to 255 for the description, path and connection string.
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProjectDescription", 2, typeof(System.String) , esSystemType.String);
			c.PropertyName = "ProjectDescription";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			c.CharacterMaxLength = 255;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProjectConnectionMode", 3, typeof(System.Boolean) , esSystemType.Boolean);
			c.PropertyName = "ProjectConnectionMode";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			// CharacterMaxLength is 0 for non-text columns such as this Boolean and the date and
			// Guid columns.
			c.CharacterMaxLength = 0;
			m_columns.Add(c);
				
			c = new esColumnMetadata("Path", 4, typeof(System.String) , esSystemType.String);
			c.PropertyName = "Path";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			c.CharacterMaxLength = 255;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ConnectionString", 5, typeof(System.String) , esSystemType.String);
			c.PropertyName = "ConnectionString";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			c.CharacterMaxLength = 255;
			m_columns.Add(c);
				
			c = new esColumnMetadata("Host", 6, typeof(System.String) , esSystemType.String);
			c.PropertyName = "Host";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User", 7, typeof(System.String) , esSystemType.String);
			c.PropertyName = "User";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata("Password", 8, typeof(System.String) , esSystemType.String);
			c.PropertyName = "Password";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProjectLocatorFileXML", 9, typeof(System.String) , esSystemType.String);
			c.PropertyName = "ProjectLocatorFileXML";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			// Equals int.MaxValue, giving this text column no practical length limit, unlike the
			// 50 and 255 limits on the nvarchar columns.
			c.CharacterMaxLength = 2147483647;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 10, typeof(System.DateTime) , esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			c.CharacterMaxLength = 0;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 11, typeof(System.DateTime) , esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			c.CharacterMaxLength = 0;
			m_columns.Add(c);
				
			// Also a Guid, but nullable and not part of the key, so only RelatedProjGUID
			// identifies a row.
			c = new esColumnMetadata("RepGUID", 12, typeof(System.Guid) , esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.IsInPrimaryKey = false;
			c.IsNullable = true;
			c.CharacterMaxLength = 0;
			m_columns.Add(c);
				
		}		

		/// <summary>
		/// Finds the delegate by provider name and runs it. A name that was never registered, or
		/// that differs only in case, makes the dictionary indexer throw KeyNotFoundException. A
		/// null name throws ArgumentNullException. The else branch would only be taken for a stored
		/// null delegate, which none of the registrations add.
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
		/// Runs after _SQLAZURE in declaration order, so it finds the dictionary and instance
		/// already created. Its own null checks still guard it if the order changes.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
        
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(RelatedProjectsMetadata))
            {
				if (RelatedProjectsMetadata.mapDelegates == null)
				{
					RelatedProjectsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (RelatedProjectsMetadata.meta == null)
				{
					RelatedProjectsMetadata.meta = new RelatedProjectsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Has the same type maps, table and procedures as the SQLAZURE map, cached under the
		/// "esDefault" key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("RelatedProjGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ProjectName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectConnectionMode", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Path", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ConnectionString", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Host", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Password", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectLocatorFileXML", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));

				
				meta.Source = "RelatedProjects";
				meta.Destination = "RelatedProjects";
				
				meta.spInsert = "proc_RelatedProjectsInsert";				
				meta.spUpdate = "proc_RelatedProjectsUpdate";		
				meta.spDelete = "proc_RelatedProjectsDelete";
				meta.spLoadAll = "proc_RelatedProjectsLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP SQLITE
		
		/// <summary>
		/// The third registration, which adds the SQLITE delegate to the existing dictionary.
		/// </summary>
		private static int _SQLITE = RegisterDelegateSQLITE();
        
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(RelatedProjectsMetadata))
            {
				if (RelatedProjectsMetadata.mapDelegates == null)
				{
					RelatedProjectsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (RelatedProjectsMetadata.meta == null)
				{
					RelatedProjectsMetadata.meta = new RelatedProjectsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}

		/// <summary>
		/// Differs from the SQLAZURE map only in the two Guid columns, which are typed "guid". The
		/// string, bit, text and datetime names are unchanged.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("RelatedProjGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("ProjectName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectConnectionMode", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Path", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ConnectionString", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Host", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Password", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectLocatorFileXML", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));

				
				meta.Source = "RelatedProjects";
				meta.Destination = "RelatedProjects";
				
				meta.spInsert = "proc_RelatedProjectsInsert";				
				meta.spUpdate = "proc_RelatedProjectsUpdate";		
				meta.spDelete = "proc_RelatedProjectsDelete";
				meta.spLoadAll = "proc_RelatedProjectsLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsLoadByPrimaryKey";

				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		#endregion
		
		#region MAP VISTADB
		
		/// <summary>
		/// The last registration; after it, the dictionary holds the SQLAZURE, esDefault, SQLITE
		/// and VISTADB names.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
        
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(RelatedProjectsMetadata))
            {
				if (RelatedProjectsMetadata.mapDelegates == null)
				{
					RelatedProjectsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (RelatedProjectsMetadata.meta == null)
				{
					RelatedProjectsMetadata.meta = new RelatedProjectsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Uses the same types as the SQLAZURE map, written in capitalized form, for example
		/// "NVarChar" and "UniqueIdentifier".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("RelatedProjGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("ProjectName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProjectDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProjectConnectionMode", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("Path", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ConnectionString", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Host", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Password", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProjectLocatorFileXML", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));

				
				meta.Source = "RelatedProjects";
				meta.Destination = "RelatedProjects";
				
				meta.spInsert = "proc_RelatedProjectsInsert";				
				meta.spUpdate = "proc_RelatedProjectsUpdate";		
				meta.spDelete = "proc_RelatedProjectsDelete";
				meta.spLoadAll = "proc_RelatedProjectsLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsLoadByPrimaryKey";

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		/// <summary>
		/// A static entry point that forwards to GetProviderMetadata on the singleton, so
		/// Meta("VISTADB") returns the map cached by the VISTADB method.
		/// </summary>
		static public esProviderSpecificMetadata Meta(string mapName)
		{
			return meta.GetProviderMetadata(mapName);
		}

		#region ColumnNames
		/// <summary>
		/// Database column names. Here every one is spelled the same as its property name in
		/// PropertyNames.
		/// </summary>
		public class ColumnNames
		{ 
            				
			public const string RelatedProjGUID = "RelatedProjGUID";
            			
			public const string ProjectName = "ProjectName";
            			
			public const string ProjectDescription = "ProjectDescription";
            			
			public const string ProjectConnectionMode = "ProjectConnectionMode";
            			
			public const string Path = "Path";
            			
			public const string ConnectionString = "ConnectionString";
            			
			public const string Host = "Host";
            			
			public const string User = "User";
            			
			public const string Password = "Password";
            			
			public const string ProjectLocatorFileXML = "ProjectLocatorFileXML";
            			
			public const string CreatedOn = "CreatedOn";
            			
			public const string ModifiedOn = "ModifiedOn";
            			
			public const string RepGUID = "RepGUID";
					
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Property names, which are the keys the provider type maps use.
		/// </summary>
		public class PropertyNames
		{ 
            			
			public const string RelatedProjGUID = "RelatedProjGUID";
            			
			public const string ProjectName = "ProjectName";
            			
			public const string ProjectDescription = "ProjectDescription";
            			
			public const string ProjectConnectionMode = "ProjectConnectionMode";
            			
			public const string Path = "Path";
            			
			public const string ConnectionString = "ConnectionString";
            			
			public const string Host = "Host";
            			
			public const string User = "User";
            			
			public const string Password = "Password";
            			
			public const string ProjectLocatorFileXML = "ProjectLocatorFileXML";
            			
			public const string CreatedOn = "CreatedOn";
            			
			public const string ModifiedOn = "ModifiedOn";
            			
			public const string RepGUID = "RepGUID";
					
		}
		#endregion		
	}
}
