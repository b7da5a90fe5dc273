/*
 * Describes a three-column table to the EntitySpaces runtime for four database providers: a GUID
 * key, a nullable GUID named DeletedPK and a nullable DeletedDate. Type initialization runs the
 * four static field initializers in order. Each one creates the shared delegate dictionary and the
 * single metadata instance if they are still null, registers a delegate under its provider name,
 * and calls it once so that provider's map is built early. GetProviderMetadata later finds that
 * delegate by name and returns the cached map. The protected constructor fills the column
 * collection that the maps refer to by property name.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    public class TodoListTombstonesMetadata : esMetadata, IMetadata
    {
        #region Static Constructor

        /// <summary>
        /// These initializers exist only to register a provider, and the returned 0 is not read in
        /// this class. They run in textual order, so SQLAZURE registers first and creates meta and
        /// mapDelegates. A duplicate provider name would make Dictionary.Add throw and fail type
        /// initialization.
        /// </summary>
        private static int _SQLAZURE = TodoListTombstonesMetadata.RegisterDelegateSQLAZURE();
        private static int _esDefault = TodoListTombstonesMetadata.RegisterDelegateesDefault();
        private static int _SQLITE = TodoListTombstonesMetadata.RegisterDelegateSQLITE();
        private static int _VISTADB = TodoListTombstonesMetadata.RegisterDelegateVISTADB();
        #endregion

        /// <summary>
        /// Returns the single instance created during type initialization. Reading the static field
        /// triggers the initializers before the read, so meta is already set when it is returned.
        /// </summary>
        static public TodoListTombstonesMetadata Meta()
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
        /// <summary>
        /// These are the database column names. Id is stored as upper-case ID, while the other two
        /// match their entries in PropertyNames.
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

        #region ProviderSpecificMetadata

        /// <summary>
        /// Only the four names registered at type initialization are found: SQLAZURE, esDefault,
        /// SQLITE and VISTADB. Any other name makes the Dictionary indexer throw
        /// KeyNotFoundException before the null check runs. For a known name, the delegate returns
        /// the map cached by its first call.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
        }

        #region SQLAZURE

        private static int RegisterDelegateSQLAZURE()
        {
            lock (typeof(TodoListTombstonesMetadata))
            {
                if (TodoListTombstonesMetadata.mapDelegates == null)
                {
                    TodoListTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (TodoListTombstonesMetadata.meta == null)
                {
                    TodoListTombstonesMetadata.meta = new TodoListTombstonesMetadata();
                }

                // The delegate is bound to the shared meta instance rather than a new object, so
                // the map it builds lands in that instance's m_providerMetadataMaps. Calling it
                // right away builds and caches the map during type initialization.
                MapToMeta mapMethod = new MapToMeta(TodoListTombstonesMetadata.meta.SQLAZURE);
                mapDelegates.Add("SQLAZURE", mapMethod);
                mapMethod("SQLAZURE");
            }

            return 0;
        }

        /// <summary>
        /// Builds the SQL Azure map on the first call and returns the cached object on later calls.
        /// It is keyed by the literal provider name, which both the registration and
        /// GetProviderMetadata pass in.
        /// </summary>
        private esProviderSpecificMetadata SQLAZURE(string mapName)
        {
            if (!base.m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // Type maps are keyed by property name, matching PropertyNames, and each pairs a
                // native column type with a CLR type.
                meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

                // Reads and writes go to the same table. All four provider maps in this class
                // share the five stored procedure names.
                meta.Source = "TodoList_tombstones";
                meta.Destination = "TodoList_tombstones";

                meta.spInsert = "proc_TodoList_tombstonesInsert";
                meta.spUpdate = "proc_TodoList_tombstonesUpdate";
                meta.spDelete = "proc_TodoList_tombstonesDelete";
                meta.spLoadAll = "proc_TodoList_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_TodoList_tombstonesLoadByPrimaryKey";

                this.m_providerMetadataMaps["SQLAZURE"] = meta;
            }

            return this.m_providerMetadataMaps["SQLAZURE"];
        }

        #endregion

        #region esDefault

        private static int RegisterDelegateesDefault()
        {
            // This is only executed once per the life of the application
            lock (typeof(TodoListTombstonesMetadata))
            {
                if (TodoListTombstonesMetadata.mapDelegates == null)
                {
                    TodoListTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (TodoListTombstonesMetadata.meta == null)
                {
                    TodoListTombstonesMetadata.meta = new TodoListTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(TodoListTombstonesMetadata.meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }

            return 0;
        }

        /// <summary>
        /// Same table, procedures and native types as the SQLAZURE map, but stored under the
        /// esDefault key.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if (!base.m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

                meta.Source = "TodoList_tombstones";
                meta.Destination = "TodoList_tombstones";

                meta.spInsert = "proc_TodoList_tombstonesInsert";
                meta.spUpdate = "proc_TodoList_tombstonesUpdate";
                meta.spDelete = "proc_TodoList_tombstonesDelete";
                meta.spLoadAll = "proc_TodoList_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_TodoList_tombstonesLoadByPrimaryKey";
                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }

        #endregion

        #region SQLITE

        private static int RegisterDelegateSQLITE()
        {
            lock (typeof(TodoListTombstonesMetadata))
            {
                if (TodoListTombstonesMetadata.mapDelegates == null)
                {
                    TodoListTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (TodoListTombstonesMetadata.meta == null)
                {
                    TodoListTombstonesMetadata.meta = new TodoListTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(TodoListTombstonesMetadata.meta.SQLITE);
                mapDelegates.Add("SQLITE", mapMethod);
                mapMethod("SQLITE");
            }

            return 0;
        }

        private esProviderSpecificMetadata SQLITE(string mapName)
        {
            if (!base.m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // SQLite differs only in declaring the two GUID columns with the guid type name.
                meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

                meta.Source = "TodoList_tombstones";
                meta.Destination = "TodoList_tombstones";

                meta.spInsert = "proc_TodoList_tombstonesInsert";
                meta.spUpdate = "proc_TodoList_tombstonesUpdate";
                meta.spDelete = "proc_TodoList_tombstonesDelete";
                meta.spLoadAll = "proc_TodoList_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_TodoList_tombstonesLoadByPrimaryKey";

                this.m_providerMetadataMaps["SQLITE"] = meta;
            }

            return this.m_providerMetadataMaps["SQLITE"];
        }

        #endregion

        #region VISTADB

        private static int RegisterDelegateVISTADB()
        {
            lock (typeof(TodoListTombstonesMetadata))
            {
                if (TodoListTombstonesMetadata.mapDelegates == null)
                {
                    TodoListTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (TodoListTombstonesMetadata.meta == null)
                {
                    TodoListTombstonesMetadata.meta = new TodoListTombstonesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(TodoListTombstonesMetadata.meta.VISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
            }

            return 0;
        }

        private esProviderSpecificMetadata VISTADB(string mapName)
        {
            if (!base.m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // VistaDB uses the same type names as the SQLAZURE map, but in mixed case.
                meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));

                meta.Source = "TodoList_tombstones";
                meta.Destination = "TodoList_tombstones";

                meta.spInsert = "proc_TodoList_tombstonesInsert";
                meta.spUpdate = "proc_TodoList_tombstonesUpdate";
                meta.spDelete = "proc_TodoList_tombstonesDelete";
                meta.spLoadAll = "proc_TodoList_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_TodoList_tombstonesLoadByPrimaryKey";

                this.m_providerMetadataMaps["VISTADB"] = meta;
            }

            return this.m_providerMetadataMaps["VISTADB"];
        }

        #endregion        
        #endregion

        /// <summary>
        /// The one instance that every delegate is bound to. Whichever registration runs first sets
        /// it inside the lock.
        /// </summary>
        static private TodoListTombstonesMetadata meta;
        /// <summary>
        /// Maps a provider name to its map-building delegate. It is protected, so derived types see
        /// the same dictionary, and only the four registrations add to it.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;

        /// <summary>
        /// Builds the column list for the instance. Ordinals 0 to 2 fix the column order, and each
        /// column links its database name to its property name.
        /// </summary>
        protected TodoListTombstonesMetadata()
        {
            m_columns = new esColumnMetadataCollection();
            esColumnMetadata c;

            c = new esColumnMetadata(TodoListTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = TodoListTombstonesMetadata.PropertyNames.Id;
            // Id is the only primary-key column. Its default, (newid()), is the SQL Server
            // expression that generates a GUID when an insert leaves the column out.
            c.IsInPrimaryKey = true;
            c.HasDefault = true;
            c.Default = @"(newid())";
            m_columns.Add(c);

            c = new esColumnMetadata(TodoListTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = TodoListTombstonesMetadata.PropertyNames.DeletedPK;
            // DeletedPK and DeletedDate both accept null, so a row can hold only its key.
            c.IsNullable = true;
            m_columns.Add(c);

            c = new esColumnMetadata(TodoListTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = TodoListTombstonesMetadata.PropertyNames.DeletedDate;
            c.IsNullable = true;
            m_columns.Add(c);

        }
    }
}
