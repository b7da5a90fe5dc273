/*
 * Describes the table behind the entity, collection and query classes: three columns with their
 * property names, key and nullability, plus one provider map per back end giving type names, table
 * name and stored procedure names. The static field initializers run the four RegisterDelegate
 * methods in textual order; each creates the shared singleton and delegate dictionary if they are
 * missing, registers its map method under a fixed name and calls it once so that map is built
 * eagerly. GetProviderMetadata then looks maps up by that name, and each map method builds its
 * entry on first use and returns the cached one afterwards.
 */
using System;
using System.Data.Common;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class CableNoFormatDetailTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructors
		/// <summary>
		/// Builds the column list that every Meta() caller shares; the ordinal given to each column
		/// matches its position in the list. Only ID is in the primary key, and it is flagged as
		/// having a database default, with the default expression recorded as text.
		/// </summary>
		protected CableNoFormatDetailTombstonesMetadata()
		{
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
	
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			this.m_columns.Add(c);

			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.IsNullable = true;
			this.m_columns.Add(c);

		}
		#endregion
		
		/// <summary>
		/// Returns the singleton built during static initialization; it is set before any caller
		/// can reach this, because the first register initializer creates it.
		/// </summary>
		static public CableNoFormatDetailTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		#region IMetadata Members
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

		#region ColumnNames
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{ 
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion

        /// <summary>
        /// Only names added by the register methods resolve; any other name makes the dictionary
        /// indexer throw KeyNotFoundException rather than return null.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if ((mapMethod != null))
				return mapMethod(mapName);
			else
				return null;
        }

		#region MAP esDefault
		
		/// <summary>
		/// Locks on the type so the lazy creation of the dictionary and singleton and the
		/// registration happen together; Dictionary.Add throws if "esDefault" is already
		/// registered. Calling the delegate right away builds and caches the default map before any
		/// lookup.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(CableNoFormatDetailTombstonesMetadata))
			{
				if(CableNoFormatDetailTombstonesMetadata.mapDelegates == null)
				{
					CableNoFormatDetailTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (CableNoFormatDetailTombstonesMetadata.meta == null)
				{
					CableNoFormatDetailTombstonesMetadata.meta = new CableNoFormatDetailTombstonesMetadata();
				}
					
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the map only when m_providerMetadataMaps lacks mapName, and stores and returns it
		/// under the fixed key "esDefault"; the register method passes that same name, so the check
		/// and the store agree. The local meta shadows the static singleton field of the same name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "CableNoFormatDetail_tombstones";
				meta.Destination = "CableNoFormatDetail_tombstones";
				
				meta.spInsert = "proc_CableNoFormatDetail_tombstonesInsert";				
				meta.spUpdate = "proc_CableNoFormatDetail_tombstonesUpdate";		
				meta.spDelete = "proc_CableNoFormatDetail_tombstonesDelete";
				meta.spLoadAll = "proc_CableNoFormatDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatDetail_tombstonesLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP SQLITE
		
		/// <summary>
		/// Same registration steps as the default map, under the name "SQLITE"; it runs second, so
		/// the singleton and dictionary already exist.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(CableNoFormatDetailTombstonesMetadata))
			{
				if(CableNoFormatDetailTombstonesMetadata.mapDelegates == null)
				{
					CableNoFormatDetailTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (CableNoFormatDetailTombstonesMetadata.meta == null)
				{
					CableNoFormatDetailTombstonesMetadata.meta = new CableNoFormatDetailTombstonesMetadata();
				}
					
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Differs from the default map only in giving both Guid columns the type name guid; table
		/// and procedure names are the same.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "CableNoFormatDetail_tombstones";
				meta.Destination = "CableNoFormatDetail_tombstones";
				
				meta.spInsert = "proc_CableNoFormatDetail_tombstonesInsert";				
				meta.spUpdate = "proc_CableNoFormatDetail_tombstonesUpdate";		
				meta.spDelete = "proc_CableNoFormatDetail_tombstonesDelete";
				meta.spLoadAll = "proc_CableNoFormatDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatDetail_tombstonesLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		#endregion
		
		#region MAP VISTADB
		
		/// <summary>
		/// Third registration, under "VISTADB", following the same steps.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(CableNoFormatDetailTombstonesMetadata))
			{
				if(CableNoFormatDetailTombstonesMetadata.mapDelegates == null)
				{
					CableNoFormatDetailTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (CableNoFormatDetailTombstonesMetadata.meta == null)
				{
					CableNoFormatDetailTombstonesMetadata.meta = new CableNoFormatDetailTombstonesMetadata();
				}
					
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// Same table and procedure names as the other maps; only the type names differ in case,
		/// UniqueIdentifier and DateTime.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				meta.Source = "CableNoFormatDetail_tombstones";
				meta.Destination = "CableNoFormatDetail_tombstones";
				
				meta.spInsert = "proc_CableNoFormatDetail_tombstonesInsert";				
				meta.spUpdate = "proc_CableNoFormatDetail_tombstonesUpdate";		
				meta.spDelete = "proc_CableNoFormatDetail_tombstonesDelete";
				meta.spLoadAll = "proc_CableNoFormatDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatDetail_tombstonesLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		#region MAP SQLAZURE
		
		/// <summary>
		/// Last registration, under "SQLAZURE".
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(CableNoFormatDetailTombstonesMetadata))
			{
				if(CableNoFormatDetailTombstonesMetadata.mapDelegates == null)
				{
					CableNoFormatDetailTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (CableNoFormatDetailTombstonesMetadata.meta == null)
				{
					CableNoFormatDetailTombstonesMetadata.meta = new CableNoFormatDetailTombstonesMetadata();
				}
					
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Uses the same type, table and procedure names as the default map, kept as its own entry
		/// so the name "SQLAZURE" resolves.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "CableNoFormatDetail_tombstones";
				meta.Destination = "CableNoFormatDetail_tombstones";
				
				meta.spInsert = "proc_CableNoFormatDetail_tombstonesInsert";				
				meta.spUpdate = "proc_CableNoFormatDetail_tombstonesUpdate";		
				meta.spDelete = "proc_CableNoFormatDetail_tombstonesDelete";
				meta.spLoadAll = "proc_CableNoFormatDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_CableNoFormatDetail_tombstonesLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		#endregion
		
		/// <summary>
		/// Without initializers these start as null; whichever register method runs first fills
		/// them.
		/// </summary>
		static private CableNoFormatDetailTombstonesMetadata meta;
		static protected System.Collections.Generic.Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Each initializer runs its register method during type initialization, in this order, so
		/// all four maps exist before Meta() or GetProviderMetadata is first used.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
	}
}
