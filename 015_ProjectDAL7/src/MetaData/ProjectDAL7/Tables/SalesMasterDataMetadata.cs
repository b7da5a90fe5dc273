/*
 * Describes one database table to the EntitySpaces framework. It lists forty-six columns with
 * their CLR types, nullability, lengths and key and default settings. It also builds one provider
 * map per key, giving native type names, the table name and stored procedure names. Static field
 * initializers run in declaration order when the type is first used: they create one shared
 * instance, put a delegate for each of "SQLAZURE", "esDefault", "SQLITE" and "VISTADB" into a
 * static dictionary, and call each delegate once so that its map is built and cached on that
 * instance. Callers get the shared instance through Meta() and fetch a provider map by key through
 * GetProviderMetadata. ColumnNames and PropertyNames expose the same names as constants.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serialization of an instance covers only instance state. The static registry and the shared
	/// instance are not part of it.
	/// </summary>
	[Serializable]
	public class SalesMasterDataMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// This is the single shared instance. The first registration method to run creates it,
		/// which is the SQLAZURE one because it is declared first, and Meta() returns it. If an
		/// initializer is ever added here, this declaration must stay above the registration
		/// fields: static initializers run top to bottom, and a later one would replace the object
		/// the delegates are already bound to.
		/// </summary>
		private static SalesMasterDataMetadata meta;
		
		/// <summary>
		/// Maps a provider key to the delegate that builds or returns that provider's map. It is
		/// filled only during static initialization and read by GetProviderMetadata. The same
		/// ordering rule as for meta applies: an initializer on this field placed below the
		/// registration fields would throw away the four registered entries.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		/// <summary>
		/// The stored value is always 0. Assigning it is what runs the SQLAZURE registration as
		/// part of static initialization, and it runs first of the four because it is declared
		/// first.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		/// <summary>
		/// Under the lock, creates the dictionary and the shared instance if no earlier
		/// registration did. It then binds a MapToMeta delegate to that instance's SQLAZURE method,
		/// adds it under "SQLAZURE", and invokes it once. Dictionary.Add throws ArgumentException
		/// on a duplicate key. Thrown here, during static initialization, that would surface as a
		/// TypeInitializationException and leave the type unusable.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			// The lock covers the check-then-create of mapDelegates and meta, and the Add, as one
			// step.
			lock (typeof(SalesMasterDataMetadata)) // Protect mapDelegates
			{
				// On a normal start this is the first registration, so both fields are still null
				// and get created here. The three later registrations find them set and reuse
				// them.
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				// Creating the instance runs the constructor, which builds the full column
				// collection once for the whole program. All four delegates end up bound to this
				// same object, so they share its m_providerMetadataMaps cache.
				if (SalesMasterDataMetadata.meta == null)
				{
					SalesMasterDataMetadata.meta = new SalesMasterDataMetadata();
				}
				
				// The delegate's target is the shared instance. So GetProviderMetadata, even if
				// called on some other instance, fills and reads the shared instance's cache.
				MapToMeta mapMethod = new MapToMeta(SalesMasterDataMetadata.meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Calling it now builds and caches the SQLAZURE map before any caller asks. The
				// returned map is not kept here because it is already stored in the cache.
				mapMethod("SQLAZURE");
			}

			return 0;
		}
		
		/// <summary>
		/// Builds the SQLAZURE provider map on the first call and returns the cached object after
		/// that. The cache test uses mapName, while the store and the return use the literal
		/// "SQLAZURE", so caching works only when mapName is "SQLAZURE". The registration call and
		/// GetProviderMetadata both pass exactly that. Example: a later
		/// GetProviderMetadata("SQLAZURE") finds the key, skips the block, and returns the map
		/// stored at the first call.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local shadows the static field of the same name. Inside this block, meta is
				// the new provider map, not the shared instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Each entry pairs a column name with a native SQL type name and a CLR type name.
				// In this map, uniqueidentifier, nvarchar, datetime, int and bit go with Guid,
				// String, DateTime, Int32 and Boolean. The column names are the same strings the
				// constructor and ColumnNames use. The forty-six entries cover every column.
				meta.AddTypeMap("SalesMasterGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DocType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DocNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Order", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("JobNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SellToName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RelatedProjectNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FileName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FilePath", new esTypeMap("nvarchar", "System.String"));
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
				
				
				
				// Source and Destination both name the same table, SalesMasterData.
				meta.Source = "SalesMasterData";
				meta.Destination = "SalesMasterData";
				
				// These are the stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key. The same five names are set in all four provider maps of
				// this class.
				meta.spInsert = "proc_SalesMasterDataInsert";				
				meta.spUpdate = "proc_SalesMasterDataUpdate";		
				meta.spDelete = "proc_SalesMasterDataDelete";
				meta.spLoadAll = "proc_SalesMasterDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesMasterDataLoadByPrimaryKey";
				
				
				
				// Stored under the fixed key, so the return below and any later cache test with
				// the same key find this object.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			// Each call returns the same cached object rather than a fresh map.
			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		/// <summary>
		/// The stored value is always 0. Being declared second, this registration runs after
		/// SQLAZURE's.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// By this point the dictionary and the shared instance already exist, so this only binds,
		/// adds and invokes the "esDefault" delegate. The duplicate-key rule of Add applies as for
		/// SQLAZURE.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(SalesMasterDataMetadata)) // Protect mapDelegates
			{
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (SalesMasterDataMetadata.meta == null)
				{
					SalesMasterDataMetadata.meta = new SalesMasterDataMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(SalesMasterDataMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			
			return 0;
		}
	
		/// <summary>
		/// Builds the default provider map under the same caching rule, here with the key
		/// "esDefault". Its type maps, table and procedures match the SQLAZURE map entry for entry,
		/// but it is a separate object cached under its own key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// This list is identical to the SQLAZURE one. A column change has to be made in
				// each provider map and in the constructor, or the two will describe different
				// schemas.
				meta.AddTypeMap("SalesMasterGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DocType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DocNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Order", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("JobNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SellToName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RelatedProjectNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FileName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FilePath", new esTypeMap("nvarchar", "System.String"));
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
				
				
				
				meta.Source = "SalesMasterData";
				meta.Destination = "SalesMasterData";
				
				meta.spInsert = "proc_SalesMasterDataInsert";				
				meta.spUpdate = "proc_SalesMasterDataUpdate";		
				meta.spDelete = "proc_SalesMasterDataDelete";
				meta.spLoadAll = "proc_SalesMasterDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesMasterDataLoadByPrimaryKey";
				
				
				
				// Cached under "esDefault", which is the key GetProviderMetadata passes for this
				// delegate.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// The stored value is always 0. Third in declaration order, so SQLITE is registered after
		/// SQLAZURE and esDefault.
		/// </summary>
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(SalesMasterDataMetadata)) // Protect mapDelegates
			{
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (SalesMasterDataMetadata.meta == null)
				{
					SalesMasterDataMetadata.meta = new SalesMasterDataMetadata();
				}
				
				// Binds to the shared instance's SQLITE method, adds it under "SQLITE", and builds
				// the map right away with the call below.
				MapToMeta mapMethod = new MapToMeta(SalesMasterDataMetadata.meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}

			return 0;
		}
		
		/// <summary>
		/// Builds the SQLITE provider map under the same caching rule with the key "SQLITE". It
		/// sets the same table and stored procedure names as the other maps, but its type list
		/// differs, as noted below.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Guid columns use the native name "guid" here rather than uniqueidentifier.
				// Strings and dates keep nvarchar and datetime. This list has fourteen entries,
				// SalesMasterGUID through RepGUID, and no entries for the User, UserInt or
				// UserBool columns.
				meta.AddTypeMap("SalesMasterGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DocType", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DocNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Order", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("JobNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SellToName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RelatedProjectNo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("FileName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ProjectID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("FilePath", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));				
				
				
				
				meta.Source = "SalesMasterData";
				meta.Destination = "SalesMasterData";
				
				meta.spInsert = "proc_SalesMasterDataInsert";				
				meta.spUpdate = "proc_SalesMasterDataUpdate";		
				meta.spDelete = "proc_SalesMasterDataDelete";
				meta.spLoadAll = "proc_SalesMasterDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesMasterDataLoadByPrimaryKey";
				
				
				
				// Cached under "SQLITE", the key GetProviderMetadata passes for this delegate.
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		/// <summary>
		/// The stored value is always 0. Declared last, so after this registration the dictionary
		/// holds exactly four keys.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(SalesMasterDataMetadata)) // Protect mapDelegates
			{
				if (mapDelegates == null)
				{
					mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (SalesMasterDataMetadata.meta == null)
				{
					SalesMasterDataMetadata.meta = new SalesMasterDataMetadata();
				}
				
				// Binds to the shared instance's VISTADB method, adds it under "VISTADB", and
				// builds the map immediately.
				MapToMeta mapMethod = new MapToMeta(SalesMasterDataMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

			return 0;
		}
		
		/// <summary>
		/// Builds the VISTADB provider map under the same caching rule with the key "VISTADB". It
		/// covers all forty-six columns, like SQLAZURE and esDefault.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// This map spells the native type names with capitals: UniqueIdentifier, NVarChar,
				// DateTime, Int and Bit. The CLR types match the other maps.
				meta.AddTypeMap("SalesMasterGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DocType", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DocNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Order", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("JobNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProjectName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("SellToName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("RelatedProjectNo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("FileName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ProjectID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FilePath", new esTypeMap("NVarChar", "System.String"));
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
				
				
				
				meta.Source = "SalesMasterData";
				meta.Destination = "SalesMasterData";
				
				meta.spInsert = "proc_SalesMasterDataInsert";				
				meta.spUpdate = "proc_SalesMasterDataUpdate";		
				meta.spDelete = "proc_SalesMasterDataDelete";
				meta.spLoadAll = "proc_SalesMasterDataLoadAll";
				meta.spLoadByPrimaryKey = "proc_SalesMasterDataLoadByPrimaryKey";
				
				
				
				// Cached under "VISTADB", the key GetProviderMetadata passes for this delegate.
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		 
		

		
		
		/// <summary>
		/// Protected, and in this class called only by the registration methods while they hold the
		/// lock, so one column collection exists. It adds forty-six column descriptors with
		/// ordinals 0 through 45 in table order. Every PropertyName is set equal to its column
		/// name.
		/// </summary>
		protected SalesMasterDataMetadata()
		{
			

			// Fills the inherited m_columns field, which the Columns property returns unchanged.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
																														
			// Ordinal 0 is the primary key. It is the only column marked IsInPrimaryKey and the
			// only one given a default. It is also the only one not marked nullable.
			c = new esColumnMetadata("SalesMasterGUID", 0, typeof(System.Guid), esSystemType.Guid);	
			c.PropertyName = "SalesMasterGUID";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			// The default is kept as the SQL expression text (newid()), written as a verbatim
			// string. The database evaluates it to produce a new Guid when the row is inserted.
			c.Default = @"(newid())";
			this.m_columns.Add(c);
				
			// DocType through FilePath, except ProjectID, are strings capped at 255 characters.
			// Every non-key column is marked nullable.
			c = new esColumnMetadata("DocType", 1, typeof(System.String), esSystemType.String);	
			c.PropertyName = "DocType";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("DocNo", 2, typeof(System.String), esSystemType.String);	
			c.PropertyName = "DocNo";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("Order", 3, typeof(System.String), esSystemType.String);	
			c.PropertyName = "Order";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("JobNo", 4, typeof(System.String), esSystemType.String);	
			c.PropertyName = "JobNo";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ProjectName", 5, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ProjectName";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("SellToName", 6, typeof(System.String), esSystemType.String);	
			c.PropertyName = "SellToName";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("RelatedProjectNo", 7, typeof(System.String), esSystemType.String);	
			c.PropertyName = "RelatedProjectNo";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("FileName", 8, typeof(System.String), esSystemType.String);	
			c.PropertyName = "FileName";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			// ProjectID and RepGUID are nullable Guid columns with no default and no length,
			// unlike the primary key.
			c = new esColumnMetadata("ProjectID", 9, typeof(System.Guid), esSystemType.Guid);	
			c.PropertyName = "ProjectID";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("FilePath", 10, typeof(System.String), esSystemType.String);	
			c.PropertyName = "FilePath";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			// CreatedOn and ModifiedOn are nullable DateTime columns with no default. Nothing in
			// this class assigns them.
			c = new esColumnMetadata("CreatedOn", 11, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 12, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("RepGUID", 13, typeof(System.Guid), esSystemType.Guid);	
			c.PropertyName = "RepGUID";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			// User5 through User12 take ordinals 14 through 21, right after the fourteen fixed
			// columns at 0 through 13. Their cap is 50 characters instead of 255.
			c = new esColumnMetadata("User5", 14, typeof(System.String), esSystemType.String);	
			c.PropertyName = "User5";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("User6", 15, typeof(System.String), esSystemType.String);	
			c.PropertyName = "User6";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("User7", 16, typeof(System.String), esSystemType.String);	
			c.PropertyName = "User7";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("User8", 17, typeof(System.String), esSystemType.String);	
			c.PropertyName = "User8";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("User9", 18, typeof(System.String), esSystemType.String);	
			c.PropertyName = "User9";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("User10", 19, typeof(System.String), esSystemType.String);	
			c.PropertyName = "User10";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("User11", 20, typeof(System.String), esSystemType.String);	
			c.PropertyName = "User11";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("User12", 21, typeof(System.String), esSystemType.String);	
			c.PropertyName = "User12";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			// UserInt1 gets ordinal 22: fourteen fixed columns plus eight User strings. Precision
			// 10 matches the ten digits of Int32.MaxValue, 2147483647. The twelve UserInt columns
			// run from ordinal 22 to 33.
			c = new esColumnMetadata("UserInt1", 22, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "UserInt1";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt2", 23, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "UserInt2";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt3", 24, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "UserInt3";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt4", 25, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "UserInt4";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt5", 26, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "UserInt5";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt6", 27, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "UserInt6";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt7", 28, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "UserInt7";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt8", 29, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "UserInt8";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt9", 30, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "UserInt9";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt10", 31, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "UserInt10";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt11", 32, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "UserInt11";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt12", 33, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "UserInt12";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			// UserBool1 gets ordinal 34, which is 22 plus the twelve UserInt columns. The twelve
			// booleans end at UserBool12 with ordinal 45, for forty-six columns in all. Booleans
			// carry no length or precision.
			c = new esColumnMetadata("UserBool1", 34, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "UserBool1";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool2", 35, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "UserBool2";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool3", 36, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "UserBool3";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool4", 37, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "UserBool4";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool5", 38, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "UserBool5";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool6", 39, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "UserBool6";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool7", 40, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "UserBool7";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool8", 41, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "UserBool8";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool9", 42, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "UserBool9";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool10", 43, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "UserBool10";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool11", 44, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "UserBool11";
			c.IsNullable = true;
			this.m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool12", 45, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "UserBool12";
			c.IsNullable = true;
			this.m_columns.Add(c);
		}

		#region Static Meta Properties

		/// <summary>
		/// Reading the static field ensures type initialization has finished, so the four
		/// registrations have run and meta is set when this returns. If initialization threw, the
		/// call throws TypeInitializationException instead.
		/// </summary>
		public static SalesMasterDataMetadata Meta()
		{
			return meta;
		}	

		#endregion

		/// <summary>
		/// Returns the inherited m_dataID field. Nothing in this class assigns it.
		/// </summary>
		public Guid DataID 
		{ 
			get { return m_dataID; } 
		}

		
		/// <summary>
		/// Always true here, which fits the four provider maps this class registers.
		/// </summary>
		public bool MultiProviderMode 
		{ 
			get { return true; } 
		}		

		#region esColumnMetadataCollection Properties

		/// <summary>
		/// Returns the collection the constructor built, the same object on every call.
		/// </summary>
		public  esColumnMetadataCollection Columns	
		{
			get 	{ return m_columns; }
		}	
		
		#endregion
		
			
	
		#region Properties Collection
			
		/// <summary>
		/// Looks up the delegate for mapName and calls it with the same string, which meets the
		/// provider methods' caching rule. The registered keys are "SQLAZURE", "esDefault",
		/// "SQLITE" and "VISTADB". The dictionary uses the default case-sensitive comparer, so
		/// "sqlite" is not found, and any unknown key makes the indexer throw KeyNotFoundException;
		/// a null key throws ArgumentNullException. Example: "SQLITE" finds the delegate bound to
		/// meta.SQLITE and returns the cached fourteen-entry map.
		/// </summary>
		public  esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			// This test only matters for a key mapped to a null delegate. In that case the method
			// returns null rather than invoking it.
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		#endregion
		
	
		
		
		
		/// <summary>
		/// One constant per column, forty-six in all. Each holds the same string the constructor
		/// and the provider maps use as the column name.
		/// </summary>
		public class ColumnNames
		{ 	
			public const string SalesMasterGUID = "SalesMasterGUID";
			public const string DocType = "DocType";
			public const string DocNo = "DocNo";
			public const string Order = "Order";
			public const string JobNo = "JobNo";
			public const string ProjectName = "ProjectName";
			public const string SellToName = "SellToName";
			public const string RelatedProjectNo = "RelatedProjectNo";
			public const string FileName = "FileName";
			public const string ProjectID = "ProjectID";
			public const string FilePath = "FilePath";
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
		
		/// <summary>
		/// Each value here equals the matching ColumnNames value, because the constructor sets
		/// every PropertyName to its column name. The two sets would differ only if a PropertyName
		/// in the constructor were changed.
		/// </summary>
		public class PropertyNames
		{ 	
			public const string SalesMasterGUID = "SalesMasterGUID";
			public const string DocType = "DocType";
			public const string DocNo = "DocNo";
			public const string Order = "Order";
			public const string JobNo = "JobNo";
			public const string ProjectName = "ProjectName";
			public const string SellToName = "SellToName";
			public const string RelatedProjectNo = "RelatedProjectNo";
			public const string FileName = "FileName";
			public const string ProjectID = "ProjectID";
			public const string FilePath = "FilePath";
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
	}
}
