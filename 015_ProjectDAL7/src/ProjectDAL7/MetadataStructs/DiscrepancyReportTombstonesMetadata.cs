/*
 * Describes the DiscrepancyReport_tombstones table for EntitySpaces: three columns (a Guid key, a
 * nullable Guid and a nullable DateTime) and one provider map per database flavour. Every map
 * names the same table and the same five stored procedures and differs only in its type names.
 * During static initialization the four static int fields at the bottom each call a registration
 * method. Each registration stores a MapToMeta delegate under a fixed name in mapDelegates and
 * runs it once, so its map is built and cached on a single shared instance. GetProviderMetadata
 * later finds a map by that name, and Meta() hands out the shared instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
  
namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    public class DiscrepancyReportTombstonesMetadata : esMetadata, IMetadata
    {

        #region Class Property Collections

        /// <summary>
        /// Returns the collection the constructor filled, which every user of the shared instance
        /// shares.
        /// </summary>
        public esColumnMetadataCollection Columns
        {
            get	
            { 
                return this.m_columns; 
            }
        }
        
        #endregion
        
        /// <summary>
        /// Shared instance returned by Meta(). It has no initializer, so it stays null until the
        /// first registration method creates it; later registrations find it set and reuse it.
        /// </summary>
        static private DiscrepancyReportTombstonesMetadata meta;
		/// <summary>
		/// Maps the names esDefault, SQLITE, VISTADB and SQLAZURE to the delegate that builds that
		/// provider's metadata. Only the registration methods fill it, during static
		/// initialization.
		/// </summary>
		protected static Dictionary< string, esMetadata.MapToMeta > mapDelegates;
			
        #region ColumnNames
        /// <summary>
        /// Database column names; they differ from PropertyNames only for Id, whose column is
        /// spelled ID.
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
			
        public Guid DataID
        {
            get { return base.m_dataID; }	
        }
            
        /// <summary>
        /// Constant true; this class does register more than one provider map, each chosen by name.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return true;}
        }

        #region Constructor
        /// <summary>
        /// Protected, so instances come only from the registration methods here. Builds the three
        /// column definitions with ordinals 0, 1 and 2.
        /// </summary>
        protected DiscrepancyReportTombstonesMetadata()
        {
            m_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();
            EntitySpaces.Interfaces.esColumnMetadata c;

            // Id is the only primary key column and the only column not marked nullable; its
            // default expression (newid()) is kept as text.
            c = new  EntitySpaces.Interfaces.esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "Id";
            c.IsInPrimaryKey = true;
            c.HasDefault = true;
            c.Default = "(newid())";
            m_columns.Add(c);

            c = new  EntitySpaces.Interfaces.esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "DeletedPK";
            c.IsNullable = true;	
            m_columns.Add(c);

            c = new  EntitySpaces.Interfaces.esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "DeletedDate";
            c.IsNullable = true;	
            m_columns.Add(c);

        }

        #endregion
        
        /// <summary>
        /// Returns the shared instance. The static field initializers run the registration methods
        /// before any static member is used, so the field is already set on the first call.
        /// </summary>
        static public DiscrepancyReportTombstonesMetadata Meta()
        {
            return meta;
        }

        /// <summary>
        /// A name that was never registered makes the dictionary indexer throw
        /// KeyNotFoundException; the null branch is reached only if a null delegate was stored.
        /// Each delegate returns its cached map, so repeated calls give back the same object.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

		#region Provider Specific Delegates
		
		#region DefaultDelegate
		
		/// <summary>
		/// Static initializers run in textual order, so this registration runs first and creates
		/// mapDelegates and meta. Its return value 0 exists only so the call can sit in a field
		/// initializer.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// Runs once per type initialization. A second call would throw from Dictionary.Add because
		/// the esDefault key is already present.
		/// </summary>
		private static int RegisterDelegateesDefault() 
		{
			// This is only executed once per the life of the application
			lock (typeof(DiscrepancyReportTombstonesMetadata))
			{ 
                if(DiscrepancyReportTombstonesMetadata.mapDelegates == null)
                {
                    DiscrepancyReportTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if(DiscrepancyReportTombstonesMetadata.meta == null)
                {
                    DiscrepancyReportTombstonesMetadata.meta = new DiscrepancyReportTombstonesMetadata();
                }
                                
                // The delegate is bound to the shared instance, so the map it builds is cached
                // there. Invoking it straight away builds the map at type load rather than on the
                // first lookup.
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				DiscrepancyReportTombstonesMetadata.mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
						
			return 0;
		}	
	
        /// <summary>
        /// Builds the default map on its first call and stores it in m_providerMetadataMaps; later
        /// calls skip construction and return the stored map. Registration calls it with esDefault,
        /// the same key it stores under.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local named meta hides the static shared-instance field inside the method,
                // so the assignments below touch only the new map.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // Keys are property names; each entry pairs a database type name with a .NET type,
                // here uniqueidentifier and datetime.
                meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));

                meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));

                meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

                // Reads and writes target the same table, and inserts, updates, deletes and loads
                // go through the five stored procedures named below.
                meta.Source = "DiscrepancyReport_tombstones";
                meta.Destination = "DiscrepancyReport_tombstones";
                
                meta.spInsert = "proc_DiscrepancyReport_tombstonesInsert";                
                meta.spUpdate = "proc_DiscrepancyReport_tombstonesUpdate";		
                meta.spDelete = "proc_DiscrepancyReport_tombstonesDelete";
                meta.spLoadAll = "proc_DiscrepancyReport_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_DiscrepancyReport_tombstonesLoadByPrimaryKey";
                
                this.m_providerMetadataMaps["esDefault"] = meta;
            }
            
            return this.m_providerMetadataMaps["esDefault"];
        }
		#endregion
		
		#region SQLiteDelegate
		
		/// <summary>
		/// Runs second in static initialization, after esDefault, so meta and mapDelegates already
		/// exist and both null checks are skipped.
		/// </summary>
		private static int _SQLITE = RegisterDelegateSQLITE();
		
		private static int RegisterDelegateSQLITE() 
		{
			// This is only executed once per the life of the application
			lock (typeof(DiscrepancyReportTombstonesMetadata))
			{ 
                if(DiscrepancyReportTombstonesMetadata.mapDelegates == null)
                {
                    DiscrepancyReportTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if(DiscrepancyReportTombstonesMetadata.meta == null)
                {
                    DiscrepancyReportTombstonesMetadata.meta = new DiscrepancyReportTombstonesMetadata();
                }
                
                MapToMeta mapDelegate = new MapToMeta(meta.SQLITE);
				DiscrepancyReportTombstonesMetadata.mapDelegates.Add("SQLITE", mapDelegate);
				mapDelegate("SQLITE");
			}
						
			return 0;
		}	
	
        /// <summary>
        /// Uses the same table and procedures as the default map; only the type names differ, with
        /// guid for both Guid columns.
        /// </summary>
        private esProviderSpecificMetadata SQLITE(string mapName)
        {
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));

                meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));

                meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

                meta.Source = "DiscrepancyReport_tombstones";
                meta.Destination = "DiscrepancyReport_tombstones";
                
                meta.spInsert = "proc_DiscrepancyReport_tombstonesInsert";                
                meta.spUpdate = "proc_DiscrepancyReport_tombstonesUpdate";		
                meta.spDelete = "proc_DiscrepancyReport_tombstonesDelete";
                meta.spLoadAll = "proc_DiscrepancyReport_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_DiscrepancyReport_tombstonesLoadByPrimaryKey";
                
                this.m_providerMetadataMaps["SQLITE"] = meta;
            }
            
            return this.m_providerMetadataMaps["SQLITE"];
        }
		#endregion
		
		#region VistaDBDelegate
		
		/// <summary>
		/// Third registration; it adds the VISTADB map to the same dictionary and instance.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		
		private static int RegisterDelegateVISTADB() 
		{
			// This is only executed once per the life of the application
			lock (typeof(DiscrepancyReportTombstonesMetadata))
			{ 
                if(DiscrepancyReportTombstonesMetadata.mapDelegates == null)
                {
                    DiscrepancyReportTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if(DiscrepancyReportTombstonesMetadata.meta == null)
                {
                    DiscrepancyReportTombstonesMetadata.meta = new DiscrepancyReportTombstonesMetadata();
                }
                
                MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				DiscrepancyReportTombstonesMetadata.mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
						
			return 0;
		}	
	
        private esProviderSpecificMetadata VISTADB(string mapName)
        {
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // Type names here are capitalised (UniqueIdentifier, DateTime); otherwise the map
                // matches the default one.
                meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));

                meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));

                meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));

                meta.Source = "DiscrepancyReport_tombstones";
                meta.Destination = "DiscrepancyReport_tombstones";
                
                meta.spInsert = "proc_DiscrepancyReport_tombstonesInsert";                
                meta.spUpdate = "proc_DiscrepancyReport_tombstonesUpdate";		
                meta.spDelete = "proc_DiscrepancyReport_tombstonesDelete";
                meta.spLoadAll = "proc_DiscrepancyReport_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_DiscrepancyReport_tombstonesLoadByPrimaryKey";
                
                this.m_providerMetadataMaps["VISTADB"] = meta;
            }
            
            return this.m_providerMetadataMaps["VISTADB"];
        }
		#endregion
		
		#region SQLAzureDelegate
		
		/// <summary>
		/// Last registration, so after type initialization mapDelegates holds four entries.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		
		private static int RegisterDelegateSQLAZURE() 
		{
			// This is only executed once per the life of the application
			lock (typeof(DiscrepancyReportTombstonesMetadata))
			{ 
                if(DiscrepancyReportTombstonesMetadata.mapDelegates == null)
                {
                    DiscrepancyReportTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if(DiscrepancyReportTombstonesMetadata.meta == null)
                {
                    DiscrepancyReportTombstonesMetadata.meta = new DiscrepancyReportTombstonesMetadata();
                }
                
                MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);
				DiscrepancyReportTombstonesMetadata.mapDelegates.Add("SQLAZURE", mapDelegate);
				mapDelegate("SQLAZURE");
			}
						
			return 0;
		}	
	
        /// <summary>
        /// Uses the same uniqueidentifier and datetime type names as the default map, so the two
        /// maps differ only in their key.
        /// </summary>
        private esProviderSpecificMetadata SQLAZURE(string mapName)
        {
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));

                meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));

                meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

                meta.Source = "DiscrepancyReport_tombstones";
                meta.Destination = "DiscrepancyReport_tombstones";
                
                meta.spInsert = "proc_DiscrepancyReport_tombstonesInsert";                
                meta.spUpdate = "proc_DiscrepancyReport_tombstonesUpdate";		
                meta.spDelete = "proc_DiscrepancyReport_tombstonesDelete";
                meta.spLoadAll = "proc_DiscrepancyReport_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_DiscrepancyReport_tombstonesLoadByPrimaryKey";
                
                this.m_providerMetadataMaps["SQLAZURE"] = meta;
            }
            
            return this.m_providerMetadataMaps["SQLAZURE"];
        }
		#endregion
		
		#endregion
    }
}
