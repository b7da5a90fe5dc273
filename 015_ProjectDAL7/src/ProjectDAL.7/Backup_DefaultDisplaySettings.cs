/*
 * Describes one settings table to the EntitySpaces runtime and carries collections of its rows
 * through serialization. DefaultDisplaySettingsCollectionProxyStub flattens a live collection into
 * a serializable list of per-row stubs. It keeps added and modified rows, unchanged rows on
 * request, and the collection's deleted rows, and GetCollection rebuilds a collection from that
 * list on demand. DefaultDisplaySettingsMetadata builds the ten column descriptions once. Its
 * static field initializers register four provider maps (esDefault, SQLITE, VISTADB and SQLAZURE),
 * each built at registration, and GetProviderMetadata looks one up by name and returns the cached
 * result.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{

	/// <summary>
	/// Serializable snapshot of a collection: rows travel as stubs in the Collection list, and the
	/// live collection is rebuilt from them when first asked for.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "DefaultDisplaySettingsCollectionProxyStub")]
	public class DefaultDisplaySettingsCollectionProxyStub 
	{
		/// <summary>
		/// Cache for GetCollection. It is excluded from binary and XML serialization, so a
		/// deserialized stub starts with null here and rebuilds from Collection on first use.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private DefaultDisplaySettingsCollection _coll;

		/// <summary>
		/// The serialized payload. The three-argument constructor fills it with live rows first, in
		/// enumeration order, and deleted rows after them.
		/// </summary>
		public List<DefaultDisplaySettingsProxyStub> Collection = new List<DefaultDisplaySettingsProxyStub>();

		/// <summary>
		/// Leaves Collection empty and _coll null, so GetCollection on such an instance yields an
		/// empty collection.
		/// </summary>
		protected DefaultDisplaySettingsCollectionProxyStub()
		{
		}

		/// <summary>
		/// Passes false for both filters, so every live and deleted row is kept with all its
		/// columns.
		/// </summary>
		public DefaultDisplaySettingsCollectionProxyStub(esEntityCollection<DefaultDisplaySettings> coll) :
			this(coll, false, false)
		{
		}

		/// <summary>
		/// Chooses the row filter but always passes false for dirtyColumnsOnly, so each stub
		/// carries all columns.
		/// </summary>
		public DefaultDisplaySettingsCollectionProxyStub(esEntityCollection<DefaultDisplaySettings> coll, bool dirtyRowsOnly) :
			this(coll, dirtyRowsOnly, false)
		{
		}

		/// <summary>
		/// Delegates to GetCollection, so repeated conversions of one stub return the same cached
		/// collection instance.
		/// </summary>
		public static implicit operator DefaultDisplaySettingsCollection(DefaultDisplaySettingsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
        {
            return typeof(DefaultDisplaySettings);
        }

		/// <summary>
		/// Added and Modified rows are always kept, and Unchanged rows only when dirtyRowsOnly is
		/// false. Any other row state falls through the switch. Example: A added, B unchanged, C
		/// modified, with D in DeletedEntities: dirtyRowsOnly true gives stubs A, C, D, and false
		/// gives A, B, C, D. dirtyColumnsOnly is handed unchanged to every row stub.
		/// </summary>
		public DefaultDisplaySettingsCollectionProxyStub(esEntityCollection<DefaultDisplaySettings> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            foreach (DefaultDisplaySettings entity in coll)
            {
                switch (entity.RowState)
                {
                    case esDataRowState.Added:
                        this.Collection.Add(new DefaultDisplaySettingsProxyStub(entity, dirtyColumnsOnly));
                        break;
                    case esDataRowState.Modified:
						this.Collection.Add(new DefaultDisplaySettingsProxyStub(entity, dirtyColumnsOnly));
						break;
                    case esDataRowState.Unchanged:
                        if (!dirtyRowsOnly)
                        {
							this.Collection.Add(new DefaultDisplaySettingsProxyStub(entity, dirtyColumnsOnly));
                        }
                        break;
                }
            }

            // Deleted rows are appended after the live ones whatever dirtyRowsOnly is; a null
            // deleted list adds nothing.
            if (coll.es.DeletedEntities != null)
            {
                foreach (DefaultDisplaySettings entity in coll.es.DeletedEntities)
                {
					this.Collection.Add(new DefaultDisplaySettingsProxyStub(entity, dirtyColumnsOnly));
                }
            }
        }

		/// <summary>
		/// Builds the collection only on the first call, attaching each stub's Entity in list
		/// order, and returns the cached instance afterwards. Stubs added to Collection after that
		/// first call do not appear in the returned collection.
		/// </summary>
		public DefaultDisplaySettingsCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new DefaultDisplaySettingsCollection();

				foreach (DefaultDisplaySettingsProxyStub entity in Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}

			return _coll;
		}
	}

	#region Meta Data
	#region DefaultDisplaySettingsMetadata

	/// <summary>
	/// Column and provider metadata for the DefaultDisplaySettings table. The static registration
	/// methods create the single instance kept in meta and returned by Meta().
	/// </summary>
	[Serializable]
	public class DefaultDisplaySettingsMetadata : esMetadata, IMetadata
	{
		#region Constructor, Private Properties

		/// <summary>
		/// Shared instance, created by whichever registration runs first; static initializers run
		/// in textual order, so that is RegisterDelegateesDefault.
		/// </summary>
		private static DefaultDisplaySettingsMetadata meta;
		/// <summary>
		/// Map name to builder delegate, filled by the four Register methods during static
		/// initialization.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Builds the column list with ordinals 0 through 9 in table order. Apart from the Guid
		/// key, SSMA_TimeStamp is the only column not marked nullable.
		/// </summary>
		protected DefaultDisplaySettingsMetadata()
		{
			m_columns = new esColumnMetadataCollection();

			esColumnMetadata defaultDisplaySettingsGUID;
			defaultDisplaySettingsGUID = new esColumnMetadata("DefaultDisplaySettingsGUID", 0, typeof(System.Guid), esSystemType.Guid);
			defaultDisplaySettingsGUID.PropertyName = "DefaultDisplaySettingsGUID";
			defaultDisplaySettingsGUID.IsInPrimaryKey = true;
			defaultDisplaySettingsGUID.HasDefault = true;
			// Default keeps the database-side default expression as text, and HasDefault flags
			// that one exists.
			defaultDisplaySettingsGUID.Default = @"(newid())";
			m_columns.Add(defaultDisplaySettingsGUID);
				
			esColumnMetadata descriptorIndexes;
			descriptorIndexes = new esColumnMetadata("DescriptorIndexes", 1, typeof(string), esSystemType.String);
			descriptorIndexes.PropertyName = "DescriptorIndexes";
			descriptorIndexes.CharacterMaxLength = 255;
			descriptorIndexes.IsNullable = true;
			m_columns.Add(descriptorIndexes);
				
			esColumnMetadata descriptorVSpacing;
			descriptorVSpacing = new esColumnMetadata("DescriptorVSpacing", 2, typeof(string), esSystemType.String);
			descriptorVSpacing.PropertyName = "DescriptorVSpacing";
			descriptorVSpacing.CharacterMaxLength = 50;
			descriptorVSpacing.IsNullable = true;
			m_columns.Add(descriptorVSpacing);
				
			esColumnMetadata descriptorHOffset;
			descriptorHOffset = new esColumnMetadata("DescriptorHOffset", 3, typeof(string), esSystemType.String);
			descriptorHOffset.PropertyName = "DescriptorHOffset";
			descriptorHOffset.CharacterMaxLength = 50;
			descriptorHOffset.IsNullable = true;
			m_columns.Add(descriptorHOffset);
				
			esColumnMetadata useProjectDisplaySettings;
			useProjectDisplaySettings = new esColumnMetadata("UseProjectDisplaySettings", 4, typeof(bool), esSystemType.Boolean);
			useProjectDisplaySettings.PropertyName = "UseProjectDisplaySettings";
			useProjectDisplaySettings.HasDefault = true;
			useProjectDisplaySettings.Default = @"((0))";
			useProjectDisplaySettings.IsNullable = true;
			m_columns.Add(useProjectDisplaySettings);
				
			esColumnMetadata projectDisplaySettings;
			projectDisplaySettings = new esColumnMetadata("ProjectDisplaySettings", 5, typeof(string), esSystemType.String);
			projectDisplaySettings.PropertyName = "ProjectDisplaySettings";
			projectDisplaySettings.CharacterMaxLength = 255;
			projectDisplaySettings.IsNullable = true;
			m_columns.Add(projectDisplaySettings);
				
			esColumnMetadata sSMATimeStamp;
			// The column name keeps its underscore while PropertyName drops it. Code must use
			// ColumnNames.SSMATimeStamp for the column and PropertyNames.SSMATimeStamp for the
			// property. It is marked computed with a maximum length of 8.
			sSMATimeStamp = new esColumnMetadata("SSMA_TimeStamp", 6, typeof(byte[]), esSystemType.ByteArray);
			sSMATimeStamp.PropertyName = "SSMATimeStamp";
			sSMATimeStamp.CharacterMaxLength = 8;
			sSMATimeStamp.IsComputed = true;
			m_columns.Add(sSMATimeStamp);
				
			esColumnMetadata createdOn;
			createdOn = new esColumnMetadata("CreatedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			createdOn.PropertyName = "CreatedOn";
			createdOn.IsNullable = true;
			m_columns.Add(createdOn);
				
			esColumnMetadata modifiedOn;
			modifiedOn = new esColumnMetadata("ModifiedOn", 8, typeof(System.DateTime), esSystemType.DateTime);
			modifiedOn.PropertyName = "ModifiedOn";
			modifiedOn.IsNullable = true;
			m_columns.Add(modifiedOn);
				
			esColumnMetadata repGUID;
			repGUID = new esColumnMetadata("RepGUID", 9, typeof(System.Guid), esSystemType.Guid);
			repGUID.PropertyName = "RepGUID";
			repGUID.IsNullable = true;
			m_columns.Add(repGUID);
		}
		#endregion
		
		/// <summary>
		/// Returns the instance built during static initialization.
		/// </summary>
		static public DefaultDisplaySettingsMetadata Meta()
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
		/// Database column names; they equal the property names except SSMATimeStamp, whose value
		/// keeps the underscore.
		/// </summary>
		public class ColumnNames
		{ 
			public const string DefaultDisplaySettingsGUID = "DefaultDisplaySettingsGUID";
			public const string DescriptorIndexes = "DescriptorIndexes";
			public const string DescriptorVSpacing = "DescriptorVSpacing";
			public const string DescriptorHOffset = "DescriptorHOffset";
			public const string UseProjectDisplaySettings = "UseProjectDisplaySettings";
			public const string ProjectDisplaySettings = "ProjectDisplaySettings";
			public const string SSMATimeStamp = "SSMA_TimeStamp";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names; same as ColumnNames except SSMATimeStamp, which has no
		/// underscore.
		/// </summary>
		public class PropertyNames
		{ 
			public const string DefaultDisplaySettingsGUID = "DefaultDisplaySettingsGUID";
			public const string DescriptorIndexes = "DescriptorIndexes";
			public const string DescriptorVSpacing = "DescriptorVSpacing";
			public const string DescriptorHOffset = "DescriptorHOffset";
			public const string UseProjectDisplaySettings = "UseProjectDisplaySettings";
			public const string ProjectDisplaySettings = "ProjectDisplaySettings";
			public const string SSMATimeStamp = "SSMATimeStamp";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
		}
		#endregion
		
		/// <summary>
		/// Invokes the builder registered for mapName, which returns that map's cached metadata.
		/// The registered names are esDefault, SQLITE, VISTADB and SQLAZURE; any other name raises
		/// KeyNotFoundException from the dictionary indexer.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapDelegate = mapDelegates[mapName];

			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}


		#region MAP esDefault
		
		/// <summary>
		/// Runs once, from the _esDefault initializer. Under the type lock it creates the
		/// dictionary and the shared instance if no earlier registration has, adds the delegate and
		/// calls it at once so the map is built eagerly. Dictionary.Add throws on a repeated key,
		/// so each name can be registered only once.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(DefaultDisplaySettingsMetadata))
			{
				if(DefaultDisplaySettingsMetadata.mapDelegates == null)
				{
					DefaultDisplaySettingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (DefaultDisplaySettingsMetadata.meta == null)
				{
					DefaultDisplaySettingsMetadata.meta = new DefaultDisplaySettingsMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the map on the first call and caches it in m_providerMetadataMaps. It checks
		/// mapName but stores and reads the fixed key esDefault, which agrees with the name it is
		/// registered under.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// Each entry pairs a property name with a database type name and a .NET type name;
				// keys are property names, so the timestamp entry is SSMATimeStamp.
				meta.AddTypeMap("DefaultDisplaySettingsGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DescriptorIndexes", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DescriptorVSpacing", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DescriptorHOffset", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UseProjectDisplaySettings", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ProjectDisplaySettings", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("timestamp", "System.Byte[]"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				// Source and Destination name the table read and written. The table and the five
				// procedure names are the same in all four maps.
				meta.Source = "DefaultDisplaySettings";
				meta.Destination = "DefaultDisplaySettings";
				
				meta.spInsert = "proc_DefaultDisplaySettingsInsert";				
				meta.spUpdate = "proc_DefaultDisplaySettingsUpdate";		
				meta.spDelete = "proc_DefaultDisplaySettingsDelete";
				meta.spLoadAll = "proc_DefaultDisplaySettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DefaultDisplaySettingsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}


		/// <summary>
		/// Exists to run the registration when the type initializes; the stored value is always 0.
		/// </summary>
		static private int _esDefault = DefaultDisplaySettingsMetadata.RegisterDelegateesDefault();
		#endregion

		#region MAP SQLITE
		
		/// <summary>
		/// Same steps as RegisterDelegateesDefault for the SQLITE name, reusing the instance and
		/// dictionary the earlier initializer created.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(DefaultDisplaySettingsMetadata))
			{
				if(DefaultDisplaySettingsMetadata.mapDelegates == null)
				{
					DefaultDisplaySettingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (DefaultDisplaySettingsMetadata.meta == null)
				{
					DefaultDisplaySettingsMetadata.meta = new DefaultDisplaySettingsMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapDelegate);
				mapDelegate("SQLITE");
			}
			return 0;
		}

		/// <summary>
		/// Guid columns use guid and the timestamp uses blob; the other type names match esDefault.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("DefaultDisplaySettingsGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DescriptorIndexes", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DescriptorVSpacing", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DescriptorHOffset", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UseProjectDisplaySettings", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ProjectDisplaySettings", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("blob", "System.Byte[]"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));			
				
				meta.Source = "DefaultDisplaySettings";
				meta.Destination = "DefaultDisplaySettings";
				
				meta.spInsert = "proc_DefaultDisplaySettingsInsert";				
				meta.spUpdate = "proc_DefaultDisplaySettingsUpdate";		
				meta.spDelete = "proc_DefaultDisplaySettingsDelete";
				meta.spLoadAll = "proc_DefaultDisplaySettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DefaultDisplaySettingsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}


		static private int _SQLITE = DefaultDisplaySettingsMetadata.RegisterDelegateSQLITE();
		#endregion
	
		#region MAP VISTADB
		
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(DefaultDisplaySettingsMetadata))
			{
				if(DefaultDisplaySettingsMetadata.mapDelegates == null)
				{
					DefaultDisplaySettingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (DefaultDisplaySettingsMetadata.meta == null)
				{
					DefaultDisplaySettingsMetadata.meta = new DefaultDisplaySettingsMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}

		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("DefaultDisplaySettingsGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DescriptorIndexes", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DescriptorVSpacing", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DescriptorHOffset", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("UseProjectDisplaySettings", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("ProjectDisplaySettings", new esTypeMap("NVarChar", "System.String"));
				// Type names here are capitalized, and the timestamp maps to System.Int64 where
				// the other three maps use System.Byte[].
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("Timestamp", "System.Int64"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				
				meta.Source = "DefaultDisplaySettings";
				meta.Destination = "DefaultDisplaySettings";
				
				meta.spInsert = "proc_DefaultDisplaySettingsInsert";				
				meta.spUpdate = "proc_DefaultDisplaySettingsUpdate";		
				meta.spDelete = "proc_DefaultDisplaySettingsDelete";
				meta.spLoadAll = "proc_DefaultDisplaySettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DefaultDisplaySettingsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}


		static private int _VISTADB = DefaultDisplaySettingsMetadata.RegisterDelegateVISTADB();
		#endregion
	
		#region MAP SQLAZURE
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(DefaultDisplaySettingsMetadata))
			{
				if(DefaultDisplaySettingsMetadata.mapDelegates == null)
				{
					DefaultDisplaySettingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (DefaultDisplaySettingsMetadata.meta == null)
				{
					DefaultDisplaySettingsMetadata.meta = new DefaultDisplaySettingsMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapDelegate);
				mapDelegate("SQLAZURE");
			}
			return 0;
		}

		/// <summary>
		/// Type names, table and procedures are the same as in esDefault.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				meta.AddTypeMap("DefaultDisplaySettingsGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DescriptorIndexes", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DescriptorVSpacing", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DescriptorHOffset", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UseProjectDisplaySettings", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ProjectDisplaySettings", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("SSMATimeStamp", new esTypeMap("timestamp", "System.Byte[]"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				
				meta.Source = "DefaultDisplaySettings";
				meta.Destination = "DefaultDisplaySettings";
				
				meta.spInsert = "proc_DefaultDisplaySettingsInsert";				
				meta.spUpdate = "proc_DefaultDisplaySettingsUpdate";		
				meta.spDelete = "proc_DefaultDisplaySettingsDelete";
				meta.spLoadAll = "proc_DefaultDisplaySettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DefaultDisplaySettingsLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		/// <summary>
		/// Last registration; once it runs mapDelegates holds four entries.
		/// </summary>
		static private int _SQLAZURE = DefaultDisplaySettingsMetadata.RegisterDelegateSQLAZURE();
		#endregion
	}
	
	#endregion
	#endregion

}
