/*
 * Describes the Documents table to EntitySpaces: seventeen columns with ordinals, CLR types,
 * nullability and lengths, plus three provider maps ("esDefault", "VISTADB", "SQLAZURE") that give
 * database type names, the table name and stored procedure names. The static field initializers at
 * the bottom call the three registration methods in textual order when the type is first
 * initialized. Each method, under a lock on the type, creates the shared delegate dictionary and
 * the singleton instance if they are still null, registers its delegate under its map name, and
 * calls the delegate once so the provider metadata is built and cached in the singleton. After
 * that, GetProviderMetadata looks up a delegate by map name and gets back the cached object.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class DocumentsMetadata : esMetadata, IMetadata
	{
		#region Meta
		/// <summary>
		/// Single shared instance, assigned only inside the registration methods while they hold
		/// the type lock. Meta() reads a static field, so the static initializers have run before
		/// it returns, and the field is set by then.
		/// </summary>
		private static DocumentsMetadata meta;
		public static DocumentsMetadata Meta()
		{
			return meta;
		}
		#endregion

        #region  MultiProviderMap
        /// <summary>
        /// Keyed by map name; the registration methods add exactly "esDefault", "VISTADB" and
        /// "SQLAZURE", each bound to a method on the singleton.
        /// </summary>
        protected static System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;
        #endregion

        #region Properties
		public   Guid DataID
		{
			get { return base.m_dataID; }
		}
		#endregion

		/// <summary>
		/// Returns true unconditionally; provider-specific details are kept in the named maps
		/// rather than on the instance itself.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		#region ColumnNames

        /// <summary>
        /// Physical column names as they appear in the table; each foreign key keeps its underscore
        /// here, for example "FK_Cables".
        /// </summary>
        public  class ColumnNames
        {
			   public const string PKDoc = "PK_Doc";
			   public const string FKOthers = "FK_Others";
			   public const string Name = "Name";
			   public const string Description = "Description";
			   public const string Origin = "Origin";
			   public const string CreatedBy = "CreatedBy";
			   public const string CreatedOn = "CreatedOn";
			   public const string ModifiedOn = "ModifiedOn";
			   public const string DocumentBlob = "DocumentBlob";
			   public const string FKCables = "FK_Cables";
			   public const string FKCircuits = "FK_Circuits";
			   public const string FKCustomers = "FK_Customers";
			   public const string FKNamedPaths = "FK_NamedPaths";
			   public const string FKSalesMasterData = "FK_SalesMasterData";
			   public const string FKSystems = "FK_Systems";
			   public const string FKWorkOrder = "FK_WorkOrder";
			   public const string FKBOMMaster = "FK_BOMMaster";
        }
		#endregion	
	
		#region PropertyNames

        /// <summary>
        /// Entity property names for the same columns, with the underscores dropped ("FK_Cables"
        /// becomes "FKCables"). The AddTypeMap calls in each provider map are keyed by these names,
        /// so a rename must be made in both places.
        /// </summary>
        public  class PropertyNames
        {
			 public const string PKDoc = "PKDoc";
			 public const string FKOthers = "FKOthers";
			 public const string Name = "Name";
			 public const string Description = "Description";
			 public const string Origin = "Origin";
			 public const string CreatedBy = "CreatedBy";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string DocumentBlob = "DocumentBlob";
			 public const string FKCables = "FKCables";
			 public const string FKCircuits = "FKCircuits";
			 public const string FKCustomers = "FKCustomers";
			 public const string FKNamedPaths = "FKNamedPaths";
			 public const string FKSalesMasterData = "FKSalesMasterData";
			 public const string FKSystems = "FKSystems";
			 public const string FKWorkOrder = "FKWorkOrder";
			 public const string FKBOMMaster = "FKBOMMaster";
        }
		#endregion	
		
		#region ColumnProperties
		/// <summary>
		/// Holds the collection built by the constructor; it is filled once per instance, and only
		/// the singleton is ever created.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#endregion
						
		#region Construction
		/// <summary>
		/// Protected, so only the registration methods create an instance. It adds the columns in
		/// ordinal order 0 through 16, and the ordinal passed to each esColumnMetadata matches its
		/// position in m_columns. PK_Doc is the only column marked as primary key and the only one
		/// left without IsNullable set to true.
		/// </summary>
		protected DocumentsMetadata()
		{			
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
				
//			 Primary Key: PK_Doc						

															
			c = new esColumnMetadata("PK_Doc", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.PKDoc;
			// PK_Doc is the single key column, and LoadByPrimaryKey-style lookups rely on this one
			// Guid.
			c.IsInPrimaryKey = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("FK_Others", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.FKOthers;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("Name", 2, typeof(string), esSystemType.String);
			c.PropertyName = PropertyNames.Name;		
			// 2147483647 is Int32.MaxValue and is used here as the length for the unbounded "text"
			// columns Name, Description and Origin.
			c.CharacterMaxLength = 2147483647;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("Description", 3, typeof(string), esSystemType.String);
			c.PropertyName = PropertyNames.Description;		
			c.CharacterMaxLength = 2147483647;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("Origin", 4, typeof(string), esSystemType.String);
			c.PropertyName = PropertyNames.Origin;		
			c.CharacterMaxLength = 2147483647;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("CreatedBy", 5, typeof(string), esSystemType.String);
			c.PropertyName = PropertyNames.CreatedBy;		
			// CreatedBy is the only string column with a finite length (255); the provider maps
			// give it nvarchar instead of text.
			c.CharacterMaxLength = 255;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("CreatedOn", 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.CreatedOn;		
			c.IsNullable = true;
			m_columns.Add(c);
		

		
			c = new esColumnMetadata("ModifiedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ModifiedOn;		
			c.IsNullable = true;
			m_columns.Add(c);
		

		
			// The binary DocumentBlob column is also given Int32.MaxValue as its maximum length
			// and maps to an "image" type in every provider map.
			c = new esColumnMetadata("DocumentBlob", 8, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = PropertyNames.DocumentBlob;		
			c.CharacterMaxLength = 2147483647;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("FK_Cables", 9, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.FKCables;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("FK_Circuits", 10, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.FKCircuits;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("FK_Customers", 11, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.FKCustomers;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("FK_NamedPaths", 12, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.FKNamedPaths;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("FK_SalesMasterData", 13, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.FKSalesMasterData;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("FK_Systems", 14, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.FKSystems;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("FK_WorkOrder", 15, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.FKWorkOrder;		
			c.IsNullable = true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("FK_BOMMaster", 16, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.FKBOMMaster;		
			c.IsNullable = true;
			m_columns.Add(c);
		

		}
		#endregion

        #region GetProviderMetadata
        /// <summary>
        /// An unknown mapName makes the Dictionary indexer throw KeyNotFoundException. For a
        /// registered name, the delegate returns the object that was cached when that name was
        /// registered.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
        }
        #endregion

        #region MAP_Default
		
		/// <summary>
		/// The lazy null checks let whichever registration runs first create the dictionary and the
		/// singleton. Dictionary.Add throws ArgumentException if "esDefault" is already present, so
		/// this may run only once, which the single static initializer guarantees. The int return
		/// value exists only so the method can initialize a static field.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(DocumentsMetadata))
			{
				if(DocumentsMetadata.mapDelegates == null)
				{
					DocumentsMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if(DocumentsMetadata.meta == null)
				{
					DocumentsMetadata.meta = new DocumentsMetadata();
				}
				
				// Bound to the singleton, so the built map is stored in that instance's
				// m_providerMetadataMaps and is shared by every caller.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Called once here so the map is built during type initialization rather than on
				// first lookup.
				mapMethod("esDefault");
			}
			return 0;
		}				
		
		/// <summary>
		/// With mapName "esDefault", the first call builds and stores the map and later calls
		/// return the same cached object. The build runs only while the registration method holds
		/// the type lock.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata   meta = new esProviderSpecificMetadata();


				// Each entry pairs a property name with a SQL Server type name and a CLR type
				// name; the CLR types agree with those given to the columns in the constructor.
				meta.AddTypeMap("PKDoc", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKOthers", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Name", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Origin", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DocumentBlob", new esTypeMap("image", "System.Byte[]"));
				meta.AddTypeMap("FKCables", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKCircuits", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKCustomers", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKNamedPaths", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKSalesMasterData", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKSystems", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKWorkOrder", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKBOMMaster", new esTypeMap("uniqueidentifier", "System.Guid"));

				// Reads and writes both target the same "Documents" table.
				meta.Source = "Documents";
				meta.Destination = "Documents";
				
				// These stored procedure names are the same in all three provider maps; only the
				// type names differ between them.
				meta.spInsert = "proc_DocumentsInsert";				
				meta.spUpdate = "proc_DocumentsUpdate";		
				meta.spDelete = "proc_DocumentsDelete";
				meta.spLoadAll = "proc_DocumentsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DocumentsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP_VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(DocumentsMetadata))
			{
				if(DocumentsMetadata.mapDelegates == null)
				{
					DocumentsMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if(DocumentsMetadata.meta == null)
				{
					DocumentsMetadata.meta = new DocumentsMetadata();
				}
				
				// Same pattern as the esDefault registration. It runs second, so the dictionary
				// and singleton already exist and only the delegate is added.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}				
		
		/// <summary>
		/// Identical to esDefault except that the database type names use VistaDB casing, for
		/// example "UniqueIdentifier" and "NVarChar".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata   meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("PKDoc", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKOthers", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Name", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Origin", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("DocumentBlob", new esTypeMap("Image", "System.Byte[]"));
				meta.AddTypeMap("FKCables", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKCircuits", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKCustomers", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKNamedPaths", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKSalesMasterData", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKSystems", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKWorkOrder", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKBOMMaster", new esTypeMap("UniqueIdentifier", "System.Guid"));

				meta.Source = "Documents";
				meta.Destination = "Documents";
				
				meta.spInsert = "proc_DocumentsInsert";				
				meta.spUpdate = "proc_DocumentsUpdate";		
				meta.spDelete = "proc_DocumentsDelete";
				meta.spLoadAll = "proc_DocumentsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DocumentsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		#region MAP_SQLAZURE
		
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(DocumentsMetadata))
			{
				if(DocumentsMetadata.mapDelegates == null)
				{
					DocumentsMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
				
				if(DocumentsMetadata.meta == null)
				{
					DocumentsMetadata.meta = new DocumentsMetadata();
				}
				
				// Runs last among the three; adding "SQLAZURE" a second time would throw, just as
				// for the other keys.
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}				
		
		/// <summary>
		/// Its contents match esDefault entry for entry, but it is cached under its own key as a
		/// separate object.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata   meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("PKDoc", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKOthers", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Name", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Origin", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DocumentBlob", new esTypeMap("image", "System.Byte[]"));
				meta.AddTypeMap("FKCables", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKCircuits", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKCustomers", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKNamedPaths", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKSalesMasterData", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKSystems", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKWorkOrder", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKBOMMaster", new esTypeMap("uniqueidentifier", "System.Guid"));

				meta.Source = "Documents";
				meta.Destination = "Documents";
				
				meta.spInsert = "proc_DocumentsInsert";				
				meta.spUpdate = "proc_DocumentsUpdate";		
				meta.spDelete = "proc_DocumentsDelete";
				meta.spLoadAll = "proc_DocumentsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DocumentsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		#endregion

        /// <summary>
        /// These initializers run in textual order: esDefault, then VISTADB, then SQLAZURE. meta
        /// and mapDelegates have no initializers of their own, so nothing resets them after these
        /// calls.
        /// </summary>
        static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
}
