/*
 * Describes the Rules_tombstones table to the EntitySpaces framework: its three columns, their
 * .NET and database types, and the stored procedures for insert, update, delete and loading.
 * Static field initializers run the two registration methods in declaration order. These create
 * the single shared metadata instance and a dictionary of map delegates keyed by provider name,
 * then build each provider map at once. Callers get the instance through Meta() and ask
 * GetProviderMetadata for a named provider's map, which is built once and then cached in
 * m_providerMetadataMaps.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'Rules_tombstones' table
	/// </summary>

	[Serializable()]
	public class RulesTombstonesMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor

		/// <summary>
		/// Column ordinals 0 to 2 follow the order of addition here; ID is the only primary key
		/// column and is marked with a database default of newid(), while the other two allow
		/// nulls.
		/// </summary>
		protected RulesTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = RulesTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = RulesTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = RulesTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		#endregion
		
		static public RulesTombstonesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Constant true; the class keeps a separate provider map per provider name.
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
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// These differ from ColumnNames only for the key, where column "ID" becomes property "Id";
		/// the type maps below are keyed by these property names.
		/// </summary>
		public class PropertyNames
		{ 
			public const string Id = "Id";
			public const string DeletedPK = "DeletedPK";
			public const string DeletedDate = "DeletedDate";
		}
		#endregion	
		
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// Only "esDefault" and "VISTADB" are registered, and the dictionary indexer throws
			// KeyNotFoundException for any other name, so the null branch is taken only for a
			// stored null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		static private int RegisterDelegateesDefault()
		{
			// Locking on the type serialises the registrations; whichever runs first creates the
			// shared dictionary and instance, and the other reuses them.
			lock (typeof(RulesTombstonesMetadata))
			{
                if (RulesTombstonesMetadata.mapDelegates == null)
				{
                    RulesTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RulesTombstonesMetadata.meta == null)
				{
                    RulesTombstonesMetadata.meta = new RulesTombstonesMetadata();
				}

                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate at once builds and caches the map during static
				// initialization rather than on first request.
				mapMethod("esDefault");
			}
			return 0;
		}

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Built only on the first call for this name; later calls return the cached entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.Source = "Rules_tombstones";
				meta.Destination = "Rules_tombstones";
				
				meta.spInsert = "proc_Rules_tombstonesInsert";				
				meta.spUpdate = "proc_Rules_tombstonesUpdate";		
				meta.spDelete = "proc_Rules_tombstonesDelete";
				meta.spLoadAll = "proc_Rules_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Rules_tombstonesLoadByPrimaryKey";
				
			
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion	
		
		#region MAP VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(RulesTombstonesMetadata))
			{
				if (RulesTombstonesMetadata.mapDelegates == null)
				{
					RulesTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (RulesTombstonesMetadata.meta == null)
				{
					RulesTombstonesMetadata.meta = new RulesTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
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
				// Same layout as the default map, but with VistaDB type names in their own casing.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));			
				meta.Source = "Rules_tombstones";
				meta.Destination = "Rules_tombstones";
				
				meta.spInsert = "proc_Rules_tombstonesInsert";				
				meta.spUpdate = "proc_Rules_tombstonesUpdate";		
				meta.spDelete = "proc_Rules_tombstonesDelete";
				meta.spLoadAll = "proc_Rules_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Rules_tombstonesLoadByPrimaryKey";
				
			
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion
		
		static private RulesTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// These run in textual order after meta and mapDelegates start as null, so each provider
		/// is registered exactly once during static initialization; the returned 0 carries no
		/// meaning.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
