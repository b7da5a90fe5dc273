/*
 * Describes the tombstone table for EntitySpaces: its three columns, their types, and the table
 * and procedure names for each provider. A single shared instance is created while the class's
 * static fields are initialised. Each Register method creates that instance and the delegate
 * dictionary if they are missing, adds its provider's map function under a fixed name, and calls
 * it once so the provider map is built up front. GetProviderMetadata then looks up the function by
 * name and returns the cached provider metadata. ColumnNames holds the names the database uses,
 * while PropertyNames holds the entity property names.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class ChasesTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

		/// <summary>
		/// Ordinals 0 to 2 set the column order. Id is the primary key and has the database default
		/// newid(), so the database can supply it when no value is given. The other two columns
		/// allow null.
		/// </summary>
		protected ChasesTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		#endregion

		private static ChasesTombstonesMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		
		/// <summary>
		/// Returns the instance created by the static initialisers. Those run before any static
		/// member is first used, so the instance exists by the time this is called.
		/// </summary>
		public static ChasesTombstonesMetadata Meta()
		{
			return meta;
		}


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
			get { return base.m_columns; }
		}

		/// <summary>
		/// An unknown map name throws KeyNotFoundException from the dictionary indexer before the
		/// null check is reached.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		/// <summary>
		/// Locks on the type so the dictionary and the instance are created only once.
		/// Dictionary.Add would throw if "esDefault" were registered twice, and the single static
		/// initialiser call keeps that from happening.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(ChasesTombstonesMetadata))
			{
				if(ChasesTombstonesMetadata.mapDelegates == null)
				{
					ChasesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ChasesTombstonesMetadata.meta == null)
				{
					ChasesTombstonesMetadata.meta = new ChasesTombstonesMetadata();
				}

				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
		
		/// <summary>
		/// Builds the SQL Server style map on the first call and stores it under "esDefault", and
		/// later calls return the stored map. The check uses mapName but the store uses the fixed
		/// key, so the two agree only when mapName is "esDefault", as it is when called from
		/// RegisterDelegateesDefault.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName) 
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName)) 
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "Chases_tombstones";
				meta.Destination = "Chases_tombstones";				
				meta.spInsert = "proc_Chases_tombstonesInsert";				
				meta.spUpdate = "proc_Chases_tombstonesUpdate";		
				meta.spDelete = "proc_Chases_tombstonesDelete";
				meta.spLoadAll = "proc_Chases_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Chases_tombstonesLoadByPrimaryKey";
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}			
			return this.m_providerMetadataMaps["esDefault"];
		}

		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(ChasesTombstonesMetadata))
			{
				if(ChasesTombstonesMetadata.mapDelegates == null)
				{
					ChasesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ChasesTombstonesMetadata.meta == null)
				{
					ChasesTombstonesMetadata.meta = new ChasesTombstonesMetadata();
				}

				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}
		
		/// <summary>
		/// Has the same layout as esDefault, but the key columns map to the SQLite type name
		/// "guid".
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName) 
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName)) 
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "Chases_tombstones";
				meta.Destination = "Chases_tombstones";				
				meta.spInsert = "proc_Chases_tombstonesInsert";				
				meta.spUpdate = "proc_Chases_tombstonesUpdate";		
				meta.spDelete = "proc_Chases_tombstonesDelete";
				meta.spLoadAll = "proc_Chases_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Chases_tombstonesLoadByPrimaryKey";
				
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}			
			return this.m_providerMetadataMaps["SQLITE"];
		}

		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(ChasesTombstonesMetadata))
			{
				if(ChasesTombstonesMetadata.mapDelegates == null)
				{
					ChasesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ChasesTombstonesMetadata.meta == null)
				{
					ChasesTombstonesMetadata.meta = new ChasesTombstonesMetadata();
				}

				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}
		
		/// <summary>
		/// VistaDB uses capitalised type names, while the table and procedure names are the same as
		/// for the other providers.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName) 
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName)) 
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				meta.Source = "Chases_tombstones";
				meta.Destination = "Chases_tombstones";				
				meta.spInsert = "proc_Chases_tombstonesInsert";				
				meta.spUpdate = "proc_Chases_tombstonesUpdate";		
				meta.spDelete = "proc_Chases_tombstonesDelete";
				meta.spLoadAll = "proc_Chases_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Chases_tombstonesLoadByPrimaryKey";
				
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}			
			return this.m_providerMetadataMaps["VISTADB"];
		}

		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(ChasesTombstonesMetadata))
			{
				if(ChasesTombstonesMetadata.mapDelegates == null)
				{
					ChasesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ChasesTombstonesMetadata.meta == null)
				{
					ChasesTombstonesMetadata.meta = new ChasesTombstonesMetadata();
				}

				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}
		
		/// <summary>
		/// Has the same content as the esDefault map but is stored under "SQLAZURE".
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName) 
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName)) 
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "Chases_tombstones";
				meta.Destination = "Chases_tombstones";				
				meta.spInsert = "proc_Chases_tombstonesInsert";				
				meta.spUpdate = "proc_Chases_tombstonesUpdate";		
				meta.spDelete = "proc_Chases_tombstonesDelete";
				meta.spLoadAll = "proc_Chases_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Chases_tombstonesLoadByPrimaryKey";
				
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}			
			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		/// <summary>
		/// Static initialisers run in declaration order, so the four providers register in this
		/// order. The meta and mapDelegates fields have no initialisers and are filled by the first
		/// call.
		/// </summary>
		static private int _esDefault = ChasesTombstonesMetadata.RegisterDelegateesDefault();
		static private int _SQLITE = ChasesTombstonesMetadata.RegisterDelegateSQLITE();
		static private int _VISTADB = ChasesTombstonesMetadata.RegisterDelegateVISTADB();
		static private int _SQLAZURE = ChasesTombstonesMetadata.RegisterDelegateSQLAZURE();

		#region MetadataPropertyNames
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion	
		
		#region ColumnNames
		/// <summary>
		/// Holds the database column names. Id maps to "ID", so queries and GetOriginalColumnValue
		/// use "ID", while SetProperty and property events use "Id".
		/// </summary>
		public class ColumnNames
		{
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion
	}
}
