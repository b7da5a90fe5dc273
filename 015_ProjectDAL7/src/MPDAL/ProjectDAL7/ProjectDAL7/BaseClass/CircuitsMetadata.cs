/*
 * Describes the Circuits table to the EntitySpaces framework. One shared CircuitsMetadata instance
 * holds sixty column definitions. Four provider maps (esDefault, SQLITE, VISTADB, SQLAZURE) pair
 * columns with database type names and give the table and stored-procedure names. When the type is
 * initialized, the four static registrars run in declaration order: the first creates the delegate
 * dictionary and the singleton, and each one adds a delegate bound to that instance and calls it
 * once, so its map is built and cached in the inherited m_providerMetadataMaps. Callers get the
 * instance from Meta() and choose a provider map by name through GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Marked serializable so instances can go through .NET serialization; meta and mapDelegates
	/// are static, so they are never part of a serialized instance.
	/// </summary>
	[Serializable]
	public class CircuitsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance returned by Meta(). It stays null until the first registrar
		/// in the type initializer creates it. Each later registrar finds it set and reuses it, so
		/// all four provider delegates are bound to this one object and fill its one
		/// m_providerMetadataMaps.
		/// </summary>
		private static CircuitsMetadata meta;

		/// <summary>
		/// Protected, so the only instance made here is the one the registrars create. It fills the
		/// collection in ordinal order 0 to 59, and each ordinal passed to esColumnMetadata equals
		/// the column's position in the collection. Inserting or removing a column means
		/// renumbering every later ordinal and keeping ColumnNames, PropertyNames and the provider
		/// type maps in step.
		/// </summary>
		protected CircuitsMetadata()
		{
			// m_columns is the esMetadata base field that the Columns property returns, so this
			// collection is the one every caller of Columns sees.
			m_columns = new esColumnMetadataCollection();
			// Reused for every column: each block assigns a new esColumnMetadata, sets its
			// properties and calls Add before c is reassigned. A property set after the next
			// assignment would land on the following column instead.
			esColumnMetadata c;
			
			// CktGUID is the only column flagged IsInPrimaryKey, so the table's key is this single
			// Guid.
			c = new esColumnMetadata("CktGUID", 0, typeof(System.Guid), esSystemType.Guid);
			// PropertyName is set equal to the column name for every column here, which is why
			// ColumnNames and PropertyNames further down hold identical strings.
			c.PropertyName = "CktGUID";
			c.IsInPrimaryKey = true;
			// HasDefault together with Default records that the database supplies the value when
			// none is sent; (newid()) is the SQL Server expression that produces a new unique
			// identifier.
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// The string columns from CktNO through User4 all allow up to 255 characters and are
			// nullable.
			c = new esColumnMetadata("CktNO", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktNO";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("CktSrc", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktSrc";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("CktSrcPort", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktSrcPort";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("CktDst", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktDst";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("CktDstPort", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktDstPort";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("CktDescription", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktDescription";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			// CktStrandCount is typed as a 255-character string, not a number, so callers read and
			// write it as text.
			c = new esColumnMetadata("CktStrandCount", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktStrandCount";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			// IPAddress and SubNetMask are plain nullable strings; no format is enforced in this
			// metadata.
			c = new esColumnMetadata("IPAddress", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "IPAddress";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("SubNetMask", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "SubNetMask";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("CktSrcLocation", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktSrcLocation";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("CktDstLocation", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "CktDstLocation";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			// Owner and Status are ordinary 255-character text columns at ordinals 12 and 13.
			c = new esColumnMetadata("Owner", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "Owner";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("Status", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "Status";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			// User1 to User4 sit at ordinals 14 to 17; the remaining user string columns, User5 to
			// User12, come later at 22 to 29, after the date and RepGUID columns.
			c = new esColumnMetadata("User1", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "User1";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("User2", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = "User2";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("User3", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = "User3";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("User4", 17, typeof(System.String), esSystemType.String);
			c.PropertyName = "User4";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;		
			m_columns.Add(c);

			// DateTime columns set no length or precision, only nullability; the Guid and Boolean
			// columns below follow the same pattern.
			c = new esColumnMetadata("InServiceDate", 18, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "InServiceDate";
			c.IsNullable = true;		
			m_columns.Add(c);

			// CreatedOn and ModifiedOn are nullable DateTime values; nothing in this metadata
			// gives them a database default.
			c = new esColumnMetadata("CreatedOn", 19, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("ModifiedOn", 20, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;		
			m_columns.Add(c);

			// RepGUID is a second Guid column but, unlike CktGUID, has no default and is not in
			// the primary key.
			c = new esColumnMetadata("RepGUID", 21, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.IsNullable = true;		
			m_columns.Add(c);

			// From User5 onward the limit drops to 50 characters, a fifth of the 255 used for
			// User1 to User4.
			c = new esColumnMetadata("User5", 22, typeof(System.String), esSystemType.String);
			c.PropertyName = "User5";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("User6", 23, typeof(System.String), esSystemType.String);
			c.PropertyName = "User6";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("User7", 24, typeof(System.String), esSystemType.String);
			c.PropertyName = "User7";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("User8", 25, typeof(System.String), esSystemType.String);
			c.PropertyName = "User8";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("User9", 26, typeof(System.String), esSystemType.String);
			c.PropertyName = "User9";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("User10", 27, typeof(System.String), esSystemType.String);
			c.PropertyName = "User10";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("User11", 28, typeof(System.String), esSystemType.String);
			c.PropertyName = "User11";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("User12", 29, typeof(System.String), esSystemType.String);
			c.PropertyName = "User12";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;		
			m_columns.Add(c);

			// NumericPrecision 10 is the number of decimal digits in the largest Int32,
			// 2147483647, so every int value fits. The twelve UserInt columns take ordinals 30 to
			// 41.
			c = new esColumnMetadata("UserInt1", 30, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt1";
			c.NumericPrecision = 10;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt2", 31, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt2";
			c.NumericPrecision = 10;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt3", 32, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt3";
			c.NumericPrecision = 10;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt4", 33, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt4";
			c.NumericPrecision = 10;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt5", 34, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt5";
			c.NumericPrecision = 10;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt6", 35, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt6";
			c.NumericPrecision = 10;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt7", 36, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt7";
			c.NumericPrecision = 10;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt8", 37, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt8";
			c.NumericPrecision = 10;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt9", 38, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt9";
			c.NumericPrecision = 10;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt10", 39, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt10";
			c.NumericPrecision = 10;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt11", 40, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt11";
			c.NumericPrecision = 10;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt12", 41, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt12";
			c.NumericPrecision = 10;
			c.IsNullable = true;		
			m_columns.Add(c);

			// The twelve UserBool columns take ordinals 42 to 53 and set only the type and
			// nullability.
			c = new esColumnMetadata("UserBool1", 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool1";
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool2", 43, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool2";
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool3", 44, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool3";
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool4", 45, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool4";
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool5", 46, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool5";
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool6", 47, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool6";
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool7", 48, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool7";
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool8", 49, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool8";
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool9", 50, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool9";
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool10", 51, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool10";
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool11", 52, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool11";
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool12", 53, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool12";
			c.IsNullable = true;		
			m_columns.Add(c);

			// DesignedBy, ApprovedBy and EnteredBy are 50-character strings at ordinals 54, 55 and
			// 57.
			c = new esColumnMetadata("DesignedBy", 54, typeof(System.String), esSystemType.String);
			c.PropertyName = "DesignedBy";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("ApprovedBy", 55, typeof(System.String), esSystemType.String);
			c.PropertyName = "ApprovedBy";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;		
			m_columns.Add(c);

			// CharacterMaxLength 2147483647 equals int.MaxValue. It is given only to ITSystem and
			// Narrative, the two columns the esDefault map types as text rather than nvarchar.
			c = new esColumnMetadata("ITSystem", 56, typeof(System.String), esSystemType.String);
			c.PropertyName = "ITSystem";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;		
			m_columns.Add(c);

			c = new esColumnMetadata("EnteredBy", 57, typeof(System.String), esSystemType.String);
			c.PropertyName = "EnteredBy";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;		
			m_columns.Add(c);

			// EnteredDate is the last DateTime column, at ordinal 58.
			c = new esColumnMetadata("EnteredDate", 58, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "EnteredDate";
			c.IsNullable = true;		
			m_columns.Add(c);

			// Narrative closes the collection at ordinal 59, giving sixty columns in all.
			c = new esColumnMetadata("Narrative", 59, typeof(System.String), esSystemType.String);
			c.PropertyName = "Narrative";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;		
			m_columns.Add(c);
		}

		/// <summary>
		/// Returns the shared instance. Reading the static field guarantees the type initializer
		/// has already run all four registrars, so the result is the finished singleton with its
		/// four provider maps already built.
		/// </summary>
		public static CircuitsMetadata Meta()
		{
			return meta;
		}
	
		/// <summary>
		/// Exposes the identifier held in the esMetadata base field m_dataID; this class never
		/// assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true. The instance carries four provider-specific maps, which callers choose by
		/// name through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the collection built by the constructor. Every caller receives the same object
		/// owned by the singleton, so a change made through one reference is seen by all.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// Finds the delegate registered under mapName and calls it. The call returns the cached
		/// provider map, building it first if it is absent. The registered names are esDefault,
		/// SQLITE, VISTADB and SQLAZURE.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary uses the default case-sensitive string comparer. For example,
			// "sqlite" does not match the key SQLITE, and the indexer throws KeyNotFoundException
			// for any name that was not registered.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

//region ColumnNames
  public class ColumnNames
  {
    /// <summary>
    /// Database column names as compile-time constants, so queries and column reads can avoid
    /// string literals. Each value equals the first argument passed to esColumnMetadata in the
    /// constructor.
    /// </summary>
    public const string CktGUID = "CktGUID";
    public const string CktNO = "CktNO";
    public const string CktSrc = "CktSrc";
    public const string CktSrcPort = "CktSrcPort";
    public const string CktDst = "CktDst";
    public const string CktDstPort = "CktDstPort";
    public const string CktDescription = "CktDescription";
    public const string CktStrandCount = "CktStrandCount";
    public const string IPAddress = "IPAddress";
    public const string SubNetMask = "SubNetMask";
    public const string CktSrcLocation = "CktSrcLocation";
    public const string CktDstLocation = "CktDstLocation";
    public const string Owner = "Owner";
    public const string Status = "Status";
    public const string User1 = "User1";
    public const string User2 = "User2";
    public const string User3 = "User3";
    public const string User4 = "User4";
    public const string InServiceDate = "InServiceDate";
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
    public const string DesignedBy = "DesignedBy";
    public const string ApprovedBy = "ApprovedBy";
    public const string ITSystem = "ITSystem";
    public const string EnteredBy = "EnteredBy";
    public const string EnteredDate = "EnteredDate";
    public const string Narrative = "Narrative";
  }
//endregion
  
//region PropertyNames
  public class PropertyNames
  {
    /// <summary>
    /// Property-side names for the same sixty columns, taken from the PropertyName values set in
    /// the constructor.
    /// </summary>
    public const string CktGUID = "CktGUID";
    public const string CktNO = "CktNO";
    public const string CktSrc = "CktSrc";
    public const string CktSrcPort = "CktSrcPort";
    public const string CktDst = "CktDst";
    public const string CktDstPort = "CktDstPort";
    public const string CktDescription = "CktDescription";
    public const string CktStrandCount = "CktStrandCount";
    public const string IPAddress = "IPAddress";
    public const string SubNetMask = "SubNetMask";
    public const string CktSrcLocation = "CktSrcLocation";
    public const string CktDstLocation = "CktDstLocation";
    public const string Owner = "Owner";
    public const string Status = "Status";
    public const string User1 = "User1";
    public const string User2 = "User2";
    public const string User3 = "User3";
    public const string User4 = "User4";
    public const string InServiceDate = "InServiceDate";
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
    public const string DesignedBy = "DesignedBy";
    public const string ApprovedBy = "ApprovedBy";
    public const string ITSystem = "ITSystem";
    public const string EnteredBy = "EnteredBy";
    public const string EnteredDate = "EnteredDate";
    public const string Narrative = "Narrative";
  }
//endregion

		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static field initializers run in declaration order when the type is initialized, so this
		/// registrar runs first, then _SQLITE, _VISTADB and _SQLAZURE. The stored int is always 0
		/// and exists only to make the call happen. Neither mapDelegates nor meta has an
		/// initializer of its own, so nothing resets them after a registrar assigns them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Registers the esDefault map. Inside the lock it creates the dictionary and the singleton
		/// if they do not exist yet. It then binds a delegate to the singleton's esDefault method,
		/// adds it under "esDefault" and invokes it once, so the map is built at type
		/// initialization rather than on first request. Dictionary.Add throws ArgumentException on
		/// a duplicate key, so this must run only once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locking on the Type object serializes the check-then-create steps on the shared
			// dictionary and singleton across the four registrars.
			lock (typeof(CircuitsMetadata))
			{
				// Only the first registrar to run finds the dictionary null; with the present
				// declaration order that is this one.
				if (CircuitsMetadata.mapDelegates == null)
				{
					CircuitsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CircuitsMetadata.meta == null)
				{
					// The constructor runs here and builds all sixty column definitions before any
					// provider map exists.
					CircuitsMetadata.meta = new CircuitsMetadata();
				}
				
				// The delegate is bound to the singleton instance, so later calls through
				// mapDelegates build into and read from that object's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(CircuitsMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds and caches the esDefault map; the returned map
				// is discarded.
				mapMethod("esDefault");
			}
			// The 0 only initializes _esDefault.
			return 0;
		}		

		/// <summary>
		/// Builds the default provider map on the first call and returns the cached one afterwards.
		/// Registration passes mapName "esDefault", so the ContainsKey test and the store under the
		/// literal "esDefault" use the same key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(String mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static singleton field inside this block; it is
				// the provider map being built, not a CircuitsMetadata.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			

				// Each entry pairs a column name from the constructor with a SQL Server type name
				// (uniqueidentifier, nvarchar, datetime, int, bit, text) and the matching CLR
				// type.
				meta.AddTypeMap("CktGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CktNO", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktSrc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktSrcPort", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDst", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDstPort", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktStrandCount", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IPAddress", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubNetMask", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktSrcLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDstLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Owner", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("InServiceDate", new esTypeMap("datetime", "System.DateTime"));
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
				// The twelve UserInt columns map to int and System.Int32, matching the Int32 type
				// declared in the constructor.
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
				// The twelve UserBool columns map to bit and System.Boolean.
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
				meta.AddTypeMap("DesignedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ApprovedBy", new esTypeMap("nvarchar", "System.String"));
				// ITSystem and Narrative map to text, in line with the int.MaxValue length the
				// constructor gives them.
				meta.AddTypeMap("ITSystem", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("EnteredBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EnteredDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("Narrative", new esTypeMap("text", "System.String"));			
				
				
				
				// Source and Destination both name the Circuits table, so reads and writes go to
				// the same table.
				meta.Source = "Circuits";
				meta.Destination = "Circuits";
				
				// These are the stored-procedure names for insert, update, delete, load-all and
				// load-by-key. All four provider maps in this class use the same five names.
				meta.spInsert = "proc_CircuitsInsert";				
				meta.spUpdate = "proc_CircuitsUpdate";		
				meta.spDelete = "proc_CircuitsDelete";
				meta.spLoadAll = "proc_CircuitsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CircuitsLoadByPrimaryKey";
				
								
				// Caching under "esDefault" makes the next call skip the build and return this
				// same object.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
 
		/// <summary>
		/// Second in initializer order. The dictionary and singleton already exist by now, so this
		/// registrar only adds and runs the SQLITE delegate.
		/// </summary>
		static private int _SQLITE = RegisterDelegateSQLITE();
		/// <summary>
		/// Same steps as RegisterDelegateesDefault under the key SQLITE. The null checks keep it
		/// working whichever registrar happens to run first.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(CircuitsMetadata))
			{
				if (CircuitsMetadata.mapDelegates == null)
				{
					CircuitsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CircuitsMetadata.meta == null)
				{
					CircuitsMetadata.meta = new CircuitsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(CircuitsMetadata.meta.SQLITE);
				// The key SQLITE is the name a caller must pass to GetProviderMetadata, with this
				// exact casing.
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}		

		/// <summary>
		/// Builds and caches the SQLITE map. Guid columns use the type name guid instead of
		/// uniqueidentifier. Type maps are added for twelve of the sixty columns; none are added
		/// for the ports, Owner, Status, CktStrandCount, InServiceDate or any User column, for
		/// example.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(String mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			

				// CktGUID and RepGUID use guid here; the string columns use nvarchar and the two
				// dates use datetime.
				meta.AddTypeMap("CktGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("CktNO", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktSrc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDst", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IPAddress", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubNetMask", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktSrcLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDstLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				
				
				
				// The table and stored-procedure names match those in the esDefault map.
				meta.Source = "Circuits";
				meta.Destination = "Circuits";
				
				meta.spInsert = "proc_CircuitsInsert";				
				meta.spUpdate = "proc_CircuitsUpdate";		
				meta.spDelete = "proc_CircuitsDelete";
				meta.spLoadAll = "proc_CircuitsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CircuitsLoadByPrimaryKey";
				
								
				// Stored under the literal "SQLITE", the same value its registrar passes as
				// mapName, so the ContainsKey test finds it on later calls.
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
 
		/// <summary>
		/// Third registrar in initializer order; it adds the VISTADB delegate and builds its map.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(CircuitsMetadata))
			{
				if (CircuitsMetadata.mapDelegates == null)
				{
					CircuitsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CircuitsMetadata.meta == null)
				{
					CircuitsMetadata.meta = new CircuitsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(CircuitsMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}		

		/// <summary>
		/// Builds and caches the VISTADB map. It has entries for all sixty columns, with type names
		/// in mixed case: UniqueIdentifier, NVarChar, DateTime, Int, Bit and Text.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(String mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			

				meta.AddTypeMap("CktGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CktNO", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktSrc", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktSrcPort", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktDst", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktDstPort", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktStrandCount", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("IPAddress", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SubNetMask", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktSrcLocation", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CktDstLocation", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Owner", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("InServiceDate", new esTypeMap("DateTime", "System.DateTime"));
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
				// Narrative is listed here before DesignedBy, so this listing order differs from
				// the constructor's ordinals, where Narrative is 59.
				meta.AddTypeMap("Narrative", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("DesignedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ApprovedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ITSystem", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("EnteredBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EnteredDate", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "Circuits";
				meta.Destination = "Circuits";
				
				meta.spInsert = "proc_CircuitsInsert";				
				meta.spUpdate = "proc_CircuitsUpdate";		
				meta.spDelete = "proc_CircuitsDelete";
				meta.spLoadAll = "proc_CircuitsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CircuitsLoadByPrimaryKey";
				
								
				// Cached under "VISTADB" so later GetProviderMetadata calls return this object
				// without rebuilding it.
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
 
		/// <summary>
		/// Last registrar run by the type initializer. Once it returns, mapDelegates holds four
		/// entries and all four maps are cached on the singleton.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(CircuitsMetadata))
			{
				if (CircuitsMetadata.mapDelegates == null)
				{
					CircuitsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CircuitsMetadata.meta == null)
				{
					CircuitsMetadata.meta = new CircuitsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(CircuitsMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}		

		/// <summary>
		/// Builds and caches the SQLAZURE map using the same lower-case SQL Server type names as
		/// esDefault.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(String mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			

				// CktGUID and RepGUID map to uniqueidentifier, as in esDefault.
				meta.AddTypeMap("CktGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CktNO", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktSrc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktSrcPort", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDst", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDstPort", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktStrandCount", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IPAddress", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubNetMask", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktSrcLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDstLocation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Owner", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("InServiceDate", new esTypeMap("datetime", "System.DateTime"));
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
				// The UserBool columns map to bit here as well.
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
				meta.AddTypeMap("DesignedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ApprovedBy", new esTypeMap("nvarchar", "System.String"));
				// ITSystem maps to text, matching the int.MaxValue length set for it in the
				// constructor.
				meta.AddTypeMap("ITSystem", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("EnteredBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EnteredDate", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// The table and stored-procedure names are the same as in the other three maps.
				meta.Source = "Circuits";
				meta.Destination = "Circuits";
				
				meta.spInsert = "proc_CircuitsInsert";				
				meta.spUpdate = "proc_CircuitsUpdate";		
				meta.spDelete = "proc_CircuitsDelete";
				meta.spLoadAll = "proc_CircuitsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CircuitsLoadByPrimaryKey";
				
								
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			// Returns the cached map, so repeated GetProviderMetadata("SQLAZURE") calls yield the
			// same object.
			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
	}
}
