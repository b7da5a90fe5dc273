/*
 * EntitySpaces metadata for the SettingsValueEnums_tombstones table: it describes three columns
 * and gives one provider map per database back end. The static fields near the end run their
 * Register methods while the type initializes. Each Register method creates the shared delegate
 * dictionary and the single metadata instance if they are still missing, adds its own delegate,
 * and calls that delegate once so the provider map is built and cached. Later, GetProviderMetadata
 * looks up a delegate by map name and gets back that cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SettingsValueEnumsTombstonesMetadata : esMetadata, IMetadata
	{

		#region ColumnNames

			/// <summary>
			/// Physical column names in the database; "ID" here differs in case from the property
			/// name "Id".
			/// </summary>
			public class ColumnNames
			{ 
				 public const string Id = "ID";
				 public const string DeletedPK = "DeletedPK";
				 public const string DeletedDate = "DeletedDate";
			}

		#endregion

		#region PropertyNames

			/// <summary>
			/// Entity property names that match the columns above, through each column's
			/// PropertyName set in the constructor.
			/// </summary>
			public class PropertyNames
			{ 
				 public const string Id = "Id";
				 public const string DeletedPK = "DeletedPK";
				 public const string DeletedDate = "DeletedDate";
			}

		#endregion

		#region Properties

			/// <summary>
			/// Both DataID and Columns pass through base-class fields; m_columns is filled by the
			/// constructor.
			/// </summary>
			public Guid DataID
			{
				get { return base.m_dataID; }
			}

			public bool MultiProviderMode
			{
				get { return true; }
			}

			public esColumnMetadataCollection Columns
			{
				get	{ return base.m_columns; }
			}

		#endregion

		#region GetProviderMetadata

			/// <summary>
			/// The four registered names are SQLAZURE, esDefault, SQLITE and VISTADB. For any other
			/// name, the Dictionary indexer throws KeyNotFoundException before the null check runs.
			/// </summary>
			public esProviderSpecificMetadata GetProviderMetadata(string mapName)
			{
				MapToMeta mapMethod = mapDelegates[mapName];

				if (mapMethod != null)
					return mapMethod(mapName);
				else
					return null;
			}

		#endregion

		#region Private Static Constructor Helper Methods

			#region RegisterDelegateSQLAZURE

			/// <summary>
			/// Runs once, from the _SQLAZURE static field initializer. If it ran again,
			/// Dictionary.Add would throw because "SQLAZURE" is already a key.
			/// </summary>
			static private int RegisterDelegateSQLAZURE()
			{
				// This is only executed once per the life of the application
				lock (typeof(SettingsValueEnumsTombstonesMetadata))
				{
		           // Whichever Register method runs first creates the dictionary, so all four
		           // methods are written the same way and do not depend on their order.
		           if (SettingsValueEnumsTombstonesMetadata.mapDelegates == null)
					{
						SettingsValueEnumsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
					}

					if (SettingsValueEnumsTombstonesMetadata.meta == null)
					{
						SettingsValueEnumsTombstonesMetadata.meta = new SettingsValueEnumsTombstonesMetadata();
					}

					// The delegate is bound to the singleton instance, so every caller gets maps
					// stored on that one object.
					MapToMeta mapMethod = new MapToMeta(SettingsValueEnumsTombstonesMetadata.meta.SQLAZURE);
					mapDelegates.Add("SQLAZURE", mapMethod);
					// Calling the delegate here builds the map up front, so later lookups only
					// read it from m_providerMetadataMaps.
					mapMethod("SQLAZURE");
				}
				return 0;
			}

			/// <summary>
			/// The check uses mapName, but the store and the read use the literal "SQLAZURE". These
			/// agree because the delegate is only registered and called under that name. For
			/// example, GetProviderMetadata("SQLAZURE") finds the key and returns the cached
			/// object.
			/// </summary>
			private esProviderSpecificMetadata SQLAZURE(string mapName)
			{	
				if(!m_providerMetadataMaps.ContainsKey(mapName))
				{
					esProviderSpecificMetadata meta = new esProviderSpecificMetadata(); 

					// These map each property to the SQL Server type name and the CLR type used
					// for parameters and values.
					meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
					meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
					meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
 
					// Source and Destination give the table that is read and written. The sp*
					// names give the stored procedures for insert, update, delete, load-all and
					// load-by-key.
					meta.Source = "SettingsValueEnums_tombstones";
					meta.Destination = "SettingsValueEnums_tombstones";
					
					meta.spInsert = "proc_SettingsValueEnums_tombstonesInsert";				
					meta.spUpdate = "proc_SettingsValueEnums_tombstonesUpdate";		
					meta.spDelete = "proc_SettingsValueEnums_tombstonesDelete";
					meta.spLoadAll = "proc_SettingsValueEnums_tombstonesLoadAll";
					meta.spLoadByPrimaryKey = "proc_SettingsValueEnums_tombstonesLoadByPrimaryKey";
										
					this.m_providerMetadataMaps["SQLAZURE"] = meta;
				}

				return this.m_providerMetadataMaps["SQLAZURE"];
			}

			#endregion
			
			#region RegisterDelegateesDefault

			/// <summary>
			/// Builds the fallback map named "esDefault", with the same content as the SQLAZURE
			/// map.
			/// </summary>
			static private int RegisterDelegateesDefault()
			{
				// This is only executed once per the life of the application
				lock (typeof(SettingsValueEnumsTombstonesMetadata))
				{
		           if (SettingsValueEnumsTombstonesMetadata.mapDelegates == null)
					{
						SettingsValueEnumsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
					}

					if (SettingsValueEnumsTombstonesMetadata.meta == null)
					{
						SettingsValueEnumsTombstonesMetadata.meta = new SettingsValueEnumsTombstonesMetadata();
					}

					MapToMeta mapMethod = new MapToMeta(SettingsValueEnumsTombstonesMetadata.meta.esDefault);
					mapDelegates.Add("esDefault", mapMethod);
					mapMethod("esDefault");
				}
				return 0;
			}

			/// <summary>
			/// The map is stored under the literal "esDefault" key, the same name used when this
			/// delegate is registered and called.
			/// </summary>
			private esProviderSpecificMetadata esDefault(string mapName)
			{	
				if(!m_providerMetadataMaps.ContainsKey(mapName))
				{
					esProviderSpecificMetadata meta = new esProviderSpecificMetadata(); 

					meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
					meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
					meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
 
					meta.Source = "SettingsValueEnums_tombstones";
					meta.Destination = "SettingsValueEnums_tombstones";
					
					meta.spInsert = "proc_SettingsValueEnums_tombstonesInsert";				
					meta.spUpdate = "proc_SettingsValueEnums_tombstonesUpdate";		
					meta.spDelete = "proc_SettingsValueEnums_tombstonesDelete";
					meta.spLoadAll = "proc_SettingsValueEnums_tombstonesLoadAll";
					meta.spLoadByPrimaryKey = "proc_SettingsValueEnums_tombstonesLoadByPrimaryKey";
										
					this.m_providerMetadataMaps["esDefault"] = meta;
				}

				return this.m_providerMetadataMaps["esDefault"];
			}

			#endregion
			
			#region RegisterDelegateSQLITE

			/// <summary>
			/// Registers the SQLite map once, from the _SQLITE field initializer.
			/// </summary>
			static private int RegisterDelegateSQLITE()
			{
				// This is only executed once per the life of the application
				lock (typeof(SettingsValueEnumsTombstonesMetadata))
				{
		           if (SettingsValueEnumsTombstonesMetadata.mapDelegates == null)
					{
						SettingsValueEnumsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
					}

					if (SettingsValueEnumsTombstonesMetadata.meta == null)
					{
						SettingsValueEnumsTombstonesMetadata.meta = new SettingsValueEnumsTombstonesMetadata();
					}

					MapToMeta mapMethod = new MapToMeta(SettingsValueEnumsTombstonesMetadata.meta.SQLITE);
					mapDelegates.Add("SQLITE", mapMethod);
					mapMethod("SQLITE");
				}
				return 0;
			}

			private esProviderSpecificMetadata SQLITE(string mapName)
			{	
				if(!m_providerMetadataMaps.ContainsKey(mapName))
				{
					esProviderSpecificMetadata meta = new esProviderSpecificMetadata(); 

					// SQLite uses the lowercase "guid" type name, not "uniqueidentifier"; the
					// table and procedure names stay the same as for the other providers.
					meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
					meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
					meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
 
					meta.Source = "SettingsValueEnums_tombstones";
					meta.Destination = "SettingsValueEnums_tombstones";
					
					meta.spInsert = "proc_SettingsValueEnums_tombstonesInsert";				
					meta.spUpdate = "proc_SettingsValueEnums_tombstonesUpdate";		
					meta.spDelete = "proc_SettingsValueEnums_tombstonesDelete";
					meta.spLoadAll = "proc_SettingsValueEnums_tombstonesLoadAll";
					meta.spLoadByPrimaryKey = "proc_SettingsValueEnums_tombstonesLoadByPrimaryKey";
										
					this.m_providerMetadataMaps["SQLITE"] = meta;
				}

				return this.m_providerMetadataMaps["SQLITE"];
			}

			#endregion
			
			#region RegisterDelegateVISTADB

			/// <summary>
			/// Registers the VistaDB map once, from the _VISTADB field initializer.
			/// </summary>
			static private int RegisterDelegateVISTADB()
			{
				// This is only executed once per the life of the application
				lock (typeof(SettingsValueEnumsTombstonesMetadata))
				{
		           if (SettingsValueEnumsTombstonesMetadata.mapDelegates == null)
					{
						SettingsValueEnumsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
					}

					if (SettingsValueEnumsTombstonesMetadata.meta == null)
					{
						SettingsValueEnumsTombstonesMetadata.meta = new SettingsValueEnumsTombstonesMetadata();
					}

					MapToMeta mapMethod = new MapToMeta(SettingsValueEnumsTombstonesMetadata.meta.VISTADB);
					mapDelegates.Add("VISTADB", mapMethod);
					mapMethod("VISTADB");
				}
				return 0;
			}

			private esProviderSpecificMetadata VISTADB(string mapName)
			{	
				if(!m_providerMetadataMaps.ContainsKey(mapName))
				{
					esProviderSpecificMetadata meta = new esProviderSpecificMetadata(); 

					// VistaDB type names are written in Pascal case, as "UniqueIdentifier" and
					// "DateTime".
					meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
					meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
					meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
 
					meta.Source = "SettingsValueEnums_tombstones";
					meta.Destination = "SettingsValueEnums_tombstones";
					
					meta.spInsert = "proc_SettingsValueEnums_tombstonesInsert";				
					meta.spUpdate = "proc_SettingsValueEnums_tombstonesUpdate";		
					meta.spDelete = "proc_SettingsValueEnums_tombstonesDelete";
					meta.spLoadAll = "proc_SettingsValueEnums_tombstonesLoadAll";
					meta.spLoadByPrimaryKey = "proc_SettingsValueEnums_tombstonesLoadByPrimaryKey";
										
					this.m_providerMetadataMaps["VISTADB"] = meta;
				}

				return this.m_providerMetadataMaps["VISTADB"];
			}

			#endregion
			
			/// <summary>
			/// These initializers exist only for their side effect, and the returned 0 is not used.
			/// They run in textual order, before mapDelegates and meta are declared. Those two
			/// fields have no initializer, so the values set here are not reset. Giving either
			/// field an initializer would wipe out the registrations.
			/// </summary>
			static private int _SQLAZURE = SettingsValueEnumsTombstonesMetadata.RegisterDelegateSQLAZURE();
			static private int _esDefault = SettingsValueEnumsTombstonesMetadata.RegisterDelegateesDefault();
			static private int _SQLITE = SettingsValueEnumsTombstonesMetadata.RegisterDelegateSQLITE();
			static private int _VISTADB = SettingsValueEnumsTombstonesMetadata.RegisterDelegateVISTADB();
		#endregion	
		
		/// <summary>
		/// Returns the single instance created by the first Register call; after the type has
		/// initialized it is not null.
		/// </summary>
		static public SettingsValueEnumsTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		
		#region MapDelegates

		/// <summary>
		/// Maps a provider map name to the delegate that builds and returns that provider's
		/// metadata; it is shared by every instance.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		#endregion		
		
		#region Private Constructor

		/// <summary>
		/// Protected, so other code gets the one shared instance through Meta() and does not create
		/// its own.
		/// </summary>
		protected SettingsValueEnumsTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

            // Ordinals 0 to 2 follow the column order. ID is the only primary-key column, and the
            // database fills it by default with newid(), so it is not nullable.
            c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "Id";
    		c.IsInPrimaryKey = true;
    		c.HasDefault = true;
    		c.Default = @"(newid())";
    		m_columns.Add(c);
    		
            // DeletedPK and DeletedDate allow nulls and have no database default.
            c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
            c.PropertyName = "DeletedPK";
            c.IsNullable = true;
    		m_columns.Add(c);
    		
            c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
            c.PropertyName = "DeletedDate";
            c.IsNullable = true;
    		m_columns.Add(c);
    		
		}	
		
		#endregion
		
		/// <summary>
		/// The singleton that the Register methods bind their delegates to, and that Meta()
		/// returns.
		/// </summary>
		static private SettingsValueEnumsTombstonesMetadata meta;
	}
}
