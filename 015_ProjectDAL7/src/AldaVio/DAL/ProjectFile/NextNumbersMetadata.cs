/*
 * Supplies EntitySpaces with the layout of the NextNumbers table: a Guid primary key NumberID,
 * nullable SequenceKey, Alpha and Context strings of up to 255 characters, and a nullable 64-bit
 * NextNumber, along with per-provider type names, table name and stored procedure names. Three
 * static initializers register the SQLAZURE, esDefault and VISTADB builders in that order. The
 * first creates the delegate dictionary and the one shared instance, and each registration calls
 * its builder once to cache its map. GetProviderMetadata resolves a provider name to its delegate
 * and returns the cached map; no SQLITE builder is registered here.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'NextNumbers' table
	/// </summary>

	[Serializable]
	public class NextNumbersMetadata : esMetadata, IMetadata
	{
		#region Standard Members
		
		/// <summary>
		/// The shared single instance, created by the first registration to run,
		/// RegisterDelegateSQLAZURE.
		/// </summary>
		private static NextNumbersMetadata meta;
		/// <summary>
		/// Maps a provider name to its builder delegate; only SQLAZURE, esDefault and VISTADB are
		/// registered, so SQLITE has no entry.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Always 0; these initializers run the three registrations, in textual order, during type
		/// initialization.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		private static int _esDefault = RegisterDelegateesDefault();
		private static int _VISTADB = RegisterDelegateVISTADB();
		
		#region Method RegisterDelegateSQLAZURE()
		
		/// <summary>
		/// Under the type lock, creates the dictionary and instance if they are absent, then adds
		/// and invokes the SQLAZURE builder. Running it again would make Dictionary.Add throw on
		/// the existing key.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(NextNumbersMetadata))
			{
				if (NextNumbersMetadata.mapDelegates == null)
				{
					NextNumbersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (NextNumbersMetadata.meta == null)
				{
					NextNumbersMetadata.meta = new NextNumbersMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Invoked only to build and cache the map; the result is ignored.
				mapMethod("SQLAZURE");
			}

			return 0;
		}	
			
		/// <summary>
		/// Returns the cached map, building it on the first call; with mapName SQLAZURE, the check
		/// and the store use the same key.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Type maps are keyed by property name: uniqueidentifier for the key, nvarchar for
				// the three strings and bigint for NextNumber.
				meta.AddTypeMap("NumberID", new esTypeMap("uniqueidentifier", typeof(System.Guid).FullName));
				meta.AddTypeMap("SequenceKey", new esTypeMap("nvarchar", typeof(System.String).FullName));
				meta.AddTypeMap("NextNumber", new esTypeMap("bigint", typeof(System.Int64).FullName));
				meta.AddTypeMap("Alpha", new esTypeMap("nvarchar", typeof(System.String).FullName));
				meta.AddTypeMap("Context", new esTypeMap("nvarchar", typeof(System.String).FullName));			
				meta.Source = "NextNumbers";
				meta.Destination = "NextNumbers";
				
				meta.spInsert = "proc_NextNumbersInsert";				
				meta.spUpdate = "proc_NextNumbersUpdate";		
				meta.spDelete = "proc_NextNumbersDelete";
				meta.spLoadAll = "proc_NextNumbersLoadAll";
				meta.spLoadByPrimaryKey = "proc_NextNumbersLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		#endregion	
		
		/// <summary>
		/// Builds the five columns with ordinals 0 to 4; only NumberID is in the primary key, and
		/// it declares no default.
		/// </summary>
		protected NextNumbersMetadata()
		{
			// { NumberID, SequenceKey, NextNumber, Alpha, Context }
			m_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();
			EntitySpaces.Interfaces.esColumnMetadata c;
			
			c = new EntitySpaces.Interfaces.esColumnMetadata("NumberID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "NumberID";
			c.IsInPrimaryKey = true;
			m_columns.Add( c );
			
			c = new EntitySpaces.Interfaces.esColumnMetadata("SequenceKey", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "SequenceKey";
			// The three string columns share a 255-character limit and may be null.
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add( c );
			
			c = new EntitySpaces.Interfaces.esColumnMetadata("NextNumber", 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "NextNumber";
			// Precision 19 is the digit count of Int64.MaxValue, 9223372036854775807.
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add( c );
			
			c = new EntitySpaces.Interfaces.esColumnMetadata("Alpha", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "Alpha";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add( c );
			
			c = new EntitySpaces.Interfaces.esColumnMetadata("Context", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "Context";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add( c );
			
		}	
			
		#region Method Meta()

		/// <summary>
		/// The type initializer has already run the registrations by the time this field is read,
		/// so the shared instance exists.
		/// </summary>
		static public NextNumbersMetadata Meta()
		{
			return meta;
		}
		
		#endregion
		
		#region Default ( Collection Load Method ) Method RegisterDelegateesDefault()
		
		/// <summary>
		/// Runs second: the dictionary and instance exist, so only the esDefault delegate is added
		/// and its map cached.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(NextNumbersMetadata))
			{
				if (NextNumbersMetadata.mapDelegates == null)
				{
					NextNumbersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (NextNumbersMetadata.meta == null)
				{
					NextNumbersMetadata.meta = new NextNumbersMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}	
			
		/// <summary>
		/// Identical to the SQLAZURE map apart from its cache key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("NumberID", new esTypeMap("uniqueidentifier", typeof(System.Guid).FullName));
				meta.AddTypeMap("SequenceKey", new esTypeMap("nvarchar", typeof(System.String).FullName));
				meta.AddTypeMap("NextNumber", new esTypeMap("bigint", typeof(System.Int64).FullName));
				meta.AddTypeMap("Alpha", new esTypeMap("nvarchar", typeof(System.String).FullName));
				meta.AddTypeMap("Context", new esTypeMap("nvarchar", typeof(System.String).FullName));			
				meta.Source = "NextNumbers";
				meta.Destination = "NextNumbers";
				
				meta.spInsert = "proc_NextNumbersInsert";				
				meta.spUpdate = "proc_NextNumbersUpdate";		
				meta.spDelete = "proc_NextNumbersDelete";
				meta.spLoadAll = "proc_NextNumbersLoadAll";
				meta.spLoadByPrimaryKey = "proc_NextNumbersLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion	
		
		#region Method RegisterDelegateVISTADB()
		
		/// <summary>
		/// Runs third and last of the registrations.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(NextNumbersMetadata))
			{
				if (NextNumbersMetadata.mapDelegates == null)
				{
					NextNumbersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (NextNumbersMetadata.meta == null)
				{
					NextNumbersMetadata.meta = new NextNumbersMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

			return 0;
		}	
			
		/// <summary>
		/// This map uses the capitalized names UniqueIdentifier, NVarChar and BigInt; everything
		/// else matches the other maps.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("NumberID", new esTypeMap("UniqueIdentifier", typeof(System.Guid).FullName));
				meta.AddTypeMap("SequenceKey", new esTypeMap("NVarChar", typeof(System.String).FullName));
				meta.AddTypeMap("NextNumber", new esTypeMap("BigInt", typeof(System.Int64).FullName));
				meta.AddTypeMap("Alpha", new esTypeMap("NVarChar", typeof(System.String).FullName));
				meta.AddTypeMap("Context", new esTypeMap("NVarChar", typeof(System.String).FullName));			
				meta.Source = "NextNumbers";
				meta.Destination = "NextNumbers";
				
				meta.spInsert = "proc_NextNumbersInsert";				
				meta.spUpdate = "proc_NextNumbersUpdate";		
				meta.spDelete = "proc_NextNumbersDelete";
				meta.spLoadAll = "proc_NextNumbersLoadAll";
				meta.spLoadByPrimaryKey = "proc_NextNumbersLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		#endregion	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the five columns built in the constructor.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		/// <summary>
		/// Indexing the dictionary throws KeyNotFoundException for an unregistered name such as
		/// SQLITE, so that case never reaches the null check. Otherwise the builder returns the
		/// cached map.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}
			else
			{
				return null;
			}
		}
		#endregion
		
		#region Properties
		
			
		/// <summary>
		/// Property names, which are the keys of the type maps; in this table each one equals its
		/// column name.
		/// </summary>
		public class PropertyNames
		{
			public const string NumberID = "NumberID";
			public const string SequenceKey = "SequenceKey";
			public const string NextNumber = "NextNumber";
			public const string Alpha = "Alpha";
			public const string Context = "Context";
		}
		#endregion
		
		#region ColumnNames
		
		public class ColumnNames
		{
            public const string NumberID = "NumberID";
			public const string SequenceKey = "SequenceKey";
			public const string NextNumber = "NextNumber";
			public const string Alpha = "Alpha";
			public const string Context = "Context";
		}
		#endregion
		
	}
}
