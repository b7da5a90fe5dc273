/*
 * Describes the SysNameFormatMaster table to EntitySpaces: eight columns from FormatGUID to
 * ModifiedOn, with their key, length, nullability and default rules, plus the database types,
 * table name and stored procedure names for each provider. Loading the type runs four static
 * registrations in the order SQLAZURE, esDefault, SQLITE, VISTADB. The first creates the shared
 * singleton, whose constructor builds the column list, and the delegate dictionary. Each
 * registration adds a delegate bound to the singleton and calls it once to build and cache that
 * provider's map. GetProviderMetadata later looks up a delegate by provider key and returns the
 * cached map through it.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SysNameFormatMasterMetadata : EntitySpaces.Core.esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton shared by all registrations and returned by Meta(). A local variable named
		/// meta inside each provider map method hides it there.
		/// </summary>
		private static SysNameFormatMasterMetadata meta;
		
		/// <summary>
		/// Maps a provider key to its map-building delegate. Filled with Dictionary.Add, so a
		/// duplicate key would throw ArgumentException.
		/// </summary>
		protected static Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta> mapDelegates;

		#region Private Methods
		/// <summary>
		/// First registration to run, because static initializers follow textual order. It creates
		/// the dictionary and singleton, then registers the SQLAZURE delegate and calls it at once
		/// to cache the map. The type lock serializes it with the other registrations. The int
		/// return lets it run from a field initializer.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			lock (typeof(SysNameFormatMasterMetadata))
			{
				if (SysNameFormatMasterMetadata.mapDelegates == null)
				{
					SysNameFormatMasterMetadata.mapDelegates = new Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
				}

				if (SysNameFormatMasterMetadata.meta == null)
				{
					SysNameFormatMasterMetadata.meta = new SysNameFormatMasterMetadata();
				}

				// Bound to the singleton's instance method, so every call works on that one
				// instance's m_providerMetadataMaps.
				EntitySpaces.Core.esMetadata.MapToMeta mapMethod = new EntitySpaces.Core.esMetadata.MapToMeta(SysNameFormatMasterMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}

			return 0;
		}		
		#endregion		
	
		#region MapSQLAZURE
		/// <summary>
		/// Builds the SQL Server-typed map on the first call and returns the cached one afterwards.
		/// It checks presence by mapName but stores and reads by the fixed key "SQLAZURE"; the two
		/// match because this delegate is only looked up under that key.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				meta.AddTypeMap("FormatGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FormatName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatDescription", new esTypeMap("nvarchar", "System.String"));
				// In this map, both mask columns are typed ntext, while the esDefault and SQLITE
				// maps type them nvarchar.
				meta.AddTypeMap("FormatMaskSimple", new esTypeMap("ntext", "System.String"));
				meta.AddTypeMap("FormatMaskComplex", new esTypeMap("ntext", "System.String"));
				meta.AddTypeMap("SelectedFormat", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				
				// Reads and writes both go to the same table.
				meta.Source = "SysNameFormatMaster";
				meta.Destination = "SysNameFormatMaster";
				
				// Procedure names for the five standard operations, identical across all four
				// providers.
				meta.spInsert = "proc_SysNameFormatMasterInsert";				
				meta.spUpdate = "proc_SysNameFormatMasterUpdate";		
				meta.spDelete = "proc_SysNameFormatMasterDelete";
				meta.spLoadAll = "proc_SysNameFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatMasterLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion
		
		/// <summary>
		/// Runs RegisterDelegateSQLAZURE during type initialization; meta and mapDelegates have no
		/// initializers, so nothing clears what it sets.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
	
		/// <summary>
		/// Protected, so instances here come only from the registrations. It builds the eight
		/// column descriptors with ordinals 0 to 7, in table order.
		/// </summary>
		protected SysNameFormatMasterMetadata()
		{

			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// FormatGUID is the only primary-key column and is not marked nullable; the database
			// fills it through the newid() default.
			c = new esColumnMetadata("FormatGUID", 0, typeof(System.Guid), esSystemType.Guid);	
			c.PropertyName = "FormatGUID";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// FormatName allows at most 50 characters and may be null.
			c = new esColumnMetadata("FormatName", 1, typeof(System.String), esSystemType.String);	
			c.PropertyName = "FormatName";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// FormatDescription allows at most 255 characters and may be null.
			c = new esColumnMetadata("FormatDescription", 2, typeof(System.String), esSystemType.String);	
			c.PropertyName = "FormatDescription";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Both mask columns share the same very large maximum length and are nullable.
			c = new esColumnMetadata("FormatMaskSimple", 3, typeof(System.String), esSystemType.String);	
			c.PropertyName = "FormatMaskSimple";
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("FormatMaskComplex", 4, typeof(System.String), esSystemType.String);	
			c.PropertyName = "FormatMaskComplex";
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// SelectedFormat has a database default of 0 but is still nullable, so a loaded row
			// may hold null.
			c = new esColumnMetadata("SelectedFormat", 5, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "SelectedFormat";
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// CreatedOn and ModifiedOn are nullable and have no default.
			c = new esColumnMetadata("CreatedOn", 6, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 7, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		
		#region Private Methods
		/// <summary>
		/// Second registration: it finds the singleton and dictionary already created and adds the
		/// esDefault delegate.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(SysNameFormatMasterMetadata))
			{
				if (SysNameFormatMasterMetadata.mapDelegates == null)
				{
					SysNameFormatMasterMetadata.mapDelegates = new Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
				}

				if (SysNameFormatMasterMetadata.meta == null)
				{
					SysNameFormatMasterMetadata.meta = new SysNameFormatMasterMetadata();
				}

				EntitySpaces.Core.esMetadata.MapToMeta mapMethod = new EntitySpaces.Core.esMetadata.MapToMeta(SysNameFormatMasterMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}		
		#endregion		
		
	#region MapesDefault
		/// <summary>
		/// Matches the SQLAZURE map except that the two mask columns map to nvarchar instead of
		/// ntext.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				meta.AddTypeMap("FormatGUID", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.AddTypeMap("FormatName", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("FormatDescription", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("FormatMaskSimple", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("FormatMaskComplex", new esTypeMap("nvarchar", "System.String"));				
				meta.AddTypeMap("SelectedFormat", new esTypeMap("bit", "System.Boolean"));				
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));				
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));				
				
				
				
				meta.Source = "SysNameFormatMaster";
				meta.Destination = "SysNameFormatMaster";
				
				
				meta.spInsert = "proc_SysNameFormatMasterInsert";				
				meta.spUpdate = "proc_SysNameFormatMasterUpdate";		
				meta.spDelete = "proc_SysNameFormatMasterDelete";
				meta.spLoadAll = "proc_SysNameFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatMasterLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// Runs after _SQLAZURE, so the esDefault key is added second.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		
		#region Private Methods
		/// <summary>
		/// Third registration, for the SQLITE key.
		/// </summary>
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(SysNameFormatMasterMetadata))
			{
				if (SysNameFormatMasterMetadata.mapDelegates == null)
				{
					SysNameFormatMasterMetadata.mapDelegates = new Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
				}

				if (SysNameFormatMasterMetadata.meta == null)
				{
					SysNameFormatMasterMetadata.meta = new SysNameFormatMasterMetadata();
				}

				EntitySpaces.Core.esMetadata.MapToMeta mapMethod = new EntitySpaces.Core.esMetadata.MapToMeta(SysNameFormatMasterMetadata.meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}

			return 0;
		}		
		#endregion		
		
		#region MapSQLITE
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				// Only the GUID column's database type differs from esDefault here: it is named
				// guid.
				meta.AddTypeMap("FormatGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("FormatName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatMaskSimple", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FormatMaskComplex", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SelectedFormat", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				
				meta.Source = "SysNameFormatMaster";
				meta.Destination = "SysNameFormatMaster";
				
				meta.spInsert = "proc_SysNameFormatMasterInsert";				
				meta.spUpdate = "proc_SysNameFormatMasterUpdate";		
				meta.spDelete = "proc_SysNameFormatMasterDelete";
				meta.spLoadAll = "proc_SysNameFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatMasterLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return m_providerMetadataMaps["SQLITE"];
		}
		#endregion
		
		/// <summary>
		/// Runs after _esDefault, adding the SQLITE key third.
		/// </summary>
		private static int _SQLITE = RegisterDelegateSQLITE();
		
		#region Private Methods
		/// <summary>
		/// Fourth and last registration, for the VISTADB key.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(SysNameFormatMasterMetadata))
			{
				if (SysNameFormatMasterMetadata.mapDelegates == null)
				{
					SysNameFormatMasterMetadata.mapDelegates = new Dictionary<string, EntitySpaces.Core.esMetadata.MapToMeta>();
				}

				if (SysNameFormatMasterMetadata.meta == null)
				{
					SysNameFormatMasterMetadata.meta = new SysNameFormatMasterMetadata();
				}

				EntitySpaces.Core.esMetadata.MapToMeta mapMethod = new EntitySpaces.Core.esMetadata.MapToMeta(SysNameFormatMasterMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

			return 0;
		}		
		#endregion		
		
		#region MapVISTADB
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();				
				// Uses capitalized type names, with NText for the two mask columns.
				meta.AddTypeMap("FormatGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FormatName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("FormatDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("FormatMaskSimple", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("FormatMaskComplex", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("SelectedFormat", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				
				meta.Source = "SysNameFormatMaster";
				meta.Destination = "SysNameFormatMaster";
				
				meta.spInsert = "proc_SysNameFormatMasterInsert";				
				meta.spUpdate = "proc_SysNameFormatMasterUpdate";		
				meta.spDelete = "proc_SysNameFormatMasterDelete";
				meta.spLoadAll = "proc_SysNameFormatMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_SysNameFormatMasterLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return m_providerMetadataMaps["VISTADB"];
		}
		#endregion
		/// <summary>
		/// After this runs, all four keys are registered and four maps are cached on the singleton.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();

        /// <summary>
        /// Returns the singleton, which the static initializers set before any static member can be
        /// used.
        /// </summary>
        public static SysNameFormatMasterMetadata Meta()
        {
            return meta;
        }	
        
        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        /// <summary>
        /// Fixed at true, matching the several provider maps this type registers.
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
        /// Database column names, which here match the property names one for one.
        /// </summary>
        public class ColumnNames
        {
            public const string FormatGUID = "FormatGUID";
            public const string FormatName = "FormatName";
            public const string FormatDescription = "FormatDescription";
            public const string FormatMaskSimple = "FormatMaskSimple";
            public const string FormatMaskComplex = "FormatMaskComplex";
            public const string SelectedFormat = "SelectedFormat";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
        }
        #endregion
    
        #region PropertyNames
        public class PropertyNames
        {
            public const string FormatGUID = "FormatGUID";
            public const string FormatName = "FormatName";
            public const string FormatDescription = "FormatDescription";
            public const string FormatMaskSimple = "FormatMaskSimple";
            public const string FormatMaskComplex = "FormatMaskComplex";
            public const string SelectedFormat = "SelectedFormat";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
        }
        #endregion
        
 	    /// <summary>
 	    /// Runs the delegate registered for mapName and returns the map cached at registration. An
 	    /// unknown key throws KeyNotFoundException from the Dictionary indexer. The null branch
 	    /// applies only to a stored null delegate, and no registration stores one.
 	    /// </summary>
 	    public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            MapToMeta mapDelegate = mapDelegates[mapName];

            if (mapDelegate != null)
            {
                return mapDelegate(mapName);
            }
            else
            {
                return null;
            }
        }
	}
}
