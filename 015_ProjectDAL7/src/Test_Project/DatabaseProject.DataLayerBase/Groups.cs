/*
 * Defines EntitySpaces metadata for the Groups table: six column definitions and, for each of four
 * provider keys, the native type names, table name and stored procedure names. Static initializers
 * run in textual order. SQLAZURE registers first and creates the shared mapDelegates dictionary
 * and the single GroupsMetadata instance; esDefault, SQLITE and VISTADB then add their builders to
 * them. Each registration invokes its builder once, so every provider map is built and cached
 * during static initialization. GetProviderMetadata looks up the builder by key and returns the
 * cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Only one instance is created, inside the first registration initializer, and Meta() returns
	/// it.
	/// </summary>
	[Serializable]
	public class GroupsMetadata  : esMetadata, IMetadata
	{

		#region SQLAZURE
		
		/// <summary>
		/// First in textual order, this initializer finds mapDelegates and meta null and creates
		/// both. They are declared later without initializers, so they keep these values.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		private static int RegisterDelegateSQLAZURE() {
		    // The lock on the type object serializes registration; a second Add of the same key
		    // would throw ArgumentException.
		    lock (typeof(GroupsMetadata)) {	
        		if (GroupsMetadata.mapDelegates == null) {
			        GroupsMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
		        }		    
			    if (GroupsMetadata.meta == null) {
				    GroupsMetadata.meta = new GroupsMetadata();
			    }
                MapToMeta mapMethod = new MapToMeta(GroupsMetadata.meta.SQLAZURE);
                GroupsMetadata.mapDelegates.Add("SQLAZURE", mapMethod);
                // Invoking the delegate at once builds and caches the SQLAZURE map.
                mapMethod("SQLAZURE");			    
            }
            return 0;
        }

		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			// Builds the map on the first call only. The check uses mapName and the store uses the
			// literal key; these match because the delegate is always invoked with its registered
			// name.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// GroupGUID and RepGUID map to uniqueidentifier, Name and Description to nvarchar,
				// and the dates to datetime, the same as in esDefault.
				meta.AddTypeMap("GroupGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				meta.Source = "Groups";
				meta.Destination = "Groups";
				
				meta.spInsert = "proc_GroupsInsert";				
				meta.spUpdate = "proc_GroupsUpdate";		
				meta.spDelete = "proc_GroupsDelete";
				meta.spLoadAll = "proc_GroupsLoadAll";
				meta.spLoadByPrimaryKey = "proc_GroupsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		#endregion
		
		static private GroupsMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;
	
		/// <summary>
		/// Ordinals 0 to 5 fix the column order. GroupGUID is the only key column and has the
		/// server default (newid()). Every other column is nullable, and Name and Description are
		/// capped at 50 characters.
		/// </summary>
		protected GroupsMetadata()
		{
			base.m_columns = new esColumnMetadataCollection();
            var GroupGUID = new esColumnMetadata("GroupGUID", 0, typeof(System.Guid), esSystemType.Guid);
			GroupGUID.PropertyName = "GroupGUID";
			GroupGUID.IsInPrimaryKey = true;
			GroupGUID.HasDefault = true;
            GroupGUID.Default = @"(newid())";
			m_columns.Add(GroupGUID);
				
			var name = new esColumnMetadata("Name", 1, typeof(System.String), esSystemType.String);
			name.PropertyName = "Name";
			name.CharacterMaxLength = 50;
			name.IsNullable = true;
			m_columns.Add(name);
				
			var description = new esColumnMetadata("Description", 2, typeof(System.String), esSystemType.String);
			description.PropertyName = "Description";
			description.CharacterMaxLength = 50;
			description.IsNullable = true;
			m_columns.Add(description);
				
			var createdOn = new esColumnMetadata("CreatedOn", 3, typeof(System.DateTime), esSystemType.DateTime);
			createdOn.PropertyName = "CreatedOn";
			createdOn.IsNullable = true;
			m_columns.Add(createdOn);
				
			var modifiedOn = new esColumnMetadata("ModifiedOn", 4, typeof(System.DateTime), esSystemType.DateTime);
			modifiedOn.PropertyName = "ModifiedOn";
			modifiedOn.IsNullable = true;
			m_columns.Add(modifiedOn);
				
			var repGUID = new esColumnMetadata("RepGUID", 5, typeof(System.Guid), esSystemType.Guid);
			repGUID.PropertyName = "RepGUID";
			repGUID.IsNullable = true;
			m_columns.Add(repGUID);
			
		}
		#region ColumnNames
		/// <summary>
		/// ColumnNames and PropertyNames hold the same six strings here, because each property has
		/// its column's name.
		/// </summary>
		public class ColumnNames
		{
			
			public const string GroupGUID = "GroupGUID";
			public const string Name = "Name";
			public const string Description = "Description";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion
		
		#region PropertyNames
		public class PropertyNames
		{
			public const string GroupGUID = "GroupGUID";
			public const string Name = "Name";
			public const string Description = "Description";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion
		
		/// <summary>
		/// Returns the instance created by the first registration initializer.
		/// </summary>
		public static GroupsMetadata Meta()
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
		
		#region ProviderMetadataMaps
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// A name not registered in this class makes the dictionary indexer throw
			// KeyNotFoundException; registered delegates are never null.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if(mapMethod != null)
				return mapMethod(mapName);
			else
				return null;				
		}
		#endregion
		
		#region esDefault
		
		/// <summary>
		/// Runs second, after SQLAZURE, so it reuses the existing dictionary and instance and only
		/// adds its own key.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int RegisterDelegateesDefault() {
		    lock (typeof(GroupsMetadata)) {	
        		if (GroupsMetadata.mapDelegates == null) {
			        GroupsMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
		        }		    
			    if (GroupsMetadata.meta == null) {
				    GroupsMetadata.meta = new GroupsMetadata();
			    }
                MapToMeta mapMethod = new MapToMeta(GroupsMetadata.meta.esDefault);
                GroupsMetadata.mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");			    
            }
            return 0;
        }

		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Same caching as the SQLAZURE builder: built once, then returned from
			// m_providerMetadataMaps.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				meta.AddTypeMap("GroupGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				
				meta.Source = "Groups";
				meta.Destination = "Groups";
				
				meta.spInsert = "proc_GroupsInsert";				
				meta.spUpdate = "proc_GroupsUpdate";		
				meta.spDelete = "proc_GroupsDelete";
				meta.spLoadAll = "proc_GroupsLoadAll";
				meta.spLoadByPrimaryKey = "proc_GroupsLoadByPrimaryKey";
	
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region SQLITE
		
		/// <summary>
		/// Runs third and adds the SQLITE builder to the shared dictionary.
		/// </summary>
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int RegisterDelegateSQLITE() {
		    lock (typeof(GroupsMetadata)) {	
        		if (GroupsMetadata.mapDelegates == null) {
			        GroupsMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
		        }		    
			    if (GroupsMetadata.meta == null) {
				    GroupsMetadata.meta = new GroupsMetadata();
			    }
                MapToMeta mapMethod = new MapToMeta(GroupsMetadata.meta.SQLITE);
                GroupsMetadata.mapDelegates.Add("SQLITE", mapMethod);
                mapMethod("SQLITE");			    
            }
            return 0;
        }

		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// The SQLite map names the GUID columns guid instead of uniqueidentifier; the
				// other types match esDefault.
				meta.AddTypeMap("GroupGUID", new esTypeMap("guid", "System.Guid"));			
				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				
				
				meta.Source = "Groups";
				meta.Destination = "Groups";
				
				meta.spInsert = "proc_GroupsInsert";				
				meta.spUpdate = "proc_GroupsUpdate";		
				meta.spDelete = "proc_GroupsDelete";
				meta.spLoadAll = "proc_GroupsLoadAll";
				meta.spLoadByPrimaryKey = "proc_GroupsLoadByPrimaryKey";
	
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		#endregion
		
		#region VISTADB
		
		/// <summary>
		/// Runs last, completing the four provider keys.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int RegisterDelegateVISTADB() {
		    lock (typeof(GroupsMetadata)) {	
        		if (GroupsMetadata.mapDelegates == null) {
			        GroupsMetadata.mapDelegates = new System.Collections.Generic.Dictionary<string, MapToMeta>();
		        }		    
			    if (GroupsMetadata.meta == null) {
				    GroupsMetadata.meta = new GroupsMetadata();
			    }
                MapToMeta mapMethod = new MapToMeta(GroupsMetadata.meta.VISTADB);
                GroupsMetadata.mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");			    
            }
            return 0;
        }

		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				// The VistaDB map uses the same types as esDefault, written with capitals.
				meta.AddTypeMap("GroupGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("Name", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				
				meta.Source = "Groups";
				meta.Destination = "Groups";
				
				meta.spInsert = "proc_GroupsInsert";				
				meta.spUpdate = "proc_GroupsUpdate";		
				meta.spDelete = "proc_GroupsDelete";
				meta.spLoadAll = "proc_GroupsLoadAll";
				meta.spLoadByPrimaryKey = "proc_GroupsLoadByPrimaryKey";
	
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion 
		
	}
}
