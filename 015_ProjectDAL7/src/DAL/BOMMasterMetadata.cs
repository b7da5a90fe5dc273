/*
 * Describes one database table to the EntitySpaces runtime: a fixed list of 43 column descriptions
 * plus, for each data provider, a map from every column to that provider's native type, the table
 * name and the stored procedure names. Static field initializers at the end of the class run four
 * registration methods in order. The first creates the shared delegate dictionary and the single
 * metadata instance; each then adds a named delegate bound to that instance and calls it once, so
 * its provider map is built and cached up front. GetProviderMetadata later finds a provider name
 * in that dictionary and calls the delegate, which returns the cached map, while Meta hands out
 * the single instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Marked Serializable so instances can pass through .NET serialization. The constructor is
	/// protected, and within this class the only construction happens in the registration methods
	/// behind a null check, so one shared instance carries all the column and provider metadata.
	/// </summary>
	[Serializable]
	public class BOMMasterMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance stays null until the first registration method runs during type
		/// initialization. All four provider delegates are bound to this object, so every provider
		/// map ends up cached on it.
		/// </summary>
		private static BOMMasterMetadata meta;

		/// <summary>
		/// Maps a provider name to its delegate for GetProviderMetadata, keyed by the exact strings
		/// "esDefault", "SQLITE", "VISTADB" and "SQLAZURE". It has no initializer, so the first
		/// registration method creates it. The default comparer is case-sensitive, so a name such
		/// as "sqlite" is not found.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Builds the column list once for the shared instance: 43 columns whose ordinals run from
		/// 0 to 42 in the order they are added. Each column gets a database name, a CLR type, an
		/// esSystemType and a property name, plus length, precision, nullability or key flags where
		/// they apply. A column change here has matching entries in ColumnNames, PropertyNames and
		/// the provider type maps further down.
		/// </summary>
		protected BOMMasterMetadata()
		{
			// Each instance gets its own collection, and the Add calls below fill it in ordinal
			// order.
			m_columns = new esColumnMetadataCollection();

			// A single variable is reused for every column. Each Add stores the current object,
			// and the next new replaces only the local reference, so columns already added are
			// unaffected.
			esColumnMetadata col;

		    // BOMFileName leaves IsNullable unset and allows at most 50 characters. Together with
		    // the key column, it is one of only two columns not flagged nullable.
		    col = new esColumnMetadata("BOMFileName", 0, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.BOMFileName;
			col.CharacterMaxLength = 50;
		    m_columns.Add(col);			

		    // BOMDate, CreatedOn and ModifiedOn are nullable DateTime columns with no length or
		    // precision set.
		    col = new esColumnMetadata("BOMDate", 1, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = PropertyNames.BOMDate;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("BOMDescription", 2, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.BOMDescription;
			col.CharacterMaxLength = 255;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("CreatedOn", 3, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = PropertyNames.CreatedOn;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("ModifiedOn", 4, typeof(System.DateTime), esSystemType.DateTime);
			col.PropertyName = PropertyNames.ModifiedOn;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("RepGUID", 5, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = PropertyNames.RepGUID;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    // BomMasterGUID is the sole primary key column and is not marked nullable. HasDefault
		    // with the text (newid()) describes a database default that uses the SQL Server
		    // function for generating a new GUID.
		    col = new esColumnMetadata("BomMasterGUID", 6, typeof(System.Guid), esSystemType.Guid);
			col.PropertyName = PropertyNames.BomMasterGUID;
			col.IsInPrimaryKey = true;
			col.HasDefault = true;
			col.Default = @"(newid())";
		    m_columns.Add(col);			

		    // User1 through User12 are nullable strings, each capped at 50 characters in this
		    // list. Only the provider maps below tell the first four apart from the rest.
		    col = new esColumnMetadata("User1", 7, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.User1;
			col.CharacterMaxLength = 50;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("User2", 8, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.User2;
			col.CharacterMaxLength = 50;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("User3", 9, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.User3;
			col.CharacterMaxLength = 50;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("User4", 10, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.User4;
			col.CharacterMaxLength = 50;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("User5", 11, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.User5;
			col.CharacterMaxLength = 50;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("User6", 12, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.User6;
			col.CharacterMaxLength = 50;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("User7", 13, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.User7;
			col.CharacterMaxLength = 50;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("User8", 14, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.User8;
			col.CharacterMaxLength = 50;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("User9", 15, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.User9;
			col.CharacterMaxLength = 50;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("User10", 16, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.User10;
			col.CharacterMaxLength = 50;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("User11", 17, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.User11;
			col.CharacterMaxLength = 50;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("User12", 18, typeof(System.String), esSystemType.String);
			col.PropertyName = PropertyNames.User12;
			col.CharacterMaxLength = 50;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    // UserInt1 through UserInt12 are nullable Int32 columns with NumericPrecision 10. That
		    // is the number of decimal digits a 32-bit int can hold, with 2147483647 as the
		    // largest value.
		    col = new esColumnMetadata("UserInt1", 19, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.UserInt1;
			col.NumericPrecision = 10;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserInt2", 20, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.UserInt2;
			col.NumericPrecision = 10;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserInt3", 21, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.UserInt3;
			col.NumericPrecision = 10;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserInt4", 22, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.UserInt4;
			col.NumericPrecision = 10;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserInt5", 23, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.UserInt5;
			col.NumericPrecision = 10;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserInt6", 24, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.UserInt6;
			col.NumericPrecision = 10;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserInt7", 25, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.UserInt7;
			col.NumericPrecision = 10;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserInt8", 26, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.UserInt8;
			col.NumericPrecision = 10;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserInt9", 27, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.UserInt9;
			col.NumericPrecision = 10;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserInt10", 28, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.UserInt10;
			col.NumericPrecision = 10;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserInt11", 29, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.UserInt11;
			col.NumericPrecision = 10;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserInt12", 30, typeof(System.Int32), esSystemType.Int32);
			col.PropertyName = PropertyNames.UserInt12;
			col.NumericPrecision = 10;
		    col.IsNullable = true;
		    m_columns.Add(col);			

		    // UserBool1 through UserBool12 are nullable Boolean columns with no length or
		    // precision. The last one takes ordinal 42, which brings the list to 43 columns.
		    col = new esColumnMetadata("UserBool1", 31, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = PropertyNames.UserBool1;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserBool2", 32, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = PropertyNames.UserBool2;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserBool3", 33, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = PropertyNames.UserBool3;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserBool4", 34, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = PropertyNames.UserBool4;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserBool5", 35, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = PropertyNames.UserBool5;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserBool6", 36, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = PropertyNames.UserBool6;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserBool7", 37, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = PropertyNames.UserBool7;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserBool8", 38, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = PropertyNames.UserBool8;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserBool9", 39, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = PropertyNames.UserBool9;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserBool10", 40, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = PropertyNames.UserBool10;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserBool11", 41, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = PropertyNames.UserBool11;
			col.IsNullable = true;
		    m_columns.Add(col);			

		    col = new esColumnMetadata("UserBool12", 42, typeof(System.Boolean), esSystemType.Boolean);
			col.PropertyName = PropertyNames.UserBool12;
			col.IsNullable = true;
		    m_columns.Add(col);			
		}

		/// <summary>
		/// Returns the shared instance. Reading a static field means the type's static
		/// initializers, including the four registrations at the end of the class, have already
		/// run, so callers get the fully registered instance rather than null.
		/// </summary>
		static public BOMMasterMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Exposes the identifier held in the base class field; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always returns true, marking this metadata as carrying several provider maps, which
		/// GetProviderMetadata selects by name.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

	    /// <summary>
	    /// Returns the collection the constructor filled. Every caller receives the same collection
	    /// object held by the shared instance.
	    /// </summary>
	    public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names. Each constant equals the first argument passed to
		/// esColumnMetadata for that column in the constructor.
		/// </summary>
		public class ColumnNames
		{ 
            public const string BOMFileName = "BOMFileName";
            public const string BOMDate = "BOMDate";
            public const string BOMDescription = "BOMDescription";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string BomMasterGUID = "BomMasterGUID";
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
		/// Entity property names, each assigned to a column's PropertyName in the constructor.
		/// Every value currently matches its ColumnNames counterpart, but the two classes are
		/// separate, so editing one leaves the other unchanged.
		/// </summary>
		public class PropertyNames
		{ 
            public const string BOMFileName = "BOMFileName";
            public const string BOMDate = "BOMDate";
            public const string BOMDescription = "BOMDescription";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string RepGUID = "RepGUID";
            public const string BomMasterGUID = "BomMasterGUID";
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
		/// Finds the delegate registered under mapName and invokes it with that same name,
		/// returning the provider map cached during registration. For example,
		/// GetProviderMetadata("VISTADB") finds the delegate bound to the shared instance's VISTADB
		/// method. That method's ContainsKey check then finds the map built at type initialization,
		/// so the map with "NVarChar" and "UniqueIdentifier" type names comes back without being
		/// rebuilt.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered and ArgumentNullException for a null name. Only the four registered names
			// therefore reach the call below.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

	    #region MAP esDefault
	    
		/// <summary>
		/// Registers the esDefault map. It runs once, from the initializer of _esDefault, and the 0
		/// it returns is stored in that field and read nowhere in this class.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locking on the type object serializes the four registration methods. The null checks
			// and the creation of the dictionary and the shared instance therefore cannot
			// interleave between threads.
			lock (typeof(BOMMasterMetadata))
			{
	            // This is the first registration to run, so it creates the dictionary here; the
	            // later three find it already set.
	            if (mapDelegates == null)
	            {
	                mapDelegates = new Dictionary<string, MapToMeta>();
	            }
	            
	            // Creating the shared instance runs the constructor, so all 43 columns exist
	            // before any provider map is built.
	            if (BOMMasterMetadata.meta == null)
	            {
	                BOMMasterMetadata.meta = new BOMMasterMetadata();
	            }	            
	
				// The delegate is bound to the shared instance's method. Whoever invokes it, the
				// resulting map is stored in that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so each provider
				// name can be registered only once per type load.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate now builds and caches the esDefault map during type
				// initialization, so the first GetProviderMetadata call finds it ready.
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the SQL Server style map on the first call and caches it under "esDefault"; later
		/// calls return the cached object. Inside this method, the local named meta hides the
		/// static field of the same name, so each meta below refers to the new provider map and not
		/// to the shared instance.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // The check uses the mapName argument, while the store and the return use the literal
            // "esDefault". The two agree because both registration and GetProviderMetadata pass
            // "esDefault".
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// Each type map pairs a column name with a native database type name and a CLR
				// type name. The column names match ColumnNames, and one entry per column covers
				// all 43.
				meta.AddTypeMap("BOMFileName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("BOMDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("BOMDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("BomMasterGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				// User1 through User4 map to nchar, a fixed-length type, while User5 through
				// User12 below map to nvarchar. The column list gives all twelve the same
				// 50-character limit.
				meta.AddTypeMap("User1", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User10", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User11", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User12", new esTypeMap("nvarchar", "System.String"));
				// All twelve UserInt columns map to int, matching the Int32 and precision-10
				// entries in the column list.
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
				
			
				
				// Source and Destination both name the BOMMaster table, so reads and writes
				// through this map target the same table.
				meta.Source = "BOMMaster";
				meta.Destination = "BOMMaster";
				
				// Names the stored procedures for insert, update, delete, load-all and load-by-key
				// on this table. Every provider map in this class sets the same five names.
				meta.spInsert = "proc_BOMMasterInsert";				
				meta.spUpdate = "proc_BOMMasterUpdate";		
				meta.spDelete = "proc_BOMMasterDelete";
				meta.spLoadAll = "proc_BOMMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMMasterLoadByPrimaryKey";
	
				// Stored on the shared instance, so this block runs at most once per map name, and
				// the return below reads from that cache.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

            return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

        
        #region MAP _SQLITE
        
		/// <summary>
		/// Registers the SQLITE map second. The dictionary and the shared instance already exist
		/// from the esDefault registration, so both null checks are skipped, and Add followed by
		/// the immediate call caches the SQLite map.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(BOMMasterMetadata))
			{
	            if (mapDelegates == null)
	            {
	                mapDelegates = new Dictionary<string, MapToMeta>();
	            }
	            
	            if (BOMMasterMetadata.meta == null)
	            {
	                BOMMasterMetadata.meta = new BOMMasterMetadata();
	            }	            
	
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the SQLite map once and caches it under "SQLITE". As in esDefault, the local meta
		/// hides the static field.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				// This map has type entries for only the seven fixed columns, BOMFileName through
				// BomMasterGUID. None of the User, UserInt or UserBool columns has an entry here,
				// whereas the other three maps cover all 43.
				meta.AddTypeMap("BOMFileName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("BOMDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("BOMDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				// Both Guid columns use the native type name guid here, where the SQL Server style
				// maps use uniqueidentifier.
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("BomMasterGUID", new esTypeMap("guid", "System.Guid"));			
				
			
				
				// The table name and procedure names are identical to those in the esDefault map.
				meta.Source = "BOMMaster";
				meta.Destination = "BOMMaster";
				
				meta.spInsert = "proc_BOMMasterInsert";				
				meta.spUpdate = "proc_BOMMasterUpdate";		
				meta.spDelete = "proc_BOMMasterDelete";
				meta.spLoadAll = "proc_BOMMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMMasterLoadByPrimaryKey";
	
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

            return this.m_providerMetadataMaps["SQLITE"];
		}
		
		#endregion
		
		#region MAP _VISTADB
		
		/// <summary>
		/// Registers the VISTADB map third in the same way: add the named delegate, then call it
		/// once to build and cache the map.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(BOMMasterMetadata))
			{
	            if (mapDelegates == null)
	            {
	                mapDelegates = new Dictionary<string, MapToMeta>();
	            }
	            
	            if (BOMMasterMetadata.meta == null)
	            {
	                BOMMasterMetadata.meta = new BOMMasterMetadata();
	            }	            
	
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the VistaDB map once and caches it under "VISTADB". It covers all 43 columns with
		/// the same types as esDefault, written with capitals, such as NVarChar, NChar,
		/// UniqueIdentifier, Int and Bit.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("BOMFileName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("BOMDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("BOMDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("BomMasterGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				// As in esDefault, User1 through User4 map to the fixed-length NChar type and
				// User5 through User12 to NVarChar.
				meta.AddTypeMap("User1", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("NChar", "System.String"));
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
				
			
				
				// Same table and the same five procedure names as the other maps.
				meta.Source = "BOMMaster";
				meta.Destination = "BOMMaster";
				
				meta.spInsert = "proc_BOMMasterInsert";				
				meta.spUpdate = "proc_BOMMasterUpdate";		
				meta.spDelete = "proc_BOMMasterDelete";
				meta.spLoadAll = "proc_BOMMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMMasterLoadByPrimaryKey";
	
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

            return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion

        #region MAP _SQLAZURE
        
		/// <summary>
		/// Registers the SQLAZURE map last. Once it returns, the dictionary holds four delegates
		/// and the shared instance caches four provider maps.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(BOMMasterMetadata))
			{
	            if (mapDelegates == null)
	            {
	                mapDelegates = new Dictionary<string, MapToMeta>();
	            }
	            
	            if (BOMMasterMetadata.meta == null)
	            {
	                BOMMasterMetadata.meta = new BOMMasterMetadata();
	            }	            
	
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the SQL Azure map once and caches it under "SQLAZURE". Its entries match
		/// esDefault line for line, lowercase type names included, with User1 through User4 again
		/// mapped to nchar.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("BOMFileName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("BOMDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("BOMDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("BomMasterGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("User1", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nchar", "System.String"));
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
				
			
				
				// Same table and procedure names as the esDefault map.
				meta.Source = "BOMMaster";
				meta.Destination = "BOMMaster";
				
				meta.spInsert = "proc_BOMMasterInsert";				
				meta.spUpdate = "proc_BOMMasterUpdate";		
				meta.spDelete = "proc_BOMMasterDelete";
				meta.spLoadAll = "proc_BOMMasterLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMMasterLoadByPrimaryKey";
	
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

            return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		#endregion
		
		/// <summary>
		/// These four int fields hold only the 0 each registration returns; their initializers are
		/// what run the registrations. Static field initializers run in textual order, so the
		/// esDefault registration goes first and creates the shared dictionary and instance.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// The second registration reuses the dictionary and instance created by the line above.
		/// </summary>
		private static int _SQLITE = RegisterDelegateSQLITE();
		/// <summary>
		/// The third registration adds the VISTADB delegate and its cached map.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		/// <summary>
		/// The last registration; after it, Meta and GetProviderMetadata see all four provider
		/// maps.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
}
