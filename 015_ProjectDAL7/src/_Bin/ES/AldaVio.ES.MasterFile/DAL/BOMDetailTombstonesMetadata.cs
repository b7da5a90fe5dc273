/*
 * Describes a three-column table of deleted-record markers to the EntitySpaces framework for
 * several database providers: a Guid key, the Guid of the removed row and a deletion timestamp.
 * When the type is initialized, the four static field initializers at the bottom run in order.
 * Each one creates the shared delegate dictionary and the single metadata instance if they do not
 * yet exist. It then registers one provider's builder under that provider's name and calls it at
 * once, so the provider's type map is built before first use. Callers reach the singleton through
 * Meta() and fetch a provider's map with GetProviderMetadata, using the same name.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'BOMDetail_tombstones' table
	/// </summary>
	
	[Serializable]
	public class BOMDetailTombstonesMetadata : esMetadata, IMetadata
	{
	
		/// <summary>
		/// The one shared instance; it is created by whichever registration method runs first, so
		/// Meta() returns it once the type is initialized.
		/// </summary>
		private static BOMDetailTombstonesMetadata meta;
		
		/// <summary>
		/// Maps provider names such as "SQLITE" to the singleton's builder methods; it is filled
		/// only by the static registration methods, one entry each.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
	
		/// <summary>
		/// Protected, so outside code obtains the instance through Meta(); the columns are added in
		/// ordinal order 0, 1, 2, matching the positions passed to each esColumnMetadata.
		/// </summary>
		protected BOMDetailTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;			
			
			// The key column is named ID in the table but Id as a property; its default newid()
			// lets the database supply a new Guid when none is given.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
			

			
			// Both remaining columns are nullable, so a tombstone row may lack the deleted key or
			// the deletion time.
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.IsNullable = true;
			m_columns.Add(c);


			
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
			
	
		static public BOMDetailTombstonesMetadata Meta()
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
			get	{ return base.m_columns; }
		}

	
		#region ColumnNames
		/// <summary>
		/// Database column names as stored; they differ from PropertyNames only in ID versus Id.
		/// </summary>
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

		#region ProviderMetadataCollection

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The indexer throws KeyNotFoundException for a name that was never registered, so
			// only the four registered names reach the null check.
			MapToMeta mapDelegate = mapDelegates[mapName];

			if(null != mapDelegate)
				return mapDelegate(mapName);
			else
				return null;
		}

		#endregion

		/// <summary>
		/// Returns 0 only so it can initialize a static field. The lock serializes the
		/// create-if-null steps on the shared fields, and calling the new delegate once builds the
		/// esDefault map eagerly. Dictionary.Add throws if the same name is registered twice.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(BOMDetailTombstonesMetadata))
			{
				if(BOMDetailTombstonesMetadata.mapDelegates == null)
				{
					BOMDetailTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(BOMDetailTombstonesMetadata.meta == null)
				{
					BOMDetailTombstonesMetadata.meta = new BOMDetailTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		
		
		/// <summary>
		/// Builds the map on the first call and caches it in the inherited m_providerMetadataMaps,
		/// so later calls return the same object; the local named meta hides the static singleton
		/// field inside this block.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				

				// Each type map pairs a SQL Server type name with the .NET type declared for that
				// column in the constructor.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));			
				

				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));			
				

				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				
			
				// Reads and writes target the same table, and the five CRUD operations go through
				// the named stored procedures.
				meta.Source = "BOMDetail_tombstones";
				meta.Destination = "BOMDetail_tombstones";
				
				meta.spInsert = "proc_BOMDetail_tombstonesInsert";				
				meta.spUpdate = "proc_BOMDetail_tombstonesUpdate";		
				meta.spDelete = "proc_BOMDetail_tombstonesDelete";
				meta.spLoadAll = "proc_BOMDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMDetail_tombstonesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Same steps as RegisterDelegateesDefault, for the SQLITE name.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(BOMDetailTombstonesMetadata))
			{
				if(BOMDetailTombstonesMetadata.mapDelegates == null)
				{
					BOMDetailTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(BOMDetailTombstonesMetadata.meta == null)
				{
					BOMDetailTombstonesMetadata.meta = new BOMDetailTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	

		/// <summary>
		/// Differs from esDefault only in the type names, where SQLite uses guid for both Guid
		/// columns; the rest of the map is identical.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				
				
				meta.Source = "BOMDetail_tombstones";
				meta.Destination = "BOMDetail_tombstones";
				
				meta.spInsert = "proc_BOMDetail_tombstonesInsert";				
				meta.spUpdate = "proc_BOMDetail_tombstonesUpdate";		
				meta.spDelete = "proc_BOMDetail_tombstonesDelete";
				meta.spLoadAll = "proc_BOMDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMDetail_tombstonesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(BOMDetailTombstonesMetadata))
			{
				if(BOMDetailTombstonesMetadata.mapDelegates == null)
				{
					BOMDetailTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(BOMDetailTombstonesMetadata.meta == null)
				{
					BOMDetailTombstonesMetadata.meta = new BOMDetailTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	

		/// <summary>
		/// Same table and procedures as esDefault, with the type names written UniqueIdentifier and
		/// DateTime.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
				
				
				
				meta.Source = "BOMDetail_tombstones";
				meta.Destination = "BOMDetail_tombstones";
				
				meta.spInsert = "proc_BOMDetail_tombstonesInsert";				
				meta.spUpdate = "proc_BOMDetail_tombstonesUpdate";		
				meta.spDelete = "proc_BOMDetail_tombstonesDelete";
				meta.spLoadAll = "proc_BOMDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMDetail_tombstonesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(BOMDetailTombstonesMetadata))
			{
				if(BOMDetailTombstonesMetadata.mapDelegates == null)
				{
					BOMDetailTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(BOMDetailTombstonesMetadata.meta == null)
				{
					BOMDetailTombstonesMetadata.meta = new BOMDetailTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	

		/// <summary>
		/// Same type names, table and procedures as esDefault, cached under its own SQLAZURE key.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
				
				
				
				meta.Source = "BOMDetail_tombstones";
				meta.Destination = "BOMDetail_tombstones";
				
				meta.spInsert = "proc_BOMDetail_tombstonesInsert";				
				meta.spUpdate = "proc_BOMDetail_tombstonesUpdate";		
				meta.spDelete = "proc_BOMDetail_tombstonesDelete";
				meta.spLoadAll = "proc_BOMDetail_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_BOMDetail_tombstonesLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		/// <summary>
		/// These initializers run in textual order after meta and mapDelegates start out null, so
		/// esDefault is registered first and creates the singleton and the dictionary; the stored 0
		/// values are not read anywhere in this class.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		
	}
}
