/*
 * Describes the Drawings entity to the EntitySpaces runtime through one shared instance. That
 * instance holds 104 column descriptions built in the constructor, plus four named provider maps
 * (esDefault, SQLITE, VISTADB, SQLAZURE) that pair property names with database type names and
 * name the Drawings table and its stored procedures. Everything is registered during type
 * initialization: the four static int fields near the end call their Register methods in textual
 * order. Each Register method creates the shared delegate dictionary and the singleton if they are
 * still null, adds a delegate bound to the singleton, and calls it once so its map is built and
 * cached immediately. Later, GetProviderMetadata finds a delegate by map name, and the delegate
 * returns the cached map. ColumnNames and PropertyNames hold the string keys callers use; they
 * differ only for FSCM/Fscm and MD5/Md5.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq.Expressions;

using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable metadata type for Drawings that derives from esMetadata, which supplies the
	/// m_columns, m_dataID and m_providerMetadataMaps members used below. The constructor is
	/// protected and the Register methods call it only while meta is null, so the code here creates
	/// exactly one instance, the one Meta() returns.
	/// </summary>
	[Serializable]
	public class DrawingsMetadata : esMetadata, IMetadata
	{
		#region MetadataTypeName
		
		/// <summary>
		/// Singleton shared by every provider map. It has no initializer, so it starts null and is
		/// filled by whichever Register method runs first. Every MapToMeta delegate is bound to
		/// this instance, so all provider maps end up cached on it.
		/// </summary>
		static private DrawingsMetadata meta;

		#endregion

		#region protected/private fields

		/// <summary>
		/// Map name to builder delegate, keyed by the exact strings esDefault, SQLITE, VISTADB and
		/// SQLAZURE. It is static, so GetProviderMetadata on any instance reads the same
		/// dictionary. With the default comparer the keys are case-sensitive, so "sqlite" would not
		/// find the SQLITE entry.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#endregion

		#region Properties
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Fills the column list for the singleton; the Register methods call it under the type
		/// lock while meta is still null. Each column gets its database name, an ordinal running 0
		/// through 103 in the order added, the CLR type and the matching esSystemType, then its
		/// property name, size, nullability and default settings. Ordinals are passed explicitly,
		/// so inserting a column in the middle means renumbering every later entry.
		/// </summary>
		protected DrawingsMetadata()
		{
			// A new collection per instance; the Columns property returns this same object, so
			// callers see exactly the entries added below.
			m_columns = new esColumnMetadataCollection();

			// One variable is reused for every column. Each block assigns a new esColumnMetadata
			// to it before setting properties, so a setting made in one block never carries over
			// to the next.
			esColumnMetadata c;
			
			// Ordinal 0 is the only key column and the only block that leaves IsNullable unset.
			// HasDefault records that the database has a default, and Default holds the expression
			// text exactly as written; this code never evaluates it.
			c = new esColumnMetadata("DrawingGUID",0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DrawingGUID";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
			
			// Nullable Guid. The maps type it uniqueidentifier in esDefault and SQLAZURE,
			// UniqueIdentifier in VISTADB and guid in SQLITE.
			c = new esColumnMetadata("ProjectID",1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "ProjectID";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// String sizes vary by column: DrawingName, DrawingLong and DrawingPath allow 255
			// characters, while most of the short text columns allow 50. CharacterMaxLength is the
			// only size recorded for strings.
			c = new esColumnMetadata("DrawingName",2, typeof(System.String), esSystemType.String);
			c.PropertyName = "DrawingName";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Ordinal 3, a 50-character string; its type map entry is nvarchar in esDefault,
			// SQLITE and SQLAZURE and NVarChar in VISTADB.
			c = new esColumnMetadata("DrawingShort",3, typeof(System.String), esSystemType.String);
			c.PropertyName = "DrawingShort";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("DrawingLong",4, typeof(System.String), esSystemType.String);
			c.PropertyName = "DrawingLong";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// A string column that also carries a default. Its expression text ((0)) is kept
			// verbatim, the same text the Boolean Locked column uses.
			c = new esColumnMetadata("CurrentRevision",5, typeof(System.String), esSystemType.String);
			c.PropertyName = "CurrentRevision";
			c.CharacterMaxLength = 50;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Ordinal 6. Like the other 50-character strings, it is nvarchar in the esDefault and
			// SQLAZURE type maps.
			c = new esColumnMetadata("DrawingNumber",6, typeof(System.String), esSystemType.String);
			c.PropertyName = "DrawingNumber";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column name and property name differ here: the database column is FSCM, the property
			// is Fscm. All four type maps are keyed by Fscm, so renaming either side means
			// updating PropertyName, both name classes and every AddTypeMap call for it together.
			c = new esColumnMetadata("FSCM",7, typeof(System.String), esSystemType.String);
			c.PropertyName = "Fscm";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("SheetPrefix",8, typeof(System.String), esSystemType.String);
			c.PropertyName = "SheetPrefix";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// DrawingPath is the only column typed varchar (VarChar in VISTADB) in each provider
			// map that lists it, although its column metadata is an ordinary 255-character string
			// like its neighbours.
			c = new esColumnMetadata("DrawingPath",9, typeof(System.String), esSystemType.String);
			c.PropertyName = "DrawingPath";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Locked and CheckedOut are both nullable Booleans, but only Locked declares a
			// default, with the expression text ((0)); CheckedOut leaves HasDefault unset.
			c = new esColumnMetadata("Locked",10, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "Locked";
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// LockedBy is a separate 50-character string. Nothing in this metadata ties its value
			// to Locked, so the two must be kept consistent elsewhere.
			c = new esColumnMetadata("LockedBy",11, typeof(System.String), esSystemType.String);
			c.PropertyName = "LockedBy";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// First block of generic string slots: User1 to User4 at ordinals 12–15. The numbering
			// then jumps, with User5–User12 at 27–34 and User13–User50 at 66–103, so a User number
			// does not predict its ordinal.
			c = new esColumnMetadata("User1",12, typeof(System.String), esSystemType.String);
			c.PropertyName = "User1";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User2",13, typeof(System.String), esSystemType.String);
			c.PropertyName = "User2";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User3",14, typeof(System.String), esSystemType.String);
			c.PropertyName = "User3";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User4",15, typeof(System.String), esSystemType.String);
			c.PropertyName = "User4";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("CheckedOut",16, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "CheckedOut";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// CheckedOutBy has the same 50-character limit as LockedBy; both are typed nvarchar in
			// the esDefault map.
			c = new esColumnMetadata("CheckedOutBy",17, typeof(System.String), esSystemType.String);
			c.PropertyName = "CheckedOutBy";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// DateTime columns carry no size or precision, only their CLR type and esSystemType.
			// The maps type them datetime, or DateTime in VISTADB.
			c = new esColumnMetadata("ExpectedReturnDate",18, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExpectedReturnDate";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Nullable Boolean with no default, so through this metadata its value can be true,
			// false or null.
			c = new esColumnMetadata("ExcludeFromProject",19, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ExcludeFromProject";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Status and CurrentOwner are free 50-character strings; nothing here limits Status to
			// a fixed set of values.
			c = new esColumnMetadata("Status",20, typeof(System.String), esSystemType.String);
			c.PropertyName = "Status";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("CurrentOwner",21, typeof(System.String), esSystemType.String);
			c.PropertyName = "CurrentOwner";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// CreatedDate, ModifiedDate, CreatedOn and ModifiedOn are four independent DateTime
			// entries at ordinals 22–25. Nothing here links them or fills them in, so each is set
			// on its own.
			c = new esColumnMetadata("CreatedDate",22, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedDate";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedDate",23, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedDate";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("CreatedOn",24, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedOn",25, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// A third Guid column, nullable like ProjectID; DrawingGUID stays the only key.
			c = new esColumnMetadata("RepGUID",26, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// User5 through User12 keep the 50-character limit of User1–User4, while User13 onward
			// allow 255.
			c = new esColumnMetadata("User5",27, typeof(System.String), esSystemType.String);
			c.PropertyName = "User5";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User6",28, typeof(System.String), esSystemType.String);
			c.PropertyName = "User6";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User7",29, typeof(System.String), esSystemType.String);
			c.PropertyName = "User7";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User8",30, typeof(System.String), esSystemType.String);
			c.PropertyName = "User8";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User9",31, typeof(System.String), esSystemType.String);
			c.PropertyName = "User9";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User10",32, typeof(System.String), esSystemType.String);
			c.PropertyName = "User10";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User11",33, typeof(System.String), esSystemType.String);
			c.PropertyName = "User11";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User12",34, typeof(System.String), esSystemType.String);
			c.PropertyName = "User12";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// UserInt1–UserInt12 record NumericPrecision 10, the digit count of Int32.MaxValue:
			// 2147483647 has 10 digits, so any Int32 value fits.
			c = new esColumnMetadata("UserInt1",35, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt1";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt2",36, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt2";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt3",37, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt3";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt4",38, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt4";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt5",39, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt5";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt6",40, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt6";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt7",41, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt7";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt8",42, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt8";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt9",43, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt9";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt10",44, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt10";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt11",45, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt11";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt12",46, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt12";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// UserBool1–UserBool12 sit at ordinals 47–58, are nullable and declare no default,
			// unlike Locked.
			c = new esColumnMetadata("UserBool1",47, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool1";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool2",48, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool2";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool3",49, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool3";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool4",50, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool4";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool5",51, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool5";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool6",52, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool6";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool7",53, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool7";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool8",54, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool8";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool9",55, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool9";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool10",56, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool10";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool11",57, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool11";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool12",58, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool12";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// A byte array whose CharacterMaxLength is 2147483647, which is Int32.MaxValue. The
			// maps type it image, or Image in VISTADB, with CLR type System.Byte[] where one is
			// given.
			c = new esColumnMetadata("FileBlob",59, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = "FileBlob";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// The MD5 column is exposed as property Md5, the second name mismatch besides FSCM. It
			// shares FileBlob's Int32.MaxValue length and is typed text in esDefault and SQLAZURE
			// and Text in VISTADB.
			c = new esColumnMetadata("MD5",60, typeof(System.String), esSystemType.String);
			c.PropertyName = "Md5";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// FileTimeStamp (61) and OldTimeStamp (65) are the DateTime members of the group that
			// runs from FileBlob at 59 to OldTimeStamp at 65.
			c = new esColumnMetadata("FileTimeStamp",61, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "FileTimeStamp";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// OldPath, OldFileName and OldHash record 1073741823, which is 2^30 − 1, half of
			// Int32.MaxValue rounded down. esDefault and SQLAZURE map them as nvarchar, VISTADB as
			// NText.
			c = new esColumnMetadata("OldPath",62, typeof(System.String), esSystemType.String);
			c.PropertyName = "OldPath";
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("OldFileName",63, typeof(System.String), esSystemType.String);
			c.PropertyName = "OldFileName";
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("OldHash",64, typeof(System.String), esSystemType.String);
			c.PropertyName = "OldHash";
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("OldTimeStamp",65, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "OldTimeStamp";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// User13 to User50 take ordinals 66–103 and each allows 255 characters.
			c = new esColumnMetadata("User13",66, typeof(System.String), esSystemType.String);
			c.PropertyName = "User13";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User14",67, typeof(System.String), esSystemType.String);
			c.PropertyName = "User14";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User15",68, typeof(System.String), esSystemType.String);
			c.PropertyName = "User15";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User16",69, typeof(System.String), esSystemType.String);
			c.PropertyName = "User16";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User17",70, typeof(System.String), esSystemType.String);
			c.PropertyName = "User17";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User18",71, typeof(System.String), esSystemType.String);
			c.PropertyName = "User18";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User19",72, typeof(System.String), esSystemType.String);
			c.PropertyName = "User19";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User20",73, typeof(System.String), esSystemType.String);
			c.PropertyName = "User20";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User21",74, typeof(System.String), esSystemType.String);
			c.PropertyName = "User21";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User22",75, typeof(System.String), esSystemType.String);
			c.PropertyName = "User22";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User23",76, typeof(System.String), esSystemType.String);
			c.PropertyName = "User23";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User24",77, typeof(System.String), esSystemType.String);
			c.PropertyName = "User24";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User25",78, typeof(System.String), esSystemType.String);
			c.PropertyName = "User25";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User26",79, typeof(System.String), esSystemType.String);
			c.PropertyName = "User26";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User27",80, typeof(System.String), esSystemType.String);
			c.PropertyName = "User27";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User28",81, typeof(System.String), esSystemType.String);
			c.PropertyName = "User28";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User29",82, typeof(System.String), esSystemType.String);
			c.PropertyName = "User29";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User30",83, typeof(System.String), esSystemType.String);
			c.PropertyName = "User30";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User31",84, typeof(System.String), esSystemType.String);
			c.PropertyName = "User31";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User32",85, typeof(System.String), esSystemType.String);
			c.PropertyName = "User32";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User33",86, typeof(System.String), esSystemType.String);
			c.PropertyName = "User33";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User34",87, typeof(System.String), esSystemType.String);
			c.PropertyName = "User34";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User35",88, typeof(System.String), esSystemType.String);
			c.PropertyName = "User35";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User36",89, typeof(System.String), esSystemType.String);
			c.PropertyName = "User36";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User37",90, typeof(System.String), esSystemType.String);
			c.PropertyName = "User37";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User38",91, typeof(System.String), esSystemType.String);
			c.PropertyName = "User38";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User39",92, typeof(System.String), esSystemType.String);
			c.PropertyName = "User39";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User40",93, typeof(System.String), esSystemType.String);
			c.PropertyName = "User40";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User41",94, typeof(System.String), esSystemType.String);
			c.PropertyName = "User41";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User42",95, typeof(System.String), esSystemType.String);
			c.PropertyName = "User42";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User43",96, typeof(System.String), esSystemType.String);
			c.PropertyName = "User43";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User44",97, typeof(System.String), esSystemType.String);
			c.PropertyName = "User44";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User45",98, typeof(System.String), esSystemType.String);
			c.PropertyName = "User45";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User46",99, typeof(System.String), esSystemType.String);
			c.PropertyName = "User46";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User47",100, typeof(System.String), esSystemType.String);
			c.PropertyName = "User47";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User48",101, typeof(System.String), esSystemType.String);
			c.PropertyName = "User48";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User49",102, typeof(System.String), esSystemType.String);
			c.PropertyName = "User49";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Last column, ordinal 103, for 104 entries in all. A column appended after it would
			// take ordinal 104 and needs matching entries in ColumnNames, PropertyNames and each
			// provider map that should type it.
			c = new esColumnMetadata("User50",103, typeof(System.String), esSystemType.String);
			c.PropertyName = "User50";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion
	
		/// <summary>
		/// Returns the shared instance. Reading the static field meta makes the runtime run the
		/// static initializers first, and the first of them creates meta while registering
		/// esDefault. Callers therefore get the built singleton, unless type initialization itself
		/// threw.
		/// </summary>
		static public DrawingsMetadata Meta()
		{
			return meta;
		}
		
		/// <summary>
		/// Passes through the base-class m_dataID; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Constant true for every instance, independent of how many provider maps were registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the collection the constructor filled, the same object on every call.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names as constants. Each matches the first argument of the corresponding
		/// esColumnMetadata in the constructor.
		/// </summary>
		public class ColumnNames
		{ 
            public const string DrawingGUID = "DrawingGUID";
            public const string ProjectID = "ProjectID";
            public const string DrawingName = "DrawingName";
            public const string DrawingShort = "DrawingShort";
            public const string DrawingLong = "DrawingLong";
            public const string CurrentRevision = "CurrentRevision";
            public const string DrawingNumber = "DrawingNumber";
            /// <summary>
            /// Column name FSCM, compared with Fscm in PropertyNames and in the type-map keys.
            /// </summary>
            public const string Fscm = "FSCM";
            public const string SheetPrefix = "SheetPrefix";
            public const string DrawingPath = "DrawingPath";
            public const string Locked = "Locked";
            public const string LockedBy = "LockedBy";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string CheckedOut = "CheckedOut";
            public const string CheckedOutBy = "CheckedOutBy";
            public const string ExpectedReturnDate = "ExpectedReturnDate";
            public const string ExcludeFromProject = "ExcludeFromProject";
            public const string Status = "Status";
            public const string CurrentOwner = "CurrentOwner";
            public const string CreatedDate = "CreatedDate";
            public const string ModifiedDate = "ModifiedDate";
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
            public const string FileBlob = "FileBlob";
            /// <summary>
            /// Column name MD5, compared with Md5 in PropertyNames and in the type-map keys.
            /// </summary>
            public const string Md5 = "MD5";
            public const string FileTimeStamp = "FileTimeStamp";
            public const string OldPath = "OldPath";
            public const string OldFileName = "OldFileName";
            public const string OldHash = "OldHash";
            public const string OldTimeStamp = "OldTimeStamp";
            public const string User13 = "User13";
            public const string User14 = "User14";
            public const string User15 = "User15";
            public const string User16 = "User16";
            public const string User17 = "User17";
            public const string User18 = "User18";
            public const string User19 = "User19";
            public const string User20 = "User20";
            public const string User21 = "User21";
            public const string User22 = "User22";
            public const string User23 = "User23";
            public const string User24 = "User24";
            public const string User25 = "User25";
            public const string User26 = "User26";
            public const string User27 = "User27";
            public const string User28 = "User28";
            public const string User29 = "User29";
            public const string User30 = "User30";
            public const string User31 = "User31";
            public const string User32 = "User32";
            public const string User33 = "User33";
            public const string User34 = "User34";
            public const string User35 = "User35";
            public const string User36 = "User36";
            public const string User37 = "User37";
            public const string User38 = "User38";
            public const string User39 = "User39";
            public const string User40 = "User40";
            public const string User41 = "User41";
            public const string User42 = "User42";
            public const string User43 = "User43";
            public const string User44 = "User44";
            public const string User45 = "User45";
            public const string User46 = "User46";
            public const string User47 = "User47";
            public const string User48 = "User48";
            public const string User49 = "User49";
            public const string User50 = "User50";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Property names as constants. These, not the column names, are the keys used in every
		/// AddTypeMap call, and each equals the PropertyName of its column.
		/// </summary>
		public class PropertyNames
		{ 
            public const string DrawingGUID = "DrawingGUID";
            public const string ProjectID = "ProjectID";
            public const string DrawingName = "DrawingName";
            public const string DrawingShort = "DrawingShort";
            public const string DrawingLong = "DrawingLong";
            public const string CurrentRevision = "CurrentRevision";
            public const string DrawingNumber = "DrawingNumber";
            /// <summary>
            /// Fscm is the spelling the provider maps use as their key.
            /// </summary>
            public const string Fscm = "Fscm";
            public const string SheetPrefix = "SheetPrefix";
            public const string DrawingPath = "DrawingPath";
            public const string Locked = "Locked";
            public const string LockedBy = "LockedBy";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string CheckedOut = "CheckedOut";
            public const string CheckedOutBy = "CheckedOutBy";
            public const string ExpectedReturnDate = "ExpectedReturnDate";
            public const string ExcludeFromProject = "ExcludeFromProject";
            public const string Status = "Status";
            public const string CurrentOwner = "CurrentOwner";
            public const string CreatedDate = "CreatedDate";
            public const string ModifiedDate = "ModifiedDate";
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
            public const string FileBlob = "FileBlob";
            public const string Md5 = "Md5";
            public const string FileTimeStamp = "FileTimeStamp";
            public const string OldPath = "OldPath";
            public const string OldFileName = "OldFileName";
            public const string OldHash = "OldHash";
            public const string OldTimeStamp = "OldTimeStamp";
            public const string User13 = "User13";
            public const string User14 = "User14";
            public const string User15 = "User15";
            public const string User16 = "User16";
            public const string User17 = "User17";
            public const string User18 = "User18";
            public const string User19 = "User19";
            public const string User20 = "User20";
            public const string User21 = "User21";
            public const string User22 = "User22";
            public const string User23 = "User23";
            public const string User24 = "User24";
            public const string User25 = "User25";
            public const string User26 = "User26";
            public const string User27 = "User27";
            public const string User28 = "User28";
            public const string User29 = "User29";
            public const string User30 = "User30";
            public const string User31 = "User31";
            public const string User32 = "User32";
            public const string User33 = "User33";
            public const string User34 = "User34";
            public const string User35 = "User35";
            public const string User36 = "User36";
            public const string User37 = "User37";
            public const string User38 = "User38";
            public const string User39 = "User39";
            public const string User40 = "User40";
            public const string User41 = "User41";
            public const string User42 = "User42";
            public const string User43 = "User43";
            public const string User44 = "User44";
            public const string User45 = "User45";
            public const string User46 = "User46";
            public const string User47 = "User47";
            public const string User48 = "User48";
            public const string User49 = "User49";
            public const string User50 = "User50";
		}
		#endregion
		
		/// <summary>
		/// Resolves a provider map by name. The delegate found is bound to the singleton, so
		/// calling this on any instance returns maps cached on meta rather than on this. Example:
		/// GetProviderMetadata("VISTADB") gets the VISTADB delegate, which finds VISTADB already
		/// cached by registration and returns it without rebuilding.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so an unknown map name raises an exception here and never reaches the
			// null check.
			MapToMeta mapDelegate = mapDelegates[mapName];

			// Null comes back only if a registered key holds a null delegate; each Register method
			// stores a newly created, non-null delegate.
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Registers the esDefault map. It is called only by the initializer of _esDefault, the
		/// first of the four registration fields, so this call is the one that creates mapDelegates
		/// and meta.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locks on the class's Type object so that creating the dictionary and singleton and
			// adding the delegate happen as one step; all four Register methods take the same
			// lock.
			lock (typeof(DrawingsMetadata))
			{
				// Whichever Register method runs first creates the dictionary; later ones reuse
				// it, so all four delegates land in one dictionary.
				if(DrawingsMetadata.mapDelegates == null)
				{
					DrawingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				// The null check creates the singleton once, which keeps every registered delegate
				// bound to the same instance and its cache.
				if (DrawingsMetadata.meta == null)
				{
					DrawingsMetadata.meta = new DrawingsMetadata();
				}
				
				// The delegate captures meta as its target, so later calls build and cache on the
				// singleton whichever instance calls GetProviderMetadata.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException if the key already exists, so each map
				// name can be registered only once. Type initialization runs each Register method
				// a single time.
				mapDelegates.Add("esDefault", mapDelegate);
				// Calls the builder straight away, so the esDefault map is created and cached
				// during type initialization rather than on the first lookup.
				mapDelegate("esDefault");
			}
			// Always returns 0; an int result is what lets the call sit in a static field
			// initializer.
			return 0;
		}	
		
		/// <summary>
		/// Builds the esDefault type map the first time and returns the cached copy after that. The
		/// ContainsKey test uses mapName, while storing and reading use the literal esDefault; the
		/// two agree because registration and GetProviderMetadata both pass esDefault as the name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static singleton field of the same name for the
				// rest of the block. Every meta here is the new esProviderSpecificMetadata, not
				// the DrawingsMetadata instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a property name with a database type name and a CLR type name.
				// The keys are property names, so Fscm and Md5 below use the property spelling,
				// not FSCM and MD5.
				meta.AddTypeMap("DrawingGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingShort", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingLong", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CurrentRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingNumber", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Fscm", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SheetPrefix", new esTypeMap("nvarchar", "System.String"));
				// DrawingPath gets varchar while the neighbouring strings get nvarchar; the other
				// three maps keep the same distinction.
				meta.AddTypeMap("DrawingPath", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("Locked", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExcludeFromProject", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CurrentOwner", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedDate", new esTypeMap("datetime", "System.DateTime"));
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
				// FileBlob maps to image with System.Byte[], matching its byte-array column
				// metadata.
				meta.AddTypeMap("FileBlob", new esTypeMap("image", "System.Byte[]"));
				// Md5 maps to text; its column metadata carries the same Int32.MaxValue length as
				// FileBlob.
				meta.AddTypeMap("Md5", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("FileTimeStamp", new esTypeMap("datetime", "System.DateTime"));
				// OldPath, OldFileName and OldHash are nvarchar here, while the column metadata
				// records their 1073741823 length.
				meta.AddTypeMap("OldPath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("OldFileName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("OldHash", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("OldTimeStamp", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("User13", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User14", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User15", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User16", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User17", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User18", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User19", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User20", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User21", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User22", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User23", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User24", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User25", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User26", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User27", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User28", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User29", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User30", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User31", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User32", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User33", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User34", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User35", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User36", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User37", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User38", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User39", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User40", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User41", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User42", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User43", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User44", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User45", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User46", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User47", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User48", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User49", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User50", new esTypeMap("nvarchar", "System.String"));

				// Source and Destination both name Drawings, so reads and writes use the same
				// object name; all four maps set the same pair.
				meta.Source = "Drawings";
				meta.Destination = "Drawings";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key. All
				// four maps give identical names, so only the type maps differ between providers.
				meta.spInsert = "proc_DrawingsInsert";				
				meta.spUpdate = "proc_DrawingsUpdate";		
				meta.spDelete = "proc_DrawingsDelete";
				meta.spLoadAll = "proc_DrawingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingsLoadByPrimaryKey";
				
				// Caches the map under the fixed key. A later call with the same name skips the
				// build, so the cost is paid once, during registration.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Reads the map back by the fixed key, whether it was just built or built earlier.
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Static field initializers run in textual order, so this is the first registration: it
		/// creates mapDelegates and meta and caches the esDefault map. meta and mapDelegates must
		/// not gain initializers placed after these lines, because such an initializer would run
		/// later and overwrite what registration built.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#region MAP SQLITE
		
		/// <summary>
		/// Registers SQLITE the same way as esDefault. By the time it runs, the dictionary and the
		/// singleton already exist, so both null checks are skipped and only the delegate is added
		/// and called.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			// Same Type lock as the other Register methods, so the three steps below stay atomic.
			lock (typeof(DrawingsMetadata))
			{
				if(DrawingsMetadata.mapDelegates == null)
				{
					DrawingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (DrawingsMetadata.meta == null)
				{
					DrawingsMetadata.meta = new DrawingsMetadata();
				}
				
				// Bound to the singleton's SQLITE builder; the call two lines down caches the
				// SQLITE map on meta.
				MapToMeta mapDelegate = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapDelegate);
				mapDelegate("SQLITE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the SQLITE map. For the properties it lists, it uses the same database and CLR
		/// type names as esDefault, except that Guid properties are typed guid instead of
		/// uniqueidentifier.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// guid is the database type name used here for all three Guid properties:
				// DrawingGUID, ProjectID and RepGUID.
				meta.AddTypeMap("DrawingGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("ProjectID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingShort", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingLong", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CurrentRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingNumber", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Fscm", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SheetPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingPath", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("Locked", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExcludeFromProject", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CurrentOwner", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));

				// Table and procedure names are the same as in esDefault.
				meta.Source = "Drawings";
				meta.Destination = "Drawings";
				
				meta.spInsert = "proc_DrawingsInsert";				
				meta.spUpdate = "proc_DrawingsUpdate";		
				meta.spDelete = "proc_DrawingsDelete";
				meta.spLoadAll = "proc_DrawingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingsLoadByPrimaryKey";
				
				// Stored under SQLITE, the exact key GetProviderMetadata must be given to reach
				// this map.
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		#endregion
		
		/// <summary>
		/// Second registration; it runs after _esDefault and adds the SQLITE delegate.
		/// </summary>
		static private int _SQLITE = RegisterDelegateSQLITE();
		#region MAP VISTADB
		
		/// <summary>
		/// Registers the VISTADB map, third in initialization order, under the same lock and null
		/// checks as the others.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(DrawingsMetadata))
			{
				if(DrawingsMetadata.mapDelegates == null)
				{
					DrawingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (DrawingsMetadata.meta == null)
				{
					DrawingsMetadata.meta = new DrawingsMetadata();
				}
				
				// The VISTADB builder is added and then run at once, so its map is cached before
				// any lookup.
				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the VISTADB map. Like esDefault it lists every property, but it spells type names
		/// in mixed case, such as NVarChar and UniqueIdentifier, and gives Unknown as each CLR type
		/// name.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Unknown takes the place of System.Guid or System.String from the other maps;
				// each column's CLR type is still recorded in the column metadata.
				meta.AddTypeMap("DrawingGUID", new esTypeMap("UniqueIdentifier", "Unknown"));
				meta.AddTypeMap("ProjectID", new esTypeMap("UniqueIdentifier", "Unknown"));
				meta.AddTypeMap("DrawingName", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("DrawingShort", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("DrawingLong", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CurrentRevision", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("DrawingNumber", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Fscm", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("SheetPrefix", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("DrawingPath", new esTypeMap("VarChar", "Unknown"));
				meta.AddTypeMap("Locked", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("LockedBy", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User4", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("DateTime", "Unknown"));
				meta.AddTypeMap("ExcludeFromProject", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("Status", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CurrentOwner", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CreatedDate", new esTypeMap("DateTime", "Unknown"));
				meta.AddTypeMap("ModifiedDate", new esTypeMap("DateTime", "Unknown"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "Unknown"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "Unknown"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "Unknown"));
				meta.AddTypeMap("User5", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User6", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User7", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User8", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User9", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User10", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User11", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User12", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("UserInt1", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("UserInt2", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("UserInt3", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("UserInt4", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("UserInt5", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("UserInt6", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("UserInt7", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("UserInt8", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("UserInt9", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("UserInt10", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("UserInt11", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("UserInt12", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("UserBool1", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("UserBool2", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("UserBool3", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("UserBool4", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("UserBool5", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("UserBool6", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("UserBool7", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("UserBool8", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("UserBool9", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("UserBool10", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("UserBool11", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("UserBool12", new esTypeMap("Bit", "Unknown"));
				// Image and Text for FileBlob and Md5 correspond to image and text in esDefault.
				meta.AddTypeMap("FileBlob", new esTypeMap("Image", "Unknown"));
				meta.AddTypeMap("Md5", new esTypeMap("Text", "Unknown"));
				meta.AddTypeMap("FileTimeStamp", new esTypeMap("DateTime", "Unknown"));
				// OldPath, OldFileName and OldHash are NText here, whereas esDefault and SQLAZURE
				// type them nvarchar.
				meta.AddTypeMap("OldPath", new esTypeMap("NText", "Unknown"));
				meta.AddTypeMap("OldFileName", new esTypeMap("NText", "Unknown"));
				meta.AddTypeMap("OldHash", new esTypeMap("NText", "Unknown"));
				meta.AddTypeMap("OldTimeStamp", new esTypeMap("DateTime", "Unknown"));
				meta.AddTypeMap("User13", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User14", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User15", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User16", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User17", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User18", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User19", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User20", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User21", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User22", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User23", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User24", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User25", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User26", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User27", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User28", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User29", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User30", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User31", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User32", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User33", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User34", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User35", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User36", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User37", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User38", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User39", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User40", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User41", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User42", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User43", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User44", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User45", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User46", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User47", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User48", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User49", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User50", new esTypeMap("NVarChar", "Unknown"));

				meta.Source = "Drawings";
				meta.Destination = "Drawings";
				
				meta.spInsert = "proc_DrawingsInsert";				
				meta.spUpdate = "proc_DrawingsUpdate";		
				meta.spDelete = "proc_DrawingsDelete";
				meta.spLoadAll = "proc_DrawingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingsLoadByPrimaryKey";
				
				// Cached under VISTADB, the key used both for the ContainsKey test and the return.
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion
		
		/// <summary>
		/// Third registration, after SQLITE, adding the VISTADB delegate.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		#region MAP SQLAZURE
		
		/// <summary>
		/// Registers SQLAZURE, the last of the four maps; it runs from the final static initializer
		/// in the class.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(DrawingsMetadata))
			{
				if(DrawingsMetadata.mapDelegates == null)
				{
					DrawingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (DrawingsMetadata.meta == null)
				{
					DrawingsMetadata.meta = new DrawingsMetadata();
				}
				
				// Delegate bound to the singleton's SQLAZURE builder and called straight after
				// being added.
				MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapDelegate);
				mapDelegate("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the SQLAZURE map with the same lower-case database type names and System CLR type
		/// names as esDefault.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// uniqueidentifier for Guid properties, as in esDefault.
				meta.AddTypeMap("DrawingGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DrawingName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingShort", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingLong", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CurrentRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingNumber", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Fscm", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SheetPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DrawingPath", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("Locked", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("LockedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ExcludeFromProject", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CurrentOwner", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedDate", new esTypeMap("datetime", "System.DateTime"));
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
				// image for FileBlob, text for Md5 and nvarchar for the Old columns follow
				// esDefault's choices.
				meta.AddTypeMap("FileBlob", new esTypeMap("image", "System.Byte[]"));
				meta.AddTypeMap("Md5", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("FileTimeStamp", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OldPath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("OldFileName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("OldHash", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("OldTimeStamp", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("User12", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User13", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User14", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User15", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User16", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User17", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User18", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User19", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User20", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User21", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User22", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User23", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User24", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User25", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User26", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User27", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User28", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User29", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User30", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User31", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User32", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User33", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User34", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User35", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User36", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User37", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User38", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User39", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User40", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User41", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User42", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User43", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User44", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User45", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User46", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User47", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User48", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User49", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User50", new esTypeMap("nvarchar", "System.String"));

				meta.Source = "Drawings";
				meta.Destination = "Drawings";
				
				meta.spInsert = "proc_DrawingsInsert";				
				meta.spUpdate = "proc_DrawingsUpdate";		
				meta.spDelete = "proc_DrawingsDelete";
				meta.spLoadAll = "proc_DrawingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingsLoadByPrimaryKey";
				
				// Cached under SQLAZURE, the key the return below reads.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		#endregion
		
		/// <summary>
		/// Last registration. Once it completes, mapDelegates holds four delegates and the
		/// singleton has four cached maps: esDefault, SQLITE, VISTADB and SQLAZURE.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
}
