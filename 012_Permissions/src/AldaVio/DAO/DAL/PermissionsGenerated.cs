/*
 * Describes the Permissions table's columns and the SQL types for each supported database
 * provider, in the form the EntitySpaces framework reads. The protected constructor fills the
 * column list. Static field initializers, run once when the type is first used, create the single
 * PermissionsMetadata instance. They also register one builder delegate for each of the names
 * "esDefault", "SQLITE" and "VISTADB", and call each delegate at once, so all three provider maps
 * are built and cached before any caller asks. GetProviderMetadata then looks up a delegate by
 * name, and that delegate returns the cached map.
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
	/// <summary>
	/// Column and provider metadata for the Permissions table, exposed through the IMetadata
	/// members and kept as one shared instance per type.
	/// </summary>
	[Serializable]
	public class PermissionsMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

		/// <summary>
		/// Adds the seven columns in ordinal order 0 through 6. The ordinals and property names
		/// must stay in step with the type maps built further down. The constructor is protected,
		/// so the only instance is the one the registration methods create.
		/// </summary>
		protected PermissionsMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("Name", 0, typeof(string), esSystemType.String);
			c.PropertyName = "Name";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("AllowEdit", 1, typeof(bool), esSystemType.Boolean);
			c.PropertyName = "AllowEdit";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("AllowDelete", 2, typeof(bool), esSystemType.Boolean);
			c.PropertyName = "AllowDelete";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("AllowAddNew", 3, typeof(bool), esSystemType.Boolean);
			c.PropertyName = "AllowAddNew";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("GroupName", 4, typeof(string), esSystemType.String);
			c.PropertyName = "GroupName";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// PermGUID is the only column flagged as part of the primary key, and the only one not
			// marked nullable. Its default expression string is stored as written.
			c = new esColumnMetadata("PermGUID", 5, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "PermGUID";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"('(newid())')";
			m_columns.Add(c);
				
			// This is the one column whose database name (FK_Groups) differs from its property
			// name (FKGroups). Every provider map below keys its type map by the property name.
			c = new esColumnMetadata("FK_Groups", 6, typeof(int), esSystemType.Int32);
			c.PropertyName = "FKGroups";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		#endregion
		
		/// <summary>
		/// Returns the shared instance, which the static initializers below have already set by the
		/// time any code can call this.
		/// </summary>
		static public PermissionsMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return m_dataID; }
		}

		/// <summary>
		/// Reports true, which tells the framework to fetch a per-provider map through
		/// GetProviderMetadata rather than use a single fixed mapping.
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
		/// <summary>
		/// Names as they appear in the database. These match PropertyNames except FKGroups, which
		/// maps to "FK_Groups".
		/// </summary>
		public class ColumnNames
		{ 
            public const string Name = "Name";
            public const string AllowEdit = "AllowEdit";
            public const string AllowDelete = "AllowDelete";
            public const string AllowAddNew = "AllowAddNew";
            public const string GroupName = "GroupName";
            public const string PermGUID = "PermGUID";
            public const string FKGroups = "FK_Groups";
		}
		#endregion	

		#region PropertyNames
		public class PropertyNames
		{ 
            public const string Name = "Name";
            public const string AllowEdit = "AllowEdit";
            public const string AllowDelete = "AllowDelete";
            public const string AllowAddNew = "AllowAddNew";
            public const string GroupName = "GroupName";
            public const string PermGUID = "PermGUID";
            public const string FKGroups = "FKGroups";
		}
		#endregion	
		
		/// <summary>
		/// Looks up the builder delegate registered under mapName and returns what it builds.
		/// Because the Dictionary indexer is used, a name that was never registered throws
		/// KeyNotFoundException.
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
        /// Runs during static initialization. It creates the delegate dictionary and the singleton
        /// if they do not exist yet, because whichever registration runs first finds both null. The
        /// lock on the type object serializes the three registrations.
        /// </summary>
        static private int RegisterDelegateesDefault()
		{
			lock (typeof(PermissionsMetadata))
			{
                if (PermissionsMetadata.mapDelegates == null)
				{
					PermissionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

                if (PermissionsMetadata.meta == null)
				{
                    PermissionsMetadata.meta = new PermissionsMetadata();
				}

				// Binds the delegate to the singleton instance, so the cache it fills belongs to
				// that instance.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate straight away builds and caches the esDefault map during
				// type initialization. The return value is discarded.
				mapMethod("esDefault");
			}

            return 0;
		}

		/// <summary>
		/// Builds the provider map only on the first call and returns the cached copy afterwards.
		/// The contains-check uses mapName, but the store and the read use the literal "esDefault",
		/// so the cache hits only when it is called with "esDefault", as the registration does.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static field meta inside this block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));
				
				meta.AddTypeMap("AllowEdit", new esTypeMap("bit", "System.Boolean"));
				
				meta.AddTypeMap("AllowDelete", new esTypeMap("bit", "System.Boolean"));
				
				meta.AddTypeMap("AllowAddNew", new esTypeMap("bit", "System.Boolean"));
				
				meta.AddTypeMap("GroupName", new esTypeMap("nvarchar", "System.String"));
				
				meta.AddTypeMap("PermGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.AddTypeMap("FKGroups", new esTypeMap("int", "System.Int32"));
				
				
				
                // Both reads and writes target the Permissions table.
                meta.Source = "Permissions";
                meta.Destination = "Permissions";
				
				// Names of the stored procedures the framework uses when it runs in
				// stored-procedure mode.
				meta.spInsert = "proc_PermissionsInsert";				
				meta.spUpdate = "proc_PermissionsUpdate";		
				meta.spDelete = "proc_PermissionsDelete";
				meta.spLoadAll = "proc_PermissionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionsLoadByPrimaryKey";
				
	
				m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		#region MAP SQLITE
		
        /// <summary>
        /// Same registration pattern as esDefault, under the key "SQLITE". It runs second, so the
        /// dictionary and the singleton already exist when it starts.
        /// </summary>
        static private int RegisterDelegateSQLITE()
		{
			lock (typeof(PermissionsMetadata))
			{
                if (PermissionsMetadata.mapDelegates == null)
				{
					PermissionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

                if (PermissionsMetadata.meta == null)
				{
                    PermissionsMetadata.meta = new PermissionsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}

            return 0;
		}

		/// <summary>
		/// Matches the esDefault map except for the native type names used for PermGUID ("guid")
		/// and FKGroups ("integer").
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));
				
				meta.AddTypeMap("AllowEdit", new esTypeMap("bit", "System.Boolean"));
				
				meta.AddTypeMap("AllowDelete", new esTypeMap("bit", "System.Boolean"));
				
				meta.AddTypeMap("AllowAddNew", new esTypeMap("bit", "System.Boolean"));
				
				meta.AddTypeMap("GroupName", new esTypeMap("nvarchar", "System.String"));
				
				meta.AddTypeMap("PermGUID", new esTypeMap("guid", "System.Guid"));
				
				meta.AddTypeMap("FKGroups", new esTypeMap("integer", "System.Int32"));
				
				
				
                meta.Source = "Permissions";
                meta.Destination = "Permissions";
				
				meta.spInsert = "proc_PermissionsInsert";				
				meta.spUpdate = "proc_PermissionsUpdate";		
				meta.spDelete = "proc_PermissionsDelete";
				meta.spLoadAll = "proc_PermissionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionsLoadByPrimaryKey";
				
	
				m_providerMetadataMaps["SQLITE"] = meta;
			}

			return m_providerMetadataMaps["SQLITE"];
		}
		
		#endregion
		
		#region MAP VISTADB
		
        /// <summary>
        /// Same registration pattern, under the key "VISTADB". It runs last of the three.
        /// </summary>
        static private int RegisterDelegateVISTADB()
		{
			lock (typeof(PermissionsMetadata))
			{
                if (PermissionsMetadata.mapDelegates == null)
				{
					PermissionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

                if (PermissionsMetadata.meta == null)
				{
                    PermissionsMetadata.meta = new PermissionsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

            return 0;
		}

		/// <summary>
		/// Same columns, table and procedures as esDefault, with the provider's capitalized type
		/// names.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("Name", new esTypeMap("NVarChar", "System.String"));
				
				meta.AddTypeMap("AllowEdit", new esTypeMap("Bit", "System.Boolean"));
				
				meta.AddTypeMap("AllowDelete", new esTypeMap("Bit", "System.Boolean"));
				
				meta.AddTypeMap("AllowAddNew", new esTypeMap("Bit", "System.Boolean"));
				
				meta.AddTypeMap("GroupName", new esTypeMap("NVarChar", "System.String"));
				
				meta.AddTypeMap("PermGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				meta.AddTypeMap("FKGroups", new esTypeMap("Int", "System.Int32"));
				
				
				
                meta.Source = "Permissions";
                meta.Destination = "Permissions";
				
				meta.spInsert = "proc_PermissionsInsert";				
				meta.spUpdate = "proc_PermissionsUpdate";		
				meta.spDelete = "proc_PermissionsDelete";
				meta.spLoadAll = "proc_PermissionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_PermissionsLoadByPrimaryKey";
				
	
				m_providerMetadataMaps["VISTADB"] = meta;
			}

			return m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// These two fields have no initializer, so they start out null. The registration methods
		/// assign them, and they must be declared above the three int fields so their state is
		/// clear when those initializers run.
		/// </summary>
		static private PermissionsMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in textual order, so esDefault, SQLITE and VISTADB are
		/// registered in that order. The int results are never read; they exist only to force the
		/// calls.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
