/*
 * Describes the Projects table's three columns and their SQL types for the "esDefault", "SQLITE"
 * and "VISTADB" providers. It follows the same pattern as the other metadata classes. Static field
 * initializers create the single ProjectsMetadata instance, register a builder delegate for each
 * provider name in that order, and call each one at once so every provider map is built and cached
 * during type initialization. Entity and collection classes reach this data through Meta(), and
 * the framework asks for a provider's map through GetProviderMetadata.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public class ProjectsMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

		/// <summary>
		/// Adds ProjectName, ProjectPath and ProjectGUID at ordinals 0, 1 and 2. Here the property
		/// names and the column names are identical.
		/// </summary>
		protected ProjectsMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("ProjectName", 0, typeof(string), esSystemType.String);
			c.PropertyName = "ProjectName";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProjectPath", 1, typeof(string), esSystemType.String);
			c.PropertyName = "ProjectPath";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The column is nullable yet has a database default, so a row can be left for the
			// database to fill. The entity exposes it as System.Guid? to match.
			c = new esColumnMetadata("ProjectGUID", 2, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "ProjectGUID";
			c.HasDefault = true;
			c.Default = @"('(newid())')";
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		#endregion
		
		/// <summary>
		/// Returns the instance built by the first registration initializer.
		/// </summary>
		static public ProjectsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return m_dataID; }
		}

		/// <summary>
		/// Reports true, so the framework selects a map per provider through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

        public esColumnMetadataCollection Columns
		{
			get	{ return m_columns; }
		}

		#region ColumnNames
		public class ColumnNames
		{ 
            public const string ProjectName = "ProjectName";
            public const string ProjectPath = "ProjectPath";
            public const string ProjectGUID = "ProjectGUID";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
            public const string ProjectName = "ProjectName";
            public const string ProjectPath = "ProjectPath";
            public const string ProjectGUID = "ProjectGUID";
		}
		#endregion	
		
		/// <summary>
		/// Looks up and calls the delegate registered for mapName. A name not registered throws
		/// KeyNotFoundException from the Dictionary indexer.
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
        /// Creates the shared dictionary and the singleton on first need under a lock on the type,
        /// then registers and immediately runs the "esDefault" builder. Calling it a second time
        /// would throw ArgumentException from Dictionary.Add, because the key would be a duplicate.
        /// </summary>
        static private int RegisterDelegateesDefault()
		{
			lock (typeof(ProjectsMetadata))
			{
                if (ProjectsMetadata.mapDelegates == null)
				{
					ProjectsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

                if (ProjectsMetadata.meta == null)
				{
                    ProjectsMetadata.meta = new ProjectsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

            return 0;
		}

		/// <summary>
		/// Caches the built map in the inherited provider-map dictionary under the literal
		/// "esDefault". Later calls skip the build and return that cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static singleton field of the same name inside this
				// block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("ProjectName", new esTypeMap("nvarchar", "System.String"));
				
				meta.AddTypeMap("ProjectPath", new esTypeMap("nvarchar", "System.String"));
				
				meta.AddTypeMap("ProjectGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				
				
                // Both reads and writes target the Projects table.
                meta.Source = "Projects";
                meta.Destination = "Projects";
				
				meta.spInsert = "proc_ProjectsInsert";				
				meta.spUpdate = "proc_ProjectsUpdate";		
				meta.spDelete = "proc_ProjectsDelete";
				meta.spLoadAll = "proc_ProjectsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectsLoadByPrimaryKey";
				
	
				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP SQLITE
		
        /// <summary>
        /// Same pattern under "SQLITE". It runs after esDefault, so the dictionary and the
        /// singleton already exist.
        /// </summary>
        static private int RegisterDelegateSQLITE()
		{
			lock (typeof(ProjectsMetadata))
			{
                if (ProjectsMetadata.mapDelegates == null)
				{
					ProjectsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

                if (ProjectsMetadata.meta == null)
				{
                    ProjectsMetadata.meta = new ProjectsMetadata();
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

				meta.AddTypeMap("ProjectName", new esTypeMap("nvarchar", "System.String"));
				
				meta.AddTypeMap("ProjectPath", new esTypeMap("nvarchar", "System.String"));
				
				// SQLite uses "guid" as the native type name where the default map uses
				// "uniqueidentifier".
				meta.AddTypeMap("ProjectGUID", new esTypeMap("guid", "System.Guid"));
				
				
				
                meta.Source = "Projects";
                meta.Destination = "Projects";
				
				meta.spInsert = "proc_ProjectsInsert";				
				meta.spUpdate = "proc_ProjectsUpdate";		
				meta.spDelete = "proc_ProjectsDelete";
				meta.spLoadAll = "proc_ProjectsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectsLoadByPrimaryKey";
				
	
				m_providerMetadataMaps["SQLITE"] = meta;
			}

			return m_providerMetadataMaps["SQLITE"];
		}
		
		#endregion
		
		#region MAP VISTADB
		
        /// <summary>
        /// Same pattern under "VISTADB". It runs third and last.
        /// </summary>
        static private int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectsMetadata))
			{
                if (ProjectsMetadata.mapDelegates == null)
				{
					ProjectsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

                if (ProjectsMetadata.meta == null)
				{
                    ProjectsMetadata.meta = new ProjectsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

            return 0;
		}

		/// <summary>
		/// Same table and stored procedures as the other maps, with the provider's capitalized type
		/// names.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("ProjectName", new esTypeMap("NVarChar", "System.String"));
				
				meta.AddTypeMap("ProjectPath", new esTypeMap("NVarChar", "System.String"));
				
				meta.AddTypeMap("ProjectGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				
				
                meta.Source = "Projects";
                meta.Destination = "Projects";
				
				meta.spInsert = "proc_ProjectsInsert";				
				meta.spUpdate = "proc_ProjectsUpdate";		
				meta.spDelete = "proc_ProjectsDelete";
				meta.spLoadAll = "proc_ProjectsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectsLoadByPrimaryKey";
				
	
				m_providerMetadataMaps["VISTADB"] = meta;
			}

			return m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// These two fields have no initializer and stay null until the first registration method
		/// assigns them.
		/// </summary>
		static private ProjectsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Initializers run in textual order: esDefault, then SQLITE, then VISTADB. The int values
		/// exist only to trigger the calls and are never read.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
