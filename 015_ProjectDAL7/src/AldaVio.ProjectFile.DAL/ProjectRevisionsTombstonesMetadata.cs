/*
 * Builds and caches the EntitySpaces metadata for the ProjectRevisions_tombstones table: three
 * Guid/DateTime columns and one provider map for each of the SQLAZURE, esDefault, SQLITE and
 * VISTADB names. The four static int fields at the end of the class run their registrars in
 * declaration order during type initialization. Each registrar makes sure the shared dictionary
 * and the single metadata instance exist. It then stores a delegate bound to that instance's
 * builder method and calls it once, so every map is built before any lookup. GetProviderMetadata
 * then only looks up the delegate by name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	public class ProjectRevisionsTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The one shared instance, created by whichever registrar runs first. Every delegate in
		/// mapDelegates is bound to it, so its m_providerMetadataMaps is the single cache all four
		/// maps fill.
		/// </summary>
		static private ProjectRevisionsTombstonesMetadata meta;
		/// <summary>
		/// Maps each provider name to its builder delegate. Each name is added once during static
		/// initialization, and Dictionary.Add throws if the same name is added a second time.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region ProjectRevisionsTombstonesMetadata

		/// <summary>
		/// Runs from the _SQLAZURE initializer. It returns 0 only so it can serve as a field
		/// initializer. The lock makes the null check and creation of both statics a single step.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			lock (typeof(ProjectRevisionsTombstonesMetadata))
			{
				if(ProjectRevisionsTombstonesMetadata.mapDelegates == null)
				{
					ProjectRevisionsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(ProjectRevisionsTombstonesMetadata.meta == null)
				{
					ProjectRevisionsTombstonesMetadata.meta = new ProjectRevisionsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Calling the delegate at once fills the cache, so GetProviderMetadata("SQLAZURE")
				// returns the already-built map.
				mapMethod("SQLAZURE");
			}
			return 0;
		}			

		/// <summary>
		/// Builds the map only when the cache lacks mapName, then returns the cached object, so
		/// repeated calls share one instance. The check uses the argument but the store and return
		/// use the literal "SQLAZURE"; the two agree only because the delegate is always called
		/// with its own name.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local hides the static meta field inside this block; the object stored is
				// this provider map, not the metadata instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                
				// The type-map keys use the property spelling "Id", not the column name "ID" from
				// ColumnNames.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));				
				
				// Reads and writes both target the same table, and the five procedure names below
				// follow the proc_<table><Operation> pattern.
				meta.Source = "ProjectRevisions_tombstones";
				meta.Destination = "ProjectRevisions_tombstones";
				
				meta.spInsert = "proc_ProjectRevisions_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectRevisions_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectRevisions_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectRevisions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectRevisions_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}	
		
		#endregion

		/// <summary>
		/// Protected, so the only instance comes from the registrars. Columns get ordinals 0, 1, 2
		/// in the order they are added.
		/// </summary>
		protected ProjectRevisionsTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(ProjectRevisionsTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectRevisionsTombstonesMetadata.PropertyNames.Id;
			// Id is the only primary-key column. Its database default (newid()) means SQL Server
			// generates a Guid when none is supplied.
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			// DeletedPK and DeletedDate are nullable and have no default.
			c = new esColumnMetadata(ProjectRevisionsTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectRevisionsTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectRevisionsTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectRevisionsTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		/// <summary>
		/// Returns the shared instance. Reading the static field triggers type initialization
		/// first, so all four registrars have already run and the value is set.
		/// </summary>
		static public ProjectRevisionsTombstonesMetadata Meta()
		{
			return meta;
		}

        public Guid DataID
		{
			get { return base.m_dataID; }
		}

        /// <summary>
        /// Always true, matching the four named maps registered below.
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
        /// The column name "ID" differs in case from the property name "Id" in PropertyNames.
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

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// An unregistered name makes the dictionary indexer throw KeyNotFoundException rather
			// than reach the null branch. For example, "SQLITE" finds its delegate, which returns
			// the cached SQLite map.
			MapToMeta mapMethod = mapDelegates[mapName];

			if(mapMethod != null)
			{
				return mapMethod(mapName);
			}
			else
			{
				return null;
			}
		}

		#region MAP esDefault
		
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(ProjectRevisionsTombstonesMetadata))
			{
				if(ProjectRevisionsTombstonesMetadata.mapDelegates == null)
				{
					ProjectRevisionsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(ProjectRevisionsTombstonesMetadata.meta == null)
				{
					ProjectRevisionsTombstonesMetadata.meta = new ProjectRevisionsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Produces the same contents as the SQLAZURE map, but as a separate object cached under
		/// "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));				
				
				meta.Source = "ProjectRevisions_tombstones";
				meta.Destination = "ProjectRevisions_tombstones";
				
				meta.spInsert = "proc_ProjectRevisions_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectRevisions_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectRevisions_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectRevisions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectRevisions_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}	
		
		#endregion
		
		#region MAP SQLITE
		
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(ProjectRevisionsTombstonesMetadata))
			{
				if(ProjectRevisionsTombstonesMetadata.mapDelegates == null)
				{
					ProjectRevisionsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(ProjectRevisionsTombstonesMetadata.meta == null)
				{
					ProjectRevisionsTombstonesMetadata.meta = new ProjectRevisionsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	

		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                
				// SQLite spells the Guid type "guid" rather than "uniqueidentifier"; everything
				// else matches the other maps.
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));				
				
				meta.Source = "ProjectRevisions_tombstones";
				meta.Destination = "ProjectRevisions_tombstones";
				
				meta.spInsert = "proc_ProjectRevisions_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectRevisions_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectRevisions_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectRevisions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectRevisions_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}	
		
		#endregion
		
		#region MAP VISTADB
		
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectRevisionsTombstonesMetadata))
			{
				if(ProjectRevisionsTombstonesMetadata.mapDelegates == null)
				{
					ProjectRevisionsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if(ProjectRevisionsTombstonesMetadata.meta == null)
				{
					ProjectRevisionsTombstonesMetadata.meta = new ProjectRevisionsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	

		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!this.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                
				// VistaDB uses capitalized type names ("UniqueIdentifier", "DateTime").
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));				
				
				meta.Source = "ProjectRevisions_tombstones";
				meta.Destination = "ProjectRevisions_tombstones";
				
				meta.spInsert = "proc_ProjectRevisions_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectRevisions_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectRevisions_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectRevisions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectRevisions_tombstonesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}	
		
		#endregion
		
		/// <summary>
		/// Static initializers run in this textual order, after meta and mapDelegates have taken
		/// their null defaults. The first registrar creates both statics, and the later three reuse
		/// them.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
