/*
 * Describes the DocumentsTombstones entity to EntitySpaces with three columns (Id, DeletedPK,
 * DeletedDate) plus per-provider maps for "esDefault", "VISTADB" and "SQLAZURE". The maps give
 * type names, the table name and stored procedure names. Static field initializers register one
 * delegate per map name in mapDelegates, each bound to a single shared instance created on first
 * registration. Each delegate builds its map and caches it on that instance. GetProviderMetadata
 * looks up the delegate by map name and returns the cached map, and Meta exposes the shared
 * instance.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    public class DocumentsTombstonesMetadata : esMetadata, IMetadata
    {
		/// <summary>
		/// Columns are added with ordinals 0 to 2; only Id is in the primary key and not nullable,
		/// and its default is the SQL expression newid().
		/// </summary>
		protected DocumentsTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(DocumentsTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = DocumentsTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = "(newid())";
			m_columns.Add(c);

			c = new esColumnMetadata(DocumentsTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = DocumentsTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(DocumentsTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = DocumentsTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}

    #region Meta Data ReadOnly Properties
	
		public Guid DataID
		{
			get
			{
				return this.m_dataID;
			}
		}
		
		/// <summary>
		/// A constant true, so callers choose provider metadata by map name through
		/// GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode		
		{
			get
			{
				return true;
			}
		}		
		
		public esColumnMetadataCollection  Columns 
		{
			get	
			{ 
				return this.m_columns; 
			}
		}

		public class ColumnNames
		{ 
            public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}

		public class PropertyNames
		{ 
            public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
	#endregion

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a map name that was never
		/// registered, so the null return is reached only if a null delegate were stored under that
		/// name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		/// <summary>
		/// Static field initializers run in textual order during type initialization, so esDefault
		/// registers first, then VISTADB, then SQLAZURE; each one creates mapDelegates and the
		/// shared instance if they are still null.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();
		static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DocumentsTombstonesMetadata))
			{
                if (DocumentsTombstonesMetadata.mapDelegates == null)
                {
                    DocumentsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (DocumentsTombstonesMetadata.meta == null)
                {
                    DocumentsTombstonesMetadata.meta = new DocumentsTombstonesMetadata();
                }

				// The delegate is bound to the shared instance, so its cache lives there; calling
				// it right away builds and caches the map at startup.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map on the first call and caches it under the fixed key "esDefault"; later
		/// calls return the cached map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				
				
				// Reads and writes both target the same table name.
				meta.Source = "Documents_tombstones";
				meta.Destination = "Documents_tombstones";
				
				// Inserts, updates, deletes and the two loads go through these stored procedure
				// names.
				meta.spInsert = "proc_Documents_tombstonesInsert";				
				meta.spUpdate = "proc_Documents_tombstonesUpdate";		
				meta.spDelete = "proc_Documents_tombstonesDelete";
				meta.spLoadAll = "proc_Documents_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Documents_tombstonesLoadByPrimaryKey";
				
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		static int _VISTADB = RegisterDelegateVISTADB();
		static int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(DocumentsTombstonesMetadata))
			{
                if (DocumentsTombstonesMetadata.mapDelegates == null)
                {
                    DocumentsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (DocumentsTombstonesMetadata.meta == null)
                {
                    DocumentsTombstonesMetadata.meta = new DocumentsTombstonesMetadata();
                }

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Same as esDefault except for the capitalized type names UniqueIdentifier and DateTime;
		/// cached under "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				
				
				
				meta.Source = "Documents_tombstones";
				meta.Destination = "Documents_tombstones";
				
				meta.spInsert = "proc_Documents_tombstonesInsert";				
				meta.spUpdate = "proc_Documents_tombstonesUpdate";		
				meta.spDelete = "proc_Documents_tombstonesDelete";
				meta.spLoadAll = "proc_Documents_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Documents_tombstonesLoadByPrimaryKey";
				
				

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		static int _SQLAZURE = RegisterDelegateSQLAZURE();
		static int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(DocumentsTombstonesMetadata))
			{
                if (DocumentsTombstonesMetadata.mapDelegates == null)
                {
                    DocumentsTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }

                if (DocumentsTombstonesMetadata.meta == null)
                {
                    DocumentsTombstonesMetadata.meta = new DocumentsTombstonesMetadata();
                }

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}

		/// <summary>
		/// Identical in content to esDefault but cached under its own key "SQLAZURE".
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
            if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				
				
				meta.Source = "Documents_tombstones";
				meta.Destination = "Documents_tombstones";
				
				meta.spInsert = "proc_Documents_tombstonesInsert";				
				meta.spUpdate = "proc_Documents_tombstonesUpdate";		
				meta.spDelete = "proc_Documents_tombstonesDelete";
				meta.spLoadAll = "proc_Documents_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Documents_tombstonesLoadByPrimaryKey";
				
				

				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		/// <summary>
		/// Returns the instance created during type initialization, so it is set by the time any
		/// static member is reached.
		/// </summary>
		static public DocumentsTombstonesMetadata Meta()
		{
			return meta;
		}	

		#region MapDelegates
		
		/// <summary>
		/// Maps a provider map name to the delegate that builds and caches that map on the shared
		/// instance.
		/// </summary>
		static protected Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		#endregion	

		
		
		/// <summary>
		/// The only instance this class creates; every registered delegate is bound to it.
		/// </summary>
		private static DocumentsTombstonesMetadata meta;
	}
}
