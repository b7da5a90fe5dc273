/*
 * Describes the WorkOrder table to EntitySpaces: the constructor builds a 44-column collection,
 * and four named provider maps pair property names with database types and name the table and
 * stored procedures. Static field initializers run in textual order, so _SQLAZURE runs first, then
 * _esDefault, _SQLITE and _VISTADB. Each register method makes sure the shared delegate dictionary
 * and the singleton exist, adds a delegate bound to the singleton, and calls it once to build and
 * cache its map. GetProviderMetadata later finds the delegate by name and calls it, which returns
 * the cached map. PropertyNames and ColumnNames hold the string keys both structures use.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public partial class WorkOrderMetadata : esMetadata, IMetadata
	{
		
	#region SQLAZURE
		/// <summary>
		/// Runs once, from the initializer of _SQLAZURE. The int result exists only so the call can
		/// initialize a static field, and nothing reads it. The lock serializes this method with
		/// the other three register methods, which write the same two static fields.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(WorkOrderMetadata))
			{
				// _SQLAZURE is the first initializer to run, so this branch creates the
				// dictionary. The same check in the later register methods finds it already set
				// and reuses it.
				if(WorkOrderMetadata.mapDelegates == null)
				{
					WorkOrderMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// Creating the singleton runs the constructor, which fills the column collection
				// before any provider map is built.
				if(meta == null)
				{
					meta = new WorkOrderMetadata();
				}
				
				// The delegate is bound to the singleton, so every map it builds is cached in that
				// one instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				// Dictionary.Add throws ArgumentException on a duplicate key. Each name is added
				// once because each register method runs once, during type initialization. An
				// exception here would surface as a TypeInitializationException for the whole
				// class.
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Building the map now means later GetProviderMetadata calls only read the cache.
				mapMethod("SQLAZURE");
			}
			
			return 0;
		}		

		/// <summary>
		/// Called by the delegate assigned to the datasource.
		/// </summary>
		/// <param name="mapName">Your custom name for this MAP.</param>
		/// <returns>esProviderSpecification</returns>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{

			// The cache test uses mapName, while the store and the return use the literal
			// "SQLAZURE". They agree because the registration and GetProviderMetadata both pass
			// the name the delegate was registered under.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// Inside this block the local meta hides the static singleton field of the same
				// name.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Type maps are keyed by property name, not column name (FKProjectGUID rather than
				// FK_ProjectGUID). Each pairs a database type name with a .NET type name. This map
				// has entries for the 40 properties from FKProjectGUID through UserBool12.
				meta.AddTypeMap("FKProjectGUID", new esTypeMap("uniqueidentifier", "System.Guid"));				meta.AddTypeMap("WorkOrderGUID", new esTypeMap("uniqueidentifier", "System.Guid"));				meta.AddTypeMap("OrderDate", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("CompletionDate", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("Description", new esTypeMap("text", "System.String"));				meta.AddTypeMap("AssignedTo", new esTypeMap("nchar", "System.String"));				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User10", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User11", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User12", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("UserInt1", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt2", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt3", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt4", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt5", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt6", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt7", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt8", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt9", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt10", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt11", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt12", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserBool1", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool2", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool3", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool4", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool5", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool6", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool7", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool8", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool9", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool10", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool11", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool12", new esTypeMap("bit", "System.Boolean"));				
				// Reads and writes both target the WorkOrder table.
				meta.Source = "WorkOrder";
				meta.Destination = "WorkOrder";
				
				// The five stored procedure names are the same in all four provider maps.
				meta.spInsert = "proc_WorkOrderInsert";				
				meta.spUpdate = "proc_WorkOrderUpdate";		
				meta.spDelete = "proc_WorkOrderDelete";
				meta.spLoadAll = "proc_WorkOrderLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			// Returns the instance cached on the first call, so repeated lookups for this map get
			// the same object.
			return m_providerMetadataMaps["SQLAZURE"];
		}
	#endregion
	
		/// <summary>
		/// Singleton shared by all four provider maps and returned by Meta(). It stays null until
		/// the first register method runs.
		/// </summary>
		static private WorkOrderMetadata meta;
		
		
		/// <summary>
		/// Maps a map name to the delegate that builds that map. Only the four register methods
		/// write it, during type initialization, and GetProviderMetadata reads it.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// This initializer comes before _esDefault, _SQLITE and _VISTADB in the text, so SQLAZURE
		/// is registered first. All four register methods check for null, so any of them could be
		/// the one that creates the dictionary and the singleton.
		/// </summary>
		static private int _SQLAZURE = WorkOrderMetadata.RegisterDelegateSQLAZURE();
		
		/// <summary>
		/// Being protected, it can be called only from this class and subclasses; here only the
		/// register methods call it, to create the singleton. It builds m_columns only, and
		/// provider maps are added afterwards through the delegates.
		/// </summary>
		protected WorkOrderMetadata()
		{
		
			// The ordinal passed to each esColumnMetadata equals its Add position, running 0
			// through 43.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// The first argument is the database column name (FK_ProjectGUID, as in ColumnNames),
			// and PropertyName is the entity-side name (FKProjectGUID, as in PropertyNames). The
			// two differ only here and for FK_Customer.
			c = new esColumnMetadata("FK_ProjectGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = WorkOrderMetadata.PropertyNames.FKProjectGUID;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("WorkOrderGUID", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = WorkOrderMetadata.PropertyNames.WorkOrderGUID;
			// WorkOrderGUID is the single primary-key column and the only column not marked
			// IsNullable. Its default expression, newid(), lets the database generate a GUID when
			// a row is inserted without one.
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			c = new esColumnMetadata("OrderDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WorkOrderMetadata.PropertyNames.OrderDate;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CompletionDate", 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WorkOrderMetadata.PropertyNames.CompletionDate;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("Description", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = WorkOrderMetadata.PropertyNames.Description;
			// 2147483647 is int.MaxValue. This length is used for Description and Narrative, the
			// columns whose type maps name the text type.
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("AssignedTo", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = WorkOrderMetadata.PropertyNames.AssignedTo;
			// AssignedTo holds at most 10 characters. Its type map names a fixed-length type:
			// nchar, or char in the SQLITE map.
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WorkOrderMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = WorkOrderMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User5", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = WorkOrderMetadata.PropertyNames.User5;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User6", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = WorkOrderMetadata.PropertyNames.User6;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User7", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = WorkOrderMetadata.PropertyNames.User7;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User8", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = WorkOrderMetadata.PropertyNames.User8;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User9", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = WorkOrderMetadata.PropertyNames.User9;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User10", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = WorkOrderMetadata.PropertyNames.User10;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User11", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = WorkOrderMetadata.PropertyNames.User11;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("User12", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = WorkOrderMetadata.PropertyNames.User12;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt1", 16, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserInt1;
			// Precision 10 is the digit count of int's largest value, 2147483647. Every UserInt
			// column uses it.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt2", 17, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserInt2;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt3", 18, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserInt3;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt4", 19, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserInt4;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt5", 20, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserInt5;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt6", 21, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserInt6;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt7", 22, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserInt7;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt8", 23, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserInt8;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt9", 24, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserInt9;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt10", 25, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserInt10;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt11", 26, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserInt11;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt12", 27, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserInt12;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool1", 28, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserBool1;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool2", 29, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserBool2;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool3", 30, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserBool3;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool4", 31, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserBool4;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool5", 32, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserBool5;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool6", 33, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserBool6;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool7", 34, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserBool7;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool8", 35, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserBool8;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool9", 36, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserBool9;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool10", 37, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserBool10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool11", 38, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserBool11;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool12", 39, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = WorkOrderMetadata.PropertyNames.UserBool12;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("Narrative", 40, typeof(System.String), esSystemType.String);
			c.PropertyName = WorkOrderMetadata.PropertyNames.Narrative;
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("TotalHoursEstimated", 41, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = WorkOrderMetadata.PropertyNames.TotalHoursEstimated;
			// Precision 18 is set with no scale. Both hour totals are nullable decimals.
			c.NumericPrecision = 18;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("TotalHoursActual", 42, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = WorkOrderMetadata.PropertyNames.TotalHoursActual;
			c.NumericPrecision = 18;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Database column FK_Customer maps to property FKCustomer, the second name that
			// differs between ColumnNames and PropertyNames.
			c = new esColumnMetadata("FK_Customer", 43, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = WorkOrderMetadata.PropertyNames.FKCustomer;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}

		/// <summary>
		/// Reading the static meta field guarantees the static initializers have run. This
		/// therefore returns the singleton created during type initialization.
		/// </summary>
		public static WorkOrderMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Exposes the m_dataID held by esMetadata; this class never sets it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always true: the class serves several named provider maps through GetProviderMetadata
		/// rather than a single one.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// Example: GetProviderMetadata("VISTADB") reads the delegate bound to the singleton's
		/// VISTADB method and calls it with "VISTADB". The method finds the map cached at
		/// registration and returns it.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// mapName must be SQLAZURE, esDefault, SQLITE or VISTADB; the Dictionary indexer
			// throws KeyNotFoundException for any other name.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

	#region esDefault

		/// <summary>
		/// Follows the same pattern as RegisterDelegateSQLAZURE, run from the _esDefault
		/// initializer. By then the dictionary and singleton already exist, so both null checks are
		/// skipped and only the esDefault delegate is added and invoked.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(WorkOrderMetadata))
			{
				if(WorkOrderMetadata.mapDelegates == null)
				{
					WorkOrderMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new WorkOrderMetadata();
				}
				
				// Bound to the same singleton, so the esDefault map sits beside the SQLAZURE map
				// in one m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			
			return 0;
		}		

		/// <summary>
		/// Called by the delegate assigned to the datasource.
		/// </summary>
		/// <param name="mapName">Your custom name for this MAP.</param>
		/// <returns>esProviderSpecification</returns>
		private esProviderSpecificMetadata esDefault(string mapName)
		{

			// As in the SQLAZURE method, the cached entry is looked up by mapName but stored and
			// returned under the literal "esDefault".
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// The esDefault map covers all 44 properties. On top of the 40 entries the
				// SQLAZURE map lists, it adds text for Narrative, decimal for the two hour totals
				// and uniqueidentifier for FKCustomer.
				meta.AddTypeMap("FKProjectGUID", new esTypeMap("uniqueidentifier", "System.Guid"));				meta.AddTypeMap("WorkOrderGUID", new esTypeMap("uniqueidentifier", "System.Guid"));				meta.AddTypeMap("OrderDate", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("CompletionDate", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("Description", new esTypeMap("text", "System.String"));				meta.AddTypeMap("AssignedTo", new esTypeMap("nchar", "System.String"));				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User10", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User11", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("User12", new esTypeMap("nvarchar", "System.String"));				meta.AddTypeMap("UserInt1", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt2", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt3", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt4", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt5", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt6", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt7", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt8", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt9", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt10", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt11", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserInt12", new esTypeMap("int", "System.Int32"));				meta.AddTypeMap("UserBool1", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool2", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool3", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool4", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool5", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool6", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool7", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool8", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool9", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool10", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool11", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("UserBool12", new esTypeMap("bit", "System.Boolean"));				meta.AddTypeMap("Narrative", new esTypeMap("text", "System.String"));				meta.AddTypeMap("TotalHoursEstimated", new esTypeMap("decimal", "System.Decimal"));				meta.AddTypeMap("TotalHoursActual", new esTypeMap("decimal", "System.Decimal"));				meta.AddTypeMap("FKCustomer", new esTypeMap("uniqueidentifier", "System.Guid"));				
				meta.Source = "WorkOrder";
				meta.Destination = "WorkOrder";
				
				meta.spInsert = "proc_WorkOrderInsert";				
				meta.spUpdate = "proc_WorkOrderUpdate";		
				meta.spDelete = "proc_WorkOrderDelete";
				meta.spLoadAll = "proc_WorkOrderLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return m_providerMetadataMaps["esDefault"];
		}
	#endregion

	#region SQLITE
		/// <summary>
		/// Runs from the _SQLITE initializer, after _esDefault, and only adds and invokes the
		/// SQLITE delegate.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(WorkOrderMetadata))
			{
				if(WorkOrderMetadata.mapDelegates == null)
				{
					WorkOrderMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new WorkOrderMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			
			return 0;
		}		

		/// <summary>
		/// Called by the delegate assigned to the datasource.
		/// </summary>
		/// <param name="mapName">Your custom name for this MAP.</param>
		/// <returns>esProviderSpecification</returns>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{

			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// SQLITE names guid for the two GUID columns and char for AssignedTo. It has
				// entries only for the eight properties FKProjectGUID through ModifiedOn.
				meta.AddTypeMap("FKProjectGUID", new esTypeMap("guid", "System.Guid"));				meta.AddTypeMap("WorkOrderGUID", new esTypeMap("guid", "System.Guid"));				meta.AddTypeMap("OrderDate", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("CompletionDate", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("Description", new esTypeMap("text", "System.String"));				meta.AddTypeMap("AssignedTo", new esTypeMap("char", "System.String"));				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));				
				meta.Source = "WorkOrder";
				meta.Destination = "WorkOrder";
				
				meta.spInsert = "proc_WorkOrderInsert";				
				meta.spUpdate = "proc_WorkOrderUpdate";		
				meta.spDelete = "proc_WorkOrderDelete";
				meta.spLoadAll = "proc_WorkOrderLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return m_providerMetadataMaps["SQLITE"];
		}
	#endregion

	#region VISTADB
		/// <summary>
		/// Runs last, from the _VISTADB initializer, and adds the fourth and final entry to
		/// mapDelegates.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(WorkOrderMetadata))
			{
				if(WorkOrderMetadata.mapDelegates == null)
				{
					WorkOrderMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new WorkOrderMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			
			return 0;
		}		

		/// <summary>
		/// Called by the delegate assigned to the datasource.
		/// </summary>
		/// <param name="mapName">Your custom name for this MAP.</param>
		/// <returns>esProviderSpecification</returns>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{

			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Like esDefault, VISTADB covers all 44 properties, with the type names written in
				// mixed case (UniqueIdentifier, NVarChar, Bit).
				meta.AddTypeMap("FKProjectGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));				meta.AddTypeMap("WorkOrderGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));				meta.AddTypeMap("OrderDate", new esTypeMap("DateTime", "System.DateTime"));				meta.AddTypeMap("CompletionDate", new esTypeMap("DateTime", "System.DateTime"));				meta.AddTypeMap("Description", new esTypeMap("Text", "System.String"));				meta.AddTypeMap("AssignedTo", new esTypeMap("NChar", "System.String"));				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));				meta.AddTypeMap("User5", new esTypeMap("NVarChar", "System.String"));				meta.AddTypeMap("User6", new esTypeMap("NVarChar", "System.String"));				meta.AddTypeMap("User7", new esTypeMap("NVarChar", "System.String"));				meta.AddTypeMap("User8", new esTypeMap("NVarChar", "System.String"));				meta.AddTypeMap("User9", new esTypeMap("NVarChar", "System.String"));				meta.AddTypeMap("User10", new esTypeMap("NVarChar", "System.String"));				meta.AddTypeMap("User11", new esTypeMap("NVarChar", "System.String"));				meta.AddTypeMap("User12", new esTypeMap("NVarChar", "System.String"));				meta.AddTypeMap("UserInt1", new esTypeMap("Int", "System.Int32"));				meta.AddTypeMap("UserInt2", new esTypeMap("Int", "System.Int32"));				meta.AddTypeMap("UserInt3", new esTypeMap("Int", "System.Int32"));				meta.AddTypeMap("UserInt4", new esTypeMap("Int", "System.Int32"));				meta.AddTypeMap("UserInt5", new esTypeMap("Int", "System.Int32"));				meta.AddTypeMap("UserInt6", new esTypeMap("Int", "System.Int32"));				meta.AddTypeMap("UserInt7", new esTypeMap("Int", "System.Int32"));				meta.AddTypeMap("UserInt8", new esTypeMap("Int", "System.Int32"));				meta.AddTypeMap("UserInt9", new esTypeMap("Int", "System.Int32"));				meta.AddTypeMap("UserInt10", new esTypeMap("Int", "System.Int32"));				meta.AddTypeMap("UserInt11", new esTypeMap("Int", "System.Int32"));				meta.AddTypeMap("UserInt12", new esTypeMap("Int", "System.Int32"));				meta.AddTypeMap("UserBool1", new esTypeMap("Bit", "System.Boolean"));				meta.AddTypeMap("UserBool2", new esTypeMap("Bit", "System.Boolean"));				meta.AddTypeMap("UserBool3", new esTypeMap("Bit", "System.Boolean"));				meta.AddTypeMap("UserBool4", new esTypeMap("Bit", "System.Boolean"));				meta.AddTypeMap("UserBool5", new esTypeMap("Bit", "System.Boolean"));				meta.AddTypeMap("UserBool6", new esTypeMap("Bit", "System.Boolean"));				meta.AddTypeMap("UserBool7", new esTypeMap("Bit", "System.Boolean"));				meta.AddTypeMap("UserBool8", new esTypeMap("Bit", "System.Boolean"));				meta.AddTypeMap("UserBool9", new esTypeMap("Bit", "System.Boolean"));				meta.AddTypeMap("UserBool10", new esTypeMap("Bit", "System.Boolean"));				meta.AddTypeMap("UserBool11", new esTypeMap("Bit", "System.Boolean"));				meta.AddTypeMap("UserBool12", new esTypeMap("Bit", "System.Boolean"));				meta.AddTypeMap("Narrative", new esTypeMap("Text", "System.String"));				meta.AddTypeMap("TotalHoursEstimated", new esTypeMap("Decimal", "System.Decimal"));				meta.AddTypeMap("TotalHoursActual", new esTypeMap("Decimal", "System.Decimal"));				meta.AddTypeMap("FKCustomer", new esTypeMap("UniqueIdentifier", "System.Guid"));				
				meta.Source = "WorkOrder";
				meta.Destination = "WorkOrder";
				
				meta.spInsert = "proc_WorkOrderInsert";				
				meta.spUpdate = "proc_WorkOrderUpdate";		
				meta.spDelete = "proc_WorkOrderDelete";
				meta.spLoadAll = "proc_WorkOrderLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return m_providerMetadataMaps["VISTADB"];
		}
	#endregion
		
		/// <summary>
		/// These run after _SQLAZURE, in this order. Nothing reads them; each exists to trigger its
		/// register call during type initialization.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		
		/// <summary>
		/// Entity-side names, also used as the keys of every type map. They equal the ColumnNames
		/// values except for FKProjectGUID and FKCustomer.
		/// </summary>
		public class PropertyNames
		{
			public const string FKProjectGUID = "FKProjectGUID";
			public const string WorkOrderGUID = "WorkOrderGUID";
			public const string OrderDate = "OrderDate";
			public const string CompletionDate = "CompletionDate";
			public const string Description = "Description";
			public const string AssignedTo = "AssignedTo";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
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
			public const string Narrative = "Narrative";
			public const string TotalHoursEstimated = "TotalHoursEstimated";
			public const string TotalHoursActual = "TotalHoursActual";
			public const string FKCustomer = "FKCustomer";
		}
		
		/// <summary>
		/// Database column names, as passed to esColumnMetadata in the constructor.
		/// </summary>
		public class ColumnNames
		{
			/// <summary>
			/// The underscore form is the actual column name; the matching property name drops the
			/// underscore.
			/// </summary>
			public const string FKProjectGUID = "FK_ProjectGUID";
			public const string WorkOrderGUID = "WorkOrderGUID";
			public const string OrderDate = "OrderDate";
			public const string CompletionDate = "CompletionDate";
			public const string Description = "Description";
			public const string AssignedTo = "AssignedTo";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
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
			public const string Narrative = "Narrative";
			public const string TotalHoursEstimated = "TotalHoursEstimated";
			public const string TotalHoursActual = "TotalHoursActual";
			public const string FKCustomer = "FK_Customer";
		}
	}
}
