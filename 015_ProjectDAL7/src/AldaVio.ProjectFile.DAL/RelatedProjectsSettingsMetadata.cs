/*
 * Describes the RelatedProjectsSettings table to EntitySpaces. It holds seven columns with their
 * .NET types, key and nullability, and per-provider maps of database type names, the table name
 * and stored procedure names. During type initialization, four static registrars run in field
 * order: SQLAZURE, esDefault, SQLITE, VISTADB. The first creates the shared delegate dictionary
 * and the single metadata instance. Each registrar adds its map builder under its provider name
 * and calls it once, so the map is cached in m_providerMetadataMaps before GetProviderMetadata
 * looks a builder up by name.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Within this class the constructor is protected and called only by the registrars behind a
	/// null check, so meta holds the single instance that Meta() hands out.
	/// </summary>
	[Serializable]
	public class RelatedProjectsSettingsMetadata : esMetadata, IMetadata
	{
		#region RelatedProjectsSettingsMetadata Method Rewrites

		/// <summary>
		/// The null checks let whichever registrar runs first create mapDelegates and meta, which
		/// is this one because its field is initialized first. Dictionary.Add throws
		/// ArgumentException if "SQLAZURE" is already present, so this must run exactly once per
		/// type, as the static field initializer ensures.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			// Locks on the Type object so that creating the shared objects and adding the delegate
			// happen as one step.
			lock (typeof(RelatedProjectsSettingsMetadata))
			{
				if(RelatedProjectsSettingsMetadata.mapDelegates == null)
				{
					RelatedProjectsSettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RelatedProjectsSettingsMetadata.meta == null)
				{
					RelatedProjectsSettingsMetadata.meta = new RelatedProjectsSettingsMetadata();
				}
				
				// The delegate is bound to the singleton, so every later invocation fills and
				// reads that instance's map cache.
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Invoked immediately so the map is built and cached now. The returned object is
				// discarded here.
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the SQL Azure map on the first call and returns the cached one afterwards. The
		/// presence check uses mapName, while storing and returning use the literal "SQLAZURE".
		/// They agree because this delegate is invoked only under its own registration name, by the
		/// registrar and by GetProviderMetadata.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each type map pairs a property with its database type name and the .NET type it
				// is read into. These SQL Server names match the esDefault map.
				meta.AddTypeMap("RelProjSetGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("RelatedProjectSearchOption", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AllowSearch", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AllowEdit", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				

				// Reads and writes target the same table.
				meta.Source = "RelatedProjectsSettings";
				meta.Destination = "RelatedProjectsSettings";
				
				// Procedure names for insert, update, delete, load-all and load-by-key, shared by
				// all four provider maps.
				meta.spInsert = "proc_RelatedProjectsSettingsInsert";				
				meta.spUpdate = "proc_RelatedProjectsSettingsUpdate";		
				meta.spDelete = "proc_RelatedProjectsSettingsDelete";
				meta.spLoadAll = "proc_RelatedProjectsSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsSettingsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion

		/// <summary>
		/// Builds the column list for the singleton. The ordinal argument runs 0 to 6, matching the
		/// order in which the columns are added.
		/// </summary>
		protected RelatedProjectsSettingsMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// RelProjSetGUID is the only key column and the only one not marked nullable. Its
			// default is the SQL expression (newid()), so the database can supply a GUID when an
			// insert gives none.
			c = new esColumnMetadata(RelatedProjectsSettingsMetadata.ColumnNames.RelProjSetGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = RelatedProjectsSettingsMetadata.PropertyNames.RelProjSetGUID;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsSettingsMetadata.ColumnNames.RelatedProjectSearchOption, 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = RelatedProjectsSettingsMetadata.PropertyNames.RelatedProjectSearchOption;
			// Precision 10 is the digit count of the largest Int32, 2147483647.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsSettingsMetadata.ColumnNames.AllowSearch, 2, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RelatedProjectsSettingsMetadata.PropertyNames.AllowSearch;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsSettingsMetadata.ColumnNames.AllowEdit, 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = RelatedProjectsSettingsMetadata.PropertyNames.AllowEdit;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsSettingsMetadata.ColumnNames.CreatedOn, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RelatedProjectsSettingsMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsSettingsMetadata.ColumnNames.ModifiedOn, 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RelatedProjectsSettingsMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(RelatedProjectsSettingsMetadata.ColumnNames.RepGUID, 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = RelatedProjectsSettingsMetadata.PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);
		}
				
		/// <summary>
		/// Reading the static field meta forces type initialization first, so the registrars have
		/// already created the instance by the time it is returned.
		/// </summary>
		static public RelatedProjectsSettingsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Constant true, matching the four named provider maps this class registers.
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
		/// Database column names. In this table they match PropertyNames exactly.
		/// </summary>
		public class ColumnNames
		{ 
            public const string RelProjSetGUID = "RelProjSetGUID";
            public const string RelatedProjectSearchOption = "RelatedProjectSearchOption";
            public const string AllowSearch = "AllowSearch";
            public const string AllowEdit = "AllowEdit";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	
		
		#region PropertyNames
		public class PropertyNames
		{ 
            public const string RelProjSetGUID = "RelProjSetGUID";
            public const string RelatedProjectSearchOption = "RelatedProjectSearchOption";
            public const string AllowSearch = "AllowSearch";
            public const string AllowEdit = "AllowEdit";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
		}
		#endregion	

        /// <summary>
        /// Dispatches by provider name to the cached map. The indexer throws KeyNotFoundException
        /// for any name other than SQLAZURE, esDefault, SQLITE or VISTADB.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
            MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
            {
                return mapMethod(mapName);
            }
            else
            {
                return null;
            }
		}

        #region MAP esDefault
        
        /// <summary>
        /// Runs second, so mapDelegates and meta already exist and only the esDefault entry is
        /// added and built.
        /// </summary>
        private static int RegisterDelegateesDefault()
		{
			lock (typeof(RelatedProjectsSettingsMetadata))
			{
				if(RelatedProjectsSettingsMetadata.mapDelegates == null)
				{
					RelatedProjectsSettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RelatedProjectsSettingsMetadata.meta == null)
				{
					RelatedProjectsSettingsMetadata.meta = new RelatedProjectsSettingsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Default map. Its type names, table and procedures are identical to the SQLAZURE map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("RelProjSetGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("RelatedProjectSearchOption", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("AllowSearch", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AllowEdit", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				

				meta.Source = "RelatedProjectsSettings";
				meta.Destination = "RelatedProjectsSettings";
				
				meta.spInsert = "proc_RelatedProjectsSettingsInsert";				
				meta.spUpdate = "proc_RelatedProjectsSettingsUpdate";		
				meta.spDelete = "proc_RelatedProjectsSettingsDelete";
				meta.spLoadAll = "proc_RelatedProjectsSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsSettingsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP _SQLITE
		
		/// <summary>
		/// Third registrar. It adds and builds the SQLITE map.
		/// </summary>
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(RelatedProjectsSettingsMetadata))
			{
				if(RelatedProjectsSettingsMetadata.mapDelegates == null)
				{
					RelatedProjectsSettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RelatedProjectsSettingsMetadata.meta == null)
				{
					RelatedProjectsSettingsMetadata.meta = new RelatedProjectsSettingsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}
		
		/// <summary>
		/// SQLite map. It differs from the SQL Server maps only in type names: guid for both GUID
		/// columns and integer for the search option.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("RelProjSetGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("RelatedProjectSearchOption", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("AllowSearch", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AllowEdit", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				

				meta.Source = "RelatedProjectsSettings";
				meta.Destination = "RelatedProjectsSettings";
				
				meta.spInsert = "proc_RelatedProjectsSettingsInsert";				
				meta.spUpdate = "proc_RelatedProjectsSettingsUpdate";		
				meta.spDelete = "proc_RelatedProjectsSettingsDelete";
				meta.spLoadAll = "proc_RelatedProjectsSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsSettingsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		#endregion
		
		#region MAP _VISTADB
		
		/// <summary>
		/// Fourth and last registrar. It adds and builds the VISTADB map.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(RelatedProjectsSettingsMetadata))
			{
				if(RelatedProjectsSettingsMetadata.mapDelegates == null)
				{
					RelatedProjectsSettingsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RelatedProjectsSettingsMetadata.meta == null)
				{
					RelatedProjectsSettingsMetadata.meta = new RelatedProjectsSettingsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// VistaDB map. It uses the same types as SQL Server but spelled with capitals:
		/// UniqueIdentifier, Int, Bit, DateTime.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("RelProjSetGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("RelatedProjectSearchOption", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("AllowSearch", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("AllowEdit", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				

				meta.Source = "RelatedProjectsSettings";
				meta.Destination = "RelatedProjectsSettings";
				
				meta.spInsert = "proc_RelatedProjectsSettingsInsert";				
				meta.spUpdate = "proc_RelatedProjectsSettingsUpdate";		
				meta.spDelete = "proc_RelatedProjectsSettingsDelete";
				meta.spLoadAll = "proc_RelatedProjectsSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_RelatedProjectsSettingsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		/// <summary>
		/// Neither field has an initializer, so nothing overwrites the objects the first registrar
		/// assigns during type initialization.
		/// </summary>
		static private RelatedProjectsSettingsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// The value 0 carries nothing. Assigning it is what runs each registrar, in this textual
		/// order during type initialization.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
