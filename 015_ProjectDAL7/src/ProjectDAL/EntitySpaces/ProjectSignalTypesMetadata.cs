/*
 * Describes to EntitySpaces the signal-type table of a project. It holds fourteen columns: a Guid
 * key named SignalTypeGUID with a database default, plus nullable strings, dates and a Guid. For
 * each of four provider names it builds a map of SQL type names, the ProjectSignalTypes table and
 * five stored procedure names. Before any static field is first read, the static initializers call
 * the registration methods in declaration order. The first one creates the delegate dictionary and
 * the single shared instance, whose constructor fills the column list. Each registration stores
 * its provider method and calls it once, so every map is cached before Meta() or
 * GetProviderMetadata is used.
 */
using System;
using System.Collections.Generic;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// One shared instance carries both the column list and the cached provider maps for the
	/// ProjectSignalTypes table.
	/// </summary>
	[Serializable]
	public class ProjectSignalTypesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Adds the columns with ordinals 0 to 13 in the same order as their property names below.
		/// The constructor is protected, so within this class only the registration methods build
		/// an instance, and only once because they check meta for null.
		/// </summary>
		protected ProjectSignalTypesMetadata()
		{
			this.m_columns = new esColumnMetadataCollection();
		    esColumnMetadata SignalTypeGUID;
			// The only key column, and the only column that is not marked nullable. "(newid())" is
			// stored as SQL expression text for the database default, not evaluated here.
			SignalTypeGUID = new esColumnMetadata("SignalTypeGUID", 0, typeof(System.Guid), esSystemType.Guid);
			SignalTypeGUID.PropertyName = "SignalTypeGUID";
			SignalTypeGUID.IsInPrimaryKey = true;
			SignalTypeGUID.HasDefault = true;
			SignalTypeGUID.Default = @"(newid())";
			this.m_columns.Add(SignalTypeGUID);

			esColumnMetadata Type;
			// Most string columns allow at most 50 characters; LineTypeScale allows 10. All of
			// them may be null.
			Type = new esColumnMetadata("Type", 1, typeof(System.String), esSystemType.String);
			Type.PropertyName = "Type";
			Type.CharacterMaxLength = 50;
			Type.IsNullable = true;
			this.m_columns.Add(Type);

			esColumnMetadata Color;
			Color = new esColumnMetadata("Color", 2, typeof(System.String), esSystemType.String);
			Color.PropertyName = "Color";
			Color.CharacterMaxLength = 50;
			Color.IsNullable = true;
			this.m_columns.Add(Color);

			esColumnMetadata SignalType;
			SignalType = new esColumnMetadata("SignalType", 3, typeof(System.String), esSystemType.String);
			SignalType.PropertyName = "SignalType";
			SignalType.CharacterMaxLength = 50;
			SignalType.IsNullable = true;
			this.m_columns.Add(SignalType);

			esColumnMetadata CableManu;
			CableManu = new esColumnMetadata("CableManu", 4, typeof(System.String), esSystemType.String);
			CableManu.PropertyName = "CableManu";
			CableManu.CharacterMaxLength = 50;
			CableManu.IsNullable = true;
			this.m_columns.Add(CableManu);

			// CableRange is mapped to a fixed-length type (nchar for SQL Server and VistaDB, char
			// for SQLite), unlike its nvarchar neighbours, although its .NET type is still String.
			esColumnMetadata CableRange;
			CableRange = new esColumnMetadata("CableRange", 5, typeof(System.String), esSystemType.String);
			CableRange.PropertyName = "CableRange";
			CableRange.CharacterMaxLength = 50;
			CableRange.IsNullable = true;
			this.m_columns.Add(CableRange);

			esColumnMetadata CableType;
			CableType = new esColumnMetadata("CableType", 6, typeof(System.String), esSystemType.String);
			CableType.PropertyName = "CableType";
			CableType.CharacterMaxLength = 50;
			CableType.IsNullable = true;
			this.m_columns.Add(CableType);

			esColumnMetadata CableNoPrefix;
			CableNoPrefix = new esColumnMetadata("CableNoPrefix", 7, typeof(System.String), esSystemType.String);
			CableNoPrefix.PropertyName = "CableNoPrefix";
			CableNoPrefix.CharacterMaxLength = 50;
			CableNoPrefix.IsNullable = true;
			this.m_columns.Add(CableNoPrefix);

			esColumnMetadata LineType;
			LineType = new esColumnMetadata("LineType", 8, typeof(System.String), esSystemType.String);
			LineType.PropertyName = "LineType";
			LineType.CharacterMaxLength = 50;
			LineType.IsNullable = true;
			this.m_columns.Add(LineType);

			esColumnMetadata LineTypeScale;
			// LineTypeScale is kept as a string of up to 10 characters, not as a number, and it is
			// the other column mapped to a fixed-length type.
			LineTypeScale = new esColumnMetadata("LineTypeScale", 9, typeof(System.String), esSystemType.String);
			LineTypeScale.PropertyName = "LineTypeScale";
			LineTypeScale.CharacterMaxLength = 10;
			LineTypeScale.IsNullable = true;
			this.m_columns.Add(LineTypeScale);

			esColumnMetadata CreatedOn;
			// CreatedOn and ModifiedOn are nullable DateTime columns with no default, so this
			// metadata does not fill them; any value has to be supplied by whatever writes the
			// row.
			CreatedOn = new esColumnMetadata("CreatedOn", 10, typeof(System.DateTime), esSystemType.DateTime);
			CreatedOn.PropertyName = "CreatedOn";
			CreatedOn.IsNullable = true;
			this.m_columns.Add(CreatedOn);

			esColumnMetadata ModifiedOn;
			ModifiedOn = new esColumnMetadata("ModifiedOn", 11, typeof(System.DateTime), esSystemType.DateTime);
			ModifiedOn.PropertyName = "ModifiedOn";
			ModifiedOn.IsNullable = true;
			this.m_columns.Add(ModifiedOn);

			esColumnMetadata RepGUID;
			// RepGUID is a nullable Guid outside the primary key and has no default, unlike
			// SignalTypeGUID.
			RepGUID = new esColumnMetadata("RepGUID", 12, typeof(System.Guid), esSystemType.Guid);
			RepGUID.PropertyName = "RepGUID";
			RepGUID.IsNullable = true;
			this.m_columns.Add(RepGUID);

			esColumnMetadata OnLayer;
			OnLayer = new esColumnMetadata("OnLayer", 13, typeof(System.String), esSystemType.String);
			OnLayer.PropertyName = "OnLayer";
			OnLayer.CharacterMaxLength = 50;
			OnLayer.IsNullable = true;
			this.m_columns.Add(OnLayer);
		}

        /// <summary>
        /// Returns the instance that the first registration initializer stored; by the time this
        /// static method runs, static initialization has already set it.
        /// </summary>
        static public ProjectSignalTypesMetadata Meta()
        {
            return meta;
        }	

        public Guid DataID
        {
            get { return base.m_dataID; }
        }

        /// <summary>
        /// Always true, which is why each provider name gets its own cached map.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return true; }
        }

        public esColumnMetadataCollection Columns
        {
            get	{ return base.m_columns; }
        }

		
	
		/// <summary>
		/// No initializer is declared, so the instance assigned during RegisterDelegateSQLAZURE is
		/// never overwritten by a later field initializer.
		/// </summary>
		static private ProjectSignalTypesMetadata meta;
		
		/// <summary>
		/// Maps provider name to its builder method. It ends up with four entries: SQLAZURE,
		/// esDefault, SQLITE and VISTADB. Registering a name twice would make Add throw.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// The int is always 0. The field only exists so that its initializer runs the
		/// registration; the four such fields run in textual order, starting here.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		#region SqlAzure
		
		/// <summary>
		/// Runs under a lock on the type object. On this first registration it creates the
		/// dictionary and the instance, then binds SQLAZURE to that instance, adds it, and calls it
		/// so the map is built eagerly.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(ProjectSignalTypesMetadata))
			{
				if(ProjectSignalTypesMetadata.mapDelegates == null)
				{
					ProjectSignalTypesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ProjectSignalTypesMetadata.meta == null)
				{
					ProjectSignalTypesMetadata.meta = new ProjectSignalTypesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds and caches the map on the first call only. The ContainsKey test uses mapName but
		/// the store uses the literal "SQLAZURE"; these match because the delegate is only ever
		/// registered and called under that name.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
        {
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				// The local meta hides the static field; it holds the new provider map, not the
				// shared instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Pairs each property name with its SQL Server type name and .NET type. The keys
				// must match the PropertyName values set in the constructor.
				meta.AddTypeMap("SignalTypeGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Type", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Color", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SignalType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableManu", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableRange", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LineType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LineTypeScale", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("OnLayer", new esTypeMap("nvarchar", "System.String"));
			
			
				
				// Reads and writes both go to the ProjectSignalTypes table.
				meta.Source = "ProjectSignalTypes";
				meta.Destination = "ProjectSignalTypes";

                
				// The stored procedure names for insert, update, delete, load-all and load-by-key
				// are the same for every provider.
				meta.spInsert = "proc_ProjectSignalTypesInsert";				
				meta.spUpdate = "proc_ProjectSignalTypesUpdate";		
				meta.spDelete = "proc_ProjectSignalTypesDelete";
				meta.spLoadAll = "proc_ProjectSignalTypesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSignalTypesLoadByPrimaryKey";
			
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
				
			return this.m_providerMetadataMaps["SQLAZURE"];	
        }
		
		#endregion
		
		static private int _esDefault = RegisterDelegateesDefault();
		#region esDefault
		
		/// <summary>
		/// Repeats the registration for esDefault; the dictionary and instance already exist, so
		/// only the delegate is added and called.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(ProjectSignalTypesMetadata))
			{
				if(ProjectSignalTypesMetadata.mapDelegates == null)
				{
					ProjectSignalTypesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ProjectSignalTypesMetadata.meta == null)
				{
					ProjectSignalTypesMetadata.meta = new ProjectSignalTypesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds a map with the same type names, table and procedures as SQLAZURE, cached under
		/// "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
        {
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				meta.AddTypeMap("SignalTypeGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Type", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Color", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SignalType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableManu", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableRange", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LineType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LineTypeScale", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("OnLayer", new esTypeMap("nvarchar", "System.String"));
			
			
				
				meta.Source = "ProjectSignalTypes";
				meta.Destination = "ProjectSignalTypes";
				
				meta.spInsert = "proc_ProjectSignalTypesInsert";				
				meta.spUpdate = "proc_ProjectSignalTypesUpdate";		
				meta.spDelete = "proc_ProjectSignalTypesDelete";
				meta.spLoadAll = "proc_ProjectSignalTypesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSignalTypesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
				
			return this.m_providerMetadataMaps["esDefault"];	
        }
		
		#endregion
		
		static private int _SQLITE = RegisterDelegateSQLITE();
		#region SQLite
		
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(ProjectSignalTypesMetadata))
			{
				if(ProjectSignalTypesMetadata.mapDelegates == null)
				{
					ProjectSignalTypesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ProjectSignalTypesMetadata.meta == null)
				{
					ProjectSignalTypesMetadata.meta = new ProjectSignalTypesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Differs from the SQL Server maps only in type names, as the following lines show.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
        {
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Guid columns use "guid", and the fixed-length string columns use "char" instead
				// of "nchar".
				meta.AddTypeMap("SignalTypeGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("Type", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Color", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SignalType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableManu", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableRange", new esTypeMap("char", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LineType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LineTypeScale", new esTypeMap("char", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("OnLayer", new esTypeMap("nvarchar", "System.String"));
			
			
				
				meta.Source = "ProjectSignalTypes";
				meta.Destination = "ProjectSignalTypes";

                
				meta.spInsert = "proc_ProjectSignalTypesInsert";				
				meta.spUpdate = "proc_ProjectSignalTypesUpdate";		
				meta.spDelete = "proc_ProjectSignalTypesDelete";
				meta.spLoadAll = "proc_ProjectSignalTypesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSignalTypesLoadByPrimaryKey";
			
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}
				
			return this.m_providerMetadataMaps["SQLITE"];	
        }
		
		#endregion
		
		static private int _VISTADB = RegisterDelegateVISTADB();
		#region VistaDB
		
		/// <summary>
		/// Last of the four registrations; once it returns, all four maps are cached.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectSignalTypesMetadata))
			{
				if (ProjectSignalTypesMetadata.mapDelegates == null)
				{
					ProjectSignalTypesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ProjectSignalTypesMetadata.meta == null)
				{
					ProjectSignalTypesMetadata.meta = new ProjectSignalTypesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata VISTADB(string mapName)
        {
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// VistaDB uses capitalised type names (UniqueIdentifier, NVarChar, NChar,
				// DateTime) for the same columns.
				meta.AddTypeMap("SignalTypeGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Type", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Color", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SignalType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableManu", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableRange", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("LineType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("LineTypeScale", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("OnLayer", new esTypeMap("NVarChar", "System.String"));
			
			
				
				meta.Source = "ProjectSignalTypes";
				meta.Destination = "ProjectSignalTypes";

                
				meta.spInsert = "proc_ProjectSignalTypesInsert";				
				meta.spUpdate = "proc_ProjectSignalTypesUpdate";		
				meta.spDelete = "proc_ProjectSignalTypesDelete";
				meta.spLoadAll = "proc_ProjectSignalTypesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectSignalTypesLoadByPrimaryKey";
			
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
				
			return this.m_providerMetadataMaps["VISTADB"];	
        }
		
		#endregion
		
		/// <summary>
		/// Runs the delegate registered for mapName and returns its cached map. A name outside the
		/// four registered makes the Dictionary indexer throw KeyNotFoundException before the null
		/// check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
	    #region Property Names Enum

        /// <summary>
        /// Database column names. For this table every one matches its property name in
        /// PropertyNames.
        /// </summary>
        public class ColumnNames
        {
			public const string SignalTypeGUID = "SignalTypeGUID";
			public const string Type = "Type";
			public const string Color = "Color";
			public const string SignalType = "SignalType";
			public const string CableManu = "CableManu";
			public const string CableRange = "CableRange";
			public const string CableType = "CableType";
			public const string CableNoPrefix = "CableNoPrefix";
			public const string LineType = "LineType";
			public const string LineTypeScale = "LineTypeScale";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string OnLayer = "OnLayer";
        }

        /// <summary>
        /// Entity property names, which are also the keys used in each AddTypeMap call above.
        /// </summary>
        public class PropertyNames
        {
			public const string SignalTypeGUID = "SignalTypeGUID";
			public const string Type = "Type";
			public const string Color = "Color";
			public const string SignalType = "SignalType";
			public const string CableManu = "CableManu";
			public const string CableRange = "CableRange";
			public const string CableType = "CableType";
			public const string CableNoPrefix = "CableNoPrefix";
			public const string LineType = "LineType";
			public const string LineTypeScale = "LineTypeScale";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string OnLayer = "OnLayer";
        }

        #endregion
		
	}
}
