/*
 * Describes the DrawingRevisions table to the EntitySpaces runtime: a list of 43 columns with
 * their .NET types, nullability and lengths, plus per-provider maps that give database type names,
 * the table name and stored-procedure names. The static constructor runs four registration methods
 * in a fixed order: esDefault, SQLITE, VISTADB, SQLAZURE. The first to run creates the shared
 * delegate dictionary and the single instance. Each one adds its delegate under its provider key
 * and calls it once, so every map is built and cached when the type loads. Callers get the
 * instance through Meta() and pick a provider map by name through GetProviderMetadata, which finds
 * the delegate and returns the cached map. ColumnNames and PropertyNames supply string constants
 * for the same 43 names.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable metadata for one table. The instance constructor is protected, and the
	/// registration methods create an instance only while the shared field is still null, so in
	/// this class one instance is built and all provider delegates are bound to it.
	/// </summary>
	[Serializable]
	public class DrawingRevisionsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance. The first registration method to run fills it, and with the static
		/// constructor's order that is RegisterDelegateesDefault. Meta() returns it, and every
		/// provider delegate is created from it.
		/// </summary>
		private static DrawingRevisionsMetadata meta;
		/// <summary>
		/// Maps a provider key to the method that builds that provider's map. The static
		/// constructor fills it with four entries: esDefault, SQLITE, VISTADB and SQLAZURE. Lookups
		/// use the default string comparer, which is case-sensitive, so GetProviderMetadata needs
		/// exactly these spellings.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		#region Constructor
		/// <summary>
		/// Builds the column list in ordinal order, 0 through 42. Each esColumnMetadata gets its
		/// ordinal as the second argument, and the ordinals follow the order of the Add calls, so a
		/// new column would continue the sequence at 43. The column names used here are the keys
		/// that the type maps and the two name classes repeat.
		/// </summary>
		protected DrawingRevisionsMetadata()
		{
			this.m_columns = new esColumnMetadataCollection();
			// Reused for every column. Each block first assigns a new object to it, so no setting
			// carries over from the column before.
			esColumnMetadata c;

			// The only primary-key column and the only column with a default. The default is the
			// SQL Server newid() expression, so the database can supply a new GUID when an insert
			// leaves this value unset.
			c = new esColumnMetadata("DwgRevGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName			= "DwgRevGUID";
			c.IsInPrimaryKey		= true;
			c.HasDefault			= true;
			c.Default				= @"(newid())";
			m_columns.Add(c);
		
			// From here on every column sets IsNullable to true. Only the key column keeps
			// whatever nullability esColumnMetadata starts with.
			c = new esColumnMetadata("DrawingID", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName			= "DrawingID";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			// String columns set CharacterMaxLength. It is 50 here and for User5 through User12,
			// and 255 for RevisionDescription and ArchivePath. All of these map to nvarchar
			// (NVarChar in VISTADB) wherever a provider lists them.
			c = new esColumnMetadata("RevisionName", 2, typeof(System.String), esSystemType.String);
			c.PropertyName			= "RevisionName";
			c.CharacterMaxLength	= 50;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("RevisionDescription", 3, typeof(System.String), esSystemType.String);
			c.PropertyName			= "RevisionDescription";
			c.CharacterMaxLength	= 255;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			// The DateTime columns are RevisionDate, CreatedOn and ModifiedOn. They set no length
			// or precision, only nullability.
			c = new esColumnMetadata("RevisionDate", 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName			= "RevisionDate";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			// A nullable Boolean, so a row can hold true, false or no value. Every provider map
			// types it as bit (Bit in VISTADB).
			c = new esColumnMetadata("Current", 5, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "Current";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("ArchivePath", 6, typeof(System.String), esSystemType.String);
			c.PropertyName			= "ArchivePath";
			c.CharacterMaxLength	= 255;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("Notes", 7, typeof(System.String), esSystemType.String);
			c.PropertyName			= "Notes";
			// 2147483647 is Int32.MaxValue, the largest length this property can hold. It goes
			// with the text type (Text in VISTADB) that every provider map gives Notes, unlike the
			// bounded nvarchar columns.
			c.CharacterMaxLength	= 2147483647;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("CreatedOn", 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName			= "CreatedOn";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("ModifiedOn", 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName			= "ModifiedOn";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			// RepGUID, at ordinal 10, ends the first group of 11 columns. Ordinals 11 to 42 hold
			// the 32 User, UserInt and UserBool columns: 8 strings, 12 integers and 12 booleans.
			c = new esColumnMetadata("RepGUID", 10, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName			= "RepGUID";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			// The string slots are numbered User5 to User12. These exact names appear again in the
			// type maps and both name classes, so a rename has to change every occurrence
			// together.
			c = new esColumnMetadata("User5", 11, typeof(System.String), esSystemType.String);
			c.PropertyName			= "User5";
			c.CharacterMaxLength	= 50;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("User6", 12, typeof(System.String), esSystemType.String);
			c.PropertyName			= "User6";
			c.CharacterMaxLength	= 50;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("User7", 13, typeof(System.String), esSystemType.String);
			c.PropertyName			= "User7";
			c.CharacterMaxLength	= 50;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("User8", 14, typeof(System.String), esSystemType.String);
			c.PropertyName			= "User8";
			c.CharacterMaxLength	= 50;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("User9", 15, typeof(System.String), esSystemType.String);
			c.PropertyName			= "User9";
			c.CharacterMaxLength	= 50;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("User10", 16, typeof(System.String), esSystemType.String);
			c.PropertyName			= "User10";
			c.CharacterMaxLength	= 50;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("User11", 17, typeof(System.String), esSystemType.String);
			c.PropertyName			= "User11";
			c.CharacterMaxLength	= 50;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("User12", 18, typeof(System.String), esSystemType.String);
			c.PropertyName			= "User12";
			c.CharacterMaxLength	= 50;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			// NumericPrecision 10 is the number of digits in the widest Int32 value: 2147483647
			// has ten. Every UserInt column uses the same setting.
			c = new esColumnMetadata("UserInt1", 19, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName			= "UserInt1";
			c.NumericPrecision		= 10;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserInt2", 20, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName			= "UserInt2";
			c.NumericPrecision		= 10;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserInt3", 21, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName			= "UserInt3";
			c.NumericPrecision		= 10;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserInt4", 22, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName			= "UserInt4";
			c.NumericPrecision		= 10;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserInt5", 23, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName			= "UserInt5";
			c.NumericPrecision		= 10;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserInt6", 24, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName			= "UserInt6";
			c.NumericPrecision		= 10;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserInt7", 25, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName			= "UserInt7";
			c.NumericPrecision		= 10;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserInt8", 26, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName			= "UserInt8";
			c.NumericPrecision		= 10;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserInt9", 27, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName			= "UserInt9";
			c.NumericPrecision		= 10;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserInt10", 28, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName			= "UserInt10";
			c.NumericPrecision		= 10;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserInt11", 29, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName			= "UserInt11";
			c.NumericPrecision		= 10;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserInt12", 30, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName			= "UserInt12";
			c.NumericPrecision		= 10;
			c.IsNullable			= true;
			m_columns.Add(c);
		
			// Like Current, the twelve Boolean slots set only nullability. Every provider that
			// lists them types them as bit.
			c = new esColumnMetadata("UserBool1", 31, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "UserBool1";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserBool2", 32, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "UserBool2";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserBool3", 33, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "UserBool3";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserBool4", 34, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "UserBool4";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserBool5", 35, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "UserBool5";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserBool6", 36, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "UserBool6";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserBool7", 37, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "UserBool7";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserBool8", 38, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "UserBool8";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserBool9", 39, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "UserBool9";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserBool10", 40, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "UserBool10";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserBool11", 41, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "UserBool11";
			c.IsNullable			= true;
			m_columns.Add(c);
		
			c = new esColumnMetadata("UserBool12", 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName			= "UserBool12";
			c.IsNullable			= true;
			m_columns.Add(c);
		
		}
		#endregion
		
		/// <summary>
		/// Returns the shared instance. Any use of a static member runs the static constructor
		/// first, so all four registrations are done before this returns, and the field is set
		/// unless that constructor threw.
		/// </summary>
		static public DrawingRevisionsMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Passes through the base class's m_dataID. Nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true. The class does carry four provider maps, and callers choose among them by
		/// name through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the collection built in the constructor. It returns the field itself, so every
		/// call gets the same object.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names as constants. For this table each value equals the name passed to
		/// esColumnMetadata and the key used in the AddTypeMap calls, so code can refer to a column
		/// without a string literal.
		/// </summary>
		public class ColumnNames
		{ 
			public const string DwgRevGUID = "DwgRevGUID";
			public const string DrawingID = "DrawingID";
			public const string RevisionName = "RevisionName";
			public const string RevisionDescription = "RevisionDescription";
			public const string RevisionDate = "RevisionDate";
			public const string Current = "Current";
			public const string ArchivePath = "ArchivePath";
			public const string Notes = "Notes";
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
		/// Property names as constants. They match ColumnNames one for one because every
		/// PropertyName set in the constructor repeats its column name. The two classes would only
		/// need different values if a PropertyName there were changed.
		/// </summary>
		public class PropertyNames
		{ 
			public const string DwgRevGUID = "DwgRevGUID";
			public const string DrawingID = "DrawingID";
			public const string RevisionName = "RevisionName";
			public const string RevisionDescription = "RevisionDescription";
			public const string RevisionDate = "RevisionDate";
			public const string Current = "Current";
			public const string ArchivePath = "ArchivePath";
			public const string Notes = "Notes";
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
		/// Looks up the delegate for mapName and calls it; the delegate returns the map cached at
		/// registration without rebuilding it. The Dictionary indexer throws KeyNotFoundException
		/// for a name that was never registered. For example, "sqlite" in lower case fails, while
		/// "SQLITE" returns the cached SQLITE map.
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
		/// Registers the esDefault map. It runs first from the static constructor, so this is the
		/// call that creates the dictionary and the shared instance. The two null checks let any
		/// registration method run first without undoing another's setup.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Locks on the Type object so that the check-then-create steps and the Add happen as
			// one unit for each registration.
			lock (typeof(DrawingRevisionsMetadata))
			{
				if (DrawingRevisionsMetadata.mapDelegates == null)
				{
					DrawingRevisionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (DrawingRevisionsMetadata.meta == null)
				{
					DrawingRevisionsMetadata.meta = new DrawingRevisionsMetadata();
				}

				// The delegate is bound to the shared instance, so every later call through it
				// reads and fills that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws ArgumentException if the key is already present. Thrown inside the
				// static constructor, it would surface as TypeInitializationException on first use
				// of the class.
				mapDelegates.Add("esDefault", mapMethod);
				// Called once here so the esDefault map is built while the type loads. Later calls
				// through GetProviderMetadata only read the cached entry.
				mapMethod("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Builds a map with SQL Server type spellings (uniqueidentifier, nvarchar, datetime, bit,
		/// text, int) for all 43 columns. The ContainsKey test uses mapName, but the store and the
		/// final read use the literal esDefault. They agree because registration passes that same
		/// literal.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local, also named meta, hides the static field of the same name for the
				// rest of the block. Every meta. call below acts on the new provider map, not on
				// the shared instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry is keyed by a column name from the constructor and pairs it with a
				// database type name and a .NET type name. The .NET names match the types given to
				// esColumnMetadata, for example Guid here and in the constructor.
				meta.AddTypeMap("DwgRevGUID", new esTypeMap("uniqueidentifier", "System.Guid"));		
				meta.AddTypeMap("DrawingID", new esTypeMap("uniqueidentifier", "System.Guid"));		
				meta.AddTypeMap("RevisionName", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("RevisionDescription", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("RevisionDate", new esTypeMap("datetime", "System.DateTime"));		
				meta.AddTypeMap("Current", new esTypeMap("bit", "System.Boolean"));		
				meta.AddTypeMap("ArchivePath", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Notes", new esTypeMap("text", "System.String"));		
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

				
				
				// Source and Destination are both the DrawingRevisions table.
				meta.Source = "DrawingRevisions";
				meta.Destination = "DrawingRevisions";

				
				// Stored procedures for insert, update, delete, load-all and load-by-primary-key.
				// All four provider maps use these same five names.
				meta.spInsert = "proc_DrawingRevisionsInsert";				
				meta.spUpdate = "proc_DrawingRevisionsUpdate";		
				meta.spDelete = "proc_DrawingRevisionsDelete";
				meta.spLoadAll = "proc_DrawingRevisionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingRevisionsLoadByPrimaryKey";
				

				// Cached under a fixed key, so the block above runs at most once for the instance,
				// and every later call returns this same object.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP SQLITE
		
		/// <summary>
		/// Same steps as RegisterDelegateesDefault, for the SQLITE key. When it runs second, the
		/// dictionary and instance already exist, so only the Add and the first call do any work.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(DrawingRevisionsMetadata))
			{
				if (DrawingRevisionsMetadata.mapDelegates == null)
				{
					DrawingRevisionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (DrawingRevisionsMetadata.meta == null)
				{
					DrawingRevisionsMetadata.meta = new DrawingRevisionsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	

		/// <summary>
		/// This map covers only the 11 columns at ordinals 0 to 10, DwgRevGUID through RepGUID, and
		/// types the three GUID columns as guid. The 32 User, UserInt and UserBool columns have no
		/// entry here, unlike in the other three maps.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("DwgRevGUID", new esTypeMap("guid", "System.Guid"));		
				meta.AddTypeMap("DrawingID", new esTypeMap("guid", "System.Guid"));		
				meta.AddTypeMap("RevisionName", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("RevisionDescription", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("RevisionDate", new esTypeMap("datetime", "System.DateTime"));		
				meta.AddTypeMap("Current", new esTypeMap("bit", "System.Boolean"));		
				meta.AddTypeMap("ArchivePath", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Notes", new esTypeMap("text", "System.String"));		
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));		
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));		
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));		

				
				
				// Same table name as the other maps.
				meta.Source = "DrawingRevisions";
				meta.Destination = "DrawingRevisions";

				
				// Same five procedure names as esDefault.
				meta.spInsert = "proc_DrawingRevisionsInsert";				
				meta.spUpdate = "proc_DrawingRevisionsUpdate";		
				meta.spDelete = "proc_DrawingRevisionsDelete";
				meta.spLoadAll = "proc_DrawingRevisionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingRevisionsLoadByPrimaryKey";
				

				// Cached under SQLITE, the same literal that the registration passes in as
				// mapName.
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		#endregion
		
		#region MAP VISTADB
		
		/// <summary>
		/// Same registration steps for the VISTADB key. It runs third, after the dictionary and
		/// instance exist.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(DrawingRevisionsMetadata))
			{
				if (DrawingRevisionsMetadata.mapDelegates == null)
				{
					DrawingRevisionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (DrawingRevisionsMetadata.meta == null)
				{
					DrawingRevisionsMetadata.meta = new DrawingRevisionsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	

		/// <summary>
		/// Uses the same types as esDefault but with capitalised spelling (UniqueIdentifier,
		/// NVarChar, DateTime, Bit, Text, Int), and covers all 43 columns.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("DwgRevGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));		
				meta.AddTypeMap("DrawingID", new esTypeMap("UniqueIdentifier", "System.Guid"));		
				meta.AddTypeMap("RevisionName", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("RevisionDescription", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("RevisionDate", new esTypeMap("DateTime", "System.DateTime"));		
				meta.AddTypeMap("Current", new esTypeMap("Bit", "System.Boolean"));		
				meta.AddTypeMap("ArchivePath", new esTypeMap("NVarChar", "System.String"));		
				meta.AddTypeMap("Notes", new esTypeMap("Text", "System.String"));		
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

				
				
				// Same table and procedure names as the other maps.
				meta.Source = "DrawingRevisions";
				meta.Destination = "DrawingRevisions";

				
				meta.spInsert = "proc_DrawingRevisionsInsert";				
				meta.spUpdate = "proc_DrawingRevisionsUpdate";		
				meta.spDelete = "proc_DrawingRevisionsDelete";
				meta.spLoadAll = "proc_DrawingRevisionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingRevisionsLoadByPrimaryKey";
				

				// Cached under VISTADB. Later GetProviderMetadata("VISTADB") calls return this
				// object.
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		#region MAP SQLAZURE
		
		/// <summary>
		/// Same registration steps for the SQLAZURE key. It is the last of the four to run.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(DrawingRevisionsMetadata))
			{
				if (DrawingRevisionsMetadata.mapDelegates == null)
				{
					DrawingRevisionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (DrawingRevisionsMetadata.meta == null)
				{
					DrawingRevisionsMetadata.meta = new DrawingRevisionsMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	

		/// <summary>
		/// Entry for entry the same types as esDefault, built as a separate object and cached under
		/// its own key.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("DwgRevGUID", new esTypeMap("uniqueidentifier", "System.Guid"));		
				meta.AddTypeMap("DrawingID", new esTypeMap("uniqueidentifier", "System.Guid"));		
				meta.AddTypeMap("RevisionName", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("RevisionDescription", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("RevisionDate", new esTypeMap("datetime", "System.DateTime"));		
				meta.AddTypeMap("Current", new esTypeMap("bit", "System.Boolean"));		
				meta.AddTypeMap("ArchivePath", new esTypeMap("nvarchar", "System.String"));		
				meta.AddTypeMap("Notes", new esTypeMap("text", "System.String"));		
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

				
				
				// Same table and procedure names as the other maps.
				meta.Source = "DrawingRevisions";
				meta.Destination = "DrawingRevisions";

				
				meta.spInsert = "proc_DrawingRevisionsInsert";				
				meta.spUpdate = "proc_DrawingRevisionsUpdate";		
				meta.spDelete = "proc_DrawingRevisionsDelete";
				meta.spLoadAll = "proc_DrawingRevisionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingRevisionsLoadByPrimaryKey";
				

				// Cached under SQLAZURE, matching the literal used at registration.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion
		
		/// <summary>
		/// Runs once, before the first use of any static member or instance, and registers the four
		/// provider maps in this order. Each registration method repeats the dictionary and
		/// instance null checks, so the first call in the list, whichever it is, does the shared
		/// setup.
		/// </summary>
		static DrawingRevisionsMetadata()
		{
			int x;
			x = DrawingRevisionsMetadata.RegisterDelegateesDefault();
			x = DrawingRevisionsMetadata.RegisterDelegateSQLITE();
			x = DrawingRevisionsMetadata.RegisterDelegateVISTADB();
			// After this call the dictionary holds the four delegates, and the shared instance
			// holds four cached provider maps.
			x = DrawingRevisionsMetadata.RegisterDelegateSQLAZURE();

		}
	}
}
