/*
 * Describes the DrawingRevisions_tombstones table to EntitySpaces: three columns, plus one
 * provider map per database back end. The static fields at the bottom run the four registration
 * methods in textual order when the type initializes. The first one to run creates the shared
 * singleton and the delegate dictionary. Each one stores a delegate under its provider key and
 * calls it once, so that provider's metadata is built and cached in m_providerMetadataMaps.
 * Callers get the singleton from Meta() and then ask for a provider's metadata by key through
 * GetProviderMetadata.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class DrawingRevisionsTombstonesMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared singleton, created by the first registration method that runs (esDefault, given
		/// field order); Meta() hands it out.
		/// </summary>
		private static DrawingRevisionsTombstonesMetadata meta;
		
		/// <summary>
		/// Provider key to builder delegate. GetProviderMetadata indexes it directly, so a key that
		/// was never registered raises KeyNotFoundException.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Runs once, from a registration method. Column ordinals 0 to 2 follow the order in which
		/// the columns are added.
		/// </summary>
		protected DrawingRevisionsTombstonesMetadata()
		{
						
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata c;
			
			// Primary key column whose default is the database expression text (newid()), marked
			// through HasDefault and Default.
			c = new esColumnMetadata(DrawingRevisionsTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = DrawingRevisionsTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			// DeletedPK and DeletedDate are the only nullable columns.
			c = new esColumnMetadata(DrawingRevisionsTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = DrawingRevisionsTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(DrawingRevisionsTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = DrawingRevisionsTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		/// <summary>
		/// Reading the static field forces the static initializers to run first, so this returns
		/// the instance they built.
		/// </summary>
		public static DrawingRevisionsTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true, so metadata is looked up per provider map and not from a single fixed map.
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
		/// <summary>
		/// Database column names; Id maps to the upper-case column "ID".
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
		/// Entity property names used as keys in AddTypeMap and as PropertyName in the constructor.
		/// </summary>
		public class PropertyNames
        {
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion	
		
		/// <summary>
		/// The null branch applies only if a null delegate was stored; a missing key throws before
		/// it is reached.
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
		
		static private int RegisterDelegateesDefault()
		{
			// Locking on the type object serializes the four registrations around the shared
			// static fields.
			lock (typeof(DrawingRevisionsTombstonesMetadata))
			{
				// Either null check can pass on whichever registration runs first, so the order of
				// the registration fields can change safely.
				if (DrawingRevisionsTombstonesMetadata.mapDelegates == null)
				{
					DrawingRevisionsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DrawingRevisionsTombstonesMetadata.meta == null)
				{
					DrawingRevisionsTombstonesMetadata.meta = new DrawingRevisionsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so each provider can register only
				// once.
				mapDelegates.Add("esDefault", mapMethod);
                // Invoking the delegate at once builds and caches the map during type
                // initialization, not on first lookup.
                mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Checks the cache under mapName but stores and returns under the literal "esDefault".
		/// Registration passes "esDefault", so the two keys match.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
		    if(!base.m_providerMetadataMaps.ContainsKey(mapName))
            {
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// SQL Server type names for each property.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

				
				// Reads and writes both target the same table.
				meta.Source = "DrawingRevisions_tombstones";
				meta.Destination = "DrawingRevisions_tombstones";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key, the
				// same in every provider map.
				meta.spInsert = "proc_DrawingRevisions_tombstonesInsert";				
				meta.spUpdate = "proc_DrawingRevisions_tombstonesUpdate";		
				meta.spDelete = "proc_DrawingRevisions_tombstonesDelete";
				meta.spLoadAll = "proc_DrawingRevisions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingRevisions_tombstonesLoadByPrimaryKey";

				base.m_providerMetadataMaps["esDefault"] = meta;
			}

			return base.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP SQLITE
		
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(DrawingRevisionsTombstonesMetadata))
			{
				if (DrawingRevisionsTombstonesMetadata.mapDelegates == null)
				{
					DrawingRevisionsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DrawingRevisionsTombstonesMetadata.meta == null)
				{
					DrawingRevisionsTombstonesMetadata.meta = new DrawingRevisionsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
                mapMethod("SQLITE");
			}
			return 0;
		}

		/// <summary>
		/// Same as esDefault except that both Guid columns use the SQLite type name "guid".
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
		    if(!base.m_providerMetadataMaps.ContainsKey(mapName))
            {
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// SQLite has no native uniqueidentifier, so Guids are mapped to the type name
				// "guid".
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

				
				meta.Source = "DrawingRevisions_tombstones";
				meta.Destination = "DrawingRevisions_tombstones";
				
				meta.spInsert = "proc_DrawingRevisions_tombstonesInsert";				
				meta.spUpdate = "proc_DrawingRevisions_tombstonesUpdate";		
				meta.spDelete = "proc_DrawingRevisions_tombstonesDelete";
				meta.spLoadAll = "proc_DrawingRevisions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingRevisions_tombstonesLoadByPrimaryKey";

				base.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return base.m_providerMetadataMaps["SQLITE"];
		}

		#endregion
		
		#region MAP VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(DrawingRevisionsTombstonesMetadata))
			{
				if (DrawingRevisionsTombstonesMetadata.mapDelegates == null)
				{
					DrawingRevisionsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DrawingRevisionsTombstonesMetadata.meta == null)
				{
					DrawingRevisionsTombstonesMetadata.meta = new DrawingRevisionsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// VistaDB map; it differs from esDefault only in the capitalization of the type names.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
		    if(!base.m_providerMetadataMaps.ContainsKey(mapName))
            {
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));

				
				meta.Source = "DrawingRevisions_tombstones";
				meta.Destination = "DrawingRevisions_tombstones";
				
				meta.spInsert = "proc_DrawingRevisions_tombstonesInsert";				
				meta.spUpdate = "proc_DrawingRevisions_tombstonesUpdate";		
				meta.spDelete = "proc_DrawingRevisions_tombstonesDelete";
				meta.spLoadAll = "proc_DrawingRevisions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingRevisions_tombstonesLoadByPrimaryKey";

				base.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return base.m_providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		#region MAP SQLAZURE
		
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(DrawingRevisionsTombstonesMetadata))
			{
				if (DrawingRevisionsTombstonesMetadata.mapDelegates == null)
				{
					DrawingRevisionsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (DrawingRevisionsTombstonesMetadata.meta == null)
				{
					DrawingRevisionsTombstonesMetadata.meta = new DrawingRevisionsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
                mapMethod("SQLAZURE");
			}
			return 0;
		}

		/// <summary>
		/// SQL Azure map; it is identical to esDefault apart from its cache key.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
		    if(!base.m_providerMetadataMaps.ContainsKey(mapName))
            {
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

				
				meta.Source = "DrawingRevisions_tombstones";
				meta.Destination = "DrawingRevisions_tombstones";
				
				meta.spInsert = "proc_DrawingRevisions_tombstonesInsert";				
				meta.spUpdate = "proc_DrawingRevisions_tombstonesUpdate";		
				meta.spDelete = "proc_DrawingRevisions_tombstonesDelete";
				meta.spLoadAll = "proc_DrawingRevisions_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_DrawingRevisions_tombstonesLoadByPrimaryKey";

				base.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return base.m_providerMetadataMaps["SQLAZURE"];
		}

		#endregion
		
		/// <summary>
		/// Static initializers run in textual order, so esDefault registers first. The int results
		/// are unused; the fields exist only to trigger registration.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
}
