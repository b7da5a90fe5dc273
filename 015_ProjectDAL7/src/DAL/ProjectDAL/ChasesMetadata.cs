/*
 * Defines the EntitySpaces metadata for a "Chases" table: 49 column descriptions plus, for each of
 * four provider map names ("esDefault", "SQLITE", "VISTADB", "SQLAZURE"), a map from column name
 * to database type and .NET type, the table name and the stored procedure names. Static field
 * initializers run when the type is first used, in declaration order. They create the single
 * ChasesMetadata instance, register one delegate per map name in a shared dictionary and call each
 * delegate once, so all four provider maps are built up front. GetProviderMetadata later looks up
 * a delegate by map name and returns the cached map.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	/// <summary>
	/// Marked Serializable; the static singleton, delegate dictionary and registration counters are
	/// not part of any serialized instance data. The protected constructor means only this class or
	/// a subclass can create instances, and the registration methods create exactly one.
	/// </summary>
	[Serializable]
	public class ChasesMetadata : esMetadata, IMetadata
	{	
		#region Static Variables
		/// <summary>
		/// The process-wide instance returned by Meta(). It has no initializer on purpose:
		/// whichever Register method runs first sees null and creates it. An initializer here would
		/// also run before them, because initializers run in textual order.
		/// </summary>
		private static ChasesMetadata meta;
		#endregion
		
		/// <summary>
		/// Maps a provider map name such as "SQLITE" to the instance method that builds or returns
		/// that provider's metadata. Shared by the four Register methods, which each add one key,
		/// and read by GetProviderMetadata.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// These four int fields exist only so their initializers call the Register methods during
		/// type initialization; the stored value is always 0. Their order decides registration
		/// order, with "esDefault" first, but any order works because each Register method creates
		/// the dictionary and singleton if they are still null.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Runs second, after "esDefault" has created the dictionary and singleton, so here it only
		/// adds and builds the "SQLITE" entry.
		/// </summary>
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int _VISTADB = RegisterDelegateVISTADB();
		/// <summary>
		/// Runs last. After this all four keys are in mapDelegates and all four maps are cached on
		/// the singleton.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
	
		#region Protected Constructor
		/// <summary>
		/// Builds the provider-neutral column list once for the singleton. Every column is added
		/// with an ordinal running from 0 to 48 in the order of the Add calls, and the same names
		/// key the type maps added in the provider methods below. A column added here without a
		/// matching AddTypeMap call in a provider method has no database type in that provider's
		/// map.
		/// </summary>
		protected ChasesMetadata()
		{
			// m_columns is inherited from esMetadata and is what the Columns property exposes. It
			// is replaced here, so each constructed instance starts with exactly these 49 columns.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata col;

			// ChaseGUID is the only column flagged IsInPrimaryKey, so it is the only column shared
			// with the primary key stored procedure. It is also the only column not marked
			// nullable.
			col = new esColumnMetadata("ChaseGUID", 0, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName	= "ChaseGUID";
			col.IsInPrimaryKey	= true;
			col.HasDefault		= true;
			// HasDefault with the SQL Server expression "(newid())" records that the database can
			// supply the key value. The string is stored as given and is not parsed here.
			col.Default			= "(newid())";
			m_columns.Add(col);
		
			// The second argument is the column's ordinal. It must keep counting up by one from
			// the previous column, for example ChaseGUID is 0 and ChaseName is 1, so that the
			// ordinals line up with the order of m_columns.
			col = new esColumnMetadata("ChaseName", 1, typeof(string), esSystemType.String);
			col.PropertyName	= "ChaseName";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("ChaseStartLocation", 2, typeof(string), esSystemType.String);
			col.PropertyName	= "ChaseStartLocation";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("ChaseEndLocation", 3, typeof(string), esSystemType.String);
			col.PropertyName	= "ChaseEndLocation";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("ChaseDescription", 4, typeof(string), esSystemType.String);
			col.PropertyName	= "ChaseDescription";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			// ChaseFillLevel allows up to 10 characters, where most text columns here allow 50.
			// Its provider type maps use the fixed-length types nchar, char and NChar.
			col = new esColumnMetadata("ChaseFillLevel", 5, typeof(string), esSystemType.String);
			col.PropertyName	= "ChaseFillLevel";
			col.CharacterMaxLength	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("ChaseType", 6, typeof(string), esSystemType.String);
			col.PropertyName	= "ChaseType";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			// NumericPrecision 19 matches the Int64 range: 9223372036854775807, the largest Int64,
			// has 19 decimal digits. ChaseLength below uses the same value.
			col = new esColumnMetadata("ChaseCapacity", 7, typeof(System.Int64), esSystemType.Int64);
			col.PropertyName	= "ChaseCapacity";
			col.NumericPrecision	= 19;
			// ChaseCapacity is the only column with a Description, stating that its value is a
			// capacity in circular mils.
			col.Description = "Overall capacity in circular mils";
			col.IsNullable		= true;
			m_columns.Add(col);

			// CircuitID is a nullable Guid. Nothing in this class declares it as a foreign key;
			// the only key flag set is on ChaseGUID.
			col = new esColumnMetadata("CircuitID", 8, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName	= "CircuitID";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("ChaseLength", 9, typeof(System.Int64), esSystemType.Int64);
			col.PropertyName	= "ChaseLength";
			col.NumericPrecision	= 19;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("CreatedOn", 10, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName	= "CreatedOn";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("ModifiedOn", 11, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName	= "ModifiedOn";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("RepGUID", 12, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName	= "RepGUID";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			// User1 to User4 allow 255 characters each. User5 to User12 further down allow 50.
			col = new esColumnMetadata("User1", 13, typeof(string), esSystemType.String);
			col.PropertyName	= "User1";
			col.CharacterMaxLength	= 255;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("User2", 14, typeof(string), esSystemType.String);
			col.PropertyName	= "User2";
			col.CharacterMaxLength	= 255;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("User3", 15, typeof(string), esSystemType.String);
			col.PropertyName	= "User3";
			col.CharacterMaxLength	= 255;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("User4", 16, typeof(string), esSystemType.String);
			col.PropertyName	= "User4";
			col.CharacterMaxLength	= 255;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			// From User5 on, the text columns are limited to 50 characters.
			col = new esColumnMetadata("User5", 17, typeof(string), esSystemType.String);
			col.PropertyName	= "User5";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("User6", 18, typeof(string), esSystemType.String);
			col.PropertyName	= "User6";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("User7", 19, typeof(string), esSystemType.String);
			col.PropertyName	= "User7";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("User8", 20, typeof(string), esSystemType.String);
			col.PropertyName	= "User8";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("User9", 21, typeof(string), esSystemType.String);
			col.PropertyName	= "User9";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("User10", 22, typeof(string), esSystemType.String);
			col.PropertyName	= "User10";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("User11", 23, typeof(string), esSystemType.String);
			col.PropertyName	= "User11";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("User12", 24, typeof(string), esSystemType.String);
			col.PropertyName	= "User12";
			col.CharacterMaxLength	= 50;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			// NumericPrecision 10 matches the Int32 range: 2147483647, the largest Int32, has 10
			// digits. All twelve UserInt columns use it.
			col = new esColumnMetadata("UserInt1", 25, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName	= "UserInt1";
			col.NumericPrecision	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);

			col = new esColumnMetadata("UserInt2", 26, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName	= "UserInt2";
			col.NumericPrecision	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserInt3", 27, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName	= "UserInt3";
			col.NumericPrecision	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserInt4", 28, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName	= "UserInt4";
			col.NumericPrecision	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserInt5", 29, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName	= "UserInt5";
			col.NumericPrecision	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserInt6", 30, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName	= "UserInt6";
			col.NumericPrecision	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserInt7", 31, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName	= "UserInt7";
			col.NumericPrecision	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserInt8", 32, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName	= "UserInt8";
			col.NumericPrecision	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserInt9", 33, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName	= "UserInt9";
			col.NumericPrecision	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserInt10", 34, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName	= "UserInt10";
			col.NumericPrecision	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserInt11", 35, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName	= "UserInt11";
			col.NumericPrecision	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserInt12", 36, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName	= "UserInt12";
			col.NumericPrecision	= 10;
			col.IsNullable		= true;
			m_columns.Add(col);
		
			// The twelve UserBool columns set neither precision nor length, only nullability, so
			// each value may be true, false or null.
			col = new esColumnMetadata("UserBool1", 37, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName	= "UserBool1";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserBool2", 38, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName	= "UserBool2";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserBool3", 39, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName	= "UserBool3";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserBool4", 40, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName	= "UserBool4";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserBool5", 41, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName	= "UserBool5";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserBool6", 42, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName	= "UserBool6";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserBool7", 43, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName	= "UserBool7";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserBool8", 44, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName	= "UserBool8";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserBool9", 45, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName	= "UserBool9";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserBool10", 46, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName	= "UserBool10";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			col = new esColumnMetadata("UserBool11", 47, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName	= "UserBool11";
			col.IsNullable		= true;
			m_columns.Add(col);
		
			// UserBool12 is the last column, ordinal 48, which makes 49 columns in all (ordinals 0
			// to 48). ColumnNames and PropertyNames below list the same 49 names in the same
			// order.
			col = new esColumnMetadata("UserBool12", 48, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName	= "UserBool12";
			col.IsNullable		= true;
			m_columns.Add(col);
		}
		#endregion
	
		/// <summary>
		/// Returns the singleton. Reading the static field triggers type initialization first, so
		/// all four Register methods have already run and the returned instance already holds its
		/// columns and all four provider maps.
		/// </summary>
		static public ChasesMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Exposes the m_dataID value inherited from esMetadata; this class never assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true for this class, which carries maps for several providers chosen by name
		/// through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

        /// <summary>
        /// Returns the 49-column collection built by the constructor, not a copy.
        /// </summary>
        public esColumnMetadataCollection Columns
        {
            get { return base.m_columns; }
        }
	
		#region ColumnNames
		/// <summary>
		/// String constants equal to the first argument of each esColumnMetadata in the constructor
		/// and to the keys used in AddTypeMap. Renaming a column means changing it in all three
		/// places.
		/// </summary>
		public class ColumnNames
		{ 
            public const string ChaseGUID = "ChaseGUID";
            public const string ChaseName = "ChaseName";
            public const string ChaseStartLocation = "ChaseStartLocation";
            public const string ChaseEndLocation = "ChaseEndLocation";
            public const string ChaseDescription = "ChaseDescription";
            public const string ChaseFillLevel = "ChaseFillLevel";
            public const string ChaseType = "ChaseType";
            public const string ChaseCapacity = "ChaseCapacity";
            public const string CircuitID = "CircuitID";
            public const string ChaseLength = "ChaseLength";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string User5 = "User5";
            public const string User6 = "User6";
            public const string User7 = "User7";
            public const string User8 = "User8";
            public const string User9 = "User9";
            public const string User10 = "User10";
            public const string User11 = "User11";
            public const string User12 = "User12";
            public const string UserInt1 = "UserInt1";
            public const string UserInt2 = "UserInt2";
            public const string UserInt3 = "UserInt3";
            public const string UserInt4 = "UserInt4";
            public const string UserInt5 = "UserInt5";
            public const string UserInt6 = "UserInt6";
            public const string UserInt7 = "UserInt7";
            public const string UserInt8 = "UserInt8";
            public const string UserInt9 = "UserInt9";
            public const string UserInt10 = "UserInt10";
            public const string UserInt11 = "UserInt11";
            public const string UserInt12 = "UserInt12";
            public const string UserBool1 = "UserBool1";
            public const string UserBool2 = "UserBool2";
            public const string UserBool3 = "UserBool3";
            public const string UserBool4 = "UserBool4";
            public const string UserBool5 = "UserBool5";
            public const string UserBool6 = "UserBool6";
            public const string UserBool7 = "UserBool7";
            public const string UserBool8 = "UserBool8";
            public const string UserBool9 = "UserBool9";
            public const string UserBool10 = "UserBool10";
            public const string UserBool11 = "UserBool11";
            public const string UserBool12 = "UserBool12";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// String constants equal to each column's PropertyName. In this table every property name
		/// is identical to its column name, so these match ColumnNames one for one.
		/// </summary>
		public class PropertyNames
		{
            public const string ChaseGUID = "ChaseGUID";
            public const string ChaseName = "ChaseName";
            public const string ChaseStartLocation = "ChaseStartLocation";
            public const string ChaseEndLocation = "ChaseEndLocation";
            public const string ChaseDescription = "ChaseDescription";
            public const string ChaseFillLevel = "ChaseFillLevel";
            public const string ChaseType = "ChaseType";
            public const string ChaseCapacity = "ChaseCapacity";
            public const string CircuitID = "CircuitID";
            public const string ChaseLength = "ChaseLength";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string User5 = "User5";
            public const string User6 = "User6";
            public const string User7 = "User7";
            public const string User8 = "User8";
            public const string User9 = "User9";
            public const string User10 = "User10";
            public const string User11 = "User11";
            public const string User12 = "User12";
            public const string UserInt1 = "UserInt1";
            public const string UserInt2 = "UserInt2";
            public const string UserInt3 = "UserInt3";
            public const string UserInt4 = "UserInt4";
            public const string UserInt5 = "UserInt5";
            public const string UserInt6 = "UserInt6";
            public const string UserInt7 = "UserInt7";
            public const string UserInt8 = "UserInt8";
            public const string UserInt9 = "UserInt9";
            public const string UserInt10 = "UserInt10";
            public const string UserInt11 = "UserInt11";
            public const string UserInt12 = "UserInt12";
            public const string UserBool1 = "UserBool1";
            public const string UserBool2 = "UserBool2";
            public const string UserBool3 = "UserBool3";
            public const string UserBool4 = "UserBool4";
            public const string UserBool5 = "UserBool5";
            public const string UserBool6 = "UserBool6";
            public const string UserBool7 = "UserBool7";
            public const string UserBool8 = "UserBool8";
            public const string UserBool9 = "UserBool9";
            public const string UserBool10 = "UserBool10";
            public const string UserBool11 = "UserBool11";
            public const string UserBool12 = "UserBool12";
		}
		#endregion
		
		/// <summary>
		/// Looks up the delegate registered for mapName and invokes it. The delegate returns the
		/// map cached during type initialization, so this call does not rebuild anything. Valid
		/// names are exactly "esDefault", "SQLITE", "VISTADB" and "SQLAZURE".
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, for example "MySql", and ArgumentNullException for a null name. So
			// mapName must be one of the four registered names.
			MapToMeta mapMethod = mapDelegates[mapName];

			// The else branch returns null only if a null delegate was stored under the name. The
			// Register methods shown always store a constructed delegate.
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region esDefault
        /// <summary>
        /// Called once from the _esDefault initializer. The lock on the type object serializes
        /// registration. Dictionary.Add throws ArgumentException if "esDefault" is already present,
        /// so this method must not be called a second time.
        /// </summary>
        private static int RegisterDelegateesDefault()
        {
			// This is only executed once per the life of the application
			lock (typeof(ChasesMetadata))
			{
                // Creates the shared dictionary if no earlier Register method has done so. In the
                // current field order this branch is taken here, because esDefault registers
                // first.
                if (ChasesMetadata.mapDelegates == null)
                {
                    ChasesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
                }

                // Creates the singleton through the protected constructor, which fills in the 49
                // columns before any provider map is built.
                if (ChasesMetadata.meta == null)
                {
                    ChasesMetadata.meta = new ChasesMetadata();
                }

                // Binds the delegate to the singleton instance (the static meta), so every later
                // call stores and reads maps in that object's m_providerMetadataMaps.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                // Calls the delegate immediately so the esDefault map is built and cached during
                // type initialization, not on first lookup. The returned map is discarded here.
                mapMethod("esDefault");
	        }
            // The returned 0 is only stored in _esDefault and is never read.
            return 0;
		}

		/// <summary>
		/// Builds the esDefault map on the first call and returns the cached one afterwards. The
		/// check uses mapName, but the store and the return use the fixed key "esDefault". These
		/// agree only because the delegate is registered and invoked under that same name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // On a second call with "esDefault" this branch is skipped and the same object is
            // returned, so the map is built once per singleton.
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local meta shadows the static singleton field of the same name. Inside this
                // block, meta refers to the new provider map, not to the ChasesMetadata instance.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			
                // Each AddTypeMap pairs a column name from the constructor with a database type
                // name and a .NET type name. Here the database types are SQL Server names such as
                // uniqueidentifier, nvarchar, bigint, datetime, int and bit.
                meta.AddTypeMap("ChaseGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
                meta.AddTypeMap("ChaseName", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseStartLocation", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseEndLocation", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseDescription", new esTypeMap("nvarchar", "System.String"));			
                // nchar is the fixed-length Unicode type, consistent with the 10-character limit
                // on ChaseFillLevel in the column metadata.
                meta.AddTypeMap("ChaseFillLevel", new esTypeMap("nchar", "System.String"));			
                meta.AddTypeMap("ChaseType", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseCapacity", new esTypeMap("bigint", "System.Int64"));			
                meta.AddTypeMap("CircuitID", new esTypeMap("uniqueidentifier", "System.Guid"));			
                meta.AddTypeMap("ChaseLength", new esTypeMap("bigint", "System.Int64"));			
                meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
                meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User10", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User11", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User12", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("UserInt1", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt2", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt3", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt4", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt5", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt6", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt7", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt8", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt9", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt10", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt11", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt12", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserBool1", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool2", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool3", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool4", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool5", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool6", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool7", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool8", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool9", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool10", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool11", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool12", new esTypeMap("bit", "System.Boolean"));			
				
				
				
				// Both the Source and the Destination of this map name the table "Chases".
				meta.Source = "Chases";
				meta.Destination = "Chases";
				
				// Names of the stored procedures for insert, update, delete, load all and load by
				// primary key. All four provider maps use the same five names.
				meta.spInsert = "proc_ChasesInsert";				
				meta.spUpdate = "proc_ChasesUpdate";		
				meta.spDelete = "proc_ChasesDelete";
				meta.spLoadAll = "proc_ChasesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ChasesLoadByPrimaryKey";
				
				// Caches the map under the literal key that the return statement below reads back.
				this.m_providerMetadataMaps["esDefault"] = meta;
            }

            // Returns the cached map, whether it was built in this call or earlier.
            return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region SQLITE
        /// <summary>
        /// Same pattern as RegisterDelegateesDefault for the "SQLITE" name. At this point the
        /// dictionary and singleton already exist, so only the delegate is added and invoked.
        /// Calling this method again would throw on the duplicate key.
        /// </summary>
        private static int RegisterDelegateSQLITE()
        {
			// This is only executed once per the life of the application
			lock (typeof(ChasesMetadata))
			{
                if (ChasesMetadata.mapDelegates == null)
                {
                    ChasesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
                }

                if (ChasesMetadata.meta == null)
                {
                    ChasesMetadata.meta = new ChasesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
                // Stores the delegate under "SQLITE", the name GetProviderMetadata must be given
                // to reach SQLITE below.
                mapDelegates.Add("SQLITE", mapMethod);
                mapMethod("SQLITE");
	        }
            return 0;
		}

		/// <summary>
		/// Builds and caches the "SQLITE" map on first call and returns the cached map afterwards.
		/// As in esDefault, a local named meta shadows the static singleton.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			
                // The SQLite map names the Guid columns with the type "guid" and uses char and
                // integer where the SQL Server maps use nchar and bigint.
                meta.AddTypeMap("ChaseGUID", new esTypeMap("guid", "System.Guid"));			
                meta.AddTypeMap("ChaseName", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseStartLocation", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseEndLocation", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseDescription", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseFillLevel", new esTypeMap("char", "System.String"));			
                meta.AddTypeMap("ChaseType", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseCapacity", new esTypeMap("integer", "System.Int32"));			
                meta.AddTypeMap("CircuitID", new esTypeMap("guid", "System.Guid"));			
                meta.AddTypeMap("ChaseLength", new esTypeMap("integer", "System.Int32"));			
                meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				
				
				meta.Source = "Chases";
				meta.Destination = "Chases";
				
				meta.spInsert = "proc_ChasesInsert";				
				meta.spUpdate = "proc_ChasesUpdate";		
				meta.spDelete = "proc_ChasesDelete";
				meta.spLoadAll = "proc_ChasesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ChasesLoadByPrimaryKey";
				
				// Cached under the fixed "SQLITE" key, which matches the name the delegate is
				// registered and called with.
				this.m_providerMetadataMaps["SQLITE"] = meta;
            }

            return this.m_providerMetadataMaps["SQLITE"];;
		}
		#endregion

		#region VISTADB
        /// <summary>
        /// Registers and immediately builds the "VISTADB" map on the shared singleton. Like the
        /// other Register methods, it is reached only through the _VISTADB field initializer.
        /// </summary>
        private static int RegisterDelegateVISTADB()
        {
			// This is only executed once per the life of the application
			lock (typeof(ChasesMetadata))
			{
                if (ChasesMetadata.mapDelegates == null)
                {
                    ChasesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
                }

                if (ChasesMetadata.meta == null)
                {
                    ChasesMetadata.meta = new ChasesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
                // A second Add with "VISTADB" would throw, so this key must stay unique among the
                // four Register methods.
                mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
	        }
            return 0;
		}

		/// <summary>
		/// Builds and caches the "VISTADB" map. Its column set matches esDefault; only the spelling
		/// of the database type names differs.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			
                // This provider's type names are written in Pascal case (UniqueIdentifier,
                // NVarChar, NChar, BigInt, DateTime, Int, Bit), where the esDefault and SQLAZURE
                // maps use lower case.
                meta.AddTypeMap("ChaseGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
                meta.AddTypeMap("ChaseName", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("ChaseStartLocation", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("ChaseEndLocation", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("ChaseDescription", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("ChaseFillLevel", new esTypeMap("NChar", "System.String"));			
                meta.AddTypeMap("ChaseType", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("ChaseCapacity", new esTypeMap("BigInt", "System.Int64"));			
                meta.AddTypeMap("CircuitID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
                meta.AddTypeMap("ChaseLength", new esTypeMap("BigInt", "System.Int64"));			
                meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
                meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
                meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
                meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("User4", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("User5", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("User6", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("User7", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("User8", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("User9", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("User10", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("User11", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("User12", new esTypeMap("NVarChar", "System.String"));			
                meta.AddTypeMap("UserInt1", new esTypeMap("Int", "System.Int32"));			
                meta.AddTypeMap("UserInt2", new esTypeMap("Int", "System.Int32"));			
                meta.AddTypeMap("UserInt3", new esTypeMap("Int", "System.Int32"));			
                meta.AddTypeMap("UserInt4", new esTypeMap("Int", "System.Int32"));			
                meta.AddTypeMap("UserInt5", new esTypeMap("Int", "System.Int32"));			
                meta.AddTypeMap("UserInt6", new esTypeMap("Int", "System.Int32"));			
                meta.AddTypeMap("UserInt7", new esTypeMap("Int", "System.Int32"));			
                meta.AddTypeMap("UserInt8", new esTypeMap("Int", "System.Int32"));			
                meta.AddTypeMap("UserInt9", new esTypeMap("Int", "System.Int32"));			
                meta.AddTypeMap("UserInt10", new esTypeMap("Int", "System.Int32"));			
                meta.AddTypeMap("UserInt11", new esTypeMap("Int", "System.Int32"));			
                meta.AddTypeMap("UserInt12", new esTypeMap("Int", "System.Int32"));			
                meta.AddTypeMap("UserBool1", new esTypeMap("Bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool2", new esTypeMap("Bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool3", new esTypeMap("Bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool4", new esTypeMap("Bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool5", new esTypeMap("Bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool6", new esTypeMap("Bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool7", new esTypeMap("Bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool8", new esTypeMap("Bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool9", new esTypeMap("Bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool10", new esTypeMap("Bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool11", new esTypeMap("Bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool12", new esTypeMap("Bit", "System.Boolean"));			
				
				
				meta.Source = "Chases";
				meta.Destination = "Chases";
				
				meta.spInsert = "proc_ChasesInsert";				
				meta.spUpdate = "proc_ChasesUpdate";		
				meta.spDelete = "proc_ChasesDelete";
				meta.spLoadAll = "proc_ChasesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ChasesLoadByPrimaryKey";
				
				// Cached under "VISTADB", matching the registration key, so
				// GetProviderMetadata("VISTADB") returns this same object on every call.
				this.m_providerMetadataMaps["VISTADB"] = meta;
            }

            return this.m_providerMetadataMaps["VISTADB"];;
		}
		#endregion

		#region SQLAZURE
        /// <summary>
        /// Last registration during type initialization. It adds the "SQLAZURE" delegate and builds
        /// its map.
        /// </summary>
        private static int RegisterDelegateSQLAZURE()
        {
			// This is only executed once per the life of the application
			lock (typeof(ChasesMetadata))
			{
                if (ChasesMetadata.mapDelegates == null)
                {
                    ChasesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
                }

                if (ChasesMetadata.meta == null)
                {
                    ChasesMetadata.meta = new ChasesMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
                // After this Add the dictionary holds all four provider names. Any other name
                // passed to GetProviderMetadata fails in the indexer.
                mapDelegates.Add("SQLAZURE", mapMethod);
                mapMethod("SQLAZURE");
	        }
            return 0;
		}

		/// <summary>
		/// Builds and caches the "SQLAZURE" map. Its type names, column coverage, table and
		/// procedure names are the same as in esDefault, but it is a separate object cached under
		/// its own key.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();			
                // Same SQL Server type names as the esDefault map, for example uniqueidentifier
                // for the three Guid columns and bigint for ChaseCapacity and ChaseLength.
                meta.AddTypeMap("ChaseGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
                meta.AddTypeMap("ChaseName", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseStartLocation", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseEndLocation", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseDescription", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseFillLevel", new esTypeMap("nchar", "System.String"));			
                meta.AddTypeMap("ChaseType", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("ChaseCapacity", new esTypeMap("bigint", "System.Int64"));			
                meta.AddTypeMap("CircuitID", new esTypeMap("uniqueidentifier", "System.Guid"));			
                meta.AddTypeMap("ChaseLength", new esTypeMap("bigint", "System.Int64"));			
                meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
                meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
                meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User10", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User11", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("User12", new esTypeMap("nvarchar", "System.String"));			
                meta.AddTypeMap("UserInt1", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt2", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt3", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt4", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt5", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt6", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt7", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt8", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt9", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt10", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt11", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserInt12", new esTypeMap("int", "System.Int32"));			
                meta.AddTypeMap("UserBool1", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool2", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool3", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool4", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool5", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool6", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool7", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool8", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool9", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool10", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool11", new esTypeMap("bit", "System.Boolean"));			
                meta.AddTypeMap("UserBool12", new esTypeMap("bit", "System.Boolean"));			
				
				
				meta.Source = "Chases";
				meta.Destination = "Chases";
				
				meta.spInsert = "proc_ChasesInsert";				
				meta.spUpdate = "proc_ChasesUpdate";		
				meta.spDelete = "proc_ChasesDelete";
				meta.spLoadAll = "proc_ChasesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ChasesLoadByPrimaryKey";
				
				// Cached under the fixed "SQLAZURE" key, which the return statement below reads
				// back.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
            }

            // Returns the cached SQLAZURE map built either in this call or during registration.
            return this.m_providerMetadataMaps["SQLAZURE"];;
		}
		#endregion
		
	}
}
