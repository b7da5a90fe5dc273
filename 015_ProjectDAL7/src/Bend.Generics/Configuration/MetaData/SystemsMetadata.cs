/*
 * Describes the Systems table to the EntitySpaces runtime. One shared SystemsMetadata instance
 * holds the 76 column definitions built in its constructor, along with one provider-specific type
 * map per provider key. The static field initializers at the end of the class run the four
 * RegisterDelegate methods in textual order: SQLAZURE, esDefault, SQLITE, then VISTADB. The first
 * of them creates the shared delegate dictionary and the instance. Each one registers a delegate
 * under its key and calls it once, so that provider's map is built and cached before
 * GetProviderMetadata looks it up. Column and property names live in two nested constant classes
 * that differ only for Ag and Btu, and the type maps use the property spelling as their key.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Binary serialization covers only instance state, such as the inherited column collection and
	/// provider cache. The static fields meta and mapDelegates are never serialized and stay as the
	/// static initializers set them.
	/// </summary>
	[Serializable]
	public class SystemsMetadata : esMetadata, IMetadata
	{
		#region Static Factory Methods
		
		/// <summary>
		/// The shared instance. Whichever registration method runs first creates it, and every
		/// delegate is bound to it, so all four cached provider maps end up in this one object's
		/// m_providerMetadataMaps.
		/// </summary>
		private static SystemsMetadata meta;
		/// <summary>
		/// Maps a provider key such as "SQLITE" to the instance method that builds that provider's
		/// map. It is static, so one dictionary serves the whole type, and it starts null until the
		/// first registration creates it.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
	
		/// <summary>
		/// Registers and eagerly builds the SQLAZURE map. It runs as the first static field
		/// initializer, so it finds both statics null and creates them. The int result exists only
		/// so that the call can initialize a static field.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			// Registration takes place under a lock on the type object. The null checks, the Add
			// and the first build therefore happen as one step with respect to the other
			// registration methods, which take the same lock.
			lock (typeof(SystemsMetadata))
			{
				// Created lazily because field initializers run in textual order. Whichever
				// RegisterDelegate call runs first must set up the dictionary, and the later calls
				// find it already present and reuse it.
				if(SystemsMetadata.mapDelegates == null)
				{
					SystemsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// Running the protected constructor here fills m_columns with all 76 columns
				// before any provider map is built. Later registrations reuse this same instance,
				// so the columns are built only once.
				if(meta == null)
				{
					meta = new SystemsMetadata();
				}
			// The delegate is bound to the shared instance. Calling it later reads and writes that
			// instance's provider cache, not the cache of some other SystemsMetadata object.
			MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
			// Dictionary.Add throws ArgumentException if "SQLAZURE" is already a key. Each
			// registration method can therefore run only once, which holds because its only caller
			// is a static field initializer.
			mapDelegates.Add("SQLAZURE", mapMethod);
			// Calling the delegate right away builds the SQLAZURE map and stores it in the cache.
			// The returned map is discarded here; later calls through GetProviderMetadata get the
			// cached object.
			mapMethod("SQLAZURE");
			}
			
			// The constant 0 is stored in _SQLAZURE and carries no meaning. Returning a value is
			// what lets this method run as a field initializer.
			return 0;
		}

		/// <summary>
		/// Builds the SQLAZURE provider map on the first call and returns the cached one on every
		/// later call. The map holds database and .NET type names per property, the table name used
		/// for reads and writes, and the five stored procedure names.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			// The cache test uses mapName, but the store and the return use the literal
			// "SQLAZURE". They agree because every caller passes "SQLAZURE": the registration call
			// does, and so does GetProviderMetadata, which passes the key it looked up.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static SystemsMetadata field of the same name
				// until the end of the block. Every meta in the lines below refers to the new
				// esProviderSpecificMetadata.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry is keyed by property name and pairs a database type name with a .NET
				// type name. For example, the key column SysNameGUID pairs uniqueidentifier with
				// System.Guid, matching the Guid type its column entry gives it.
				meta.AddTypeMap("SysNameGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Sysname", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysNameMask", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Available", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("EquipID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Location", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Elevation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Alias", new esTypeMap("nvarchar", "System.String"));
				// The key is "Ag", the PropertyNames spelling. The database column constant is
				// lowercase "ag", so maps in this class must be keyed by property name and not by
				// column name.
				meta.AddTypeMap("Ag", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Flags", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IsSequencial", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Conflict", new esTypeMap("nvarchar", "System.String"));
				// Every date column here (DateAdded, DateModified, CreatedOn, ModifiedOn) maps
				// datetime to System.DateTime. Their column entries carry neither a length nor a
				// precision.
				meta.AddTypeMap("DateAdded", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("IPAddress", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubnetMask", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PowerConsumption", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PowerConsumptionUnit", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Weight", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("WeightUnit", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User10", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User11", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User12", new esTypeMap("nvarchar", "System.String"));
				// The twelve UserInt entries map int to System.Int32, matching NumericPrecision 10
				// in their column entries, since Int32.MaxValue has ten digits.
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
				// GPSLat, GPSLon, GPSElevation and Btu map decimal to System.Decimal. Their column
				// entries set NumericPrecision 18 but no scale.
				meta.AddTypeMap("GPSLat", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("GPSLon", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("GPSElevation", new esTypeMap("decimal", "System.Decimal"));
				// GPSLocation, ModifiedBy, CreatedBy and Narrative are the columns typed text. In
				// the constructor they are the only ones given CharacterMaxLength 2147483647,
				// which equals Int32.MaxValue.
				meta.AddTypeMap("GPSLocation", new esTypeMap("text", "System.String"));
				// Keyed "Btu" after the property, while ColumnNames.Btu holds the column name
				// "BTU". Renaming either spelling without the other would separate the type map
				// entry from its column.
				meta.AddTypeMap("Btu", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("Deleted", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("EndOfLife", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Narrative", new esTypeMap("text", "System.String"));
				// Vendor1, Vendor2 and Status are nvarchar here. Their column entries carry
				// CharacterMaxLength 1073741823, and the VISTADB map types them as NText instead.
				meta.AddTypeMap("Vendor1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EntityType", new esTypeMap("nvarchar", "System.String"));
				
				
				// Source and Destination name the same object, so loads and saves for this entity
				// both go against Systems.
				meta.Source = "Systems";
				meta.Destination = "Systems";
				
				// One stored procedure name per operation: insert, update, delete, load-all and
				// load-by-primary-key. All four provider maps in this class use the same five
				// names.
				meta.spInsert = "proc_SystemsInsert";
				meta.spUpdate = "proc_SystemsUpdate";
				meta.spDelete = "proc_SystemsDelete";
				meta.spLoadAll = "proc_SystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SystemsLoadByPrimaryKey";
				
				// The map is stored under the literal key, the same key the check above tests once
				// mapName is "SQLAZURE". Every later call then skips the whole build block.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			// Returns the cached instance. Repeated calls hand back the same
			// esProviderSpecificMetadata object, not a newly built one.
			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
	
		#endregion
		
		/// <summary>
		/// Builds the column list for the Systems entity. Within this class it is invoked only from
		/// the registration methods, and only while the static meta is still null, so the columns
		/// are built once per type.
		/// </summary>
		protected SystemsMetadata()
		{
			// A new collection receives the columns in ordinal order. Each esColumnMetadata takes
			// the database column name from ColumnNames, its ordinal, the CLR type and the
			// matching esSystemType. The ordinals run from 0 to 75 in the same order as the Add
			// calls.
			m_columns = new esColumnMetadataCollection();
			// A single variable is reused for every column. Each block replaces it with a new
			// esColumnMetadata before setting properties and adding it, so no settings carry over
			// from one column to the next.
			esColumnMetadata c;

			// SysNameGUID, ordinal 0, is the entity key and the only column marked IsInPrimaryKey.
			c = new esColumnMetadata(ColumnNames.SysNameGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.SysNameGUID;
			// The key column is the only one in the constructor not marked IsNullable.
			c.IsInPrimaryKey = true;
			// The key carries the database default (newid()), so a new Guid can come from the
			// server when an insert leaves the key unset.
			c.HasDefault = true;
			c.Default = "(newid())";
			m_columns.Add(c);
				
			// String columns carry their length limit here. Sysname allows 50 characters, while
			// SysNameMask, Location and Elevation allow 255.
			c = new esColumnMetadata(ColumnNames.Sysname, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Sysname;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.SysNameMask, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.SysNameMask;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Available has the database default ((0)) and is still nullable. A row inserted
			// without a value gets the default, but null can also be stored explicitly.
			c = new esColumnMetadata(ColumnNames.Available, 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.Available;
			c.HasDefault = true;
			c.Default = "((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// EquipID is the only integer column with a default, ((0)). Precision 10 is the digit
			// count of Int32.MaxValue (2147483647).
			c = new esColumnMetadata(ColumnNames.EquipID, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.EquipID;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = "((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Location and Elevation are strings of up to 255 characters, the same limit as
			// SysNameMask.
			c = new esColumnMetadata(ColumnNames.Location, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Location;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.Elevation, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Elevation;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.Alias, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Alias;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The column name comes from ColumnNames.Ag ("ag") and the property name from
			// PropertyNames.Ag ("Ag"). This pairing is where the two spellings are joined.
			c = new esColumnMetadata(ColumnNames.Ag, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Ag;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.Manufacturer, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Manufacturer;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.EquipmentName, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EquipmentName;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.Flags, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Flags;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.IsSequencial, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.IsSequencial;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Conflict allows 100 characters, the only column in the list with that limit.
			c = new esColumnMetadata(ColumnNames.Conflict, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Conflict;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// DateAdded and the other DateTime columns set no length or precision. Only their type
			// and nullability are recorded.
			c = new esColumnMetadata(ColumnNames.DateAdded, 14, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.DateAdded;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.DateModified, 15, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.DateModified;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.CurrentProjectRevision, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.CurrentProjectRevision;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// User1 through User4 take ordinals 17 to 20. User5 through User12 come later at 30 to
			// 37, after the network, power and weight columns, because ordinals follow the Add
			// order, not the numbering in the names.
			c = new esColumnMetadata(ColumnNames.User1, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.User1;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.User2, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.User2;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.User3, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.User3;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.User4, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.User4;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.CreatedOn, 21, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.ModifiedOn, 22, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// RepGUID is a nullable Guid with no default. Unlike the key column, it is never
			// filled by the database when an insert leaves it unset.
			c = new esColumnMetadata(ColumnNames.RepGUID, 23, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// IPAddress and SubnetMask are stored as strings of up to 50 characters.
			c = new esColumnMetadata(ColumnNames.IPAddress, 24, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.IPAddress;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.SubnetMask, 25, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.SubnetMask;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// PowerConsumption and Weight are strings of up to 50 characters, not numbers, and
			// each has a companion unit string column next to it.
			c = new esColumnMetadata(ColumnNames.PowerConsumption, 26, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.PowerConsumption;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.PowerConsumptionUnit, 27, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.PowerConsumptionUnit;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.Weight, 28, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Weight;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.WeightUnit, 29, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.WeightUnit;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The second run of user string columns starts here at ordinal 30 with User5 and ends
			// with User12 at ordinal 37.
			c = new esColumnMetadata(ColumnNames.User5, 30, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.User5;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.User6, 31, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.User6;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.User7, 32, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.User7;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.User8, 33, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.User8;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.User9, 34, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.User9;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.User10, 35, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.User10;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.User11, 36, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.User11;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.User12, 37, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.User12;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// UserInt1 through UserInt12 take ordinals 38 to 49. Each one is a nullable Int32 with
			// precision 10 and no default.
			c = new esColumnMetadata(ColumnNames.UserInt1, 38, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserInt1;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserInt2, 39, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserInt2;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserInt3, 40, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserInt3;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserInt4, 41, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserInt4;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserInt5, 42, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserInt5;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserInt6, 43, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserInt6;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserInt7, 44, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserInt7;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserInt8, 45, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserInt8;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserInt9, 46, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserInt9;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserInt10, 47, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserInt10;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserInt11, 48, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserInt11;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserInt12, 49, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.UserInt12;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// UserBool1 through UserBool12 take ordinals 50 to 61. Boolean columns get no length
			// or precision, only their nullability.
			c = new esColumnMetadata(ColumnNames.UserBool1, 50, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UserBool1;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserBool2, 51, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UserBool2;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserBool3, 52, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UserBool3;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserBool4, 53, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UserBool4;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserBool5, 54, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UserBool5;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserBool6, 55, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UserBool6;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserBool7, 56, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UserBool7;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserBool8, 57, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UserBool8;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserBool9, 58, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UserBool9;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserBool10, 59, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UserBool10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserBool11, 60, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UserBool11;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.UserBool12, 61, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.UserBool12;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// GPSLat, GPSLon and GPSElevation are decimals with NumericPrecision 18. No
			// NumericScale is set for any decimal column here.
			c = new esColumnMetadata(ColumnNames.GPSLat, 62, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PropertyNames.GPSLat;
			c.NumericPrecision = 18;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.GPSLon, 63, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PropertyNames.GPSLon;
			c.NumericPrecision = 18;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.GPSElevation, 64, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PropertyNames.GPSElevation;
			c.NumericPrecision = 18;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// GPSLocation is a text column, so its limit is 2147483647, which equals
			// Int32.MaxValue.
			c = new esColumnMetadata(ColumnNames.GPSLocation, 65, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.GPSLocation;
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The column name passed here is "BTU" from ColumnNames, while PropertyName becomes
			// "Btu". The type maps follow the property spelling.
			c = new esColumnMetadata(ColumnNames.Btu, 66, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = PropertyNames.Btu;
			c.NumericPrecision = 18;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Deleted and EndOfLife are nullable booleans with no default, so a row can hold true,
			// false or null.
			c = new esColumnMetadata(ColumnNames.Deleted, 67, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.Deleted;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// ModifiedBy and CreatedBy are text columns with the Int32.MaxValue length, like
			// GPSLocation and Narrative.
			c = new esColumnMetadata(ColumnNames.ModifiedBy, 68, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ModifiedBy;
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.CreatedBy, 69, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.CreatedBy;
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.EndOfLife, 70, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.EndOfLife;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.Narrative, 71, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Narrative;
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Vendor1, Vendor2 and Status share the limit 1073741823, which is Int32.MaxValue
			// divided by 2 and rounded down. These three are mapped to NText in the VISTADB type
			// map.
			c = new esColumnMetadata(ColumnNames.Vendor1, 72, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Vendor1;
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.Vendor2, 73, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Vendor2;
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ColumnNames.Status, 74, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Status;
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// EntityType is the last column, at ordinal 75, which gives 76 columns in total. Any
			// column added after it would need ordinal 76 and matching entries in both name
			// classes and in every provider map.
			c = new esColumnMetadata(ColumnNames.EntityType, 75, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.EntityType;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the shared instance. Reading the static field triggers the type's static field
		/// initializers first, so by the time the value is returned all four registrations have run
		/// and the instance holds its columns and four cached maps.
		/// </summary>
		static public SystemsMetadata Meta()
		{
			return meta;
		}	
		
		
		
		/// <summary>
		/// Exposes the inherited m_dataID unchanged. This class never assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always reports true, in line with the class keeping a separate provider map for each of
		/// the four provider keys.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the collection field the constructor filled. Every caller reads the 76 columns
		/// from the shared instance's collection.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Holds the database column names that the constructor passes to each esColumnMetadata.
		/// Two of them differ from the matching property names: Ag and Btu.
		/// </summary>
		public class ColumnNames
		{ 
			public const string SysNameGUID = "SysNameGUID";
			public const string Sysname = "Sysname";
			public const string SysNameMask = "SysNameMask";
			public const string Available = "Available";
			public const string EquipID = "EquipID";
			public const string Location = "Location";
			public const string Elevation = "Elevation";
			public const string Alias = "Alias";
			/// <summary>
			/// The column is spelled lowercase "ag", while PropertyNames.Ag and the type map key
			/// are "Ag".
			/// </summary>
			public const string Ag = "ag";
			public const string Manufacturer = "Manufacturer";
			public const string EquipmentName = "EquipmentName";
			public const string Flags = "Flags";
			public const string IsSequencial = "IsSequencial";
			public const string Conflict = "Conflict";
			public const string DateAdded = "DateAdded";
			public const string DateModified = "DateModified";
			public const string CurrentProjectRevision = "CurrentProjectRevision";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string IPAddress = "IPAddress";
			public const string SubnetMask = "SubnetMask";
			public const string PowerConsumption = "PowerConsumption";
			public const string PowerConsumptionUnit = "PowerConsumptionUnit";
			public const string Weight = "Weight";
			public const string WeightUnit = "WeightUnit";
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
			public const string GPSLat = "GPSLat";
			public const string GPSLon = "GPSLon";
			public const string GPSElevation = "GPSElevation";
			public const string GPSLocation = "GPSLocation";
			/// <summary>
			/// The column is spelled "BTU", while PropertyNames.Btu and the type map key are "Btu".
			/// </summary>
			public const string Btu = "BTU";
			public const string Deleted = "Deleted";
			public const string ModifiedBy = "ModifiedBy";
			public const string CreatedBy = "CreatedBy";
			public const string EndOfLife = "EndOfLife";
			public const string Narrative = "Narrative";
			public const string Vendor1 = "Vendor1";
			public const string Vendor2 = "Vendor2";
			public const string Status = "Status";
			public const string EntityType = "EntityType";
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Holds the property names assigned to each column's PropertyName. The provider type maps
		/// are keyed by these strings, so changing one of them also means changing the key in all
		/// four maps.
		/// </summary>
		public class PropertyNames
		{ 
			public const string SysNameGUID = "SysNameGUID";
			public const string Sysname = "Sysname";
			public const string SysNameMask = "SysNameMask";
			public const string Available = "Available";
			public const string EquipID = "EquipID";
			public const string Location = "Location";
			public const string Elevation = "Elevation";
			public const string Alias = "Alias";
			/// <summary>
			/// The property spelling "Ag" matches the type map key. Only the column constant uses
			/// lowercase.
			/// </summary>
			public const string Ag = "Ag";
			public const string Manufacturer = "Manufacturer";
			public const string EquipmentName = "EquipmentName";
			public const string Flags = "Flags";
			public const string IsSequencial = "IsSequencial";
			public const string Conflict = "Conflict";
			public const string DateAdded = "DateAdded";
			public const string DateModified = "DateModified";
			public const string CurrentProjectRevision = "CurrentProjectRevision";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string IPAddress = "IPAddress";
			public const string SubnetMask = "SubnetMask";
			public const string PowerConsumption = "PowerConsumption";
			public const string PowerConsumptionUnit = "PowerConsumptionUnit";
			public const string Weight = "Weight";
			public const string WeightUnit = "WeightUnit";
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
			public const string GPSLat = "GPSLat";
			public const string GPSLon = "GPSLon";
			public const string GPSElevation = "GPSElevation";
			public const string GPSLocation = "GPSLocation";
			/// <summary>
			/// The property spelling "Btu" matches the type map key. Only the column constant is
			/// uppercase.
			/// </summary>
			public const string Btu = "Btu";
			public const string Deleted = "Deleted";
			public const string ModifiedBy = "ModifiedBy";
			public const string CreatedBy = "CreatedBy";
			public const string EndOfLife = "EndOfLife";
			public const string Narrative = "Narrative";
			public const string Vendor1 = "Vendor1";
			public const string Vendor2 = "Vendor2";
			public const string Status = "Status";
			public const string EntityType = "EntityType";
		}
		#endregion
		
		/// <summary>
		/// Returns the type map for a provider key by calling the delegate registered under it.
		/// Because each delegate already built its map at registration, every call returns the
		/// cached object, not a new one.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for any key other than
			// "SQLAZURE", "esDefault", "SQLITE" and "VISTADB". The keys are case-sensitive, so
			// "sqlite" is not found.
			MapToMeta mapDelegate = mapDelegates[mapName];

			// The delegate receives the same mapName that found it, which is what makes its
			// ContainsKey check and its literal-key store refer to the same cache entry.
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Runs second among the static initializers, so the dictionary and the shared instance
		/// already exist. It only adds the "esDefault" delegate and builds that map.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(SystemsMetadata))
			{
				if(SystemsMetadata.mapDelegates == null)
				{
					SystemsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new SystemsMetadata();
				}
			// The delegate is bound to the same shared instance as the SQLAZURE one, so both maps
			// end up in one cache.
			MapToMeta mapMethod = new MapToMeta(meta.esDefault);
			// Add throws if "esDefault" is already registered, so this method must run exactly
			// once, which its field initializer guarantees.
			mapDelegates.Add("esDefault", mapMethod);
			// An eager build puts the esDefault map in the cache during type initialization.
			mapMethod("esDefault");
			}
			
			return 0;
		}

		/// <summary>
		/// Builds the esDefault map, whose entries, table and stored procedure names are identical
		/// to those of the SQLAZURE map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The cache test uses mapName, and the store uses the literal "esDefault". Every
			// caller passes exactly "esDefault", so the two line up.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local again hides the static meta field for the rest of the block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("SysNameGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Sysname", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysNameMask", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Available", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("EquipID", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Location", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Elevation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Alias", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Ag", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Flags", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IsSequencial", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Conflict", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DateAdded", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("IPAddress", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubnetMask", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PowerConsumption", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PowerConsumptionUnit", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Weight", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("WeightUnit", new esTypeMap("nvarchar", "System.String"));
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
				meta.AddTypeMap("GPSLat", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("GPSLon", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("GPSElevation", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("GPSLocation", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Btu", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("Deleted", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("EndOfLife", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Narrative", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Vendor1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));			
				// EntityType closes the list, so both maps hold one entry for each of the 76
				// properties.
				meta.AddTypeMap("EntityType", new esTypeMap("nvarchar", "System.String"));
				
				
				meta.Source = "Systems";
				meta.Destination = "Systems";
				
				meta.spInsert = "proc_SystemsInsert";
				meta.spUpdate = "proc_SystemsUpdate";
				meta.spDelete = "proc_SystemsDelete";
				meta.spLoadAll = "proc_SystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SystemsLoadByPrimaryKey";
				
				// Stored under "esDefault". Every later call returns this cached object without
				// rebuilding it.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion
		
		/// <summary>
		/// Runs third among the static initializers. It adds the "SQLITE" delegate and immediately
		/// builds that provider's map on the shared instance.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(SystemsMetadata))
			{
				if(SystemsMetadata.mapDelegates == null)
				{
					SystemsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new SystemsMetadata();
				}
			// The delegate is bound to the shared instance, like the two registered before it.
			MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
			// A duplicate key would make Add throw, so this method must not be called outside its
			// field initializer.
			mapDelegates.Add("SQLITE", mapMethod);
			// The eager call fills the "SQLITE" cache entry before any lookup.
			mapMethod("SQLITE");
			}
			
			return 0;
		}

		/// <summary>
		/// Builds the SQLITE map. It matches the SQLAZURE map except for the Guid and integer type
		/// names and the blank line before the table names.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			// The cached entry is reused when present. The mapName tested here is always "SQLITE"
			// in the calls the class makes.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// SQLITE uses the type name guid where the SQLAZURE and esDefault maps use
				// uniqueidentifier. RepGUID follows the same rule.
				meta.AddTypeMap("SysNameGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("Sysname", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SysNameMask", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Available", new esTypeMap("bit", "System.Boolean"));
				// SQLITE uses integer where the other nvarchar-based maps use int, here and for
				// every UserInt column.
				meta.AddTypeMap("EquipID", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("Location", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Elevation", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Alias", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Ag", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EquipmentName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Flags", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IsSequencial", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Conflict", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DateAdded", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				// RepGUID uses guid as well, consistent with SysNameGUID in this map.
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("IPAddress", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SubnetMask", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PowerConsumption", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PowerConsumptionUnit", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Weight", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("WeightUnit", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User10", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User11", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User12", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UserInt1", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("UserInt2", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("UserInt3", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("UserInt4", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("UserInt5", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("UserInt6", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("UserInt7", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("UserInt8", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("UserInt9", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("UserInt10", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("UserInt11", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("UserInt12", new esTypeMap("integer", "System.Int32"));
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
				meta.AddTypeMap("GPSLat", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("GPSLon", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("GPSElevation", new esTypeMap("decimal", "System.Decimal"));
				// The text columns keep the type name text in this map, the same as in the
				// SQLAZURE map.
				meta.AddTypeMap("GPSLocation", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Btu", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("Deleted", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("EndOfLife", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("Narrative", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Vendor1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Vendor2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EntityType", new esTypeMap("nvarchar", "System.String"));
				
				meta.Source = "Systems";
				meta.Destination = "Systems";
				
				meta.spInsert = "proc_SystemsInsert";
				meta.spUpdate = "proc_SystemsUpdate";
				meta.spDelete = "proc_SystemsDelete";
				meta.spLoadAll = "proc_SystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SystemsLoadByPrimaryKey";
				
				// Stored under "SQLITE" in the shared instance's cache.
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		/// <summary>
		/// Runs last among the static initializers. It adds the "VISTADB" delegate and builds that
		/// map.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(SystemsMetadata))
			{
				if(SystemsMetadata.mapDelegates == null)
				{
					SystemsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new SystemsMetadata();
				}
			// The delegate is bound to the shared instance, so VISTADB's map joins the other three
			// in one cache.
			MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
			// Adding a fourth distinct key succeeds because each registration method runs once and
			// uses a different key.
			mapDelegates.Add("VISTADB", mapMethod);
			// The eager call completes the cache. After this, all four keys have both a delegate
			// and a stored map.
			mapMethod("VISTADB");
			}
			
			return 0;
		}

		/// <summary>
		/// Builds the VISTADB map. Its database type names are capitalized, such as NVarChar, Bit
		/// and UniqueIdentifier, and its .NET type name is "Unknown" for every entry.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			// The cache check is keyed by mapName. Only "VISTADB" reaches this method, through
			// registration or GetProviderMetadata.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Unlike the other three maps, each entry here gives "Unknown" as the .NET type,
				// so only the database type names are recorded for this provider.
				meta.AddTypeMap("SysNameGUID", new esTypeMap("UniqueIdentifier", "Unknown"));
				meta.AddTypeMap("Sysname", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("SysNameMask", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Available", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("EquipID", new esTypeMap("Int", "Unknown"));
				meta.AddTypeMap("Location", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Elevation", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Alias", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Ag", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Manufacturer", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("EquipmentName", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Flags", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("IsSequencial", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Conflict", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("DateAdded", new esTypeMap("DateTime", "Unknown"));
				meta.AddTypeMap("DateModified", new esTypeMap("DateTime", "Unknown"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("User4", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "Unknown"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "Unknown"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "Unknown"));
				meta.AddTypeMap("IPAddress", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("SubnetMask", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("PowerConsumption", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("PowerConsumptionUnit", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("Weight", new esTypeMap("NVarChar", "Unknown"));
				meta.AddTypeMap("WeightUnit", new esTypeMap("NVarChar", "Unknown"));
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
				// Btu through Narrative are added before the GPS entries here, the reverse of the
				// other maps. Entries are added by key, and the map still covers the same 76
				// properties.
				meta.AddTypeMap("Btu", new esTypeMap("Decimal", "Unknown"));
				meta.AddTypeMap("Deleted", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Text", "Unknown"));
				meta.AddTypeMap("CreatedBy", new esTypeMap("Text", "Unknown"));
				meta.AddTypeMap("EndOfLife", new esTypeMap("Bit", "Unknown"));
				meta.AddTypeMap("Narrative", new esTypeMap("Text", "Unknown"));
				meta.AddTypeMap("GPSLat", new esTypeMap("Decimal", "Unknown"));
				meta.AddTypeMap("GPSLon", new esTypeMap("Decimal", "Unknown"));
				meta.AddTypeMap("GPSElevation", new esTypeMap("Decimal", "Unknown"));
				meta.AddTypeMap("GPSLocation", new esTypeMap("Text", "Unknown"));
				// Vendor1, Vendor2 and Status are NText in this map but nvarchar in the other
				// three, which matches the larger 1073741823 length set on those columns.
				meta.AddTypeMap("Vendor1", new esTypeMap("NText", "Unknown"));
				meta.AddTypeMap("Vendor2", new esTypeMap("NText", "Unknown"));
				meta.AddTypeMap("Status", new esTypeMap("NText", "Unknown"));
				// EntityType stays NVarChar here, in line with its 50-character limit.
				meta.AddTypeMap("EntityType", new esTypeMap("NVarChar", "Unknown"));
				
								
				meta.Source = "Systems";
				meta.Destination = "Systems";
				
				meta.spInsert = "proc_SystemsInsert";
				meta.spUpdate = "proc_SystemsUpdate";
				meta.spDelete = "proc_SystemsDelete";
				meta.spLoadAll = "proc_SystemsLoadAll";
				meta.spLoadByPrimaryKey = "proc_SystemsLoadByPrimaryKey";
				
				// Stored under "VISTADB". This is the last cache entry filled during type
				// initialization.
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// Static field initializers run in textual order. The fields meta and mapDelegates
		/// declared above have no initializers, so they are still null here, and this first call
		/// creates both.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		/// <summary>
		/// Second registration. It reuses the dictionary and instance that the SQLAZURE
		/// registration created.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Third registration. Moving these lines changes only which call creates the shared
		/// statics, since each registration handles the null case.
		/// </summary>
		static private int _SQLITE = RegisterDelegateSQLITE();
		/// <summary>
		/// Last registration. Once it returns, GetProviderMetadata can resolve all four keys.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
