/*
 * Describes one table's 49 columns to the EntitySpaces runtime: their database and property names,
 * CLR and system types, ordinals, lengths, precision, nullability and key or default settings. It
 * also builds one provider map per data provider, each holding SQL type names, source and
 * destination names and stored procedure names. A single shared instance is created during static
 * initialization, when the two static int fields at the end call the registration methods in
 * textual order. Each registration adds a named delegate to a shared dictionary and invokes it
 * once, so its provider map is built and cached on the instance before any lookup.
 * GetProviderMetadata later resolves a map by that same name.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{

/// <summary>
/// Serializable metadata type whose constructor fills the column collection; outside code reaches
/// the shared instance through Meta(), since the constructor is protected.
/// </summary>
[Serializable]
public class ProjectEquipmentMetadata : esMetadata, IMetadata
{
	#region Class Constructor

    /// <summary>
    /// Shared instance created by whichever registration method runs first; the second finds it
    /// non-null and reuses it, so both provider delegates are bound to the same object.
    /// </summary>
    private static ProjectEquipmentMetadata meta;
	/// <summary>
	/// Maps a provider map name such as "esDefault" or "VISTADB" to its builder delegate; it has no
	/// initializer and is created inside the registration lock, so it is still null when the first
	/// registration runs.
	/// </summary>
	protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

	/// <summary>
	/// Adds one esColumnMetadata per column in ordinal order 0 to 48; the first constructor
	/// argument is the database column name and PropertyName is the member name, and the two differ
	/// for FK_Manufacturer, SKU and BTU.
	/// </summary>
	protected ProjectEquipmentMetadata()
	{
		// Assigns the base class field that the Columns property returns, so the collection
		// belongs to this instance.
		m_columns = new esColumnMetadataCollection();
		esColumnMetadata c;

		// Primary key column: it is the only one flagged IsInPrimaryKey, the only one with a
		// default, and the only one not set nullable, so every column after it accepts null.
		c = new esColumnMetadata("EquipmentGUID", 0, typeof(System.Guid), esSystemType.Guid);
		c.PropertyName	= "EquipmentGUID";
		c.IsInPrimaryKey	= true;
		c.HasDefault		= true;
		// HasDefault marks a database-side default, and Default keeps its expression text
		// verbatim.
		c.Default			= @"(newid())";
		m_columns.Add(c);

		// Database name FK_Manufacturer becomes property FKManufacturer; the type maps and
		// PropertyNames use the underscore-free form, while ColumnNames keeps the database form.
		c = new esColumnMetadata("FK_Manufacturer", 1, typeof(System.Guid), esSystemType.Guid);
		c.PropertyName	= "FKManufacturer";
		c.IsNullable	= true;
		m_columns.Add(c);

		// Strings capped at 50 characters, like this one, are the commonest case; BlockRef, the
		// three path columns, User1 to User4 and PlanViewFile allow 255.
		c = new esColumnMetadata("EquipmentName", 2, typeof(System.String), esSystemType.String);
		c.PropertyName	= "EquipmentName";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("Abbreviation", 3, typeof(System.String), esSystemType.String);
		c.PropertyName	= "Abbreviation";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("AccessoryOf", 4, typeof(System.String), esSystemType.String);
		c.PropertyName	= "AccessoryOf";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentDescription", 5, typeof(System.String), esSystemType.String);
		c.PropertyName	= "EquipmentDescription";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("ManufacturerID", 6, typeof(System.String), esSystemType.String);
		c.PropertyName	= "ManufacturerID";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		// Int32 columns carry NumericPrecision 10, the digit count of 2147483647; ModifiedBy at
		// ordinal 41 follows the same pattern.
		c = new esColumnMetadata("EquipmentID", 7, typeof(System.Int32), esSystemType.Int32);
		c.PropertyName	= "EquipmentID";
		c.NumericPrecision	= 10;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentType", 8, typeof(System.String), esSystemType.String);
		c.PropertyName	= "EquipmentType";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		// Double columns for weight, height, width, depth and power carry precision 15, and each
		// is followed at the next ordinal by a 50-character string column, for example
		// EquipmentWeight at 9 and EquipmentWeightValue at 10.
		c = new esColumnMetadata("EquipmentWeight", 9, typeof(System.Double), esSystemType.Double);
		c.PropertyName	= "EquipmentWeight";
		c.NumericPrecision	= 15;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentWeightValue", 10, typeof(System.String), esSystemType.String);
		c.PropertyName	= "EquipmentWeightValue";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentHeight", 11, typeof(System.Double), esSystemType.Double);
		c.PropertyName	= "EquipmentHeight";
		c.NumericPrecision	= 15;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentHValue", 12, typeof(System.String), esSystemType.String);
		c.PropertyName	= "EquipmentHValue";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentWidth", 13, typeof(System.Double), esSystemType.Double);
		c.PropertyName	= "EquipmentWidth";
		c.NumericPrecision	= 15;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentWValue", 14, typeof(System.String), esSystemType.String);
		c.PropertyName	= "EquipmentWValue";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentDepth", 15, typeof(System.Double), esSystemType.Double);
		c.PropertyName	= "EquipmentDepth";
		c.NumericPrecision	= 15;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentDValue", 16, typeof(System.String), esSystemType.String);
		c.PropertyName	= "EquipmentDValue";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentPower", 17, typeof(System.Double), esSystemType.Double);
		c.PropertyName	= "EquipmentPower";
		c.NumericPrecision	= 15;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentPValue", 18, typeof(System.String), esSystemType.String);
		c.PropertyName	= "EquipmentPValue";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		// Unlike the weight, height, width, depth and power columns, voltage is a string of up to
		// 50 characters rather than a double.
		c = new esColumnMetadata("EquipmentVoltage", 19, typeof(System.String), esSystemType.String);
		c.PropertyName	= "EquipmentVoltage";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentVValue", 20, typeof(System.String), esSystemType.String);
		c.PropertyName	= "EquipmentVValue";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("DisplayAsDA", 21, typeof(System.Boolean), esSystemType.Boolean);
		c.PropertyName	= "DisplayAsDA";
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("BlockRef", 22, typeof(System.String), esSystemType.String);
		c.PropertyName	= "BlockRef";
		c.CharacterMaxLength	= 255;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentVendor1", 23, typeof(System.String), esSystemType.String);
		c.PropertyName	= "EquipmentVendor1";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentVendor2", 24, typeof(System.String), esSystemType.String);
		c.PropertyName	= "EquipmentVendor2";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		// Both cost columns are Decimal with precision 19 and map to money in the default map and
		// Money in the VISTADB map.
		c = new esColumnMetadata("EquipmentCost1", 25, typeof(System.Decimal), esSystemType.Decimal);
		c.PropertyName	= "EquipmentCost1";
		c.NumericPrecision	= 19;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("EquipmentCost2", 26, typeof(System.Decimal), esSystemType.Decimal);
		c.PropertyName	= "EquipmentCost2";
		c.NumericPrecision	= 19;
		c.IsNullable	= true;
		m_columns.Add(c);

		// Binary column whose CharacterMaxLength is int.MaxValue (2147483647), the same value
		// Narrative uses at ordinal 48.
		c = new esColumnMetadata("Image", 27, typeof(System.Byte[]), esSystemType.ByteArray);
		c.PropertyName	= "Image";
		c.CharacterMaxLength	= 2147483647;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("ImagePath", 28, typeof(System.String), esSystemType.String);
		c.PropertyName	= "ImagePath";
		c.CharacterMaxLength	= 255;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("DocumentPath", 29, typeof(System.String), esSystemType.String);
		c.PropertyName	= "DocumentPath";
		c.CharacterMaxLength	= 255;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("DWGIconPath", 30, typeof(System.String), esSystemType.String);
		c.PropertyName	= "DWGIconPath";
		c.CharacterMaxLength	= 255;
		c.IsNullable	= true;
		m_columns.Add(c);

		// Column SKU becomes property Sku; code that works by name must use ColumnNames.Sku for
		// the column and PropertyNames.Sku for the property, because the two strings differ in
		// case.
		c = new esColumnMetadata("SKU", 31, typeof(System.String), esSystemType.String);
		c.PropertyName	= "Sku";
		c.CharacterMaxLength	= 50;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("Approved", 32, typeof(System.Boolean), esSystemType.Boolean);
		c.PropertyName	= "Approved";
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("Category", 33, typeof(System.String), esSystemType.String);
		c.PropertyName	= "Category";
		// The four columns from Category to DisplayParams carry 1073741823 (2^30 − 1) as their
		// length and map to ntext or NText in the provider maps.
		c.CharacterMaxLength	= 1073741823;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("IndustrySectors", 34, typeof(System.String), esSystemType.String);
		c.PropertyName	= "IndustrySectors";
		c.CharacterMaxLength	= 1073741823;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("Synonyms", 35, typeof(System.String), esSystemType.String);
		c.PropertyName	= "Synonyms";
		c.CharacterMaxLength	= 1073741823;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("DisplayParams", 36, typeof(System.String), esSystemType.String);
		c.PropertyName	= "DisplayParams";
		c.CharacterMaxLength	= 1073741823;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("User1", 37, typeof(System.String), esSystemType.String);
		c.PropertyName	= "User1";
		c.CharacterMaxLength	= 255;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("User2", 38, typeof(System.String), esSystemType.String);
		c.PropertyName	= "User2";
		c.CharacterMaxLength	= 255;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("User3", 39, typeof(System.String), esSystemType.String);
		c.PropertyName	= "User3";
		c.CharacterMaxLength	= 255;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("User4", 40, typeof(System.String), esSystemType.String);
		c.PropertyName	= "User4";
		c.CharacterMaxLength	= 255;
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("ModifiedBy", 41, typeof(System.Int32), esSystemType.Int32);
		c.PropertyName	= "ModifiedBy";
		c.NumericPrecision	= 10;
		c.IsNullable	= true;
		m_columns.Add(c);

		// ModifiedOn and CreatedOn are nullable DateTime columns with no default set here, so this
		// metadata supplies no value for them.
		c = new esColumnMetadata("ModifiedOn", 42, typeof(System.DateTime), esSystemType.DateTime);
		c.PropertyName	= "ModifiedOn";
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("CreatedOn", 43, typeof(System.DateTime), esSystemType.DateTime);
		c.PropertyName	= "CreatedOn";
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("IsManufacturerApproved", 44, typeof(System.Boolean), esSystemType.Boolean);
		c.PropertyName	= "IsManufacturerApproved";
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("IsManufacturerCreated", 45, typeof(System.Boolean), esSystemType.Boolean);
		c.PropertyName	= "IsManufacturerCreated";
		c.IsNullable	= true;
		m_columns.Add(c);

		c = new esColumnMetadata("PlanViewFile", 46, typeof(System.String), esSystemType.String);
		c.PropertyName	= "PlanViewFile";
		c.CharacterMaxLength	= 255;
		c.IsNullable	= true;
		m_columns.Add(c);

		// Column BTU becomes property Btu, the same case split as Sku; it is the only Decimal here
		// with precision 18, and it maps to decimal rather than money.
		c = new esColumnMetadata("BTU", 47, typeof(System.Decimal), esSystemType.Decimal);
		c.PropertyName	= "Btu";
		c.NumericPrecision	= 18;
		c.IsNullable	= true;
		m_columns.Add(c);

		// Last column at ordinal 48; a new column takes the next ordinal and also needs entries in
		// ColumnNames, PropertyNames and both provider type maps, keyed there by its property
		// name.
		c = new esColumnMetadata("Narrative", 48, typeof(System.String), esSystemType.String);
		c.PropertyName	= "Narrative";
		c.CharacterMaxLength	= 2147483647;
		c.IsNullable	= true;
		m_columns.Add(c);

	}
	#endregion

	/// <summary>
	/// Reading the static field meta triggers the static field initializers first, so this returns
	/// the instance made during registration, not null.
	/// </summary>
	static public ProjectEquipmentMetadata Meta()
	{
		return meta;
	}
	

	/// <summary>
	/// Passes through the base class field m_dataID; nothing in this class assigns it.
	/// </summary>
	public Guid DataID
	{
		get { return base.m_dataID; }
	}

	/// <summary>
	/// Constant true for every instance, independent of any state.
	/// </summary>
	public bool MultiProviderMode
	{
		get { return true; }
	}

	/// <summary>
	/// Returns the collection built by the constructor, whose columns are in ordinal order because
	/// they were added from 0 through 48.
	/// </summary>
	public esColumnMetadataCollection Columns
	{
		get	{ return base.m_columns; }
	}
	
	#region ColumnNames
	/// <summary>
	/// Database column names, matching the first esColumnMetadata argument; three differ from their
	/// property names: FKManufacturer is "FK_Manufacturer", Sku is "SKU" and Btu is "BTU".
	/// </summary>
	public class ColumnNames
	{ 
		public const string EquipmentGUID = "EquipmentGUID";
		public const string FKManufacturer = "FK_Manufacturer";
		public const string EquipmentName = "EquipmentName";
		public const string Abbreviation = "Abbreviation";
		public const string AccessoryOf = "AccessoryOf";
		public const string EquipmentDescription = "EquipmentDescription";
		public const string ManufacturerID = "ManufacturerID";
		public const string EquipmentID = "EquipmentID";
		public const string EquipmentType = "EquipmentType";
		public const string EquipmentWeight = "EquipmentWeight";
		public const string EquipmentWeightValue = "EquipmentWeightValue";
		public const string EquipmentHeight = "EquipmentHeight";
		public const string EquipmentHValue = "EquipmentHValue";
		public const string EquipmentWidth = "EquipmentWidth";
		public const string EquipmentWValue = "EquipmentWValue";
		public const string EquipmentDepth = "EquipmentDepth";
		public const string EquipmentDValue = "EquipmentDValue";
		public const string EquipmentPower = "EquipmentPower";
		public const string EquipmentPValue = "EquipmentPValue";
		public const string EquipmentVoltage = "EquipmentVoltage";
		public const string EquipmentVValue = "EquipmentVValue";
		public const string DisplayAsDA = "DisplayAsDA";
		public const string BlockRef = "BlockRef";
		public const string EquipmentVendor1 = "EquipmentVendor1";
		public const string EquipmentVendor2 = "EquipmentVendor2";
		public const string EquipmentCost1 = "EquipmentCost1";
		public const string EquipmentCost2 = "EquipmentCost2";
		public const string Image = "Image";
		public const string ImagePath = "ImagePath";
		public const string DocumentPath = "DocumentPath";
		public const string DWGIconPath = "DWGIconPath";
		public const string Sku = "SKU";
		public const string Approved = "Approved";
		public const string Category = "Category";
		public const string IndustrySectors = "IndustrySectors";
		public const string Synonyms = "Synonyms";
		public const string DisplayParams = "DisplayParams";
		public const string User1 = "User1";
		public const string User2 = "User2";
		public const string User3 = "User3";
		public const string User4 = "User4";
		public const string ModifiedBy = "ModifiedBy";
		public const string ModifiedOn = "ModifiedOn";
		public const string CreatedOn = "CreatedOn";
		public const string IsManufacturerApproved = "IsManufacturerApproved";
		public const string IsManufacturerCreated = "IsManufacturerCreated";
		public const string PlanViewFile = "PlanViewFile";
		public const string Btu = "BTU";
		public const string Narrative = "Narrative";
	}
	#endregion	

	#region PropertyNames
	/// <summary>
	/// Property names, which are also the keys that AddTypeMap uses in both provider maps; each
	/// constant must equal the PropertyName set in the constructor.
	/// </summary>
	public class PropertyNames
	{ 
		public const string EquipmentGUID = "EquipmentGUID";
		public const string FKManufacturer = "FKManufacturer";
		public const string EquipmentName = "EquipmentName";
		public const string Abbreviation = "Abbreviation";
		public const string AccessoryOf = "AccessoryOf";
		public const string EquipmentDescription = "EquipmentDescription";
		public const string ManufacturerID = "ManufacturerID";
		public const string EquipmentID = "EquipmentID";
		public const string EquipmentType = "EquipmentType";
		public const string EquipmentWeight = "EquipmentWeight";
		public const string EquipmentWeightValue = "EquipmentWeightValue";
		public const string EquipmentHeight = "EquipmentHeight";
		public const string EquipmentHValue = "EquipmentHValue";
		public const string EquipmentWidth = "EquipmentWidth";
		public const string EquipmentWValue = "EquipmentWValue";
		public const string EquipmentDepth = "EquipmentDepth";
		public const string EquipmentDValue = "EquipmentDValue";
		public const string EquipmentPower = "EquipmentPower";
		public const string EquipmentPValue = "EquipmentPValue";
		public const string EquipmentVoltage = "EquipmentVoltage";
		public const string EquipmentVValue = "EquipmentVValue";
		public const string DisplayAsDA = "DisplayAsDA";
		public const string BlockRef = "BlockRef";
		public const string EquipmentVendor1 = "EquipmentVendor1";
		public const string EquipmentVendor2 = "EquipmentVendor2";
		public const string EquipmentCost1 = "EquipmentCost1";
		public const string EquipmentCost2 = "EquipmentCost2";
		public const string Image = "Image";
		public const string ImagePath = "ImagePath";
		public const string DocumentPath = "DocumentPath";
		public const string DWGIconPath = "DWGIconPath";
		public const string Sku = "Sku";
		public const string Approved = "Approved";
		public const string Category = "Category";
		public const string IndustrySectors = "IndustrySectors";
		public const string Synonyms = "Synonyms";
		public const string DisplayParams = "DisplayParams";
		public const string User1 = "User1";
		public const string User2 = "User2";
		public const string User3 = "User3";
		public const string User4 = "User4";
		public const string ModifiedBy = "ModifiedBy";
		public const string ModifiedOn = "ModifiedOn";
		public const string CreatedOn = "CreatedOn";
		public const string IsManufacturerApproved = "IsManufacturerApproved";
		public const string IsManufacturerCreated = "IsManufacturerCreated";
		public const string PlanViewFile = "PlanViewFile";
		public const string Btu = "Btu";
		public const string Narrative = "Narrative";
	}
	#endregion
	
	/// <summary>
	/// Finds the builder delegate registered under mapName and runs it; each builder caches its
	/// result, so repeated calls for a name return the same esProviderSpecificMetadata object.
	/// </summary>
	public esProviderSpecificMetadata GetProviderMetadata(string mapName)
	{
		// The dictionary indexer throws KeyNotFoundException for a name that was never registered;
		// the registrations here add only "esDefault" and "VISTADB".
		MapToMeta mapMethod = mapDelegates[mapName];

		// A null delegate stored under the name yields null instead of a map.
		if (mapMethod != null)
			return mapMethod(mapName);
		else
			return null;
	}

	#region MAP esDefault
	
	/// <summary>
	/// Maps to ProjectEquipment.
	/// </summary>
	private static int RegisterDelegateesDefault()
	{
		// Holds the lock on the type object across the null checks, creations, Add and first
		// build, so each registration completes as one step.
		lock (typeof(ProjectEquipmentMetadata))
		{
			// The first registration to run finds null here and creates the dictionary; the second
			// reuses it, so both names end up in one dictionary.
			if (ProjectEquipmentMetadata.mapDelegates == null)
			{
				ProjectEquipmentMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
			}
			
			// Creating the instance runs the constructor, so the column collection exists before
			// any provider map is built.
			if (ProjectEquipmentMetadata.meta == null)
			{
				ProjectEquipmentMetadata.meta = new ProjectEquipmentMetadata();
			}
			
			// The delegate is bound to the shared instance, so the map it builds is cached in that
			// instance's m_providerMetadataMaps.
			MapToMeta mapMethod = new MapToMeta(meta.esDefault);
			// Add throws ArgumentException if "esDefault" is already present, so this method must
			// run only once; its single caller is the _esDefault initializer.
			mapDelegates.Add("esDefault", mapMethod);
			// Invoking the delegate right away builds and caches the provider map during static
			// initialization, so later lookups find it already built.
			mapMethod("esDefault"); 
		}
		// The result only gives _esDefault an initializer to call, and it is always 0.
		return 0;
	}	

	/// <summary>
	/// Builds the default provider map on the first call and stores it under "esDefault"; later
	/// calls skip the block and return the stored object.
	/// </summary>
	private esProviderSpecificMetadata esDefault(string mapName)
	{
		// The check uses mapName while the store below uses the literal; every shown call passes
		// "esDefault", so the two keys agree.
		if(!m_providerMetadataMaps.ContainsKey(mapName))
		{
			// This local named meta hides the static field meta for the rest of the block, so meta
			// here is the new provider map, not the shared metadata instance.
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
			// One type map per property, keyed by property name and pairing a lower-case database
			// type name with a CLR type name; its 49 entries match the 49 columns.
			meta.AddTypeMap("EquipmentGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("FKManufacturer", new esTypeMap("uniqueidentifier", "System.Guid"));
			meta.AddTypeMap("EquipmentName", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Abbreviation", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("AccessoryOf", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentDescription", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("ManufacturerID", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentID", new esTypeMap("int", "System.Int32"));
			meta.AddTypeMap("EquipmentType", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentWeight", new esTypeMap("float", "System.Double"));
			meta.AddTypeMap("EquipmentWeightValue", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentHeight", new esTypeMap("float", "System.Double"));
			meta.AddTypeMap("EquipmentHValue", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentWidth", new esTypeMap("float", "System.Double"));
			meta.AddTypeMap("EquipmentWValue", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentDepth", new esTypeMap("float", "System.Double"));
			meta.AddTypeMap("EquipmentDValue", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentPower", new esTypeMap("float", "System.Double"));
			meta.AddTypeMap("EquipmentPValue", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentVoltage", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentVValue", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("DisplayAsDA", new esTypeMap("bit", "System.Boolean"));
			meta.AddTypeMap("BlockRef", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentVendor1", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentVendor2", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("EquipmentCost1", new esTypeMap("money", "System.Decimal"));
			meta.AddTypeMap("EquipmentCost2", new esTypeMap("money", "System.Decimal"));
			meta.AddTypeMap("Image", new esTypeMap("image", "System.Byte[]"));
			meta.AddTypeMap("ImagePath", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("DocumentPath", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("DWGIconPath", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Sku", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("Approved", new esTypeMap("bit", "System.Boolean"));
			meta.AddTypeMap("Category", new esTypeMap("ntext", "System.String"));
			meta.AddTypeMap("IndustrySectors", new esTypeMap("ntext", "System.String"));
			meta.AddTypeMap("Synonyms", new esTypeMap("ntext", "System.String"));
			meta.AddTypeMap("DisplayParams", new esTypeMap("ntext", "System.String"));
			meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
			meta.AddTypeMap("ModifiedBy", new esTypeMap("int", "System.Int32"));
			meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
			meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
			meta.AddTypeMap("IsManufacturerApproved", new esTypeMap("bit", "System.Boolean"));
			meta.AddTypeMap("IsManufacturerCreated", new esTypeMap("bit", "System.Boolean"));
			// PlanViewFile maps to nchar here and NChar in the VISTADB map, while its column entry
			// is a String of length 255.
			meta.AddTypeMap("PlanViewFile", new esTypeMap("nchar", "System.String"));
			meta.AddTypeMap("Btu", new esTypeMap("decimal", "System.Decimal"));
			// Narrative maps to text, while the four long text columns from Category to
			// DisplayParams map to ntext.
			meta.AddTypeMap("Narrative", new esTypeMap("text", "System.String"));			
			
			
			
			
			meta.Source = "ProjectEquipment";
			meta.Destination = "ProjectEquipment";
			
			// Insert, update, delete, load-all and load-by-primary-key each name a stored
			// procedure; the names match the VISTADB map exactly, so the two maps differ only in
			// type names.
			meta.spInsert = "proc_ProjectEquipmentInsert";			
			meta.spUpdate = "proc_ProjectEquipmentUpdate";		
			meta.spDelete = "proc_ProjectEquipmentDelete";
			meta.spLoadAll = "proc_ProjectEquipmentLoadAll";
			meta.spLoadByPrimaryKey = "proc_ProjectEquipmentLoadByPrimaryKey";
			
	        // Caches the finished map on the instance, where the check at the top finds it when
	        // the same name is passed again.
	        this.m_providerMetadataMaps["esDefault"] = meta;
		}
		
		// Returns the cached map whether it was built just now or on an earlier call.
		return this.m_providerMetadataMaps["esDefault"];
	}
	
	#endregion

	#region MAP VISTADB
		
	/// <summary>
	/// Maps to ProjectEquipment.
	/// </summary>
	private static int RegisterDelegateVISTADB()
	{
		// Follows the same sequence as the default registration: lock, create the dictionary and
		// shared instance only if still null, add the delegate, then build the map at once.
		lock (typeof(ProjectEquipmentMetadata))
		{
			if (ProjectEquipmentMetadata.mapDelegates == null)
			{
				// Runs only if this registration came first; with the field order at the end of
				// the class, the default registration has already created the dictionary.
				ProjectEquipmentMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
			}
			
			if (ProjectEquipmentMetadata.meta == null)
			{
				ProjectEquipmentMetadata.meta = new ProjectEquipmentMetadata();
			}
			
			MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
			// Add throws on a duplicate "VISTADB" entry, so this also must run only once, from the
			// _VISTADB initializer.
			mapDelegates.Add("VISTADB", mapMethod);
			mapMethod("VISTADB"); 
		}
		return 0;
	}	

	/// <summary>
	/// Builds the VISTADB map the same way as esDefault, keyed by the same property names, but with
	/// Pascal-case type names such as NVarChar and UniqueIdentifier.
	/// </summary>
	private esProviderSpecificMetadata VISTADB(string mapName)
	{
		if(!m_providerMetadataMaps.ContainsKey(mapName))
		{
			esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
			// Its 49 entries follow the same order as the default map, so a new column needs a
			// matching line in each.
			meta.AddTypeMap("EquipmentGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("FKManufacturer", new esTypeMap("UniqueIdentifier", "System.Guid"));
			meta.AddTypeMap("EquipmentName", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("Abbreviation", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("AccessoryOf", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentDescription", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("ManufacturerID", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentID", new esTypeMap("Int", "System.Int32"));
			meta.AddTypeMap("EquipmentType", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentWeight", new esTypeMap("Float", "System.Double"));
			meta.AddTypeMap("EquipmentWeightValue", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentHeight", new esTypeMap("Float", "System.Double"));
			meta.AddTypeMap("EquipmentHValue", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentWidth", new esTypeMap("Float", "System.Double"));
			meta.AddTypeMap("EquipmentWValue", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentDepth", new esTypeMap("Float", "System.Double"));
			meta.AddTypeMap("EquipmentDValue", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentPower", new esTypeMap("Float", "System.Double"));
			meta.AddTypeMap("EquipmentPValue", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentVoltage", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentVValue", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("DisplayAsDA", new esTypeMap("Bit", "System.Boolean"));
			meta.AddTypeMap("BlockRef", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentVendor1", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentVendor2", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("EquipmentCost1", new esTypeMap("Money", "System.Decimal"));
			meta.AddTypeMap("EquipmentCost2", new esTypeMap("Money", "System.Decimal"));
			meta.AddTypeMap("Image", new esTypeMap("Image", "System.Byte[]"));
			meta.AddTypeMap("ImagePath", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("DocumentPath", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("DWGIconPath", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("Sku", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("Approved", new esTypeMap("Bit", "System.Boolean"));
			meta.AddTypeMap("Category", new esTypeMap("NText", "System.String"));
			meta.AddTypeMap("IndustrySectors", new esTypeMap("NText", "System.String"));
			meta.AddTypeMap("Synonyms", new esTypeMap("NText", "System.String"));
			meta.AddTypeMap("DisplayParams", new esTypeMap("NText", "System.String"));
			meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("User4", new esTypeMap("NVarChar", "System.String"));
			meta.AddTypeMap("ModifiedBy", new esTypeMap("Int", "System.Int32"));
			meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
			meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
			meta.AddTypeMap("IsManufacturerApproved", new esTypeMap("Bit", "System.Boolean"));
			meta.AddTypeMap("IsManufacturerCreated", new esTypeMap("Bit", "System.Boolean"));
			meta.AddTypeMap("PlanViewFile", new esTypeMap("NChar", "System.String"));
			meta.AddTypeMap("Btu", new esTypeMap("Decimal", "System.Decimal"));
			meta.AddTypeMap("Narrative", new esTypeMap("Text", "System.String"));			
			
			
			
			
			meta.Source = "ProjectEquipment";
			meta.Destination = "ProjectEquipment";
			
			meta.spInsert = "proc_ProjectEquipmentInsert";			
			meta.spUpdate = "proc_ProjectEquipmentUpdate";		
			meta.spDelete = "proc_ProjectEquipmentDelete";
			meta.spLoadAll = "proc_ProjectEquipmentLoadAll";
			meta.spLoadByPrimaryKey = "proc_ProjectEquipmentLoadByPrimaryKey";
			
	        // Stored under the literal "VISTADB"; the shown caller passes that same name, so the
	        // check at the top finds it on later calls.
	        this.m_providerMetadataMaps["VISTADB"] = meta;
		}
		
		return this.m_providerMetadataMaps["VISTADB"];
	}
	
	#endregion

    /// <summary>
    /// Static field initializers run in textual order, so the default map is registered before the
    /// VISTADB one; the int values are unused, and the calls run only for their side effects.
    /// </summary>
    static private int _esDefault = RegisterDelegateesDefault();
	/// <summary>
	/// Creates no new instance, because meta was set by the line above, and adds the second
	/// delegate to the same dictionary.
	/// </summary>
	static private int _VISTADB = RegisterDelegateVISTADB();
}
}
