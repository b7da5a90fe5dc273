/*
 * Describes the Cables table to the EntitySpaces framework. The constructor builds the column
 * list, and four provider maps give each column's database type, the table name and the stored
 * procedure names. Four static field initializers run in textual order when the type is
 * initialized. The first creates the shared delegate dictionary and the single CablesMetadata
 * instance, and each one registers and immediately invokes one map builder, so the esDefault,
 * SQLITE, VISTADB and SQLAZURE maps exist in that instance once initialization ends.
 * GetProviderMetadata later reaches a map by name through those delegates, and the nested
 * ColumnNames and PropertyNames classes supply the names as constants.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Holds one table's metadata: the Columns collection, plus provider maps fetched by name
	/// through GetProviderMetadata. Instances come only from the protected constructor, which the
	/// static registration methods call once to create the shared instance kept in meta.
	/// </summary>
	[Serializable]
	public class CablesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance returned by Meta. It has no initializer, so it stays null until
		/// RegisterDelegateesDefault, the first registration to run, creates it. The later
		/// registration methods find it set and attach their map builders to the same object.
		/// </summary>
		private static CablesMetadata meta;	

		/// <summary>
		/// Maps a name to its builder delegate, filled with the keys "esDefault", "SQLITE",
		/// "VISTADB" and "SQLAZURE" during type initialization. Each delegate is bound to the meta
		/// instance, so every lookup through GetProviderMetadata builds into, and reads from, that
		/// one object's map store.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Fills the inherited m_columns collection with one esColumnMetadata per table column.
		/// Each entry gets the column name, its ordinal, the .NET type and the matching
		/// esSystemType, then a PropertyName from PropertyNames. Where they apply, it also gets
		/// key, default, length, precision and nullability settings. The ordinals count up from 0
		/// in the order of the Add calls and end at 98, so the collection holds 99 columns.
		/// </summary>
		protected CablesMetadata()
		{

			// A new collection is assigned here, so each constructed instance owns its own column
			// list. The Columns property hands out this same reference, not a copy.
			m_columns = new esColumnMetadataCollection();
			// Reused for every column: each block assigns a fresh esColumnMetadata to c, sets its
			// properties, then adds it. A column's settings must therefore be made before its Add
			// call.
			esColumnMetadata c;

			// The only primary key column, at ordinal 0, and the one column not marked nullable.
			// The type maps give it uniqueidentifier for esDefault and SQLAZURE, guid for SQLITE
			// and UniqueIdentifier for VISTADB.
			c = new esColumnMetadata("CableGUID", 0, typeof(System.Guid), esSystemType.Guid);
			// PropertyName comes from a PropertyNames constant while the column name is a literal.
			// In this class each pair has the same text, so a column and its property share one
			// name.
			c.PropertyName = CablesMetadata.PropertyNames.CableGUID;
			c.IsInPrimaryKey = true;
			// HasDefault with the Default text "(newid())" records that the database fills the key
			// with SQL Server's newid(), which yields a new GUID. The expression is kept as text
			// here and not evaluated.
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// Int32 columns carry NumericPrecision 10, the digit count of the largest 32-bit
			// integer, 2147483647. CktStrandNumber, CktOrdinal, UserInt1 to UserInt12 and
			// CoreNumber follow the same pattern.
			c = new esColumnMetadata("CableID", 1, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.CableID;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// String columns set CharacterMaxLength instead of a precision. Most are limited to 50
			// characters; limits of 100, 255, 10 and two very large values appear on the columns
			// noted further down.
			c = new esColumnMetadata("CableTypeManu", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableTypeManu;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CableType", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableType;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CableNoPrefix", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableNoPrefix;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// CableMask allows 255 characters. Unlike its neighbours, it is typed varchar rather
			// than nvarchar in the esDefault, SQLITE and SQLAZURE maps, and VarChar in the VISTADB
			// map.
			c = new esColumnMetadata("CableMask", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableMask;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// CableNo sits between CableNoPrefix at ordinal 4 and CableNoSuffix at ordinal 7, each
			// limited to 50 characters. They are three separate columns, and nothing in this class
			// combines them.
			c = new esColumnMetadata("CableNo", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableNo;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CableNoSuffix", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CableNoSuffix;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// SRCSys and DestSys start the paired source and destination columns. System, pin,
			// location, element, connector, alias and dB fields each appear once with an SRC
			// prefix and once with a Dest or DST prefix, with the same type and length on both
			// sides.
			c = new esColumnMetadata("SRCSys", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCSys;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DestSys", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestSys;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SRCPin", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCPin;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DestPin", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestPin;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The location and element columns of both ends allow 255 characters, five times the
			// 50 used by the other paired text columns.
			c = new esColumnMetadata("SRCLoc", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCLoc;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SRCEl", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCEl;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DestLoc", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestLoc;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DestEl", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestEl;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SRCConn", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCConn;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DestConn", 17, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestConn;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("Integrator", 18, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Integrator;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Sheet allows 100 characters, the only column with that limit. DestSheet at ordinal
			// 98 is a separate column with a far larger limit.
			c = new esColumnMetadata("Sheet", 19, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Sheet;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SRCAlias", 20, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCAlias;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DSTAlias", 21, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DSTAlias;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Boolean defaults are kept as the text "((0))", so a database-supplied value is
			// false. Available, MultiCore and AvailableCores are the only booleans with a default.
			// Later flags, such as the Is columns and UserBool1 to UserBool12, record none.
			c = new esColumnMetadata("Available", 22, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.Available;
			c.HasDefault = true;
			c.Default = @"((0))";
			// The column is both nullable and defaulted: null remains an allowed stored value, and
			// the default applies only when an insert gives no value for the column.
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SignalType", 23, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SignalType;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The only floating-point column: System.Double with NumericPrecision 15 and a default
			// of "((0))". The esDefault and SQLAZURE maps give it the SQL type float, and VISTADB
			// gives Float.
			c = new esColumnMetadata("Length", 24, typeof(System.Double), esSystemType.Double);
			c.PropertyName = CablesMetadata.PropertyNames.Length;
			c.NumericPrecision = 15;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ReplacedBY", 25, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.ReplacedBY;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("MultiCore", 26, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.MultiCore;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("AvailableCores", 27, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.AvailableCores;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// DateTime columns set no precision or length. DateOriginated, DateModified, CreatedOn
			// and ModifiedOn are all nullable, and none has a default recorded here.
			c = new esColumnMetadata("DateOriginated", 28, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesMetadata.PropertyNames.DateOriginated;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DateModified", 29, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesMetadata.PropertyNames.DateModified;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ProjectRevision", 30, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.ProjectRevision;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("Status", 31, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Status;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("Owner", 32, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Owner;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CreatedBy", 33, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CreatedBy;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// User1 to User4 here and User5 to User12 at ordinals 56 to 63 are twelve nullable
			// strings of up to 255 characters. In the SQLITE map, only User1 to User4 have type
			// entries.
			c = new esColumnMetadata("User1", 34, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User1;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User2", 35, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User2;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User3", 36, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User3;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User4", 37, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User4;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The Is flags at ordinals 38 to 44 are nullable booleans with no default recorded
			// here, unlike Available, MultiCore and AvailableCores.
			c = new esColumnMetadata("IsSDReversed", 38, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.IsSDReversed;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IsVirtual", 39, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.IsVirtual;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IsJumper", 40, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.IsJumper;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IsHorizontal", 41, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.IsHorizontal;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IsRiser", 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.IsRiser;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IsBackbone", 43, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.IsBackbone;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IsLockDelete", 44, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.IsLockDelete;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("FiberMode", 45, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.FiberMode;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("NamedPath", 46, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.NamedPath;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CktNo", 47, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CktNo;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// CktStrandNumber and CktOrdinal are the integer members of the Ckt group. CktNo,
			// CktSrc and CktDst are 50-character strings, and CktID is a nullable Guid. The SQLITE
			// map has no entries for the two integers.
			c = new esColumnMetadata("CktStrandNumber", 48, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.CktStrandNumber;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CktOrdinal", 49, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.CktOrdinal;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CktSrc", 50, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CktSrc;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CktDst", 51, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.CktDst;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// CktID and RepGUID are the Guid columns other than the key. Both are nullable and,
			// unlike CableGUID, record no default, so this metadata names no database-supplied
			// value for them.
			c = new esColumnMetadata("CktID", 52, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesMetadata.PropertyNames.CktID;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 53, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 54, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CablesMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("RepGUID", 55, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CablesMetadata.PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User5", 56, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User5;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User6", 57, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User6;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User7", 58, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User7;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User8", 59, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User8;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User9", 60, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User9;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User10", 61, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User10;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User11", 62, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User11;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User12", 63, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.User12;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// UserInt1 to UserInt12 occupy ordinals 64 to 75, and UserBool1 to UserBool12 occupy
			// ordinals 76 to 87. Both runs are nullable and have no defaults, and the SQLITE map
			// has no type entries for them.
			c = new esColumnMetadata("UserInt1", 64, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.UserInt1;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt2", 65, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.UserInt2;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt3", 66, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.UserInt3;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt4", 67, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.UserInt4;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt5", 68, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.UserInt5;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt6", 69, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.UserInt6;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt7", 70, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.UserInt7;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt8", 71, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.UserInt8;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt9", 72, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.UserInt9;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt10", 73, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.UserInt10;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt11", 74, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.UserInt11;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt12", 75, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.UserInt12;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool1", 76, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.UserBool1;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool2", 77, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.UserBool2;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool3", 78, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.UserBool3;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool4", 79, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.UserBool4;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool5", 80, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.UserBool5;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool6", 81, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.UserBool6;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool7", 82, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.UserBool7;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool8", 83, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.UserBool8;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool9", 84, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.UserBool9;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool10", 85, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.UserBool10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool11", 86, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.UserBool11;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool12", 87, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.UserBool12;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CoreNumber", 88, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CablesMetadata.PropertyNames.CoreNumber;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// SRCdB and DSTdB are limited to 10 characters, the smallest limit in the table. They
			// are the only columns mapped to nchar (NChar for VISTADB).
			c = new esColumnMetadata("SRCdB", 89, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.SRCdB;
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DSTdB", 90, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DSTdB;
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Deleted and EndOfLife are nullable booleans with no default recorded. Nothing in
			// this class reads or filters by them.
			c = new esColumnMetadata("Deleted", 91, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.Deleted;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// 2147483647 is Int32.MaxValue. ModifiedBy and Narrative use it as their length and
			// map to text in the esDefault and SQLAZURE maps, and to Text in the VISTADB map.
			c = new esColumnMetadata("ModifiedBy", 92, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.ModifiedBy;
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("EndOfLife", 93, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.EndOfLife;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("Narrative", 94, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Narrative;
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// 1073741823 is 2^30 − 1, half of Int32.MaxValue rounded down. Vendor1, Vendor2 and
			// DestSheet use this length. The esDefault and SQLAZURE maps type them as nvarchar,
			// while VISTADB uses NText for the vendor columns and Text for DestSheet.
			c = new esColumnMetadata("Vendor1", 95, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Vendor1;
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("Vendor2", 96, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.Vendor2;
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IsBlindPatch", 97, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CablesMetadata.PropertyNames.IsBlindPatch;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// DestSheet is the last column at ordinal 98, bringing the count to 99. A column added
			// after it would take ordinal 99 and would also need entries in the provider maps and
			// the two name classes.
			c = new esColumnMetadata("DestSheet", 98, typeof(System.String), esSystemType.String);
			c.PropertyName = CablesMetadata.PropertyNames.DestSheet;
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);
				

		}
		
		/// <summary>
		/// Returns the shared instance. Reading meta is a static field access, so the type's static
		/// initializers, which assign it in RegisterDelegateesDefault, have run before the value is
		/// returned.
		/// </summary>
		static public CablesMetadata Meta()
		{
			return meta;
		}	
		

		/// <summary>
		/// Passes through the inherited m_dataID; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true. The shared instance carries four provider maps, each selected by name
		/// through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the inherited m_columns, the collection the constructor filled, by reference. A
		/// change made through it is seen by every user of the shared instance.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		/// <summary>
		/// Finds the builder delegate registered under mapName and calls it with that name,
		/// returning the map it builds or has already stored. The dictionary indexer raises
		/// KeyNotFoundException for any name other than the four registered ones, so a null result
		/// comes only from a key whose stored delegate is null.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary uses the default string comparer, which is case-sensitive, so
			// "sqlite" would not find the "SQLITE" entry.
			MapToMeta mapDel = mapDelegates[mapName];		

			// The delegates stored during type initialization are all non-null, so for the four
			// registered names this test always takes the first branch.
			if (mapDel != null)
				return mapDel(mapName);
			else
				return null;
		}
		
		#region Private Methods
		
		/// <summary>
		/// Runs once, from the initializer of _esDefault, the first of the four static registration
		/// fields. It creates the delegate dictionary and the shared instance while they are still
		/// null, then registers the esDefault builder. It calls the builder at once, so the map is
		/// built before any caller asks for it, and returns 0 as the field's value.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locks on the Type object of CablesMetadata. The other three registration methods
			// take the same lock, so their checks and additions to mapDelegates and meta do not
			// interleave.
			lock (typeof(CablesMetadata))
			{
				// Only the first registration to run finds this null. Each later one reuses the
				// dictionary, so the four entries end up together.
				if(CablesMetadata.mapDelegates == null)
				{
					CablesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
			
				// The instance is created here, inside the first registration, so the constructor
				// fills the column list during type initialization.
				if (CablesMetadata.meta == null)
				{
					CablesMetadata.meta = new CablesMetadata();
				}
			
				// The delegate is bound to the shared instance, not to whichever instance later
				// calls GetProviderMetadata. Every map built through it therefore lands in meta's
				// m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(CablesMetadata.meta.esDefault);
				// Add is used rather than the indexer, so a second registration under "esDefault"
				// would throw ArgumentException. Type initialization runs this method only once.
				mapDelegates.Add("esDefault", mapMethod);
				// Builds the map now. The return value is dropped here because the builder also
				// stores the map, and later calls find it stored and return it without rebuilding.
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// On first call, builds the map used under the name "esDefault": SQL Server type names for
		/// every column, paired with .NET type names, plus the table and stored procedure names.
		/// The map is stored in m_providerMetadataMaps under "esDefault" and returned. Later calls
		/// skip the building and return the stored object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The test uses mapName, while the store and return use the literal "esDefault". The
			// two agree because the registration passes "esDefault", and GetProviderMetadata
			// passes the key under which it found this delegate.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static field of the same name within this block.
				// It is a new esProviderSpecificMetadata, separate from the shared instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each AddTypeMap pairs a column name with its database type and .NET type name.
				// All 99 columns of the constructor have an entry here, in the same order.
				meta.AddTypeMap("CableGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CableID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CableTypeManu", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableMask", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoSuffix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCLoc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCEl", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestLoc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestEl", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCConn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestConn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Integrator", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sheet", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCAlias", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DSTAlias", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Available", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SignalType", new esTypeMap("nvarchar", "System.String"));
				// Length maps to float and System.Double, matching the Double type and precision
				// 15 given in the column list.
				meta.AddTypeMap("Length", new esTypeMap("float", "System.Double"));
				meta.AddTypeMap("ReplacedBY", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("MultiCore", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AvailableCores", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DateOriginated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Owner", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IsSDReversed", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IsVirtual", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IsJumper", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IsHorizontal", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IsRiser", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IsBackbone", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IsLockDelete", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("FiberMode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("NamedPath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktStrandNumber", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CktOrdinal", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CktSrc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDst", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktID", new esTypeMap("uniqueidentifier", "System.Guid"));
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
				meta.AddTypeMap("CoreNumber", new esTypeMap("int", "System.Int32"));
				// SRCdB and DSTdB are the nchar columns here. Their limit of 10 characters is set
				// in the column list, not in this map.
				meta.AddTypeMap("SRCdB", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("DSTdB", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("Deleted", new esTypeMap("bit", "System.Boolean"));
				// ModifiedBy and Narrative are the text-typed columns here, the two whose length
				// in the column list is Int32.MaxValue.
				meta.AddTypeMap("ModifiedBy", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("EndOfLife", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Narrative", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Vendor1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IsBlindPatch", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DestSheet", new esTypeMap("nvarchar", "System.String"));
			
	
				
				// Source and Destination are both set to "Cables", and every provider map sets the
				// same pair.
				meta.Source = "Cables";
				meta.Destination = "Cables";
				
				// The five stored procedure names are "proc_Cables" followed by the operation.
				// They are identical in all four provider maps, so renaming a procedure means
				// changing it in each map.
				meta.spInsert = "proc_CablesInsert";				
				meta.spUpdate = "proc_CablesUpdate";		
				meta.spDelete = "proc_CablesDelete";
				meta.spLoadAll = "proc_CablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CablesLoadByPrimaryKey";
				
	
				// Storing under this literal key makes the ContainsKey test above succeed on later
				// calls, so the map is built once per instance.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			// Returns the stored map, whether it was built on this call or an earlier one.
			return this.m_providerMetadataMaps["esDefault"];	
		}
		
		#endregion
		/// <summary>
		/// First of the four static registration fields. Static field initializers run in textual
		/// order, so this one creates meta and mapDelegates, and the three later ones reuse them.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#region Private Methods
		
		/// <summary>
		/// Same steps as RegisterDelegateesDefault, for the "SQLITE" key, run second during type
		/// initialization. It finds the dictionary and instance already created, and only adds and
		/// invokes its own builder.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(CablesMetadata))
			{
				if(CablesMetadata.mapDelegates == null)
				{
					CablesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
			
				if (CablesMetadata.meta == null)
				{
					CablesMetadata.meta = new CablesMetadata();
				}
			
				// Binds the SQLITE builder to the shared instance. The next two lines register it
				// under "SQLITE" and build its map at once.
				MapToMeta mapMethod = new MapToMeta(CablesMetadata.meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}
		
		/// <summary>
		/// On first call, builds and stores the "SQLITE" map, then returns the stored one on later
		/// calls. It lists 42 columns, so the other 57 columns of the column list have no type
		/// entry in this map.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// The key, CktID and RepGUID use guid, and CableID uses integer, where the
				// esDefault map has uniqueidentifier and int.
				meta.AddTypeMap("CableGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("CableID", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("CableTypeManu", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableMask", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoSuffix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCLoc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestLoc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCConn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestConn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Integrator", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sheet", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCAlias", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DSTAlias", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Available", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SignalType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Length", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("ReplacedBY", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("MultiCore", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AvailableCores", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DateOriginated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("NamedPath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktSrc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDst", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));
			
	
				
				// Same table name and stored procedure names as the other maps; only the type
				// entries differ.
				meta.Source = "Cables";
				meta.Destination = "Cables";
				
				meta.spInsert = "proc_CablesInsert";				
				meta.spUpdate = "proc_CablesUpdate";		
				meta.spDelete = "proc_CablesDelete";
				meta.spLoadAll = "proc_CablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CablesLoadByPrimaryKey";
				
	
				// Stored under "SQLITE", the same literal the registration passes, so the
				// ContainsKey check at the top finds the map on later calls.
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLITE"];	
		}
		
		#endregion
		
		/// <summary>
		/// Second registration field, initialized after _esDefault because it follows it in the
		/// file.
		/// </summary>
		static private int _SQLITE = RegisterDelegateSQLITE();
		#region Private Methods
		
		/// <summary>
		/// Third registration, for "VISTADB". It follows the same steps as the other registration
		/// methods and reuses the existing dictionary and instance.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(CablesMetadata))
			{
				if(CablesMetadata.mapDelegates == null)
				{
					CablesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
			
				if (CablesMetadata.meta == null)
				{
					CablesMetadata.meta = new CablesMetadata();
				}
			
				// Binds the VISTADB builder to the shared instance. It is added under "VISTADB"
				// and invoked once, so its map exists once type initialization ends.
				MapToMeta mapMethod = new MapToMeta(CablesMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// On first call, builds and stores the "VISTADB" map. It has an entry for all 99 columns,
		/// with type names in Pascal case such as NVarChar and UniqueIdentifier, and returns the
		/// stored map on later calls.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// The second esTypeMap argument is "Unknown" on every line of this map, so a
				// VISTADB entry carries that string instead of a System type name.
				meta.AddTypeMap("CableGUID", new esTypeMap("UniqueIdentifier", "Unknown"));
				meta.AddTypeMap("CableID", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("CableTypeManu", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CableType", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CableMask", new esTypeMap("VarChar", "Unknown"));
				meta.AddTypeMap("CableNo", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CableNoSuffix", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("SRCSys", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("DestSys", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("SRCPin", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("DestPin", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("SRCLoc", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("SRCEl", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("DestLoc", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("DestEl", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("SRCConn", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("DestConn", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Integrator", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Sheet", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("SRCAlias", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("DSTAlias", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Available", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("SignalType", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Length", new esTypeMap("Float", "Unknown"));
				meta.AddTypeMap("ReplacedBY", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("MultiCore", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("AvailableCores", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("DateOriginated", new esTypeMap("DateTime", "Unknown"));
				meta.AddTypeMap("DateModified", new esTypeMap("DateTime", "Unknown"));
				meta.AddTypeMap("ProjectRevision", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Status", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Owner", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User4", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("IsSDReversed", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("IsVirtual", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("IsJumper", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("IsHorizontal", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("IsRiser", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("IsBackbone", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("IsLockDelete", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("FiberMode", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("NamedPath", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CktNo", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CktStrandNumber", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("CktOrdinal", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("CktSrc", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CktDst", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CktID", new esTypeMap("UniqueIdentifier", "Unknown"));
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
				meta.AddTypeMap("CoreNumber", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("SRCdB", new esTypeMap("NChar", "Unknown"));
				meta.AddTypeMap("DSTdB", new esTypeMap("NChar", "Unknown"));
				meta.AddTypeMap("Deleted", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Text", "Unknown"));
				meta.AddTypeMap("EndOfLife", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("Narrative", new esTypeMap("Text", "Unknown"));
				// Vendor1 and Vendor2 are NText here, where the esDefault and SQLAZURE maps give
				// nvarchar.
				meta.AddTypeMap("Vendor1", new esTypeMap("NText", "Unknown"));
				meta.AddTypeMap("Vendor2", new esTypeMap("NText", "Unknown"));
				meta.AddTypeMap("IsBlindPatch", new esTypeMap("Bit", "Unknown"));
				// DestSheet is Text here, the last of the 99 entries, where the esDefault and
				// SQLAZURE maps give nvarchar.
				meta.AddTypeMap("DestSheet", new esTypeMap("Text", "Unknown"));
			
	
				
				// Table and stored procedure settings are identical to the other three maps.
				meta.Source = "Cables";
				meta.Destination = "Cables";
				
				meta.spInsert = "proc_CablesInsert";				
				meta.spUpdate = "proc_CablesUpdate";		
				meta.spDelete = "proc_CablesDelete";
				meta.spLoadAll = "proc_CablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CablesLoadByPrimaryKey";
				
	
				// Stored under "VISTADB", so the next call for that name returns this object
				// instead of building a new one.
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this.m_providerMetadataMaps["VISTADB"];	
		}
		
		#endregion
		
		/// <summary>
		/// Third registration field, run after _SQLITE and before _SQLAZURE.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		#region Private Methods
		
		/// <summary>
		/// Fourth and last registration, for "SQLAZURE". After it returns, mapDelegates holds all
		/// four keys, and the shared instance holds all four maps.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(CablesMetadata))
			{
				if(CablesMetadata.mapDelegates == null)
				{
					CablesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
			
				if (CablesMetadata.meta == null)
				{
					CablesMetadata.meta = new CablesMetadata();
				}
			
				// Binds the SQLAZURE builder to the shared instance, then registers it and builds
				// its map at once, as the other registrations do.
				MapToMeta mapMethod = new MapToMeta(CablesMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}
		
		/// <summary>
		/// On first call, builds and stores the "SQLAZURE" map, using System type names for the
		/// .NET types. It lists 98 columns: every column of the column list except IsBlindPatch,
		/// which is at ordinal 97 there.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Same SQL Server type names as the esDefault map, entry for entry, for each
				// column that appears here.
				meta.AddTypeMap("CableGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CableID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CableTypeManu", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoPrefix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableMask", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CableNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableNoSuffix", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestSys", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestPin", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCLoc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCEl", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestLoc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestEl", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCConn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DestConn", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Integrator", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Sheet", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SRCAlias", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DSTAlias", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Available", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("SignalType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Length", new esTypeMap("float", "System.Double"));
				meta.AddTypeMap("ReplacedBY", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("MultiCore", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AvailableCores", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("DateOriginated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Owner", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IsSDReversed", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IsVirtual", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IsJumper", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IsHorizontal", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IsRiser", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IsBackbone", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("IsLockDelete", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("FiberMode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("NamedPath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktStrandNumber", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CktOrdinal", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("CktSrc", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktDst", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CktID", new esTypeMap("uniqueidentifier", "System.Guid"));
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
				meta.AddTypeMap("CoreNumber", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("SRCdB", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("DSTdB", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("Deleted", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("EndOfLife", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Narrative", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Vendor1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("nvarchar", "System.String"));
				// DestSheet is nvarchar here, as in the esDefault map, where VISTADB uses Text.
				meta.AddTypeMap("DestSheet", new esTypeMap("nvarchar", "System.String"));
			
	
				
				// Same table and stored procedure names as the other three maps.
				meta.Source = "Cables";
				meta.Destination = "Cables";
				
				meta.spInsert = "proc_CablesInsert";				
				meta.spUpdate = "proc_CablesUpdate";		
				meta.spDelete = "proc_CablesDelete";
				meta.spLoadAll = "proc_CablesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CablesLoadByPrimaryKey";
				
	
				// Stored under "SQLAZURE", the same key GetProviderMetadata uses to reach this
				// builder.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLAZURE"];	
		}
		
		#endregion
		
		/// <summary>
		/// Last registration field. Once its initializer has run, type initialization has filled
		/// mapDelegates and built all four provider maps.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	    
    	
		/// <summary>
		/// String constants for the 99 column names. Each value equals its constant's identifier
		/// and the literal column name used in the constructor, so a rename must change both the
		/// constant and that literal.
		/// </summary>
		public class ColumnNames
		{ 
            /// <summary>
            /// C# constants are compiled into the code that uses them, so a changed value takes
            /// effect in other assemblies only when they are rebuilt.
            /// </summary>
            public const string CableGUID = "CableGUID";
            public const string CableID = "CableID";
            public const string CableTypeManu = "CableTypeManu";
            public const string CableType = "CableType";
            public const string CableNoPrefix = "CableNoPrefix";
            public const string CableMask = "CableMask";
            public const string CableNo = "CableNo";
            public const string CableNoSuffix = "CableNoSuffix";
            public const string SRCSys = "SRCSys";
            public const string DestSys = "DestSys";
            public const string SRCPin = "SRCPin";
            public const string DestPin = "DestPin";
            public const string SRCLoc = "SRCLoc";
            public const string SRCEl = "SRCEl";
            public const string DestLoc = "DestLoc";
            public const string DestEl = "DestEl";
            public const string SRCConn = "SRCConn";
            public const string DestConn = "DestConn";
            public const string Integrator = "Integrator";
            public const string Sheet = "Sheet";
            public const string SRCAlias = "SRCAlias";
            public const string DSTAlias = "DSTAlias";
            public const string Available = "Available";
            public const string SignalType = "SignalType";
            public const string Length = "Length";
            public const string ReplacedBY = "ReplacedBY";
            public const string MultiCore = "MultiCore";
            public const string AvailableCores = "AvailableCores";
            public const string DateOriginated = "DateOriginated";
            public const string DateModified = "DateModified";
            public const string ProjectRevision = "ProjectRevision";
            public const string Status = "Status";
            public const string Owner = "Owner";
            public const string CreatedBy = "CreatedBy";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string IsSDReversed = "IsSDReversed";
            public const string IsVirtual = "IsVirtual";
            public const string IsJumper = "IsJumper";
            public const string IsHorizontal = "IsHorizontal";
            public const string IsRiser = "IsRiser";
            public const string IsBackbone = "IsBackbone";
            public const string IsLockDelete = "IsLockDelete";
            public const string FiberMode = "FiberMode";
            public const string NamedPath = "NamedPath";
            public const string CktNo = "CktNo";
            public const string CktStrandNumber = "CktStrandNumber";
            public const string CktOrdinal = "CktOrdinal";
            public const string CktSrc = "CktSrc";
            public const string CktDst = "CktDst";
            public const string CktID = "CktID";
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
            public const string CoreNumber = "CoreNumber";
            public const string SRCdB = "SRCdB";
            public const string DSTdB = "DSTdB";
            public const string Deleted = "Deleted";
            public const string ModifiedBy = "ModifiedBy";
            public const string EndOfLife = "EndOfLife";
            public const string Narrative = "Narrative";
            public const string Vendor1 = "Vendor1";
            public const string Vendor2 = "Vendor2";
            public const string IsBlindPatch = "IsBlindPatch";
            public const string DestSheet = "DestSheet";
		}
		
		/// <summary>
		/// Identical in value to ColumnNames. The constructor reads these constants to set each
		/// PropertyName, so changing a value here changes the property name recorded for that
		/// column while its column name stays the constructor's literal.
		/// </summary>
		public class PropertyNames
		{ 
            /// <summary>
            /// Each value equals its identifier. The constants are used by name, so their order
            /// here has no effect on the column ordinals.
            /// </summary>
            public const string CableGUID = "CableGUID";
            public const string CableID = "CableID";
            public const string CableTypeManu = "CableTypeManu";
            public const string CableType = "CableType";
            public const string CableNoPrefix = "CableNoPrefix";
            public const string CableMask = "CableMask";
            public const string CableNo = "CableNo";
            public const string CableNoSuffix = "CableNoSuffix";
            public const string SRCSys = "SRCSys";
            public const string DestSys = "DestSys";
            public const string SRCPin = "SRCPin";
            public const string DestPin = "DestPin";
            public const string SRCLoc = "SRCLoc";
            public const string SRCEl = "SRCEl";
            public const string DestLoc = "DestLoc";
            public const string DestEl = "DestEl";
            public const string SRCConn = "SRCConn";
            public const string DestConn = "DestConn";
            public const string Integrator = "Integrator";
            public const string Sheet = "Sheet";
            public const string SRCAlias = "SRCAlias";
            public const string DSTAlias = "DSTAlias";
            public const string Available = "Available";
            public const string SignalType = "SignalType";
            public const string Length = "Length";
            public const string ReplacedBY = "ReplacedBY";
            public const string MultiCore = "MultiCore";
            public const string AvailableCores = "AvailableCores";
            public const string DateOriginated = "DateOriginated";
            public const string DateModified = "DateModified";
            public const string ProjectRevision = "ProjectRevision";
            public const string Status = "Status";
            public const string Owner = "Owner";
            public const string CreatedBy = "CreatedBy";
            public const string User1 = "User1";
            public const string User2 = "User2";
            public const string User3 = "User3";
            public const string User4 = "User4";
            public const string IsSDReversed = "IsSDReversed";
            public const string IsVirtual = "IsVirtual";
            public const string IsJumper = "IsJumper";
            public const string IsHorizontal = "IsHorizontal";
            public const string IsRiser = "IsRiser";
            public const string IsBackbone = "IsBackbone";
            public const string IsLockDelete = "IsLockDelete";
            public const string FiberMode = "FiberMode";
            public const string NamedPath = "NamedPath";
            public const string CktNo = "CktNo";
            public const string CktStrandNumber = "CktStrandNumber";
            public const string CktOrdinal = "CktOrdinal";
            public const string CktSrc = "CktSrc";
            public const string CktDst = "CktDst";
            public const string CktID = "CktID";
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
            public const string CoreNumber = "CoreNumber";
            public const string SRCdB = "SRCdB";
            public const string DSTdB = "DSTdB";
            public const string Deleted = "Deleted";
            public const string ModifiedBy = "ModifiedBy";
            public const string EndOfLife = "EndOfLife";
            public const string Narrative = "Narrative";
            public const string Vendor1 = "Vendor1";
            public const string Vendor2 = "Vendor2";
            public const string IsBlindPatch = "IsBlindPatch";
            /// <summary>
            /// Last constant, matching DestSheet at ordinal 98 in the constructor. A new column
            /// needs an entry here and in ColumnNames as well.
            /// </summary>
            public const string DestSheet = "DestSheet";
		}
    }
}
