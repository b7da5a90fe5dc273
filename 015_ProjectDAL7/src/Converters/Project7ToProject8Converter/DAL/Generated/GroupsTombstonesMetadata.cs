/*
 * Describes a Groups_tombstones table to EntitySpaces: a Guid key, the Guid of a deleted record
 * and the time of deletion, under four provider map names. During type initialization, four static
 * field initializers each run a registration routine. Under a lock on the type, that routine
 * creates the shared delegate dictionary and the single metadata instance if they are missing,
 * registers one provider builder and calls it once so its metadata is cached. GetProviderMetadata
 * later finds the builder by name and returns that cached entry, and Meta() hands out the
 * singleton.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class GroupsTombstonesMetadata : esMetadata, IMetadata
	{
		#region Static Constructor
		/// <summary>
		/// The single instance behind Meta(). Whichever registration runs first creates it, so it
		/// exists before any delegate is bound to it.
		/// </summary>
		private static GroupsTombstonesMetadata meta;

		/// <summary>
		/// Maps a provider name to a builder bound to the singleton. It is filled once per name
		/// during type initialization.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// These initializers run in textual order, so SQLAZURE registers first. The returned 0 is
		/// only stored here; the point of each call is the registration it performs.
		/// </summary>
		static int _SQLAZURE = RegisterDelegateSQLAZURE();
		static int _esDefault = RegisterDelegateesDefault();
		static int _SQLITE = RegisterDelegateSQLITE();
		static int _VISTADB = RegisterDelegateVISTADB();
		#endregion

		/// <summary>
		/// Builds the column list once. The ordinals 0, 1 and 2 give the column positions.
		/// </summary>
		protected GroupsTombstonesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Id is the only primary-key column. Its default is left to the database expression,
			// so an insert can omit it.
			c = new esColumnMetadata(GroupsTombstonesMetadata.ColumnNames.Id, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = GroupsTombstonesMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			// DeletedPK and DeletedDate are nullable, so a tombstone row may lack either value.
			c = new esColumnMetadata(GroupsTombstonesMetadata.ColumnNames.DeletedPK, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = GroupsTombstonesMetadata.PropertyNames.DeletedPK;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(GroupsTombstonesMetadata.ColumnNames.DeletedDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = GroupsTombstonesMetadata.PropertyNames.DeletedDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		#region Public Properties and Methods

		/// <summary>
		/// Static initialization finishes before any static member is used, so this returns the
		/// fully registered instance rather than null.
		/// </summary>
		static public GroupsTombstonesMetadata Meta()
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
		/// The dictionary indexer throws KeyNotFoundException for a name other than the four
		/// registered ones, before the null check is reached. For a known name such as "SQLITE",
		/// the call runs SQLITE("SQLITE"), which returns the entry cached during registration.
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

		#region ColumnNames
		/// <summary>
		/// These are database column names. Id maps to "ID", while PropertyNames keeps "Id", so the
		/// two sets differ only in that case.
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

		#region SQLAZURE
		/// <summary>
		/// The first registration creates both the dictionary and the singleton. Dictionary.Add
		/// throws if "SQLAZURE" is already present, which static initialization running once
		/// prevents.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(GroupsTombstonesMetadata))
			{
				if (GroupsTombstonesMetadata.mapDelegates == null)
				{
					GroupsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (GroupsTombstonesMetadata.meta == null)
				{
					GroupsTombstonesMetadata.meta = new GroupsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Calling the builder once here stores the SQLAZURE metadata, so later lookups
				// only read the cache.
				mapMethod("SQLAZURE");
			}
			return 0;
		}

		/// <summary>
		/// The presence check uses the passed name, but storage and lookup use the fixed "SQLAZURE"
		/// key. These agree because the only caller passes "SQLAZURE". The local `meta` hides the
		/// static singleton field.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// Builds the SQLAZURE map, which has the same type names and procedure names as
				// esDefault.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

				// Reads and writes both target the same Groups_tombstones table.
				meta.Source = "Groups_tombstones";
				meta.Destination = "Groups_tombstones";

				meta.spInsert = "proc_Groups_tombstonesInsert";
				meta.spUpdate = "proc_Groups_tombstonesUpdate";
				meta.spDelete = "proc_Groups_tombstonesDelete";
				meta.spLoadAll = "proc_Groups_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Groups_tombstonesLoadByPrimaryKey";

				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion

		#region esDefault
		/// <summary>
		/// Runs second. The dictionary and singleton already exist, so it only adds the "esDefault"
		/// entry and fills its cache.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(GroupsTombstonesMetadata))
			{
				if (GroupsTombstonesMetadata.mapDelegates == null)
				{
					GroupsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (GroupsTombstonesMetadata.meta == null)
				{
					GroupsTombstonesMetadata.meta = new GroupsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Follows the same cache pattern as SQLAZURE, keyed by "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

				meta.Source = "Groups_tombstones";
				meta.Destination = "Groups_tombstones";

				meta.spInsert = "proc_Groups_tombstonesInsert";
				meta.spUpdate = "proc_Groups_tombstonesUpdate";
				meta.spDelete = "proc_Groups_tombstonesDelete";
				meta.spLoadAll = "proc_Groups_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Groups_tombstonesLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		#region SQLITE
		/// <summary>
		/// Runs third and registers "SQLITE" the same way.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(GroupsTombstonesMetadata))
			{
				if (GroupsTombstonesMetadata.mapDelegates == null)
				{
					GroupsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (GroupsTombstonesMetadata.meta == null)
				{
					GroupsTombstonesMetadata.meta = new GroupsTombstonesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}

		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// SQLite maps the Guid columns to "guid", where the SQL Server maps use
				// "uniqueidentifier".
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));

				meta.Source = "Groups_tombstones";
				meta.Destination = "Groups_tombstones";

				meta.spInsert = "proc_Groups_tombstonesInsert";
				meta.spUpdate = "proc_Groups_tombstonesUpdate";
				meta.spDelete = "proc_Groups_tombstonesDelete";
				meta.spLoadAll = "proc_Groups_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Groups_tombstonesLoadByPrimaryKey";

				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		#endregion

		#region VISTADB
		/// <summary>
		/// Runs last of the four initializers and registers "VISTADB".
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(GroupsTombstonesMetadata))
			{
				if (GroupsTombstonesMetadata.mapDelegates == null)
				{
					GroupsTombstonesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (GroupsTombstonesMetadata.meta == null)
				{
					GroupsTombstonesMetadata.meta = new GroupsTombstonesMetadata();
				}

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

				// The VistaDB map uses capitalized type names, "UniqueIdentifier" and "DateTime".
				// The table and procedure names match the other three providers.
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));

				meta.Source = "Groups_tombstones";
				meta.Destination = "Groups_tombstones";

				meta.spInsert = "proc_Groups_tombstonesInsert";
				meta.spUpdate = "proc_Groups_tombstonesUpdate";
				meta.spDelete = "proc_Groups_tombstonesDelete";
				meta.spLoadAll = "proc_Groups_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_Groups_tombstonesLoadByPrimaryKey";

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion
	}
}
