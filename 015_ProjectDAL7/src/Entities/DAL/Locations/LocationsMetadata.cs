/*
 * Describes the Locations table to the EntitySpaces framework: its 52 columns with CLR types,
 * sizes, nullability and key, plus per-provider maps of database type names, table name and stored
 * procedure names. Loading the class runs three static field initializers in order. Each one locks
 * on the type, creates the shared delegate dictionary and the single instance if they are still
 * null, registers a map-building method under a provider key, and calls it once so the map is
 * cached before use. At run time GetProviderMetadata looks a key up in that dictionary and invokes
 * the delegate, which returns the cached map held in the base class's m_providerMetadataMaps. The
 * nested ColumnNames and PropertyNames classes expose the names as constants.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
/// <summary>
/// The instance holds the column list in m_columns and the provider maps in m_providerMetadataMaps,
/// both inherited from esMetadata. Static members such as meta, mapDelegates and the registration
/// fields are never part of serialized instance state.
/// </summary>
[Serializable]
public class LocationsMetadata : esMetadata, IMetadata
{
	/// <summary>
	/// The single instance. It is created inside whichever Register method runs first, which is
	/// SQLAZURE by text order, and Meta() hands it out. Every map delegate is bound to this same
	/// object, so all provider maps cache into its m_providerMetadataMaps.
	/// </summary>
	private static LocationsMetadata meta;

	/// <summary>
	/// Maps a provider key to its map-building delegate. The registrations in this class add
	/// SQLAZURE, esDefault and VISTADB during static initialization, and GetProviderMetadata reads
	/// from it.
	/// </summary>
	protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

	/// <summary>
	/// Runs once, from the _SQLAZURE initializer; the int return value lets the call sit in a
	/// static field initializer. As the first of the three initializers in text order, this is the
	/// call that actually creates mapDelegates and meta.
	/// </summary>
	private static int RegisterDelegateSQLAZURE()
	{
		// Locking on the Type object keeps registrations that share mapDelegates and meta from
		// interleaving. The null checks below make creation happen once no matter which register
		// method runs first.
		lock (typeof(LocationsMetadata))
		{
			if (LocationsMetadata.mapDelegates == null)
			{
				LocationsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
			}

			if (LocationsMetadata.meta == null)
			{
				LocationsMetadata.meta = new LocationsMetadata();
			}

			// The delegate is bound to the instance method on meta, not to a static, so later
			// calls build into and read from that instance's cache.
			esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.SQLAZURE);
			// Add is used rather than indexer assignment, so a second registration for the same
			// key throws ArgumentException instead of quietly replacing the delegate.
			mapDelegates.Add("SQLAZURE", mapMethod);
			// Invoking the delegate once here builds and caches the SQLAZURE map during type load,
			// so the first lookup finds it ready. An exception thrown here surfaces to callers as
			// a TypeInitializationException.
			mapMethod("SQLAZURE");
		}

		return 0;
	}	
	
	/// <summary>
	/// Builds the map on its first call and stores it under the literal key SQLAZURE. When mapName
	/// is SQLAZURE, as the registration passes it, later calls skip the block and return the cached
	/// object. Type maps here cover the eleven columns from LocationGuid through CreatedBy.
	/// </summary>
	private esProviderSpecificMetadata SQLAZURE(string mapName)
	{
		// The cache lives per instance in the base class. Because every delegate shares meta, this
		// check is what stops the map from being rebuilt on each lookup.
		if(!m_providerMetadataMaps.ContainsKey(mapName))
		{
			// Inside this block the local meta shadows the static field of the same name; the
			// static instance is not touched.
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
			// Each entry pairs a column name with a database type name and a CLR type name. The
			// column names are the same strings the constructor uses for those columns.
			meta.AddTypeMap("LocationGuid", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("Campus", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Building", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Floor", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Room", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Rack", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
			meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
			meta.AddTypeMap("ModifiedBy", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));

			
			// Both Source and Destination name the same Locations table.
			meta.Source = "Locations";
			meta.Destination = "Locations";
			
			// Stored procedure names for insert, update, delete, load-all and load-by-key; the
			// same five names appear in all three provider maps.
			meta.spInsert = "proc_LocationsInsert";
			meta.spUpdate = "proc_LocationsUpdate";
			meta.spDelete = "proc_LocationsDelete";
			meta.spLoadAll = "proc_LocationsLoadAll";
			meta.spLoadByPrimaryKey = "proc_LocationsLoadByPrimaryKey";
			
			this.m_providerMetadataMaps["SQLAZURE"] = meta;
		}

		// Reads with the literal key, returning the map stored either by the block above or by an
		// earlier call.
		return this.m_providerMetadataMaps["SQLAZURE"];
	}

	
	/// <summary>
	/// Runs once through a Register method and fills m_columns with 52 column descriptors at
	/// ordinals 0 through 51. The ordinal is the second constructor argument.
	/// </summary>
	protected LocationsMetadata()
	{
		// The collection is new for each instance. Columns are added in ordinal order, so a
		// column's position in the collection equals the ordinal passed to its descriptor.
		m_columns = new esColumnMetadataCollection();
		esColumnMetadata col;
		
		// LocationGuid is the only column with IsInPrimaryKey set and the only one not marked
		// nullable.
		col = new esColumnMetadata("LocationGuid", 0, typeof(System.Guid), esSystemType.Guid);
		col.PropertyName = "LocationGuid";
		col.IsInPrimaryKey = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("Campus", 1, typeof(System.String), esSystemType.String);
		col.PropertyName = "Campus";
		// The six descriptive location columns, Campus through Description, each allow up to 255
		// characters and may be null.
		col.CharacterMaxLength = 255;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("Building", 2, typeof(System.String), esSystemType.String);
		col.PropertyName = "Building";
		col.CharacterMaxLength = 255;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("Floor", 3, typeof(System.String), esSystemType.String);
		col.PropertyName = "Floor";
		col.CharacterMaxLength = 255;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("Room", 4, typeof(System.String), esSystemType.String);
		col.PropertyName = "Room";
		col.CharacterMaxLength = 255;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("Rack", 5, typeof(System.String), esSystemType.String);
		col.PropertyName = "Rack";
		col.CharacterMaxLength = 255;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("Description", 6, typeof(System.String), esSystemType.String);
		col.PropertyName = "Description";
		col.CharacterMaxLength = 255;
		col.IsNullable = true;
		m_columns.Add(col);

		
		// The two date columns set no length or precision; only type and nullability are given.
		col = new esColumnMetadata("CreatedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
		col.PropertyName = "CreatedOn";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("ModifiedOn", 8, typeof(System.DateTime), esSystemType.DateTime);
		col.PropertyName = "ModifiedOn";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("ModifiedBy", 9, typeof(System.String), esSystemType.String);
		col.PropertyName = "ModifiedBy";
		// ModifiedBy and CreatedBy are limited to 50 characters, shorter than the location
		// columns.
		col.CharacterMaxLength = 50;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("CreatedBy", 10, typeof(System.String), esSystemType.String);
		col.PropertyName = "CreatedBy";
		col.CharacterMaxLength = 50;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("GPSLat", 11, typeof(System.Decimal), esSystemType.Decimal);
		col.PropertyName = "GPSLat";
		// Precision 18 with scale 13 leaves 18 − 13 = 5 digits before the decimal point. Values
		// therefore stay below 100000 in magnitude with 13 decimal places: 45.5 or -122.25 fits,
		// 123456.7 does not.
		col.NumericPrecision = 18;
		col.NumericScale = 13;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("GPSLon", 12, typeof(System.Decimal), esSystemType.Decimal);
		col.PropertyName = "GPSLon";
		col.NumericPrecision = 18;
		col.NumericScale = 13;
		col.IsNullable = true;
		m_columns.Add(col);

		
		// GPSElevation has the same 18,13 shape, so it is likewise capped below 100000 in
		// magnitude.
		col = new esColumnMetadata("GPSElevation", 13, typeof(System.Decimal), esSystemType.Decimal);
		col.PropertyName = "GPSElevation";
		col.NumericPrecision = 18;
		col.NumericScale = 13;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("GPSLocation", 14, typeof(System.String), esSystemType.String);
		col.PropertyName = "GPSLocation";
		// 1073741823 is 2^30 − 1. GPSLocation and QualifiedLocation share this limit, which is
		// about half the int.MaxValue limit given to the User text columns.
		col.CharacterMaxLength = 1073741823;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("User1", 15, typeof(System.String), esSystemType.String);
		col.PropertyName = "User1";
		// User1 through User12 all use 2147483647, which is int.MaxValue, as their character
		// limit; the esDefault map types them as text.
		col.CharacterMaxLength = 2147483647;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("User2", 16, typeof(System.String), esSystemType.String);
		col.PropertyName = "User2";
		col.CharacterMaxLength = 2147483647;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("User3", 17, typeof(System.String), esSystemType.String);
		col.PropertyName = "User3";
		col.CharacterMaxLength = 2147483647;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("User4", 18, typeof(System.String), esSystemType.String);
		col.PropertyName = "User4";
		col.CharacterMaxLength = 2147483647;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("User5", 19, typeof(System.String), esSystemType.String);
		col.PropertyName = "User5";
		col.CharacterMaxLength = 2147483647;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("User6", 20, typeof(System.String), esSystemType.String);
		col.PropertyName = "User6";
		col.CharacterMaxLength = 2147483647;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("User7", 21, typeof(System.String), esSystemType.String);
		col.PropertyName = "User7";
		col.CharacterMaxLength = 2147483647;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("User8", 22, typeof(System.String), esSystemType.String);
		col.PropertyName = "User8";
		col.CharacterMaxLength = 2147483647;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("User9", 23, typeof(System.String), esSystemType.String);
		col.PropertyName = "User9";
		col.CharacterMaxLength = 2147483647;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("User10", 24, typeof(System.String), esSystemType.String);
		col.PropertyName = "User10";
		col.CharacterMaxLength = 2147483647;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("User11", 25, typeof(System.String), esSystemType.String);
		col.PropertyName = "User11";
		col.CharacterMaxLength = 2147483647;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("User12", 26, typeof(System.String), esSystemType.String);
		col.PropertyName = "User12";
		col.CharacterMaxLength = 2147483647;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserInt1", 27, typeof(System.Int32), esSystemType.Int32);
		col.PropertyName = "UserInt1";
		// Precision 10 is the digit count of int.MaxValue, 2147483647, so the twelve UserInt
		// columns declare the full Int32 range.
		col.NumericPrecision = 10;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserInt2", 28, typeof(System.Int32), esSystemType.Int32);
		col.PropertyName = "UserInt2";
		col.NumericPrecision = 10;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserInt3", 29, typeof(System.Int32), esSystemType.Int32);
		col.PropertyName = "UserInt3";
		col.NumericPrecision = 10;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserInt4", 30, typeof(System.Int32), esSystemType.Int32);
		col.PropertyName = "UserInt4";
		col.NumericPrecision = 10;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserInt5", 31, typeof(System.Int32), esSystemType.Int32);
		col.PropertyName = "UserInt5";
		col.NumericPrecision = 10;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserInt6", 32, typeof(System.Int32), esSystemType.Int32);
		col.PropertyName = "UserInt6";
		col.NumericPrecision = 10;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserInt7", 33, typeof(System.Int32), esSystemType.Int32);
		col.PropertyName = "UserInt7";
		col.NumericPrecision = 10;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserInt8", 34, typeof(System.Int32), esSystemType.Int32);
		col.PropertyName = "UserInt8";
		col.NumericPrecision = 10;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserInt9", 35, typeof(System.Int32), esSystemType.Int32);
		col.PropertyName = "UserInt9";
		col.NumericPrecision = 10;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserInt10", 36, typeof(System.Int32), esSystemType.Int32);
		col.PropertyName = "UserInt10";
		col.NumericPrecision = 10;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserInt11", 37, typeof(System.Int32), esSystemType.Int32);
		col.PropertyName = "UserInt11";
		col.NumericPrecision = 10;
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserInt12", 38, typeof(System.Int32), esSystemType.Int32);
		col.PropertyName = "UserInt12";
		col.NumericPrecision = 10;
		col.IsNullable = true;
		m_columns.Add(col);

		
		// The twelve Boolean columns need no size. Like every column after LocationGuid, they are
		// nullable.
		col = new esColumnMetadata("UserBool1", 39, typeof(System.Boolean), esSystemType.Boolean);
		col.PropertyName = "UserBool1";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserBool2", 40, typeof(System.Boolean), esSystemType.Boolean);
		col.PropertyName = "UserBool2";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserBool3", 41, typeof(System.Boolean), esSystemType.Boolean);
		col.PropertyName = "UserBool3";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserBool4", 42, typeof(System.Boolean), esSystemType.Boolean);
		col.PropertyName = "UserBool4";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserBool5", 43, typeof(System.Boolean), esSystemType.Boolean);
		col.PropertyName = "UserBool5";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserBool6", 44, typeof(System.Boolean), esSystemType.Boolean);
		col.PropertyName = "UserBool6";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserBool7", 45, typeof(System.Boolean), esSystemType.Boolean);
		col.PropertyName = "UserBool7";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserBool8", 46, typeof(System.Boolean), esSystemType.Boolean);
		col.PropertyName = "UserBool8";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserBool9", 47, typeof(System.Boolean), esSystemType.Boolean);
		col.PropertyName = "UserBool9";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserBool10", 48, typeof(System.Boolean), esSystemType.Boolean);
		col.PropertyName = "UserBool10";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserBool11", 49, typeof(System.Boolean), esSystemType.Boolean);
		col.PropertyName = "UserBool11";
		col.IsNullable = true;
		m_columns.Add(col);

		
		col = new esColumnMetadata("UserBool12", 50, typeof(System.Boolean), esSystemType.Boolean);
		col.PropertyName = "UserBool12";
		col.IsNullable = true;
		m_columns.Add(col);

		
		// QualifiedLocation is the last column, at ordinal 51, making 52 in all. A new column
		// would take ordinal 52 here and need a type map in the provider maps and constants in
		// ColumnNames and PropertyNames.
		col = new esColumnMetadata("QualifiedLocation", 51, typeof(System.String), esSystemType.String);
		col.PropertyName = "QualifiedLocation";
		col.CharacterMaxLength = 1073741823;
		col.IsNullable = true;
		m_columns.Add(col);
		
	}
	
	/// <summary>
	/// Calling this static method triggers type initialization first, so the three registrations
	/// have already run and meta is the instance they created.
	/// </summary>
	static public LocationsMetadata Meta()
	{
		return meta;
	}	
	
	/// <summary>
	/// Returns the identifier held by the esMetadata base; nothing in this class assigns it.
	/// </summary>
	public Guid DataID
	{
		get { return base.m_dataID; }
	}	
	
	/// <summary>
	/// A constant true; the class registers maps under three provider keys.
	/// </summary>
	public bool MultiProviderMode
	{
		get { return true; }
	}	
	
	/// <summary>
	/// Returns the collection built in the constructor. The same object comes back each time, so a
	/// change made through it is seen by every user of Meta().
	/// </summary>
	public esColumnMetadataCollection Columns
	{
		get	{ return base.m_columns; }
	}	
	
	
	
	/// <summary>
	/// Looks the key up in mapDelegates and runs the delegate, which returns the cached map for
	/// that provider. The keys registered here are SQLAZURE, esDefault and VISTADB. Any other name
	/// makes the Dictionary indexer throw KeyNotFoundException, and a null name throws
	/// ArgumentNullException, before the null check is reached.
	/// </summary>
	public esProviderSpecificMetadata GetProviderMetadata(string mapName)
	{
		MapToMeta mapDelegate = mapDelegates[mapName];

		if (mapDelegate != null)
			return mapDelegate(mapName);
		else
			return null;
	}
	
	#region ProviderMapDelegates

	/// <summary>
	/// Follows the same pattern as RegisterDelegateSQLAZURE, for the esDefault key. As the second
	/// initializer it finds mapDelegates and meta already created and reuses them.
	/// </summary>
	private static int RegisterDelegateesDefault()
	{
		lock (typeof(LocationsMetadata))
		{
			if (LocationsMetadata.mapDelegates == null)
			{
				LocationsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
			}

			if (LocationsMetadata.meta == null)
			{
				LocationsMetadata.meta = new LocationsMetadata();
			}

			esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
			mapDelegates.Add("esDefault", mapMethod);
			mapMethod("esDefault");
		}

		return 0;
	}	
	
	/// <summary>
	/// Builds and caches the esDefault map on its first call. This map lists all 52 columns, using
	/// lower-case type names.
	/// </summary>
	private esProviderSpecificMetadata esDefault(string mapName)
	{
		if(!m_providerMetadataMaps.ContainsKey(mapName))
		{
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			meta.AddTypeMap("LocationGuid", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("Campus", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Building", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Floor", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Room", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Rack", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
			meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
			meta.AddTypeMap("ModifiedBy", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("CreatedBy", new esTypeMap("nvarchar", "System.String"));
			// The GPS columns map to decimal, matching the precision and scale set in the
			// constructor. GPSLocation and QualifiedLocation map to nvarchar, while User1 to
			// User12 map to text.
			meta.AddTypeMap("GPSLat", new esTypeMap("decimal", "System.Decimal"));
			meta.AddTypeMap("GPSLon", new esTypeMap("decimal", "System.Decimal"));
			meta.AddTypeMap("GPSElevation", new esTypeMap("decimal", "System.Decimal"));
			meta.AddTypeMap("GPSLocation", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("User1", new esTypeMap("text", "System.String"));
			meta.AddTypeMap("User2", new esTypeMap("text", "System.String"));
			meta.AddTypeMap("User3", new esTypeMap("text", "System.String"));
			meta.AddTypeMap("User4", new esTypeMap("text", "System.String"));
			meta.AddTypeMap("User5", new esTypeMap("text", "System.String"));
			meta.AddTypeMap("User6", new esTypeMap("text", "System.String"));
			meta.AddTypeMap("User7", new esTypeMap("text", "System.String"));
			meta.AddTypeMap("User8", new esTypeMap("text", "System.String"));
			meta.AddTypeMap("User9", new esTypeMap("text", "System.String"));
			meta.AddTypeMap("User10", new esTypeMap("text", "System.String"));
			meta.AddTypeMap("User11", new esTypeMap("text", "System.String"));
			meta.AddTypeMap("User12", new esTypeMap("text", "System.String"));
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
			meta.AddTypeMap("QualifiedLocation", new esTypeMap("nvarchar", "System.String"));

			meta.Source = "Locations";
			meta.Destination = "Locations";
			
			meta.spInsert = "proc_LocationsInsert";
			meta.spUpdate = "proc_LocationsUpdate";
			meta.spDelete = "proc_LocationsDelete";
			meta.spLoadAll = "proc_LocationsLoadAll";
			meta.spLoadByPrimaryKey = "proc_LocationsLoadByPrimaryKey";
			
			// Stored under esDefault, the key read back on the next line.
			this.m_providerMetadataMaps["esDefault"] = meta;
		}

		return this.m_providerMetadataMaps["esDefault"];
	}
	#endregion

	#region ProviderMapDelegates

    /// <summary>
    /// The third and last registration, for VISTADB, run from the _VISTADB initializer; it reuses
    /// the dictionary and instance already created.
    /// </summary>
    private static int RegisterDelegateVISTADB()
    {
        lock (typeof(LocationsMetadata))
        {
            if (LocationsMetadata.mapDelegates == null)
            {
                LocationsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
            }

            if (LocationsMetadata.meta == null)
            {
                LocationsMetadata.meta = new LocationsMetadata();
            }

			esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.VISTADB);
			mapDelegates.Add("VISTADB", mapMethod);			
            mapMethod("VISTADB");
            
        }

        return 0;
    }	
	
	/// <summary>
	/// Builds the VISTADB map with the same 52 columns as esDefault but with capitalized type
	/// names. Here GPSLocation and QualifiedLocation use NText instead of nvarchar.
	/// </summary>
	private esProviderSpecificMetadata VISTADB(string mapName)
	{
		if(!m_providerMetadataMaps.ContainsKey(mapName))
		{
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			meta.AddTypeMap("LocationGuid", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("Campus", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("Building", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("Floor", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("Room", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("Rack", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
			meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
			meta.AddTypeMap("ModifiedBy", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("CreatedBy", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("GPSLat", new esTypeMap("Decimal", "System.Decimal"));
			meta.AddTypeMap("GPSLon", new esTypeMap("Decimal", "System.Decimal"));
			meta.AddTypeMap("GPSElevation", new esTypeMap("Decimal", "System.Decimal"));
			meta.AddTypeMap("GPSLocation", new esTypeMap("NText", "System.String"));
			meta.AddTypeMap("User1", new esTypeMap("Text", "System.String"));
			meta.AddTypeMap("User2", new esTypeMap("Text", "System.String"));
			meta.AddTypeMap("User3", new esTypeMap("Text", "System.String"));
			meta.AddTypeMap("User4", new esTypeMap("Text", "System.String"));
			meta.AddTypeMap("User5", new esTypeMap("Text", "System.String"));
			meta.AddTypeMap("User6", new esTypeMap("Text", "System.String"));
			meta.AddTypeMap("User7", new esTypeMap("Text", "System.String"));
			meta.AddTypeMap("User8", new esTypeMap("Text", "System.String"));
			meta.AddTypeMap("User9", new esTypeMap("Text", "System.String"));
			meta.AddTypeMap("User10", new esTypeMap("Text", "System.String"));
			meta.AddTypeMap("User11", new esTypeMap("Text", "System.String"));
			meta.AddTypeMap("User12", new esTypeMap("Text", "System.String"));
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
			meta.AddTypeMap("QualifiedLocation", new esTypeMap("NText", "System.String"));

			meta.Source = "Locations";
			meta.Destination = "Locations";
			
			meta.spInsert = "proc_LocationsInsert";
			meta.spUpdate = "proc_LocationsUpdate";
			meta.spDelete = "proc_LocationsDelete";
			meta.spLoadAll = "proc_LocationsLoadAll";
			meta.spLoadByPrimaryKey = "proc_LocationsLoadByPrimaryKey";
			
			this.m_providerMetadataMaps["VISTADB"] = meta;
		}

		return this.m_providerMetadataMaps["VISTADB"];
	}
	#endregion

	/// <summary>
	/// Static field initializers run in text order, so SQLAZURE is registered first, then
	/// esDefault, then VISTADB; each field exists to force its registration call. meta and
	/// mapDelegates have no initializers. If either were given an initializer placed below these
	/// lines, it would overwrite what the registrations created.
	/// </summary>
	static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	static private int _esDefault = RegisterDelegateesDefault();
	static private int _VISTADB = RegisterDelegateVISTADB();

	/// <summary>
	/// The database column names as constants, one for each column added in the constructor, so
	/// code can refer to them without string literals.
	/// </summary>
	public class ColumnNames
	{
		public const string LocationGuid = "LocationGuid";
		public const string Campus = "Campus";
		public const string Building = "Building";
		public const string Floor = "Floor";
		public const string Room = "Room";
		public const string Rack = "Rack";
		public const string Description = "Description";
		public const string CreatedOn = "CreatedOn";
		public const string ModifiedOn = "ModifiedOn";
		public const string ModifiedBy = "ModifiedBy";
		public const string CreatedBy = "CreatedBy";
		public const string GPSLat = "GPSLat";
		public const string GPSLon = "GPSLon";
		public const string GPSElevation = "GPSElevation";
		public const string GPSLocation = "GPSLocation";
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
		public const string QualifiedLocation = "QualifiedLocation";
	}
	
	/// <summary>
	/// The entity property names. Each value equals its ColumnNames counterpart, because the
	/// constructor sets every PropertyName equal to the column name.
	/// </summary>
	public class PropertyNames
	{
		public const string LocationGuid = "LocationGuid";
		public const string Campus = "Campus";
		public const string Building = "Building";
		public const string Floor = "Floor";
		public const string Room = "Room";
		public const string Rack = "Rack";
		public const string Description = "Description";
		public const string CreatedOn = "CreatedOn";
		public const string ModifiedOn = "ModifiedOn";
		public const string ModifiedBy = "ModifiedBy";
		public const string CreatedBy = "CreatedBy";
		public const string GPSLat = "GPSLat";
		public const string GPSLon = "GPSLon";
		public const string GPSElevation = "GPSElevation";
		public const string GPSLocation = "GPSLocation";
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
		public const string QualifiedLocation = "QualifiedLocation";
	}
	
}

}
