/*
 * Describes the Groups table to the data layer: its three columns (Pk, GroupName, Description)
 * with ordinals, types and limits, plus per-provider maps that name the table and its stored
 * procedures. The three static fields at the end run in textual order when the type initializes.
 * The first creates the shared mapDelegates dictionary and the single instance that Meta()
 * returns. Each registration adds its delegate and calls it at once, so the provider map is built
 * and cached in the base m_providerMetadataMaps. GetProviderMetadata later finds a map by name
 * through mapDelegates.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public class GroupsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Sole instance, created by the first registration during static initialization; Meta()
		/// hands out this reference.
		/// </summary>
		private static GroupsMetadata meta;

		/// <summary>
		/// Maps a map name to its builder delegate and is filled with "esDefault", "SQLITE" and
		/// "VISTADB" in that order; Dictionary.Add throws on a repeated key, so each name can be
		/// registered only once.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Builds the column list for the shared instance; ordinals 0, 1 and 2 follow the order in
		/// which the columns are added.
		/// </summary>
		protected GroupsMetadata()
		{
			
			m_columns = new esColumnMetadataCollection();
		    esColumnMetadata c;
			
			// Pk is the only primary-key column and is flagged auto-increment; precision 10 is the
			// digit count of Int32.MaxValue.
			c = new esColumnMetadata(ColumnNames.Pk, 0, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.Pk;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;	
			c.NumericPrecision = 10;
						
			m_columns.Add(c);
			
			// GroupName is capped at 50 characters and, unlike Description, is not flagged
			// nullable.
			c = new esColumnMetadata(ColumnNames.GroupName, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.GroupName;
			c.CharacterMaxLength = 50;		

			m_columns.Add(c);
			
			c = new esColumnMetadata(ColumnNames.Description, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.Description;
			// 2147483647 is Int32.MaxValue, so the length is effectively unbounded for this text
			// column.
			c.CharacterMaxLength = 2147483647;		
			c.IsNullable = true;		

			m_columns.Add(c);
				
		}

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
		
		/// <summary>
		/// An unknown mapName makes the indexer throw KeyNotFoundException before the null check is
		/// reached; the else branch only covers a null delegate stored under a known name.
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
		private static int RegisterDelegateesDefault()
		{
			// The lock serializes the check-and-create of the shared dictionary and instance with
			// the other two registrations.
			lock (typeof(GroupsMetadata))
			{
				if(GroupsMetadata.mapDelegates == null)
				{
					GroupsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (GroupsMetadata.meta == null)
				{
					GroupsMetadata.meta = new GroupsMetadata();
				}
				
				// The delegate is bound to the shared instance, so every map's metadata lands in
				// that one instance's cache.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked right away to build and cache the map; the result is discarded, and the
				// returned 0 only feeds the static field.
				mapMethod("esDefault");
			}
			return 0;
		}	
	
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map on the first call and returns the cached object after that; the key
			// written and read is the literal "esDefault", which is the only name this delegate is
			// registered under.
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				// Provider type names per property are int, nvarchar and text, each paired with
				// the CLR type the column declares.
				meta.AddTypeMap("Pk", new esTypeMap("int", "System.Int32"));			
				meta.AddTypeMap("GroupName", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("Description", new esTypeMap("text", "System.String"));			
				
				
				
								
				// Source is the table read from and Destination the table written to; both are
				// Groups.
				meta.Source = "Groups";	
				meta.Destination = "Groups";
				
				// stored procedures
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
		
		/// <summary>
		/// Database column names; Pk's column is "PK", which differs in case from its property
		/// name.
		/// </summary>
		public class ColumnNames
		{
		
			public const string Pk = "PK";
			public const string GroupName = "GroupName";
			public const string Description = "Description";
		}
		
		public class PropertyNames
		{
		
			public const string Pk = "Pk";
			public const string GroupName = "GroupName";
			public const string Description = "Description";
		}
		
		#region MAP SQLITE
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(GroupsMetadata))
			{
				if(GroupsMetadata.mapDelegates == null)
				{
					GroupsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (GroupsMetadata.meta == null)
				{
					GroupsMetadata.meta = new GroupsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	
	
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				// Same shape as the esDefault map; only the Pk type name differs, integer instead
				// of int.
				meta.AddTypeMap(
				            "Pk", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap(
				            "GroupName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap(
				            "Description", new esTypeMap("text", "System.String"));
				meta.Source = "Groups";
				meta.Destination = "Groups";

				// stored procedures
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
		
		#region MAP VISTADB
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(GroupsMetadata))
			{
				if(GroupsMetadata.mapDelegates == null)
				{
					GroupsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (GroupsMetadata.meta == null)
				{
					GroupsMetadata.meta = new GroupsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
	
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				// Type names here are mixed case (Int, NVarChar, Text); the table and procedure
				// names match the other two maps.
				meta.AddTypeMap(
				            "Pk", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap(
				            "GroupName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap(
				            "Description", new esTypeMap("Text", "System.String"));
				meta.Source = "Groups";
				meta.Destination = "Groups";

				// stored procedures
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

		/// <summary>
		/// Static initializers run in textual order, so the esDefault registration creates the
		/// dictionary and instance and the next two reuse them; the int values exist only to force
		/// these calls.
		/// </summary>
		static private int _esDefault = GroupsMetadata.RegisterDelegateesDefault();
		static private int _SQLITE = GroupsMetadata.RegisterDelegateSQLITE();
		static private int _VISTADB = GroupsMetadata.RegisterDelegateVISTADB();

	}
}
