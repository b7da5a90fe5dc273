/*
 * Describes one database table, SalesRowData, to the EntitySpaces framework: its 51 columns with
 * ordinals, .NET types, string lengths, nullability and defaults, the names that link columns to
 * properties, and one provider-specific map per kind of database. The static field initializers at
 * the end of the class run four registration methods in order. They share one lazily created
 * instance and one dictionary of delegates keyed by map name. Each registration binds a delegate
 * to that shared instance and calls it once, so each of the four maps is built and cached during
 * type initialization. Later lookups go through GetProviderMetadata, which dispatches by map name
 * to the matching builder and receives the cached map back.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public partial class SalesRowDataMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The single shared instance of this metadata class. It has no initializer, so it starts
		/// as null and is created by whichever registration method runs first. Every delegate in
		/// mapDelegates is bound to this instance, so the provider maps they build are cached on
		/// this object.
		/// </summary>
		private static SalesRowDataMetadata meta;
		/// <summary>
		/// Maps a provider map name ("SQLAZURE", "esDefault", "SQLITE", "VISTADB") to the builder
		/// method for that map. Like meta, it starts as null and is created by the first
		/// registration to run. It is static, so every instance that calls GetProviderMetadata
		/// reads the same dictionary.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		#region RegisterDelegateSQLAZURE
		/// <summary>
		/// Registers and immediately builds the "SQLAZURE" map. It is called once, from the static
		/// initializer of _SQLAZURE. Because that initializer is the first of the four in source
		/// order, this is the call that actually creates both mapDelegates and the shared instance.
		/// </summary>
		private static int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(SalesRowDataMetadata))
			{
                // Creates the delegate dictionary only if no earlier registration has done so.
                // Each of the four registration methods repeats this check, so their order can
                // change without any of them finding the dictionary missing.
                if(SalesRowDataMetadata.mapDelegates == null)
                {
					SalesRowDataMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                // Creating the instance runs the protected constructor, which fills the 51-entry
                // column collection. This happens once; later registrations find meta already set
                // and reuse it, so all provider maps end up on the same object.
                if (SalesRowDataMetadata.meta == null)
                {
                    SalesRowDataMetadata.meta = new SalesRowDataMetadata();
                }
                
                // The delegate is bound to the shared instance meta, not to any instance that
                // later calls GetProviderMetadata, so the map cache it reads and writes is always
                // meta's.
                MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				// Dictionary.Add throws ArgumentException if the key is already present, so a
				// second registration under "SQLAZURE" would fail during type initialization. The
				// static initializer runs once per type, which keeps the key unique.
				mapDelegates.Add("SQLAZURE", mapMethod);
                // Calling the delegate right away builds the SQLAZURE map and stores it in meta's
                // map cache. Later calls for the same name then find the cached entry and skip the
                // build.
                mapMethod("SQLAZURE");
			}

			// The value has no meaning; returning an int lets this method serve as the initializer
			// of the static field _SQLAZURE, which is how it gets run.
			return 0;
		}	
		
		/// <summary>
		/// Builds the SQLAZURE provider map on first call and returns the cached one afterwards.
		/// The check uses the mapName argument while the store and the return use the literal
		/// "SQLAZURE". These agree because the delegate is registered and called under that same
		/// name.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)		
		{		
			// On the first call, registration passes "SQLAZURE" and the cache has no such entry,
			// so the map is built. Each later call, for example from
			// GetProviderMetadata("SQLAZURE"), skips straight to the return.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// Inside this block, meta names this local provider map, not the static shared
				// instance. The local hides the field of the same name until the block ends.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Type maps are keyed by property name and pair a database type name with a .NET
				// type name. For example, SalesRowGUID is paired with "uniqueidentifier" on the
				// database side and System.Guid in code.
				meta.AddTypeMap("SalesRowGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				// The key here is the property name "FKMaster". The column itself is named
				// "FK_Master" in ColumnNames, so type-map lookups use the property spelling.
				meta.AddTypeMap("FKMaster", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DocNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LineNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AldaVioExclusion", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AldaVioName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ItemNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PkgNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("MfrCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("VariantCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("VendorItemNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ItemDescription", new esTypeMap("nvarchar", "System.String"));
				// OrderQty is mapped as nvarchar and System.String, matching its string column in
				// the constructor. Quantities therefore travel as text, and any arithmetic on them
				// needs a parse first.
				meta.AddTypeMap("OrderQty", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UnitOfMeas", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ChangeOrder", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ChangeOrderNo", new esTypeMap("nvarchar", "System.String"));
				// CreatedOn and ModifiedOn map to datetime and System.DateTime. Their columns
				// carry no default, so the values must be supplied by the caller.
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				// The User5 through User12 entries are plain text slots. Their columns are
				// declared with a 50-character limit, unlike the 255 used for the named string
				// columns.
				meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User10", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User11", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User12", new esTypeMap("nvarchar", "System.String"));
				// UserInt1 through UserInt12 map to int and System.Int32, matching the Int32
				// columns declared in the constructor with precision 10.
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
				// UserBool1 through UserBool12 map to bit and System.Boolean. Their columns are
				// nullable, so each can also hold no value.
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
				
				
			
				// Source and Destination are both the SalesRowData table, so rows are read from
				// and written to the same object.
				meta.Source = "SalesRowData";
				meta.Destination = "SalesRowData";
				
				// The five stored procedure names cover insert, update, delete, load-all and
				// load-by-key. The same five names are set in all four provider maps.
				meta.spInsert = "proc_SalesRowDataInsert";				
				meta.spUpdate = "proc_SalesRowDataUpdate";		
				meta.spDelete = "proc_SalesRowDataDelete";
				meta.spLoadAll = "proc_SalesRowDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesRowDataLoadByPrimaryKey";
				
				// The cache key is the literal "SQLAZURE" rather than mapName, which matches the
				// key that the registration dictionary uses.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			// Returns the map from the cache, so every call after the first returns the same
			// object that was built here.
			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		#endregion
		
		/// <summary>
		/// Fills the column collection with 51 entries, ordinals 0 through 50, in table order. The
		/// protected access means that, within this class, the registration methods are where an
		/// instance is created.
		/// </summary>
		protected SalesRowDataMetadata()
		{
			// The collection is assigned before any column is added, and the Columns property
			// returns this same collection.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Ordinal 0 is the key column. It is the only column marked IsInPrimaryKey, and it is
			// not marked nullable.
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.SalesRowGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.SalesRowGUID;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			// "(newid())" is the SQL Server default expression, so the database can generate the
			// GUID when an insert leaves the key unset.
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// The column name constant resolves to "FK_Master" while PropertyName resolves to
			// "FKMaster". This entry is where the two spellings are tied together.
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.FKMaster, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.FKMaster;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.DocNo, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.DocNo;
			// Strings at ordinals 2 through 15 allow 255 characters each. The User text columns
			// further down allow 50.
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.LineNo, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.LineNo;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// AldaVioExclusion is both nullable and defaulted. With the "((0))" default, an insert
			// that omits it stores false rather than null.
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.AldaVioExclusion, 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.AldaVioExclusion;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.AldaVioName, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.AldaVioName;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.ItemNo, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.ItemNo;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.PkgNo, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.PkgNo;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.MfrCode, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.MfrCode;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.VariantCode, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.VariantCode;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.VendorItemNo, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.VendorItemNo;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.ItemDescription, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.ItemDescription;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.OrderQty, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.OrderQty;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UnitOfMeas, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UnitOfMeas;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.ChangeOrder, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.ChangeOrder;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.ChangeOrderNo, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.ChangeOrderNo;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The two timestamp columns have neither a default nor a length. Both are nullable, so
			// a row can exist without them.
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.CreatedOn, 16, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.ModifiedOn, 17, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.RepGUID, 18, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// User5 starts the user-defined text columns at ordinal 19. They run through User12 at
			// ordinal 26, with CharacterMaxLength 50 each.
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.User5, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.User5;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.User6, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.User6;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.User7, 21, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.User7;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.User8, 22, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.User8;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.User9, 23, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.User9;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.User10, 24, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.User10;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.User11, 25, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.User11;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.User12, 26, typeof(System.String), esSystemType.String);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.User12;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// A precision of 10 matches the ten decimal digits of Int32.MaxValue, which is
			// 2147483647.
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserInt1, 27, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserInt1;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserInt2, 28, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserInt2;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserInt3, 29, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserInt3;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserInt4, 30, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserInt4;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserInt5, 31, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserInt5;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserInt6, 32, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserInt6;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserInt7, 33, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserInt7;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserInt8, 34, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserInt8;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserInt9, 35, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserInt9;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserInt10, 36, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserInt10;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserInt11, 37, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserInt11;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserInt12, 38, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserInt12;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The twelve UserBool columns, ordinals 39 through 50, are nullable and carry no
			// default, so an omitted value stays null.
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserBool1, 39, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserBool1;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserBool2, 40, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserBool2;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserBool3, 41, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserBool3;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserBool4, 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserBool4;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserBool5, 43, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserBool5;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserBool6, 44, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserBool6;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserBool7, 45, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserBool7;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserBool8, 46, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserBool8;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserBool9, 47, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserBool9;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserBool10, 48, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserBool10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserBool11, 49, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserBool11;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// UserBool12 takes ordinal 50, the last one. That makes 51 columns in total: 19 named
			// columns, 8 user text columns, 12 user integer columns and 12 user boolean columns.
			c = new esColumnMetadata(SalesRowDataMetadata.ColumnNames.UserBool12, 50, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = SalesRowDataMetadata.PropertyNames.UserBool12;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the shared instance. Reading the static field first runs the static initializers
		/// at the end of the class, so the instance created by the first registration has all four
		/// maps cached by the time it is returned.
		/// </summary>
		static public SalesRowDataMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Returns the identifier kept in the base class field m_dataID; nothing in this class sets
		/// it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}	
		
		/// <summary>
		/// Always true, which tells callers that more than one provider map is available.
		/// GetProviderMetadata then selects among them by name.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}	
		
		/// <summary>
		/// Exposes the collection that the constructor filled, so callers see all 51 columns in
		/// ordinal order.
		/// </summary>
		public esColumnMetadataCollection Columns	
		{
			get	{ return base.m_columns; }
		}	
		
	
		#region ColumnNames
		
		/// <summary>
		/// Holds the database column names, used as the first argument when each esColumnMetadata
		/// is created. Every value equals its constant name except FKMaster, whose column is
		/// "FK_Master".
		/// </summary>
		public class ColumnNames
		{ 
			public const string SalesRowGUID = "SalesRowGUID";
			/// <summary>
			/// This is the one entry where the column name differs from the property name: the
			/// underscore exists only on the database side.
			/// </summary>
			public const string FKMaster = "FK_Master";
			public const string DocNo = "DocNo";
			public const string LineNo = "LineNo";
			public const string AldaVioExclusion = "AldaVioExclusion";
			public const string AldaVioName = "AldaVioName";
			public const string ItemNo = "ItemNo";
			public const string PkgNo = "PkgNo";
			public const string MfrCode = "MfrCode";
			public const string VariantCode = "VariantCode";
			public const string VendorItemNo = "VendorItemNo";
			public const string ItemDescription = "ItemDescription";
			public const string OrderQty = "OrderQty";
			public const string UnitOfMeas = "UnitOfMeas";
			public const string ChangeOrder = "ChangeOrder";
			public const string ChangeOrderNo = "ChangeOrderNo";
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
		/// Holds the .NET property names. They are assigned to PropertyName for each column and
		/// spelled the same as the keys used in every AddTypeMap call.
		/// </summary>
		public class PropertyNames
		{ 
			public const string SalesRowGUID = "SalesRowGUID";
			/// <summary>
			/// "FKMaster", without an underscore, is the spelling used for type-map keys, while the
			/// column itself is "FK_Master".
			/// </summary>
			public const string FKMaster = "FKMaster";
			public const string DocNo = "DocNo";
			public const string LineNo = "LineNo";
			public const string AldaVioExclusion = "AldaVioExclusion";
			public const string AldaVioName = "AldaVioName";
			public const string ItemNo = "ItemNo";
			public const string PkgNo = "PkgNo";
			public const string MfrCode = "MfrCode";
			public const string VariantCode = "VariantCode";
			public const string VendorItemNo = "VendorItemNo";
			public const string ItemDescription = "ItemDescription";
			public const string OrderQty = "OrderQty";
			public const string UnitOfMeas = "UnitOfMeas";
			public const string ChangeOrder = "ChangeOrder";
			public const string ChangeOrderNo = "ChangeOrderNo";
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
		/// Looks up the builder delegate registered under mapName and returns whatever it produces.
		/// Trace: GetProviderMetadata("SQLITE") finds the delegate bound to meta.SQLITE, which
		/// finds "SQLITE" already cached from registration and returns that map. The result always
		/// comes from the shared instance, whichever instance calls this method.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, for example "MYSQL". Such a lookup never reaches the null test below.
			MapToMeta mapDelegate = mapDelegates[mapName];

			// A null result here would require a null delegate to be stored under a registered
			// name; each registration in this class stores a newly created delegate.
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		#region RegisterDelegateesDefault
		/// <summary>
		/// Registers and builds the "esDefault" map. It runs second, from the initializer of
		/// _esDefault, so it normally finds the dictionary and the shared instance already created
		/// by the SQLAZURE registration.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(SalesRowDataMetadata))
			{
                if(SalesRowDataMetadata.mapDelegates == null)
                {
					SalesRowDataMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (SalesRowDataMetadata.meta == null)
                {
                    SalesRowDataMetadata.meta = new SalesRowDataMetadata();
                }
                
                // Bound to meta.esDefault on the shared instance, so the esDefault map is cached
                // alongside the SQLAZURE map in the same object.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}

			return 0;
		}	
		
		/// <summary>
		/// Builds the "esDefault" map with the same type names, table and stored procedures as the
		/// SQLAZURE map, but as a separate object cached under its own key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)		
		{		
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("SalesRowGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKMaster", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DocNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LineNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AldaVioExclusion", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AldaVioName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ItemNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PkgNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("MfrCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("VariantCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("VendorItemNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ItemDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("OrderQty", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UnitOfMeas", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ChangeOrder", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ChangeOrderNo", new esTypeMap("nvarchar", "System.String"));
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
				
				
			
				meta.Source = "SalesRowData";
				meta.Destination = "SalesRowData";
				
				meta.spInsert = "proc_SalesRowDataInsert";				
				meta.spUpdate = "proc_SalesRowDataUpdate";		
				meta.spDelete = "proc_SalesRowDataDelete";
				meta.spLoadAll = "proc_SalesRowDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesRowDataLoadByPrimaryKey";
				
				// The cache key is the literal "esDefault", matching the key under which
				// RegisterDelegateesDefault stores and calls this delegate.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region RegisterDelegateSQLITE
		/// <summary>
		/// Registers and builds the "SQLITE" map. It runs third among the static initializers and
		/// reuses the dictionary and instance that already exist.
		/// </summary>
		private static int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(SalesRowDataMetadata))
			{
                if(SalesRowDataMetadata.mapDelegates == null)
                {
					SalesRowDataMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (SalesRowDataMetadata.meta == null)
                {
                    SalesRowDataMetadata.meta = new SalesRowDataMetadata();
                }
                
                MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
                mapMethod("SQLITE");
			}

			return 0;
		}	
		
		/// <summary>
		/// Builds the "SQLITE" map. It differs from the other maps in two ways: GUID properties use
		/// the type name "guid", and only the first 19 properties get an entry.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)		
		{		
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// SQLite type names are spelled in lower case here, with "guid" in place of
				// "uniqueidentifier" for the three Guid properties.
				meta.AddTypeMap("SalesRowGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("FKMaster", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DocNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("LineNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AldaVioExclusion", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("AldaVioName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ItemNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PkgNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("MfrCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("VariantCode", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("VendorItemNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ItemDescription", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("OrderQty", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UnitOfMeas", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ChangeOrder", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ChangeOrderNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				// RepGUID is the last entry in this map, so the User, UserInt and UserBool
				// properties have no type mapping under "SQLITE", although their columns remain in
				// Columns.
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));				
				
				
			
				meta.Source = "SalesRowData";
				meta.Destination = "SalesRowData";
				
				meta.spInsert = "proc_SalesRowDataInsert";				
				meta.spUpdate = "proc_SalesRowDataUpdate";		
				meta.spDelete = "proc_SalesRowDataDelete";
				meta.spLoadAll = "proc_SalesRowDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesRowDataLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		#endregion
		
		#region RegisterDelegateVISTADB
		/// <summary>
		/// Registers and builds the "VISTADB" map. It is the last of the four static initializers,
		/// so after it runs mapDelegates holds exactly four entries.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(SalesRowDataMetadata))
			{
                if(SalesRowDataMetadata.mapDelegates == null)
                {
					SalesRowDataMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (SalesRowDataMetadata.meta == null)
                {
                    SalesRowDataMetadata.meta = new SalesRowDataMetadata();
                }
                
                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
			}

			return 0;
		}	
		
		/// <summary>
		/// Builds the "VISTADB" map. It covers the same 51 properties as the SQLAZURE and esDefault
		/// maps, but spells the database type names in mixed case.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)		
		{		
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// The type names use mixed-case spellings such as "UniqueIdentifier", "NVarChar",
				// "Int", "Bit" and "DateTime".
				meta.AddTypeMap("SalesRowGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKMaster", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DocNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("LineNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AldaVioExclusion", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("AldaVioName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ItemNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("PkgNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("MfrCode", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("VariantCode", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("VendorItemNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ItemDescription", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("OrderQty", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("UnitOfMeas", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ChangeOrder", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ChangeOrderNo", new esTypeMap("NVarChar", "System.String"));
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
				
				
			
				meta.Source = "SalesRowData";
				meta.Destination = "SalesRowData";
				
				meta.spInsert = "proc_SalesRowDataInsert";				
				meta.spUpdate = "proc_SalesRowDataUpdate";		
				meta.spDelete = "proc_SalesRowDataDelete";
				meta.spLoadAll = "proc_SalesRowDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesRowDataLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		/// <summary>
		/// Static field initializers run in source order, once per type. That makes SQLAZURE the
		/// first registration, so its call creates mapDelegates and meta. The int values are never
		/// read in this class; they exist only to trigger the calls.
		/// </summary>
		static private int _SQLAZURE = SalesRowDataMetadata.RegisterDelegateSQLAZURE();
		/// <summary>
		/// Runs second. A key already in mapDelegates would make Add throw, which would leave the
		/// type unusable, so each name is registered only here.
		/// </summary>
		static private int _esDefault = SalesRowDataMetadata.RegisterDelegateesDefault();
		/// <summary>
		/// Runs third and adds the "SQLITE" delegate and its cached map.
		/// </summary>
		static private int _SQLITE = SalesRowDataMetadata.RegisterDelegateSQLITE();
		/// <summary>
		/// Runs last. When it finishes, all four map names resolve through GetProviderMetadata to
		/// maps already built.
		/// </summary>
		static private int _VISTADB = SalesRowDataMetadata.RegisterDelegateVISTADB();
	}
}
