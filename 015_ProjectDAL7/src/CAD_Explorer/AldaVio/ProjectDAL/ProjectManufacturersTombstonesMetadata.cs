/*
 * Describes the three columns of the manufacturers tombstone table and builds the per-provider
 * mapping that names its table and stored procedures. When the type is initialized, the static
 * field initializers at the end call RegisterDelegateesDefault and then RegisterDelegateVISTADB.
 * Each creates the shared singleton meta and the mapDelegates dictionary if they are still null.
 * Each then registers a MapToMeta delegate under its provider key and calls it once, so that
 * provider's map is built and cached right away. GetProviderMetadata later finds the delegate by
 * key and returns the cached esProviderSpecificMetadata.
 */
namespace AldaVio.ProjectFile.DAL
{
    using System;
    using System.Collections.Generic;

    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;

    [Serializable]
    public class ProjectManufacturersTombstonesMetadata : esMetadata, IMetadata
    {
        #region Protected Constructor

        /// <summary>
        /// Columns are added with ordinals 0, 1 and 2 in table order. Only Id belongs to the
        /// primary key, and the server fills it with newid() when no value is given.
        /// </summary>
        protected ProjectManufacturersTombstonesMetadata()
        {
            this.m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            c = new esColumnMetadata(ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = PropertyNames.Id;
            c.IsInPrimaryKey = true;
            c.HasDefault = true;
            c.Default = @"(newid())";
            this.m_columns.Add(c);
            
            c = new esColumnMetadata(ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = PropertyNames.DeletedPK;
            c.IsNullable = true;
            this.m_columns.Add(c);
            
            c = new esColumnMetadata(ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = PropertyNames.DeletedDate;
            c.IsNullable = true;
            this.m_columns.Add(c);

        }

        #endregion
        
        static public ProjectManufacturersTombstonesMetadata Meta()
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
            get { return base.m_columns; }
        }

        #region ColumnNames

        public class ColumnNames
        {
            public const string Id = "ID";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
        };

        #endregion

        #region PropertyNames

        public class PropertyNames
        {
            public const string Id = "Id";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
        };

        #endregion

        #region Properties

        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // Only "esDefault" and "VISTADB" are ever registered; for any other name the
            // dictionary indexer throws KeyNotFoundException before the null check is reached.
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
            // Both registration methods lock on the same type object, so the create-if-null steps
            // for the shared statics cannot interleave.
            lock (typeof(ProjectManufacturersTombstonesMetadata))
            {
                if (ProjectManufacturersTombstonesMetadata.mapDelegates == null)
                {
                    ProjectManufacturersTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (ProjectManufacturersTombstonesMetadata.meta == null)
                {
                    ProjectManufacturersTombstonesMetadata.meta = new ProjectManufacturersTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws on a duplicate key; this works only because the type
                // initializer runs this method once.
                mapDelegates.Add("esDefault", mapMethod);
                // Calling the delegate here builds the esDefault map immediately instead of on the
                // first lookup.
                mapMethod("esDefault");
            }
            return 0;
        }

        /// <summary>
        /// Checks for mapName but stores and returns the entry under the fixed key "esDefault". The
        /// cache therefore takes effect only when mapName is "esDefault", which is the key both
        /// registration and GetProviderMetadata pass.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // Each type map pairs a property name with its SQL Server column type and its CLR
                // type.
                meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
                // Source and Destination name the same table, so reads and writes both go to
                // ProjectManufacturers_tombstones.
                meta.Source = "ProjectManufacturers_tombstones";
                meta.Destination = "ProjectManufacturers_tombstones";
                
                // Inserts, updates, deletes and loads for this provider go through these stored
                // procedures rather than generated SQL.
                meta.spInsert = "proc_ProjectManufacturers_tombstonesInsert";                
                meta.spUpdate = "proc_ProjectManufacturers_tombstonesUpdate";        
                meta.spDelete = "proc_ProjectManufacturers_tombstonesDelete";       
                meta.spLoadAll = "proc_ProjectManufacturers_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_ProjectManufacturers_tombstonesLoadByPrimaryKey";
                
                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }

        #endregion
        
        #region MAP VISTADB

        static private int RegisterDelegateVISTADB()
        {
            lock (typeof(ProjectManufacturersTombstonesMetadata))
            {
                if (ProjectManufacturersTombstonesMetadata.mapDelegates == null)
                {
                    ProjectManufacturersTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (ProjectManufacturersTombstonesMetadata.meta == null)
                {
                    ProjectManufacturersTombstonesMetadata.meta = new ProjectManufacturersTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
            }
            return 0;
        }

        /// <summary>
        /// Matches esDefault except that the type names are capitalized, and it caches under
        /// "VISTADB" with the same fixed-key behavior.
        /// </summary>
        private esProviderSpecificMetadata VISTADB(string mapName)
        {
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				
                meta.Source = "ProjectManufacturers_tombstones";
                meta.Destination = "ProjectManufacturers_tombstones";
                
                meta.spInsert = "proc_ProjectManufacturers_tombstonesInsert";                
                meta.spUpdate = "proc_ProjectManufacturers_tombstonesUpdate";        
                meta.spDelete = "proc_ProjectManufacturers_tombstonesDelete";       
                meta.spLoadAll = "proc_ProjectManufacturers_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_ProjectManufacturers_tombstonesLoadByPrimaryKey";
                
                this.m_providerMetadataMaps["VISTADB"] = meta;
            }

            return this.m_providerMetadataMaps["VISTADB"];
        }

        #endregion

        /// <summary>
        /// meta and mapDelegates have no initializers, so they are still null when the registration
        /// initializers below run. Static initializers run in textual order, so adding "= null" to
        /// a field placed after _esDefault would wipe the state that registration had set.
        /// </summary>
        static private ProjectManufacturersTombstonesMetadata meta;
        static protected Dictionary<string, MapToMeta> mapDelegates;
        /// <summary>
        /// The int values are unused; these fields exist only to run registration during type
        /// initialization, in this order.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
        static private int _VISTADB = RegisterDelegateVISTADB();
        
    }
}
