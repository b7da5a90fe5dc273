/*
 * Describes one database table to the EntitySpaces framework: each column's ordinal, CLR type,
 * nullability, key and default flags, and, for each of four provider map names, the database type
 * names, table name and stored procedure names. The four static int fields at the end run in
 * textual order when the type initializes. Each creates the shared delegate dictionary and the
 * single metadata instance if they are still null, registers a delegate under its map name and
 * calls it once, so the provider map is built and cached eagerly. Callers then use Meta() for the
 * instance and GetProviderMetadata with a map name for the cached provider entry.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Marked serializable so instances can go through .NET serialization; the static registry
	/// fields are not part of an instance's serialized state.
	/// </summary>
	[Serializable]
	public class BOMDetailMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance handed out by Meta(); it has no initializer and is created by
		/// whichever registration method runs first, inside the type lock.
		/// </summary>
		static private BOMDetailMetadata meta;
		/// <summary>
		/// Map name to delegate that builds or fetches the provider metadata for that name; filled
		/// by the four RegisterDelegate methods, one key each, and read by GetProviderMetadata.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#region Constructor

		/// <summary>
		/// Protected, so within the shown code the only instance is the one the registration
		/// methods create, which keeps the column collection built once and shared through Meta().
		/// </summary>
		protected BOMDetailMetadata()
		{
			// Fills the inherited column collection in ordinal order 0 to 51, one entry per
			// ColumnNames constant; the ordinal passed to each esColumnMetadata matches its
			// position in this sequence, so inserting a column means renumbering all later ones.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Primary key column; IsNullable is not set on it, and the default expression lets the
			// database supply the value when a row is inserted without one.
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.BomDetailGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "BomDetailGUID";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			// newid() is the SQL Server function that returns a new uniqueidentifier, so the key
			// can be generated server-side.
			c.Default = @"(newid())";
			m_columns.Add(c);

			// FileName is the only string column here whose IsNullable is not set, unlike every
			// other string column, which sets it true.
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.FileName, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "FileName";
			// Every string column in this table carries a maximum length of 50 characters.
			c.CharacterMaxLength = 50;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.BOMClass, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "BOMClass";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Manufacturer, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "Manufacturer";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Item, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "Item";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// NumericPrecision 10 matches the digit count of a 32-bit int: the largest value,
			// 2,147,483,647, has ten digits; every Int32 column below uses the same value.
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Qty, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "Qty";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Vendor1, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "Vendor1";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Vendor2, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "Vendor2";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// Single columns carry precision 7, the number of significant decimal digits a 32-bit
			// float holds; for example 1234.567 fits, while 12345.678 would round in the last
			// place.
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Cost1, 8, typeof(System.Single), esSystemType.Single);
			c.PropertyName = "Cost1";
			c.NumericPrecision = 7;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Cost2, 9, typeof(System.Single), esSystemType.Single);
			c.PropertyName = "Cost2";
			c.NumericPrecision = 7;
			c.IsNullable = true;
			m_columns.Add(c);

			// Ext1 and Ext2 are flagged IsComputed, marking their values as produced by the
			// database rather than supplied by the entity; they are the only two columns with this
			// flag.
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Ext1, 10, typeof(System.Single), esSystemType.Single);
			c.PropertyName = "Ext1";
			c.NumericPrecision = 7;
			c.IsNullable = true;
			c.IsComputed = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Ext2, 11, typeof(System.Single), esSystemType.Single);
			c.PropertyName = "Ext2";
			c.NumericPrecision = 7;
			c.IsNullable = true;
			c.IsComputed = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.Status, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "Status";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User1, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "User1";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User2, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "User2";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User3, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = "User3";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User4, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = "User4";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// DateTime and Guid columns set only the property name and nullability, as they take
			// no length or precision.
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.CreatedOn, 17, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.ModifiedOn, 18, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			m_columns.Add(c);

			// A second Guid column, nullable and not part of the key, unlike BomDetailGUID.
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.RepGUID, 19, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User5, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = "User5";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User6, 21, typeof(System.String), esSystemType.String);
			c.PropertyName = "User6";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User7, 22, typeof(System.String), esSystemType.String);
			c.PropertyName = "User7";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User8, 23, typeof(System.String), esSystemType.String);
			c.PropertyName = "User8";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User9, 24, typeof(System.String), esSystemType.String);
			c.PropertyName = "User9";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User10, 25, typeof(System.String), esSystemType.String);
			c.PropertyName = "User10";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User11, 26, typeof(System.String), esSystemType.String);
			c.PropertyName = "User11";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.User12, 27, typeof(System.String), esSystemType.String);
			c.PropertyName = "User12";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserInt1, 28, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt1";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserInt2, 29, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt2";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserInt3, 30, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt3";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserInt4, 31, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt4";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserInt5, 32, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt5";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserInt6, 33, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt6";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserInt7, 34, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt7";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserInt8, 35, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt8";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserInt9, 36, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt9";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserInt10, 37, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt10";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserInt11, 38, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt11";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserInt12, 39, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt12";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// The twelve Boolean columns occupy ordinals 40 to 51 and set only the property name
			// and nullability.
			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserBool1, 40, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool1";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserBool2, 41, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool2";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserBool3, 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool3";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserBool4, 43, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool4";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserBool5, 44, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool5";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserBool6, 45, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool6";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserBool7, 46, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool7";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserBool8, 47, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool8";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserBool9, 48, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool9";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserBool10, 49, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool10";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserBool11, 50, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool11";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(BOMDetailMetadata.ColumnNames.UserBool12, 51, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool12";
			c.IsNullable = true;
			m_columns.Add(c);

		}
		#endregion
		
		/// <summary>
		/// Returns the shared instance; reading the static field causes the static initializers at
		/// the bottom of the class to have run first, so the value is the instance the first
		/// registration created.
		/// </summary>
		static public BOMDetailMetadata Meta()
		{
			return meta;
		}	
		

		/// <summary>
		/// Exposes the identifier held by the base class; this class never assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Hard-wired to true, so the framework treats this metadata as serving several provider
		/// maps, selected by the names registered in mapDelegates.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the same collection the constructor filled, not a copy, so changes made through
		/// it are seen by every user of Meta().
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names, used as the first argument of each esColumnMetadata in the
		/// constructor.
		/// </summary>
		public class ColumnNames
		{ 
			public const string BomDetailGUID = "BomDetailGUID";
			public const string FileName = "FileName";
			public const string BOMClass = "BOMClass";
			public const string Manufacturer = "Manufacturer";
			public const string Item = "Item";
			/// <summary>
			/// Qty is the one entry whose value differs from its PropertyNames counterpart, and
			/// only by letter case.
			/// </summary>
			public const string Qty = "QTY";
			public const string Vendor1 = "Vendor1";
			public const string Vendor2 = "Vendor2";
			public const string Cost1 = "Cost1";
			public const string Cost2 = "Cost2";
			public const string Ext1 = "Ext1";
			public const string Ext2 = "Ext2";
			public const string Status = "Status";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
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
		/// Entity property names; each value equals the PropertyName set on the matching column in
		/// the constructor.
		/// </summary>
		public class PropertyNames
		{
			public const string BomDetailGUID = "BomDetailGUID";
			public const string FileName = "FileName";
			public const string BOMClass = "BOMClass";
			public const string Manufacturer = "Manufacturer";
			public const string Item = "Item";
			public const string Qty = "Qty";
			public const string Vendor1 = "Vendor1";
			public const string Vendor2 = "Vendor2";
			public const string Cost1 = "Cost1";
			public const string Cost2 = "Cost2";
			public const string Ext1 = "Ext1";
			public const string Ext2 = "Ext2";
			public const string Status = "Status";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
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
		/// Returns the provider-specific metadata for a registered map name such as "esDefault",
		/// "SQLITE", "VISTADB" or "SQLAZURE", by calling the delegate stored under that name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch below is reached only if a null delegate is stored
			// under an existing key.
			MapToMeta mapDelegate = mapDelegates[mapName];

			// Each registered delegate checks the per-instance cache first, so repeated calls
			// return the same esProviderSpecificMetadata object instead of rebuilding it.
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}
		
		#region MAP esDefault

		/// <summary>
		/// Runs as the initializer of _esDefault, the first of the four static fields, so on a
		/// normal start it is the one that creates the dictionary and the shared instance.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locks on the Type object so dictionary creation, instance creation and the Add below
			// happen as one step with respect to the other three registration methods.
			lock (typeof(BOMDetailMetadata))
			{
				// Null check rather than an initializer because any of the four registration
				// methods may be the first to run, and each must leave the dictionary ready for
				// the rest.
				if(BOMDetailMetadata.mapDelegates == null)
				{
					BOMDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// Creating the instance here runs the constructor and so builds the column
				// collection once; later registrations see the instance already set and reuse it.
				if (BOMDetailMetadata.meta == null)
				{
					BOMDetailMetadata.meta = new BOMDetailMetadata();
				}
				
				// The delegate is bound to the shared instance, so provider maps it builds are
				// cached in that instance's m_providerMetadataMaps.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException if "esDefault" is already a key, so this
				// registration can succeed only once per map name.
				mapDelegates.Add("esDefault", mapDelegate);
				// Invoked once here and the result discarded, purely to build and cache the
				// provider map during type initialization rather than on first lookup.
				mapDelegate("esDefault");
			}
			// The constant return exists only so the method can serve as an int static field
			// initializer.
			return 0;
		}	   

		/// <summary>
		/// Builds the default provider map on first call and caches it; the type names used here,
		/// such as uniqueidentifier, nvarchar, nchar, real and bit, are SQL Server type names.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The cache test uses the mapName argument, while storing and reading use the literal
			// "esDefault"; both agree because this delegate is registered and called only with
			// "esDefault".
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static singleton field for the rest of the
				// block, so every assignment below goes to the new provider map, not to the shared
				// instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a property name with the database type name and the CLR type
				// name; the keys are the PropertyNames values, so Qty is keyed as "Qty".
				meta.AddTypeMap("BomDetailGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FileName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("BOMClass", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Item", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Qty", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Vendor1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Cost1", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Cost2", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Ext1", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Ext2", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				// User1 to User4 use nchar, the fixed-length string type, while User5 to User12
				// use nvarchar; in SQL Server a fixed-length value is padded with spaces to the
				// column length.
				meta.AddTypeMap("User1", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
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
				
				
				
				// Source and Destination both name the same table, so reads and writes go to
				// BOMDetail.
				meta.Source = "BOMDetail";
				meta.Destination = "BOMDetail";
				
				// Stored procedure names the framework can call for insert, update, delete,
				// load-all and load-by-key; they are identical across all four provider maps in
				// this class.
				meta.spInsert = "proc_BOMDetailInsert";				
				meta.spUpdate = "proc_BOMDetailUpdate";		
				meta.spDelete = "proc_BOMDetailDelete";
				meta.spLoadAll = "proc_BOMDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMDetailLoadByPrimaryKey";
				
				// Stored in the inherited per-instance cache so later calls skip the build block
				// above.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Always returns the cached entry, whether it was just created or built by an earlier
			// call.
			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP SQLITE

		/// <summary>
		/// Same sequence as RegisterDelegateesDefault, for the "SQLITE" key; running second, it
		/// normally finds the dictionary and instance already created and only adds its own
		/// delegate.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(BOMDetailMetadata))
			{
				if(BOMDetailMetadata.mapDelegates == null)
				{
					BOMDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (BOMDetailMetadata.meta == null)
				{
					BOMDetailMetadata.meta = new BOMDetailMetadata();
				}
				
				// Bound to the shared instance's SQLITE method; the immediate call two lines down
				// caches the SQLite map during type initialization.
				MapToMeta mapDelegate = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapDelegate);
				mapDelegate("SQLITE");
			}
			return 0;
		}	   

		/// <summary>
		/// Builds and caches the "SQLITE" provider map with the same cache-then-return pattern as
		/// esDefault, using SQLite-style type names.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Guid columns map to the type name "guid" here rather than uniqueidentifier, and
				// the Int32 column uses "integer".
				meta.AddTypeMap("BomDetailGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("FileName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("BOMClass", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Item", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Qty", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("Vendor1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Cost1", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Cost2", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Ext1", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Ext2", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				// User1 to User4 map to "char" in this provider, where the SQL Server maps use
				// nchar.
				meta.AddTypeMap("User1", new esTypeMap("char", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("char", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("char", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("char", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));
															
				
				// Same table and stored procedure names as the other provider maps, so only the
				// type names differ between providers.
				meta.Source = "BOMDetail";
				meta.Destination = "BOMDetail";
				
				meta.spInsert = "proc_BOMDetailInsert";				
				meta.spUpdate = "proc_BOMDetailUpdate";		
				meta.spDelete = "proc_BOMDetailDelete";
				meta.spLoadAll = "proc_BOMDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMDetailLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		#endregion
		
		#region MAP VISTADB

		/// <summary>
		/// Third registration, for "VISTADB"; the same null checks keep it correct even if it were
		/// the first to run.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(BOMDetailMetadata))
			{
				if(BOMDetailMetadata.mapDelegates == null)
				{
					BOMDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (BOMDetailMetadata.meta == null)
				{
					BOMDetailMetadata.meta = new BOMDetailMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}	   

		/// <summary>
		/// Builds and caches the "VISTADB" provider map; the type names are written in Pascal case,
		/// such as UniqueIdentifier, NVarChar and Bit.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Covers the same 52 keys as the default map, in the same order, differing only in
				// the letter case of the type names.
				meta.AddTypeMap("BomDetailGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FileName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("BOMClass", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Item", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Qty", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("Vendor1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Cost1", new esTypeMap("Real", "System.Single"));
				meta.AddTypeMap("Cost2", new esTypeMap("Real", "System.Single"));
				meta.AddTypeMap("Ext1", new esTypeMap("Real", "System.Single"));
				meta.AddTypeMap("Ext2", new esTypeMap("Real", "System.Single"));
				meta.AddTypeMap("Status", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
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
				
				
				
				// Same Source, Destination and stored procedure names as every other map in this
				// class.
				meta.Source = "BOMDetail";
				meta.Destination = "BOMDetail";
				
				meta.spInsert = "proc_BOMDetailInsert";				
				meta.spUpdate = "proc_BOMDetailUpdate";		
				meta.spDelete = "proc_BOMDetailDelete";
				meta.spLoadAll = "proc_BOMDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMDetailLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		#region MAP SQLAZURE

		/// <summary>
		/// Last registration, for "SQLAZURE"; after it returns the dictionary holds four keys and
		/// each provider map is already cached on the shared instance.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(BOMDetailMetadata))
			{
				if(BOMDetailMetadata.mapDelegates == null)
				{
					BOMDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (BOMDetailMetadata.meta == null)
				{
					BOMDetailMetadata.meta = new BOMDetailMetadata();
				}
				
				MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapDelegate);
				mapDelegate("SQLAZURE");
			}
			return 0;
		}	   

		/// <summary>
		/// Builds and caches the "SQLAZURE" provider map; its type names are the same as those in
		/// the esDefault map.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Entry for entry this list repeats the default map, so a type change for a column
				// would need to be made in both.
				meta.AddTypeMap("BomDetailGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FileName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("BOMClass", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Item", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Qty", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Vendor1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Cost1", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Cost2", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Ext1", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Ext2", new esTypeMap("real", "System.Single"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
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
				
				
				
				meta.Source = "BOMDetail";
				meta.Destination = "BOMDetail";
				
				meta.spInsert = "proc_BOMDetailInsert";				
				meta.spUpdate = "proc_BOMDetailUpdate";		
				meta.spDelete = "proc_BOMDetailDelete";
				meta.spLoadAll = "proc_BOMDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMDetailLoadByPrimaryKey";
				
				// The key written here must equal the name this delegate is registered under,
				// since GetProviderMetadata reaches the cache only through that name.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, so registration proceeds esDefault, SQLITE,
		/// VISTADB, SQLAZURE; the int values are always 0 and serve only to trigger the calls
		/// during type initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
}
