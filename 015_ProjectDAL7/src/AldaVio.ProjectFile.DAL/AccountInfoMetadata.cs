/*
 * Describes the AccountInfo table to the EntitySpaces runtime. A single shared instance lists 52
 * columns with their ordinals, CLR types, lengths, nullability and key flags, and it keeps one
 * provider-specific map per database dialect. The map builders are registered by static field
 * initializers, which run in declaration order when the type is first touched. Each one creates
 * the shared dictionary and the singleton if they are still null, adds its delegate, and calls it
 * once so its map is built and cached. Callers get the singleton from Meta() and ask
 * GetProviderMetadata for a map by name ("esDefault", "SQLITE", "VISTADB" or "SQLAZURE"); it runs
 * the registered delegate, which returns the cached map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Marked Serializable, so instances can go through .NET serialization. The state lives in
	/// inherited fields (m_columns, m_dataID, m_providerMetadataMaps) that this class fills but
	/// does not declare.
	/// </summary>
	[Serializable]
	public class AccountInfoMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The one shared instance, created by whichever Register method runs first under the type
		/// lock. Every map delegate is bound to it, so every provider map ends up cached on this
		/// object. It has no field initializer, so it stays null until that first registration.
		/// </summary>
		private static AccountInfoMetadata meta;
		/// <summary>
		/// Maps a dialect name to its builder delegate and is filled during type initialization.
		/// Dictionary.Add throws ArgumentException on a duplicate key. If that happened in a
		/// registration initializer, the class would fail to initialize with
		/// TypeInitializationException.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Builds the column list in ordinal order 0 to 51, and the position argument matches the
		/// order of the Add calls. A new column therefore takes ordinal 52 and is added last. Every
		/// column except the key is nullable. In this class it is invoked only from the Register
		/// methods, and each of them creates it only while the shared instance is still null.
		/// </summary>
		protected AccountInfoMetadata()
		{
			// Starts a fresh collection in the inherited field that the Columns property returns.
			m_columns = new esColumnMetadataCollection();
			// c is reassigned for each column. A property set after the next constructor call
			// lands on the next column, not on the one just added.
			esColumnMetadata c;
			// The primary key has a database default. (newid()) is the SQL Server expression that
			// produces a new GUID on insert when no value is supplied.
			c = new esColumnMetadata("AccountInfoGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ColumnNames.AccountInfoGUID;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			// Text columns carry their maximum length in characters: 255 for these and for User1
			// to User4, and 50 for User5 to User12.
			c = new esColumnMetadata("AccountName", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.AccountName;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ContactName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.ContactName;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ContactPhone", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.ContactPhone;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ContactFax", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.ContactFax;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ContactEmail", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.ContactEmail;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("AccountWebsite", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.AccountWebsite;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("AccountAddress1", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.AccountAddress1;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("AccountAddress2", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.AccountAddress2;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("AccountCity", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.AccountCity;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("AccountState", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.AccountState;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("AccountPostalCode", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.AccountPostalCode;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("User1", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User1;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("User2", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User2;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("User3", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User3;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			// ProjectID sits at ordinal 15, between User3 and User4. Columns are not grouped by
			// type, and the ordinal passed here, not the name, fixes each column's position.
			c = new esColumnMetadata("ProjectID", 15, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ColumnNames.ProjectID;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("User4", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User4;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			// DateTime columns get no length or precision. CreatedOn and ModifiedOn are nullable
			// and have no default, so this metadata does not fill them on insert.
			c = new esColumnMetadata("CreatedOn", 17, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("ModifiedOn", 18, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ColumnNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("RepGUID", 19, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ColumnNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);

			// The length drops to 50 from this column through User12, against 255 for User1 to
			// User4.
			c = new esColumnMetadata("User5", 20, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User5;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("User6", 21, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User6;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("User7", 22, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User7;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("User8", 23, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User8;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("User9", 24, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User9;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("User10", 25, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User10;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("User11", 26, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User11;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("User12", 27, typeof(System.String), esSystemType.String);
			c.PropertyName = ColumnNames.User12;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// Int32 columns record a precision of 10 digits, which covers the full Int32 range up
			// to 2,147,483,647.
			c = new esColumnMetadata("UserInt1", 28, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.UserInt1;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt2", 29, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.UserInt2;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt3", 30, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.UserInt3;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt4", 31, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.UserInt4;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt5", 32, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.UserInt5;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt6", 33, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.UserInt6;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt7", 34, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.UserInt7;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt8", 35, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.UserInt8;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt9", 36, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.UserInt9;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt10", 37, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.UserInt10;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt11", 38, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.UserInt11;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserInt12", 39, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ColumnNames.UserInt12;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// Boolean columns carry neither length nor precision. The last one, UserBool12, takes
			// ordinal 51, which gives the table 52 columns.
			c = new esColumnMetadata("UserBool1", 40, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.UserBool1;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool2", 41, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.UserBool2;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool3", 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.UserBool3;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool4", 43, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.UserBool4;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool5", 44, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.UserBool5;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool6", 45, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.UserBool6;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool7", 46, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.UserBool7;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool8", 47, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.UserBool8;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool9", 48, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.UserBool9;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool10", 49, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.UserBool10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool11", 50, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.UserBool11;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("UserBool12", 51, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ColumnNames.UserBool12;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		/// <summary>
		/// Returns the shared instance. Reading the static field forces the class's static field
		/// initializers to run first. The result is therefore non-null, and all four provider maps
		/// are already registered and built.
		/// </summary>
		static public AccountInfoMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// An identifier held in the inherited m_dataID field; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Returns true for every instance, matching the several named provider maps this class
		/// keeps.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// The collection filled by the constructor, with columns in ordinal order 0 to 51.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names as constants. The constructor assigns these to PropertyName, but
		/// it passes the same names as literals to the esColumnMetadata constructor and to every
		/// AddTypeMap call. Renaming a column means changing all of those places.
		/// </summary>
		public class ColumnNames
		{ 
            public const string AccountInfoGUID = "AccountInfoGUID";
            public const string AccountName = "AccountName";
            public const string ContactName = "ContactName";
            public const string ContactPhone = "ContactPhone";
            public const string ContactFax = "ContactFax";
            public const string ContactEmail = "ContactEmail";
            public const string AccountWebsite = "AccountWebsite";
            public const string AccountAddress1 = "AccountAddress1";
            public const string AccountAddress2 = "AccountAddress2";
            public const string AccountCity = "AccountCity";
            public const string AccountState = "AccountState";
            public const string AccountPostalCode = "AccountPostalCode";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string ProjectID = "ProjectID";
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
		/// Property-side names, one for each of the 52 columns. Every value currently equals its
		/// ColumnNames counterpart, and nothing in this class reads them.
		/// </summary>
		public class PropertyNames
		{ 
            public const string AccountInfoGUID = "AccountInfoGUID";
            public const string AccountName = "AccountName";
            public const string ContactName = "ContactName";
            public const string ContactPhone = "ContactPhone";
            public const string ContactFax = "ContactFax";
            public const string ContactEmail = "ContactEmail";
            public const string AccountWebsite = "AccountWebsite";
            public const string AccountAddress1 = "AccountAddress1";
            public const string AccountAddress2 = "AccountAddress2";
            public const string AccountCity = "AccountCity";
            public const string AccountState = "AccountState";
            public const string AccountPostalCode = "AccountPostalCode";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string ProjectID = "ProjectID";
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
		/// Looks up the builder delegate for a dialect and runs it. Each builder caches its result,
		/// so repeated calls for the same name return the same object. An unknown mapName makes the
		/// dictionary indexer throw KeyNotFoundException. Null comes back only if a null delegate
		/// were stored under the name, and the Register methods store none.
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
		/// Runs from the _esDefault initializer, which is the first of the four registration
		/// initializers. Under the type lock it creates the delegate dictionary and the shared
		/// instance if needed, binds esDefault to that instance, and registers it. It then invokes
		/// the delegate once so the default map exists before any caller asks. The 0 it returns
		/// goes into _esDefault and is not read in this class.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// The lock is taken on the Type object, so any other code locking on
			// typeof(AccountInfoMetadata) waits until this registration is finished.
			lock (typeof(AccountInfoMetadata))
			{
				// Only the first registration finds the dictionary null. Later ones reuse it, so
				// the entries added earlier are kept.
				if(AccountInfoMetadata.mapDelegates == null)
				{
					AccountInfoMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// The constructor runs here only when no instance exists yet, so all four
				// delegates get the same target object.
				if (AccountInfoMetadata.meta == null)
				{
					AccountInfoMetadata.meta = new AccountInfoMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is stored in
				// that object's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Called once here to build and cache the map ahead of use; the returned map is
				// discarded.
				mapMethod("esDefault");
			}
			return 0;
		}
			
		/// <summary>
		/// Builds the SQL Server map (type names, table name and stored procedure names) the first
		/// time, stores it, and returns the stored map on every call. The existence check uses
		/// mapName while the store and the read use the literal key. Registration and lookup both
		/// pass "esDefault", so the two agree.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta hides the static singleton field of the same name. Inside this
				// block, meta is the new provider map, not the AccountInfoMetadata instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a column name with its SQL Server type and CLR type. The names
				// are the same strings the constructor gives the columns, and all 52 columns
				// appear.
				meta.AddTypeMap("AccountInfoGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("AccountName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactPhone", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactFax", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactEmail", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountWebsite", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountAddress1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountAddress2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountCity", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountState", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountPostalCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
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
				
				
				
				// Both Source and Destination name the AccountInfo table.
				meta.Source = "AccountInfo";
				meta.Destination = "AccountInfo";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key. All
				// four maps use the same five names.
				meta.spInsert = "proc_AccountInfoInsert";				
				meta.spUpdate = "proc_AccountInfoUpdate";		
				meta.spDelete = "proc_AccountInfoDelete";
				meta.spLoadAll = "proc_AccountInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountInfoLoadByPrimaryKey";
				
				// Stored under the literal key that the return below reads. On later calls the
				// ContainsKey check skips the whole build.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Every call returns the same map object, so all callers share one instance.
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Performs the default registration during type initialization. The four registration
		/// fields run in textual order: esDefault first, then SQLITE, VISTADB and SQLAZURE, and the
		/// first of them creates mapDelegates and meta.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
		
		#region MAP SQLITE
		
		/// <summary>
		/// Same steps as the default registration, for the SQLITE map. The null checks find the
		/// dictionary and instance already created by the earlier initializer, so this call only
		/// adds and primes its own map.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(AccountInfoMetadata))
			{
				if(AccountInfoMetadata.mapDelegates == null)
				{
					AccountInfoMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (AccountInfoMetadata.meta == null)
				{
					AccountInfoMetadata.meta = new AccountInfoMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the SQLite map, in which the three Guid columns use the type name guid. Only the
		/// first 20 columns, ordinals 0 to 19 through RepGUID, get a type map here; User5 to
		/// UserBool12 have no entry in this dialect.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{			
			// Same caching rule as the default map: the map is built only while no entry exists,
			// and it is stored and read under the literal "SQLITE".
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("AccountInfoGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("AccountName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactPhone", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactFax", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactEmail", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountWebsite", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountAddress1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountAddress2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountCity", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountState", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountPostalCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				
				
				
				meta.Source = "AccountInfo";
				meta.Destination = "AccountInfo";
				
				meta.spInsert = "proc_AccountInfoInsert";				
				meta.spUpdate = "proc_AccountInfoUpdate";		
				meta.spDelete = "proc_AccountInfoDelete";
				meta.spLoadAll = "proc_AccountInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountInfoLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		/// <summary>
		/// Registers SQLITE second, after _esDefault has created the shared dictionary and
		/// instance.
		/// </summary>
		static private int _SQLITE = RegisterDelegateSQLITE();
				
		#endregion	
		
		#region MAP VISTADB
		
		/// <summary>
		/// Third registration, using the same pattern. Adding "VISTADB" a second time would throw
		/// from Dictionary.Add.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(AccountInfoMetadata))
			{
				if(AccountInfoMetadata.mapDelegates == null)
				{
					AccountInfoMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (AccountInfoMetadata.meta == null)
				{
					AccountInfoMetadata.meta = new AccountInfoMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the VistaDB map with the same 52 columns and CLR types as the default map. The
		/// database type names are written in Pascal case: UniqueIdentifier, NVarChar, DateTime,
		/// Int, Bit.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{			
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("AccountInfoGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("AccountName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ContactName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ContactPhone", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ContactFax", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ContactEmail", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccountWebsite", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccountAddress1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccountAddress2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccountCity", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccountState", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AccountPostalCode", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProjectID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("User4", new esTypeMap("NVarChar", "System.String"));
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
				
				
				
				meta.Source = "AccountInfo";
				meta.Destination = "AccountInfo";
				
				meta.spInsert = "proc_AccountInfoInsert";				
				meta.spUpdate = "proc_AccountInfoUpdate";		
				meta.spDelete = "proc_AccountInfoDelete";
				meta.spLoadAll = "proc_AccountInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountInfoLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		/// <summary>
		/// Registers VISTADB third.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
				
		#endregion	
		
		#region MAP SQLAZURE
		
		/// <summary>
		/// Last registration. After it, mapDelegates holds four entries and each provider map has
		/// been built once.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(AccountInfoMetadata))
			{
				if(AccountInfoMetadata.mapDelegates == null)
				{
					AccountInfoMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (AccountInfoMetadata.meta == null)
				{
					AccountInfoMetadata.meta = new AccountInfoMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the SQLAZURE map, which repeats the default map's type names, table name and
		/// procedure names entry for entry. It is a separate object cached under its own key, so a
		/// change to one map does not carry over to the other.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{			
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("AccountInfoGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("AccountName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactPhone", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactFax", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ContactEmail", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountWebsite", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountAddress1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountAddress2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountCity", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountState", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AccountPostalCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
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
				
				
				
				meta.Source = "AccountInfo";
				meta.Destination = "AccountInfo";
				
				meta.spInsert = "proc_AccountInfoInsert";				
				meta.spUpdate = "proc_AccountInfoUpdate";		
				meta.spDelete = "proc_AccountInfoDelete";
				meta.spLoadAll = "proc_AccountInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_AccountInfoLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		/// <summary>
		/// Runs last among the static initializers. When it finishes, Meta() returns an instance
		/// with all four provider maps registered and cached.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
				
		#endregion		
		
	}
}
