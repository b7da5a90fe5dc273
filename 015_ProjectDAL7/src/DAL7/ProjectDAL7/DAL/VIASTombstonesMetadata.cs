/*
 * Describes one three-column table to the EntitySpaces runtime: its columns, their CLR types, key
 * and defaults, and, for each provider map, the table name, type names and stored procedures.
 * Static field initialization creates one shared instance and registers two map builders,
 * "esDefault" and "VISTADB", in a dictionary keyed by map name. Each builder is run once when it
 * is registered, so its provider metadata is cached before first use. GetProviderMetadata later
 * finds a builder by map name and returns that cached metadata.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class VIASTombstonesMetadata : esMetadata, IMetadata
	{

	#region CLSCompliant Class
	
	#region ColumnNames
		/// <summary>
		/// Physical column names used in SQL. They differ from PropertyNames only for Id, whose
		/// column is "ID".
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
	#endregion
		
		/// <summary>
		/// Protected, so the instance comes from the static registration methods, which keep it in
		/// the shared meta field. Columns are added with ordinals 0 to 2.
		/// </summary>
		protected VIASTombstonesMetadata()
		{		
			m_columns = new esColumnMetadataCollection();

			// Column
			esColumnMetadata c;
            c = new esColumnMetadata(VIASTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = VIASTombstonesMetadata.PropertyNames.Id;
			// Id alone forms the primary key. HasDefault together with the newid() expression
			// records that the database can supply the value on insert.
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			// Column
			c = new esColumnMetadata(VIASTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = VIASTombstonesMetadata.PropertyNames.DeletedPK;
			// Nullable here to match the Guid? and DateTime? properties on the entity.
			c.IsNullable = true;
			m_columns.Add(c);

			// Column
			c = new esColumnMetadata(VIASTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = VIASTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
	}

		static public VIASTombstonesMetadata Meta()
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
		/// Runs the builder registered under mapName. Each builder caches its result, so repeated
		/// calls return the same metadata object.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		private  EntitySpaces.Interfaces.esProviderSpecificMetadata esDefault(string mapName)
		{

			// The map is built only on the first call, which the registration method makes; later
			// calls return the cached entry.
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
			meta.Source = "VIAS_tombstones";
			meta.Destination = "VIAS_tombstones";
			meta.spInsert = "proc_VIAS_tombstonesInsert";
			meta.spUpdate = "proc_VIAS_tombstonesUpdate";
			meta.spDelete = "proc_VIAS_tombstonesDelete";
			meta.spLoadAll = "proc_VIAS_tombstonesLoadAll";
			meta.spLoadByPrimaryKey = "proc_VIAS_tombstonesLoadByPrimaryKey";
				m_providerMetadataMaps["esDefault"] = meta; 
			}

			return m_providerMetadataMaps["esDefault"];
		}
 
		private  EntitySpaces.Interfaces.esProviderSpecificMetadata VISTADB(string mapName)
		{

			// Same layout as esDefault, with VISTADB casing for the type names. Both maps name the
			// same table and the same stored procedures.
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
			meta.Source = "VIAS_tombstones";
			meta.Destination = "VIAS_tombstones";
			meta.spInsert = "proc_VIAS_tombstonesInsert";
			meta.spUpdate = "proc_VIAS_tombstonesUpdate";
			meta.spDelete = "proc_VIAS_tombstonesDelete";
			meta.spLoadAll = "proc_VIAS_tombstonesLoadAll";
			meta.spLoadByPrimaryKey = "proc_VIAS_tombstonesLoadByPrimaryKey";
				m_providerMetadataMaps["VISTADB"] = meta; 
			}

			return m_providerMetadataMaps["VISTADB"];
		}

		static private int RegisterDelegateesDefault()
		{
			// The lock and the null checks let whichever registration runs first create the
			// dictionary and the shared instance, so both builders are bound to one object.
			lock (typeof(VIASTombstonesMetadata))
			{
				if(VIASTombstonesMetadata.mapDelegates == null)
				{
					VIASTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
			
				if (VIASTombstonesMetadata.meta == null)
				{
					VIASTombstonesMetadata.meta = new VIASTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the builder here builds and caches the map during type initialization.
				mapMethod("esDefault");
			}
			return 0;
		}	
			
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(VIASTombstonesMetadata))
			{	
				if(VIASTombstonesMetadata.mapDelegates == null)
				{
					VIASTombstonesMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
				}
			
				if (VIASTombstonesMetadata.meta == null)
				{
					VIASTombstonesMetadata.meta = new VIASTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	

		static VIASTombstonesMetadata meta;
		static protected System.Collections.Generic.Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static initializers run in textual order, after meta and mapDelegates are declared.
		/// These int fields exist only to trigger the registrations; their value 0 is never read.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
