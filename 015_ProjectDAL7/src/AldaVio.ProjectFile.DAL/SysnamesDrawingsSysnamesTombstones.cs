/*
 * Describes to the EntitySpaces framework a table of three columns: a Guid key Id that the
 * database fills with newid(), a nullable Guid DeletedPK and a nullable DeletedDate. The four
 * static int fields at the end run their registration methods in textual order: SQLAZURE,
 * esDefault, SQLITE, then VISTADB. Each registration creates the shared singleton on first need,
 * adds a delegate under its map name to the shared dictionary, and calls it at once to build and
 * cache that provider's type map. GetProviderMetadata later finds the delegate by name, and the
 * delegate returns the cached map. The four provider maps differ only in the native type names
 * they give the columns.
 */
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL {
    [System.Serializable()]
    public class SysnamesDrawingsSysnamesTombstonesMetadata : EntitySpaces.Core.esMetadata, EntitySpaces.Interfaces.IMetadata {
        /// <summary>
        /// Singleton with no initializer, so it is null until the first registration method runs.
        /// By field order that is RegisterDelegateSQLAZURE, which creates it; the other three then
        /// find it set and reuse it.
        /// </summary>
        private static SysnamesDrawingsSysnamesTombstonesMetadata meta;

        /// <summary>
        /// Shared by all four registrations and keyed by map name. Dictionary.Add throws
        /// ArgumentException on a duplicate key, so each registration method must run only once;
        /// running them only from static field initializers guarantees that.
        /// </summary>
        protected static System.Collections.Generic.Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta> mapDelegates;

        /// <summary>
        /// Returns 0 only so it can serve as a static field initializer; the value is never used,
        /// only the side effects matter.
        /// </summary>
        private static int RegisterDelegateSQLAZURE() {
            // Locks on the type object, so the null checks and the Add below run as one step.
            lock (typeof(SysnamesDrawingsSysnamesTombstonesMetadata)) {
                if (SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates == null) {
                    SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
                }

                if (SysnamesDrawingsSysnamesTombstonesMetadata.meta == null) {
                    SysnamesDrawingsSysnamesTombstonesMetadata.meta = new SysnamesDrawingsSysnamesTombstonesMetadata();
                }

                EntitySpaces.Core.esMetadata.MapToMeta mapMethod = new EntitySpaces.Core.esMetadata.MapToMeta(SysnamesDrawingsSysnamesTombstonesMetadata.meta.SQLAZURE);
                SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates.Add("SQLAZURE", mapMethod);
                // Calling the delegate now builds the SQLAZURE map and stores it in
                // m_providerMetadataMaps, so the first GetProviderMetadata call finds it ready.
                mapMethod("SQLAZURE");
            }
            return 0;
        }

        /// <summary>
        /// Reached with "SQLAZURE" both from registration and from GetProviderMetadata under that
        /// key, so the ContainsKey test and the fixed key match. The map is built on the first call
        /// and the cached object is returned after that.
        /// </summary>
        private EntitySpaces.Interfaces.esProviderSpecificMetadata SQLAZURE(string mapName) {
            if (!m_providerMetadataMaps.ContainsKey(mapName)) {
                EntitySpaces.Interfaces.esProviderSpecificMetadata meta = new EntitySpaces.Interfaces.esProviderSpecificMetadata();
                // Each type map pairs the provider's native type name with the .NET type for the
                // property named on the left.
                meta.AddTypeMap("Id", new EntitySpaces.Interfaces.esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new EntitySpaces.Interfaces.esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));

                // Reads and writes go to the same table. The sp* fields name the stored procedure
                // for each operation.
                meta.Source = "sysnames_drawings_sysnames_tombstones";
                meta.Destination = "sysnames_drawings_sysnames_tombstones";
                meta.spInsert = "proc_sysnames_drawings_sysnames_tombstonesInsert";
                meta.spUpdate = "proc_sysnames_drawings_sysnames_tombstonesUpdate";
                meta.spDelete = "proc_sysnames_drawings_sysnames_tombstonesDelete";
                meta.spLoadAll = "proc_sysnames_drawings_sysnames_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_sysnames_drawings_sysnames_tombstonesLoadByPrimaryKey";

                this.m_providerMetadataMaps["SQLAZURE"] = meta;
            }

            return this.m_providerMetadataMaps["SQLAZURE"];
        }

        /// <summary>
        /// Protected, so the instance can only be made from inside this class hierarchy; the
        /// registration methods create it. Ordinals 0 to 2 give the column order.
        /// </summary>
        protected SysnamesDrawingsSysnamesTombstonesMetadata() {
            m_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();
            EntitySpaces.Interfaces.esColumnMetadata c;

            // The database column is "ID" while the property is "Id"; ColumnNames and
            // PropertyNames below keep this same split.
            c = new EntitySpaces.Interfaces.esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "Id";
            c.IsInPrimaryKey = true;
            // The column has a database default of newid(), so the database supplies a Guid when
            // an insert leaves the key out.
            c.HasDefault = true;
            c.Default = @"(newid())";
            m_columns.Add(c);

            c = new EntitySpaces.Interfaces.esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "DeletedPK";
            // DeletedPK and DeletedDate may be null; Id is the only column not marked nullable.
            c.IsNullable = true;
            m_columns.Add(c);

            c = new EntitySpaces.Interfaces.esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "DeletedDate";
            c.IsNullable = true;
            m_columns.Add(c);
        }

        /// <summary>
        /// The static field initializers run before this static member can be called, so the
        /// instance is already created by RegisterDelegateSQLAZURE.
        /// </summary>
        public static SysnamesDrawingsSysnamesTombstonesMetadata Meta() {
            return meta;
        }

        public System.Guid DataID {
            get { return base.m_dataID; }
        }

        /// <summary>
        /// Returning true means metadata is looked up per provider by map name through
        /// GetProviderMetadata, not from one fixed map.
        /// </summary>
        public bool MultiProviderMode {
            get { return true; }
        }

        public EntitySpaces.Interfaces.esColumnMetadataCollection Columns {
            get { return base.m_columns; }
        }

        /// <summary>
        /// An unregistered name makes the dictionary indexer throw KeyNotFoundException; it does
        /// not return null. A registered name gets its cached map back, since every registration
        /// has already built it.
        /// </summary>
        public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName) {
            EntitySpaces.Core.esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }

        #region MAP esDefault

        /// <summary>
        /// Same pattern as RegisterDelegateSQLAZURE, for the "esDefault" key; it runs second and
        /// finds meta and mapDelegates already created.
        /// </summary>
        private static int RegisterDelegateesDefault() {
            lock (typeof(SysnamesDrawingsSysnamesTombstonesMetadata)) {
                if (SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates == null) {
                    SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
                }

                if (SysnamesDrawingsSysnamesTombstonesMetadata.meta == null) {
                    SysnamesDrawingsSysnamesTombstonesMetadata.meta = new SysnamesDrawingsSysnamesTombstonesMetadata();
                }

                EntitySpaces.Core.esMetadata.MapToMeta mapMethod = new EntitySpaces.Core.esMetadata.MapToMeta(SysnamesDrawingsSysnamesTombstonesMetadata.meta.esDefault);
                SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
            }
            return 0;
        }

        /// <summary>
        /// Gives the same SQL Server type names as the SQLAZURE map ("uniqueidentifier",
        /// "datetime"), with the same table and procedure names.
        /// </summary>
        private EntitySpaces.Interfaces.esProviderSpecificMetadata esDefault(string mapName) {
            if (!m_providerMetadataMaps.ContainsKey(mapName)) {
                EntitySpaces.Interfaces.esProviderSpecificMetadata meta = new EntitySpaces.Interfaces.esProviderSpecificMetadata();
                meta.AddTypeMap("Id", new EntitySpaces.Interfaces.esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new EntitySpaces.Interfaces.esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));

                meta.Source = "sysnames_drawings_sysnames_tombstones";
                meta.Destination = "sysnames_drawings_sysnames_tombstones";
                meta.spInsert = "proc_sysnames_drawings_sysnames_tombstonesInsert";
                meta.spUpdate = "proc_sysnames_drawings_sysnames_tombstonesUpdate";
                meta.spDelete = "proc_sysnames_drawings_sysnames_tombstonesDelete";
                meta.spLoadAll = "proc_sysnames_drawings_sysnames_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_sysnames_drawings_sysnames_tombstonesLoadByPrimaryKey";


                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            return this.m_providerMetadataMaps["esDefault"];
        }
        #endregion

        /// <summary>
        /// Third registration; same locking, lazy creation and immediate build as the others.
        /// </summary>
        private static int RegisterDelegateSQLITE() {
            lock (typeof(SysnamesDrawingsSysnamesTombstonesMetadata)) {
                if (SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates == null) {
                    SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
                }

                if (SysnamesDrawingsSysnamesTombstonesMetadata.meta == null) {
                    SysnamesDrawingsSysnamesTombstonesMetadata.meta = new SysnamesDrawingsSysnamesTombstonesMetadata();
                }

                EntitySpaces.Core.esMetadata.MapToMeta mapMethod = new EntitySpaces.Core.esMetadata.MapToMeta(SysnamesDrawingsSysnamesTombstonesMetadata.meta.SQLITE);
                SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates.Add("SQLITE", mapMethod);
                mapMethod("SQLITE");
            }
            return 0;
        }

        private EntitySpaces.Interfaces.esProviderSpecificMetadata SQLITE(string mapName) {
            if (!m_providerMetadataMaps.ContainsKey(mapName)) {
                EntitySpaces.Interfaces.esProviderSpecificMetadata meta = new EntitySpaces.Interfaces.esProviderSpecificMetadata();
                // SQLite maps the Guid columns to the native name "guid" instead of
                // "uniqueidentifier".
                meta.AddTypeMap("Id", new EntitySpaces.Interfaces.esTypeMap("guid", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new EntitySpaces.Interfaces.esTypeMap("guid", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));

                meta.Source = "sysnames_drawings_sysnames_tombstones";
                meta.Destination = "sysnames_drawings_sysnames_tombstones";
                meta.spInsert = "proc_sysnames_drawings_sysnames_tombstonesInsert";
                meta.spUpdate = "proc_sysnames_drawings_sysnames_tombstonesUpdate";
                meta.spDelete = "proc_sysnames_drawings_sysnames_tombstonesDelete";
                meta.spLoadAll = "proc_sysnames_drawings_sysnames_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_sysnames_drawings_sysnames_tombstonesLoadByPrimaryKey";

                this.m_providerMetadataMaps["SQLITE"] = meta;
            }

            return this.m_providerMetadataMaps["SQLITE"];
        }

        /// <summary>
        /// Fourth and last registration; after it runs, mapDelegates holds four entries.
        /// </summary>
        private static int RegisterDelegateVISTADB() {
            lock (typeof(SysnamesDrawingsSysnamesTombstonesMetadata)) {
                if (SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates == null) {
                    SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
                }

                if (SysnamesDrawingsSysnamesTombstonesMetadata.meta == null) {
                    SysnamesDrawingsSysnamesTombstonesMetadata.meta = new SysnamesDrawingsSysnamesTombstonesMetadata();
                }

                EntitySpaces.Core.esMetadata.MapToMeta mapMethod = new EntitySpaces.Core.esMetadata.MapToMeta(SysnamesDrawingsSysnamesTombstonesMetadata.meta.VISTADB);
                SysnamesDrawingsSysnamesTombstonesMetadata.mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
            }
            return 0;
        }

        private EntitySpaces.Interfaces.esProviderSpecificMetadata VISTADB(string mapName) {
            if (!m_providerMetadataMaps.ContainsKey(mapName)) {
                EntitySpaces.Interfaces.esProviderSpecificMetadata meta = new EntitySpaces.Interfaces.esProviderSpecificMetadata();
                // VistaDB uses capitalised type names ("UniqueIdentifier", "DateTime").
                meta.AddTypeMap("Id", new EntitySpaces.Interfaces.esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DeletedPK", new EntitySpaces.Interfaces.esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("DeletedDate", new EntitySpaces.Interfaces.esTypeMap("DateTime", "System.DateTime"));

                meta.Source = "sysnames_drawings_sysnames_tombstones";
                meta.Destination = "sysnames_drawings_sysnames_tombstones";
                meta.spInsert = "proc_sysnames_drawings_sysnames_tombstonesInsert";
                meta.spUpdate = "proc_sysnames_drawings_sysnames_tombstonesUpdate";
                meta.spDelete = "proc_sysnames_drawings_sysnames_tombstonesDelete";
                meta.spLoadAll = "proc_sysnames_drawings_sysnames_tombstonesLoadAll";
                meta.spLoadByPrimaryKey = "proc_sysnames_drawings_sysnames_tombstonesLoadByPrimaryKey";

                this.m_providerMetadataMaps["VISTADB"] = meta;
            }

            return this.m_providerMetadataMaps["VISTADB"];
        }

        /// <summary>
        /// Static initializers run in declaration order, so this first call creates meta and
        /// mapDelegates. Moving these four lines above the static fields would not change that,
        /// since those fields have no initializers of their own.
        /// </summary>
        static private int _SQLAZURE = RegisterDelegateSQLAZURE();
        static private int _esDefault = RegisterDelegateesDefault();
        static private int _SQLITE = RegisterDelegateSQLITE();
        static private int _VISTADB = RegisterDelegateVISTADB();

        #region String Properties

        /// <summary>
        /// Holds the database column names; only Id differs from its property name ("ID" against
        /// "Id").
        /// </summary>
        public class ColumnNames {
            public const string Id = "ID";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
        }

        /// <summary>
        /// Holds the .NET property names that match the PropertyName values set in the constructor.
        /// </summary>
        public class PropertyNames {
            public const string Id = "Id";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
        }
        #endregion

    }

}
