/*
 * Describes the SchemaVersion table to the EntitySpaces runtime: its two columns, its key, and for
 * each database provider the type names, table name and stored procedure names. The static fields
 * run their Register methods in textual order (SQLAZURE, esDefault, VISTADB). The first one
 * creates the shared delegate dictionary and the single metadata instance, and every later one
 * reuses them. Each registration stores a delegate bound to that instance and calls it once, so
 * its provider map is built and cached while the type initializes. GetProviderMetadata then goes
 * through the same delegates and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class SchemaVersionMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		/// <summary>
		/// The single shared instance. Whichever Register method runs first builds it, and Meta()
		/// returns it.
		/// </summary>
		static private SchemaVersionMetadata meta;
		/// <summary>
		/// Maps a provider name to the delegate that builds that provider's map. Dictionary.Add
		/// throws on a repeated key, so each provider name can be registered only once.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// The int is never read. The initializer exists only to run the registration when the
		/// statics initialize, and as the first such field it is the one that creates mapDelegates
		/// and meta.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();

		private static int RegisterDelegateSQLAZURE()
		{
			// Holding the type lock makes the null checks and the creation of the shared statics
			// one step.
			lock (typeof(SchemaVersionMetadata))
			{
				if (mapDelegates == null)
					mapDelegates = new Dictionary<string, MapToMeta>();
		
				if (meta == null)
					meta = new SchemaVersionMetadata();

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Invoked at once so the SQLAZURE map is built and stored before any lookup. The
				// returned map is discarded here.
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
	
		/// <summary>
		/// Builds the map on the first call and caches it in the inherited m_providerMetadataMaps;
		/// later calls return that same object. The check uses mapName but the store uses the
		/// literal key, so the two agree when mapName is "SQLAZURE", as both callers pass it.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Type maps are keyed by property name ("Id"), not by column name ("ID").
				meta.AddTypeMap("Version", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				meta.Source = "SchemaVersion";
				meta.Destination = "SchemaVersion";
				
				meta.spInsert = "proc_SchemaVersionInsert";				
				meta.spUpdate = "proc_SchemaVersionUpdate";		
				meta.spDelete = "proc_SchemaVersionDelete";
				meta.spLoadAll = "proc_SchemaVersionLoadAll";
				meta.spLoadByPrimaryKey = "proc_SchemaVersionLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		/// <summary>
		/// Only the Register methods call this constructor, so each process holds one instance of
		/// this type.
		/// </summary>
		protected SchemaVersionMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;	
		
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			// Links database column "ID" to entity property "Id"; this is the only pair whose
			// spellings differ.
			c.PropertyName = SchemaVersionMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			// The default text is stored as given. HasDefault marks that the database can fill ID
			// when no value is supplied.
			c.Default = @"('(newid())')";
			m_columns.Add(c);				
			c = new esColumnMetadata("Version", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = SchemaVersionMetadata.PropertyNames.Version;
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);				

		}
		#endregion

		/// <summary>
		/// Reading meta makes the static initializers run first, so callers get the instance that
		/// was built during registration.
		/// </summary>
		static public SchemaVersionMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true, because this metadata keeps a separate map per provider, chosen by name
		/// through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
	
		#region ColumnNames
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string Version = "Version";
		}
		#endregion	
	
		#region PropertyNames
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string Version = "Version";
		}
		#endregion		
	
		#region Reserved
		/// <summary>
		/// Finds the delegate by provider name and runs it, which returns the cached map. An
		/// unregistered name such as "SQLITE" makes the Dictionary indexer throw
		/// KeyNotFoundException instead of reaching the null branch.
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
			
		/// <summary>
		/// Second registration. Because meta and mapDelegates already exist, it adds only its own
		/// delegate and map.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(SchemaVersionMetadata))
			{
				if (mapDelegates == null)
					mapDelegates = new Dictionary<string, MapToMeta>();
		
				if (meta == null)
					meta = new SchemaVersionMetadata();

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		

		/// <summary>
		/// Uses the same type names and procedure names as SQLAZURE, stored under the "esDefault"
		/// key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Version", new esTypeMap("nchar", "System.String"));			
				
				meta.Source = "SchemaVersion";
				meta.Destination = "SchemaVersion";
				
				meta.spInsert = "proc_SchemaVersionInsert";				
				meta.spUpdate = "proc_SchemaVersionUpdate";		
				meta.spDelete = "proc_SchemaVersionDelete";
				meta.spLoadAll = "proc_SchemaVersionLoadAll";
				meta.spLoadByPrimaryKey = "proc_SchemaVersionLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		/// <summary>
		/// Last registration. After it the dictionary holds three providers, and none of them is
		/// SQLITE.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(SchemaVersionMetadata))
			{
				if (mapDelegates == null)
					mapDelegates = new Dictionary<string, MapToMeta>();
		
				if (meta == null)
					meta = new SchemaVersionMetadata();

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
	
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// VistaDB type names use mixed case (UniqueIdentifier, NChar), where the SQL
				// Server-style maps use lower case.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Version", new esTypeMap("NChar", "System.String"));			
				
				meta.Source = "SchemaVersion";
				meta.Destination = "SchemaVersion";
				
				meta.spInsert = "proc_SchemaVersionInsert";				
				meta.spUpdate = "proc_SchemaVersionUpdate";		
				meta.spDelete = "proc_SchemaVersionDelete";
				meta.spLoadAll = "proc_SchemaVersionLoadAll";
				meta.spLoadByPrimaryKey = "proc_SchemaVersionLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
	}
}
