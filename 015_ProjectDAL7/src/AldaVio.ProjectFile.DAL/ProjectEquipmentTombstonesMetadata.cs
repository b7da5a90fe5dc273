/*
 * Describes the ProjectEquipment_tombstones table to EntitySpaces: an ID key with a server default
 * and the nullable DeletedPK and DeletedDate columns. It also holds, per provider name, the type
 * maps, table names and stored procedure names. The static field initializers create one shared
 * instance and register a map builder for each provider name in mapDelegates. Each builder runs
 * once at registration to cache its map. The entity, collection and query bases reach this
 * instance through Meta(), and GetProviderMetadata later calls the registered builder, which
 * returns the cached map.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public partial class ProjectEquipmentTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
		
		/// <summary>
		/// Protected, so outside code obtains the instance through Meta() instead of constructing
		/// one. The order of the Add calls matches the ordinals 0, 1 and 2 passed to each column.
		/// </summary>
		protected ProjectEquipmentTombstonesMetadata()
		{
			// Init ColumnMetadataCollection
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			
			// ID is the primary key. HasDefault with the server expression newid() records that
			// the database supplies a Guid when an insert gives none.
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// Both payload columns allow NULL, matching the Guid? and DateTime? properties on the
			// entity.
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.IsNullable = true;
			c.PropertyName = "DeletedPK";
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.IsNullable = true;
			c.PropertyName = "DeletedDate";
			m_columns.Add(c);
		}
		#endregion
		
		/// <summary>
		/// Returns the instance built during static registration. The Meta overrides of the entity,
		/// collection and query bases all call this.
		/// </summary>
		static public ProjectEquipmentTombstonesMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID { get { return m_dataID; } }
		public bool MultiProviderMode{ get { return true; } }

		public esColumnMetadataCollection Columns
		{
			get	{ return m_columns; }
		}
		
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
		
		#region Public Properties
		
		/// <summary>
		/// Looks up the builder registered under mapName ("esDefault" or "VISTADB") and calls it.
		/// Because registration already ran each builder once, this returns the cached map.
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
		
		#region Private Methods

		/// <summary>
		/// Runs once, from the _esDefault field initializer. The lock and null checks let whichever
		/// registration runs first create the shared dictionary and instance, and let the other
		/// reuse them.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(ProjectEquipmentTombstonesMetadata))
			{
				if (ProjectEquipmentTombstonesMetadata.mapDelegates == null)
				{
					ProjectEquipmentTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}

				if (ProjectEquipmentTombstonesMetadata.meta == null)
				{
					ProjectEquipmentTombstonesMetadata.meta = new ProjectEquipmentTombstonesMetadata();
				}
				
				// The delegate is bound to the shared instance, so the cache it fills belongs to
				// that instance. Calling it at once builds the map before any entity asks for it.
				// Dictionary.Add throws on a repeated name, so each name can be registered only
				// once.
				MapToMeta mapMethod = new MapToMeta(ProjectEquipmentTombstonesMetadata.meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			
			return 0;
		}
		
		/// <summary>
		/// Builds the map with lower-case database type names on the first call, caches it in
		/// m_providerMetadataMaps, and returns the cached map afterwards. It tests mapName but
		/// stores under the fixed "esDefault" key; the two agree because this builder is registered
		/// only under that name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
			meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));					
			 
			meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));					
			 
			meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));					
			 
				
				
				
				
				// Source and Destination name the table read from and written to. The sp names are
				// the stored procedures used for the non-dynamic access path; for example, the
				// entity's stored-procedure key load passes es.spLoadByPrimaryKey.
				meta.Source = "ProjectEquipment_tombstones";
				meta.Destination = "ProjectEquipment_tombstones";
				
				meta.spInsert = "proc_ProjectEquipment_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectEquipment_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectEquipment_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectEquipment_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectEquipment_tombstonesLoadByPrimaryKey";
					
					
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"] ;
		}
		
		/// <summary>
		/// Same registration as RegisterDelegateesDefault, under the VISTADB name. It runs second
		/// because static field initializers execute in declaration order.
		/// </summary>
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectEquipmentTombstonesMetadata))
			{
				if (ProjectEquipmentTombstonesMetadata.mapDelegates == null)
				{
					ProjectEquipmentTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}

				if (ProjectEquipmentTombstonesMetadata.meta == null)
				{
					ProjectEquipmentTombstonesMetadata.meta = new ProjectEquipmentTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(ProjectEquipmentTombstonesMetadata.meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			
			return 0;
		}
		
		/// <summary>
		/// Identical to esDefault except for the capitalised type names and the "VISTADB" cache
		/// key.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
			meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));					
			 
			meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));					
			 
			meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));					
			 
				
				
				
				
				meta.Source = "ProjectEquipment_tombstones";
				meta.Destination = "ProjectEquipment_tombstones";
				
				meta.spInsert = "proc_ProjectEquipment_tombstonesInsert";				
				meta.spUpdate = "proc_ProjectEquipment_tombstonesUpdate";		
				meta.spDelete = "proc_ProjectEquipment_tombstonesDelete";
				meta.spLoadAll = "proc_ProjectEquipment_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectEquipment_tombstonesLoadByPrimaryKey";
					
					
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}
			
			return this.m_providerMetadataMaps["VISTADB"] ;
		}
		
		/// <summary>
		/// Assigning these return values is what makes both registrations run during static
		/// initialization, in this order.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	
		#endregion
		
		/// <summary>
		/// meta and mapDelegates must stay without initializers. They are declared after the
		/// registration fields, so an initializer here would run later and overwrite what
		/// registration stored.
		/// </summary>
		static private ProjectEquipmentTombstonesMetadata meta;
		protected static System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;
	}
}
