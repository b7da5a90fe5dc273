/*
 * Describes the CableConductors table to the EntitySpaces framework. The constructor fills the
 * inherited column collection with 62 column descriptions. Four per-provider maps give each
 * column's database type name, plus the table name and stored procedure names. Static field
 * initializers run four registration methods in order: the first one creates the shared delegate
 * dictionary and the single metadata instance, and each one adds its delegate and calls it once,
 * so its map is built and cached before any lookup. Callers go through Meta(), then read Columns
 * or call GetProviderMetadata, which finds the delegate by provider name and returns that cached
 * map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery; 

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Marked serializable, so the runtime allows this type to be serialized. The static singleton
	/// and the delegate dictionary are static fields and are never part of a serialized instance.
	/// </summary>
	[Serializable]
	public class CableConductorsMetadata : esMetadata, IMetadata
	{	
		#region Protected Constructor
		/// <summary>
		/// Protected, so code outside this class and its subclasses cannot create extra copies.
		/// Inside this class only the registration methods call it, and only while the shared meta
		/// field is still null, so the column list is built once.
		/// </summary>
		protected CableConductorsMetadata()
		{
			// Gives the inherited column collection a fresh object before any Add. Columns later
			// returns this same object, so the order of the Add calls below is the order callers
			// see.
			m_columns = new esColumnMetadataCollection();
			// One variable is reused for every column. Each block assigns a new esColumnMetadata
			// to it, sets that object's properties and adds it, so a setting made in one block
			// never carries over to the next.
			esColumnMetadata c;

			// Ordinal 0 starts a run of ordinals from 0 through 61 that follows the Add order
			// exactly. If a column is inserted or removed, the later ordinals must be shifted to
			// keep that match.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.PtoPID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CableConductorsMetadata.PropertyNames.PtoPID;
			// Only this column is flagged as part of the primary key. It is also the only column
			// that is never marked nullable; every other block sets IsNullable to true.
			c.IsInPrimaryKey = true;
			// Only this column has a default. The default is kept as the SQL text (newid()), so
			// the database, not this code, produces the Guid when an insert leaves the value out.
			c.HasDefault = true;
			c.Default = @"(newid())";
			// Added only after all its properties are set. From here on, c is reassigned to a new
			// object rather than changed, so the stored description stays as built.
			m_columns.Add(c);
				
			// CableID is a nullable Guid with no default, so a row can be stored without a cable
			// reference. No length is set, because CharacterMaxLength is used only on the string
			// columns in this constructor.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CableID, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CableID;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Conn1 opens the string columns. Most string columns are nullable with a 50-character
			// limit; the only ones allowed 255 characters are Notes, DetailSheet and User1 through
			// User4.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Conn1, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Conn1;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Pin1, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Pin1;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Function1, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Function1;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Conn2, Pin2 and Function2, at ordinals 5 to 7, repeat the Conn1, Pin1, Function1
			// trio with the same nullable 50-character settings.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Conn2, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Conn2;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Pin2, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Pin2;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Function2, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Function2;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// CableManu and CablePN, at ordinals 8 and 9, are plain nullable 50-character strings
			// like the connector columns.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CableManu, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CableManu;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CablePN, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CablePN;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Conductor through Gauge, at ordinals 10 to 14, are nullable 50-character strings.
			// PairNumber and Gauge are typed String, so a pair number such as 10 is held as the
			// text "10", not as an integer.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Conductor, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Conductor;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.ColorCode, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.ColorCode;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.PairNumber, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.PairNumber;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.PairColorCode, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.PairColorCode;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Gauge, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Gauge;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Notes, at ordinal 15, allows 255 characters instead of the usual 50.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Notes, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Notes;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Conn1JumperedTo and Conn2JumperedTo, at ordinals 16 and 17, are nullable
			// 50-character strings. Nothing in this metadata links them to other columns or rows.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Conn1JumperedTo, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Conn1JumperedTo;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.Conn2JumperedTo, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.Conn2JumperedTo;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// TerminationMethod1 and TerminationMethod2, at ordinals 18 and 19, keep the
			// 50-character limit of the connector columns.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.TerminationMethod1, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.TerminationMethod1;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.TerminationMethod2, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.TerminationMethod2;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// DetailSheet, at ordinal 20, is the second column outside the User group that allows
			// 255 characters.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.DetailSheet, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.DetailSheet;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// CreatedBy and CurrentProjectRevision, at ordinals 21 and 22, have no default, so
			// whatever fills them lies outside this metadata.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CreatedBy, 21, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CreatedBy;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CurrentProjectRevision, 22, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CurrentProjectRevision;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// User1 through User4, at ordinals 23 to 26, are 255-character strings. User5 through
			// User12 further down are limited to 50 characters.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User1, 23, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User1;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User2, 24, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User2;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User3, 25, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User3;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User4, 26, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User4;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// CreatedOn and ModifiedOn, at ordinals 27 and 28, are nullable DateTime values with
			// no default, so this metadata never fills them in automatically.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.CreatedOn, 27, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CableConductorsMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.ModifiedOn, 28, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = CableConductorsMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// RepGUID, at ordinal 29, is a second nullable Guid. Unlike PtoPID, it has no default
			// and is not part of the key.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.RepGUID, 29, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CableConductorsMetadata.PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// User5 through User12, at ordinals 30 to 37, are 50-character strings. They come
			// after CreatedOn, ModifiedOn and RepGUID, so the generic user string columns are not
			// contiguous by ordinal.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User5, 30, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User5;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User6, 31, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User6;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User7, 32, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User7;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User8, 33, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User8;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User9, 34, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User9;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User10, 35, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User10;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User11, 36, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User11;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.User12, 37, typeof(System.String), esSystemType.String);
			c.PropertyName = CableConductorsMetadata.PropertyNames.User12;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// UserInt1 through UserInt12, at ordinals 38 to 49, are nullable Int32 values.
			// NumericPrecision 10 matches the digit count of the Int32 range, whose limits
			// 2147483647 and -2147483648 each have ten digits.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserInt1, 38, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserInt1;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserInt2, 39, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserInt2;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserInt3, 40, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserInt3;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserInt4, 41, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserInt4;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserInt5, 42, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserInt5;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserInt6, 43, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserInt6;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserInt7, 44, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserInt7;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserInt8, 45, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserInt8;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserInt9, 46, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserInt9;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserInt10, 47, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserInt10;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserInt11, 48, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserInt11;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserInt12, 49, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserInt12;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// UserBool1 through UserBool12, at ordinals 50 to 61, are nullable Booleans, so each
			// can hold true, false or no value. Ordinal 61 is the last one, which gives 62 columns
			// in all.
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserBool1, 50, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserBool1;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserBool2, 51, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserBool2;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserBool3, 52, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserBool3;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserBool4, 53, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserBool4;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserBool5, 54, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserBool5;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserBool6, 55, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserBool6;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserBool7, 56, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserBool7;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserBool8, 57, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserBool8;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserBool9, 58, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserBool9;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserBool10, 59, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserBool10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserBool11, 60, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserBool11;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(CableConductorsMetadata.ColumnNames.UserBool12, 61, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = CableConductorsMetadata.PropertyNames.UserBool12;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion	
		
		/// <summary>
		/// Returns the one shared instance. Reading the static field requires the static
		/// initializers below to have run first, and the first of them creates the instance, so
		/// this returns that object, never a fresh one, and the same reference on every call.
		/// </summary>
		static public CableConductorsMetadata Meta()
		{
			return meta;
		}	
		
		
		/// <summary>
		/// Passes through the identifier held in the base class field m_dataID; nothing in this
		/// class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Constant true, whichever provider maps are registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the inherited collection filled by the constructor, with the 62 columns in
		/// ordinal order. Every call returns the same object, shared by all users of Meta().
		/// </summary>
		public esColumnMetadataCollection Columns	
		{
			get { return base.m_columns; }
		}
	
		#region ColumnNames
		/// <summary>
		/// Database column names as constants. The constructor passes these as the first argument
		/// of each esColumnMetadata. Every constant's text equals its identifier, and the same
		/// texts appear as literal keys in the AddTypeMap calls below, so renaming a column means
		/// changing this constant and those literals together.
		/// </summary>
		public class ColumnNames
		{ 
			public const string PtoPID = "PtoPID";
			public const string CableID = "CableID";
			public const string Conn1 = "Conn1";
			public const string Pin1 = "Pin1";
			public const string Function1 = "Function1";
			public const string Conn2 = "Conn2";
			public const string Pin2 = "Pin2";
			public const string Function2 = "Function2";
			public const string CableManu = "CableManu";
			public const string CablePN = "CablePN";
			public const string Conductor = "Conductor";
			public const string ColorCode = "ColorCode";
			public const string PairNumber = "PairNumber";
			public const string PairColorCode = "PairColorCode";
			public const string Gauge = "Gauge";
			public const string Notes = "Notes";
			public const string Conn1JumperedTo = "Conn1JumperedTo";
			public const string Conn2JumperedTo = "Conn2JumperedTo";
			public const string TerminationMethod1 = "TerminationMethod1";
			public const string TerminationMethod2 = "TerminationMethod2";
			public const string DetailSheet = "DetailSheet";
			public const string CreatedBy = "CreatedBy";
			public const string CurrentProjectRevision = "CurrentProjectRevision";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
			/// <summary>
			/// CreatedOn, ModifiedOn and RepGUID sit between User4 and User5 here, in the same
			/// order as their ordinals 27 to 29 in the constructor.
			/// </summary>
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
		/// Entity property names, assigned to each column's PropertyName. Here every property name
		/// equals its column name, but the constructor reads property names from this class and
		/// column names from ColumnNames, so either set can change without touching the other.
		/// </summary>
		public class PropertyNames
		{ 
			public const string PtoPID = "PtoPID";
			public const string CableID = "CableID";
			public const string Conn1 = "Conn1";
			public const string Pin1 = "Pin1";
			public const string Function1 = "Function1";
			public const string Conn2 = "Conn2";
			public const string Pin2 = "Pin2";
			public const string Function2 = "Function2";
			public const string CableManu = "CableManu";
			public const string CablePN = "CablePN";
			public const string Conductor = "Conductor";
			public const string ColorCode = "ColorCode";
			public const string PairNumber = "PairNumber";
			public const string PairColorCode = "PairColorCode";
			public const string Gauge = "Gauge";
			public const string Notes = "Notes";
			public const string Conn1JumperedTo = "Conn1JumperedTo";
			public const string Conn2JumperedTo = "Conn2JumperedTo";
			public const string TerminationMethod1 = "TerminationMethod1";
			public const string TerminationMethod2 = "TerminationMethod2";
			public const string DetailSheet = "DetailSheet";
			public const string CreatedBy = "CreatedBy";
			public const string CurrentProjectRevision = "CurrentProjectRevision";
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
		/// Looks up the delegate registered under mapName and calls it with that same name.
		/// Registration has already built and cached the map, so the call returns the stored
		/// object. For example, "VISTADB" returns the map in which UserInt3 is typed Int and PtoPID
		/// is UniqueIdentifier. The lookup uses the dictionary indexer, so mapName must be
		/// "esDefault", "SQLITE", "VISTADB" or "SQLAZURE"; any other name makes the indexer throw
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
		
		#region MapDelegates		
		
		/// <summary>
		/// Runs once, from the initializer of _esDefault, which is the first static field
		/// initializer in textual order, so it is the call that creates the delegate dictionary and
		/// the singleton. It binds a delegate to the singleton's esDefault method, stores it, and
		/// calls it once so the default map exists before any lookup. It returns 0 only so the call
		/// can initialize a static int field.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locks on the Type object while checking and creating the shared statics and adding
			// to the dictionary. The other three registration methods take the same lock, so their
			// null checks and Add calls do not interleave.
			lock (typeof(CableConductorsMetadata))
			{
				// Created only while still null, so the first registration creates the dictionary
				// and later ones add to it. Replacing it would drop delegates that are already
				// registered.
				if (CableConductorsMetadata.mapDelegates == null)
				{
					CableConductorsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				// Same pattern for the singleton, so the constructor, and with it the building of
				// the 62 column descriptions, runs only once, in whichever registration comes
				// first.
				if (CableConductorsMetadata.meta == null)
				{
					CableConductorsMetadata.meta = new CableConductorsMetadata();
				}
				
				// The delegate is bound to the singleton instance, so the map it builds lands in
				// that instance's inherited m_providerMetadataMaps. That is the cache every later
				// call of the delegate reads.
				MapToMeta mapMethod = new MapToMeta(CableConductorsMetadata.meta.esDefault);
				// Dictionary.Add throws ArgumentException on a duplicate key, so this registration
				// must run once. Calling it from a static field initializer ensures that, because
				// the type initializer runs once per application domain.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the esDefault map. Later calls
				// find the key and return the cached object, so every caller gets the same map
				// instance.
				mapMethod("esDefault");
			}
			return 0;
		}		

		/// <summary>
		/// Builds the default provider map on the first call and caches it. The ContainsKey check
		/// uses mapName, but the store and the return use the literal key "esDefault". Registration
		/// and GetProviderMetadata both pass "esDefault", which keeps the checked key and the
		/// stored key the same.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Each AddTypeMap pairs a column name with its database type name and .NET type.
				// All 62 columns appear: Guid as uniqueidentifier, String as nvarchar, DateTime as
				// datetime, Int32 as int and Boolean as bit. The keys are literal strings and must
				// match ColumnNames.
				meta.AddTypeMap("PtoPID", new esTypeMap("uniqueidentifier", "System.Guid"));		
				meta.AddTypeMap("CableID", new esTypeMap("uniqueidentifier", "System.Guid"));		
				meta.AddTypeMap("Conn1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Pin1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Function1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conn2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Pin2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Function2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CableManu", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CablePN", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conductor", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("ColorCode", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("PairNumber", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("PairColorCode", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Gauge", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Notes", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conn1JumperedTo", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conn2JumperedTo", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("TerminationMethod1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("TerminationMethod2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("DetailSheet", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));		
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
					

				// Source and Destination both name the CableConductors table; every provider map
				// in this class sets the same two values.
				meta.Source = "CableConductors";
				meta.Destination = "CableConductors";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key. The same five names are set in all four provider maps.
				meta.spInsert = "proc_CableConductorsInsert";				
				meta.spUpdate = "proc_CableConductorsUpdate";		
				meta.spDelete = "proc_CableConductorsDelete";
				meta.spLoadAll = "proc_CableConductorsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableConductorsLoadByPrimaryKey";
				
	
				// Cached under the fixed key, so the ContainsKey check above skips the build on
				// later calls.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			// Returns the cached object, either the one just built or the one from an earlier
			// call.
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		
		/// <summary>
		/// Second static initializer. The dictionary and singleton already exist from the default
		/// registration, so both null checks fall through, and this only adds and primes the
		/// "SQLITE" delegate. The checks still matter if the initializer order below changes, since
		/// this method could then be the first to run.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(CableConductorsMetadata))
			{
				if (CableConductorsMetadata.mapDelegates == null)
				{
					CableConductorsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (CableConductorsMetadata.meta == null)
				{
					CableConductorsMetadata.meta = new CableConductorsMetadata();
				}
				
				// Bound to the shared instance's SQLITE method. The Add and the immediate call
				// that follow register the name and build the map before any lookup.
				MapToMeta mapMethod = new MapToMeta(CableConductorsMetadata.meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}		
			
		/// <summary>
		/// Same caching scheme as esDefault, with the key "SQLITE": the map is built on the first
		/// call and then returned from m_providerMetadataMaps.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Guid columns use the type name guid here instead of uniqueidentifier, while
				// strings stay nvarchar and dates stay datetime.
				meta.AddTypeMap("PtoPID", new esTypeMap("guid", "System.Guid"));		
				meta.AddTypeMap("CableID", new esTypeMap("guid", "System.Guid"));		
				meta.AddTypeMap("Conn1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Pin1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Function1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conn2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Pin2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Function2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CableManu", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CablePN", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conductor", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("ColorCode", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("PairNumber", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("PairColorCode", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Gauge", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Notes", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conn1JumperedTo", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conn2JumperedTo", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("TerminationMethod1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("TerminationMethod2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("DetailSheet", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));		
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));		
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			

				// The table name and the five procedure names are identical to those in the
				// default map.
				meta.Source = "CableConductors";
				meta.Destination = "CableConductors";
				
				meta.spInsert = "proc_CableConductorsInsert";				
				meta.spUpdate = "proc_CableConductorsUpdate";		
				meta.spDelete = "proc_CableConductorsDelete";
				meta.spLoadAll = "proc_CableConductorsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableConductorsLoadByPrimaryKey";
				
	
				// Stored under the literal "SQLITE", the same name the registration passes in, so
				// the check above finds it on every later call.
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		
		/// <summary>
		/// Third registration. It adds and primes "VISTADB" on the same singleton and dictionary
		/// created by the first one.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(CableConductorsMetadata))
			{
				if (CableConductorsMetadata.mapDelegates == null)
				{
					CableConductorsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (CableConductorsMetadata.meta == null)
				{
					CableConductorsMetadata.meta = new CableConductorsMetadata();
				}
				
				// Bound to the shared instance's VISTADB method. The immediate call below fills
				// the cache, so the first GetProviderMetadata("VISTADB") does no building.
				MapToMeta mapMethod = new MapToMeta(CableConductorsMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}		
			
		/// <summary>
		/// Builds the VistaDB map once under the key "VISTADB" and returns the cached object after
		/// that.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// Covers all 62 columns. Its type names differ from the default map only in letter
				// case: UniqueIdentifier, NVarChar, DateTime, Int and Bit.
				meta.AddTypeMap("PtoPID", new esTypeMap("UniqueIdentifier", "System.Guid"));		
				meta.AddTypeMap("CableID", new esTypeMap("UniqueIdentifier", "System.Guid"));		
				meta.AddTypeMap("Conn1", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Pin1", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Function1", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Conn2", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Pin2", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Function2", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("CableManu", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("CablePN", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Conductor", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("ColorCode", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("PairNumber", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("PairColorCode", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Gauge", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Notes", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Conn1JumperedTo", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Conn2JumperedTo", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("TerminationMethod1", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("TerminationMethod2", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("DetailSheet", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("CreatedBy", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));		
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

				meta.Source = "CableConductors";
				meta.Destination = "CableConductors";
				
				meta.spInsert = "proc_CableConductorsInsert";				
				meta.spUpdate = "proc_CableConductorsUpdate";		
				meta.spDelete = "proc_CableConductorsDelete";
				meta.spLoadAll = "proc_CableConductorsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableConductorsLoadByPrimaryKey";
				
	
				// Stored under the literal "VISTADB", matching the name passed in by registration
				// and by GetProviderMetadata.
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		
		/// <summary>
		/// Last registration. After it runs, all four provider names are in the dictionary and each
		/// of their maps has been built once.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(CableConductorsMetadata))
			{
				if (CableConductorsMetadata.mapDelegates == null)
				{
					CableConductorsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (CableConductorsMetadata.meta == null)
				{
					CableConductorsMetadata.meta = new CableConductorsMetadata();
				}
				
				// Bound to the shared instance's SQLAZURE method, then added and called at once,
				// the same as the other three.
				MapToMeta mapMethod = new MapToMeta(CableConductorsMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}		
			
		/// <summary>
		/// Builds the map for the "SQLAZURE" key. Its 62 type maps use exactly the same type names
		/// as the default map: uniqueidentifier, nvarchar, datetime, int and bit.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				meta.AddTypeMap("PtoPID", new esTypeMap("uniqueidentifier", "System.Guid"));		
				meta.AddTypeMap("CableID", new esTypeMap("uniqueidentifier", "System.Guid"));		
				meta.AddTypeMap("Conn1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Pin1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Function1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conn2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Pin2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Function2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CableManu", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CablePN", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conductor", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("ColorCode", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("PairNumber", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("PairColorCode", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Gauge", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Notes", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conn1JumperedTo", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Conn2JumperedTo", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("TerminationMethod1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("TerminationMethod2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("DetailSheet", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));		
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

				meta.Source = "CableConductors";
				meta.Destination = "CableConductors";
				
				meta.spInsert = "proc_CableConductorsInsert";				
				meta.spUpdate = "proc_CableConductorsUpdate";		
				meta.spDelete = "proc_CableConductorsDelete";
				meta.spLoadAll = "proc_CableConductorsLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableConductorsLoadByPrimaryKey";
				
	
				// Stored under the literal "SQLAZURE", the name used for both the check and the
				// return.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}
			
			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		/// <summary>
		/// Static field initializers run in the order written, so these four calls register
		/// esDefault, SQLITE, VISTADB and SQLAZURE in that order. They run once per application
		/// domain, before Meta() or the dictionary can be read. The stored values are always 0, and
		/// this class never reads them.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		#endregion	
		
		/// <summary>
		/// The single shared instance. It has no initializer, so the assignment made by the
		/// registration calls above is not overwritten when static initialization reaches this
		/// declaration.
		/// </summary>
		static private CableConductorsMetadata meta;
		/// <summary>
		/// Maps provider names to their map-building delegates and is filled by the registration
		/// methods above. It is protected, so subclasses can reach it; like meta, it has no
		/// initializer, which keeps the entries added during registration.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
	}
}
