/*
 * Maps a Users table with three columns (Pk, UserName, Group) onto EntitySpaces base classes.
 * esUsers is one row, esUsersCollection is a set of rows, esUsersQuery builds filters over the
 * same columns, and UsersMetadata describes the columns and the per-provider table, type and
 * stored-procedure names. All three query-holding types read their description from the single
 * shared UsersMetadata instance. Static initialisation builds that instance while registering the
 * esDefault, SQLITE and VISTADB maps. Entities and collections each keep a lazily created query,
 * and every query handed to them gets the OnQueryLoaded callback and the owner's connection before
 * it loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.Permissions.DAL
{
	/// <summary>
	/// Base row type for Users. Values live in the EntityBase column store and are read and written
	/// by column name, so each property's string must match a ColumnNames entry.
	/// </summary>
	[Serializable(), System.Runtime.Serialization.DataContract()]
	abstract public class esUsers : EntityBase
	{
		public esUsers()
		{					
		}
	
		
		
		/// <summary>
		/// Chooses the load path from the connection's configured SqlAccessType: DynamicSQL builds
		/// a WHERE Pk = pk query, and any other setting calls the mapped load-by-key stored
		/// procedure. It returns the bool from whichever path ran.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int pk)
		{	
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pk);
			else
				return LoadByPrimaryKeyStoredProcedure(pk);
		}

		/// <summary>
		/// Makes the same choice as above, but the caller's sqlAccessType overrides the connection
		/// setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int pk)
		{	
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pk);
			else
				return LoadByPrimaryKeyStoredProcedure(pk);
		}

		private bool LoadByPrimaryKeyDynamic(int pk)
		{
			// Uses a fresh query rather than the cached Query, so Where clauses added earlier on
			// this entity are not carried over. Load then stores and wires this query.
			UsersQuery query = new UsersQuery();
			query.Where(query.Pk == pk);
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(int pk)
		{
			// The parameter is named Pk to match the column. The procedure name comes from the
			// active provider map, which is proc_UsersLoadByPrimaryKey in all three maps below.
			esParameters parms = new esParameters();
			parms.Add("Pk", pk);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Data Properties
		
		/// <summary>
		/// EmitDefaultValue=false leaves the member out of data-contract output when it is null, so
		/// a row without a key serialises without Pk.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<int> Pk
		{
			get
			{
				return base.GetSystemInt32("Pk");
			}
			
			set
			{
				// Change notification fires only when the base setter returns true. UserName and
				// Group follow the same pattern.
				if(base.SetSystemInt32("Pk", value))
					OnPropertyChanged("Pk");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String UserName
		{
			get
			{
				return base.GetSystemString("UserName");
			}
			
			set
			{
				if(base.SetSystemString("UserName", value))
					OnPropertyChanged("UserName");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Group
		{
			get
			{
				return base.GetSystemString("Group");
			}
			
			set
			{
				if(base.SetSystemString("Group", value))
					OnPropertyChanged("Group");
			}
		}
		
		#endregion

		/// <summary>
		/// Applies each key through SetProperty in dictionary order. An unknown key throws and
		/// stops the loop, and the keys before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the str() converters, so text is parsed into
				// the typed column. For example, name "Pk" with "7" stores 7, and null or ""
				// stores null.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "Pk":	str().Pk = (string)value; break;						
						case "UserName":	str().UserName = (string)value; break;						
						case "Group":	str().Group = (string)value; break;						
						default: break;
					}
				}
				else
				{
					// Non-string values are handled for Pk only. Any other name falls to default
					// without a change.
					switch (name)
					{
						case "Pk":	
							if (value == null || value is System.Int32)
								this.Pk = (System.Nullable<int>)value;
							OnPropertyChanged("Pk");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name that is not a mapped property but is still a column of the entity's data
				// is written directly, without conversion.
				this.SetColumn(name, value);
			}
			else
			{
				// Any other name is an error rather than being ignored.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		

		#region String Properties

		/// <summary>
		/// Created on the first call and reused afterwards. The field is NonSerialized, so after
		/// deserialisation the first call builds a new wrapper.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}


		/// <summary>
		/// A string view of one entity. Getters turn null into an empty string, and setters turn
		/// null or "" into null and convert any other text to the column's type.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esUsers entity)
			{
				this.entity = entity;
			}
			
	
			public System.String Pk
			{
				get
				{
					System.Nullable<int> data = entity.Pk;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 parses with the current culture and throws FormatException
					// on text such as "abc". For example, "42" stores 42.
					if(String.IsNullOrEmpty(value))
						entity.Pk = null;
					else
						entity.Pk = System.Convert.ToInt32(value);
				}
			}
	
			public System.String UserName
			{
				get
				{
					System.String data = entity.UserName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.UserName = null;
					else
						entity.UserName = System.Convert.ToString(value);
				}
			}
	
			public System.String Group
			{
				get
				{
					System.String data = entity.Group;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.Group = null;
					else
						entity.Group = System.Convert.ToString(value);
				}
			}
			
			private esUsers entity;
		}
		#endregion
	
		#region Query Logic
		protected override IMetadata Meta
		{
			get { return UsersMetadata.Meta(); }
		}

		/// <summary>
		/// Created on first access and wired through InitQuery. Load(query) replaces it, so later
		/// access returns the last query that was loaded.
		/// </summary>
		public UsersQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new UsersQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// The passed query becomes the cached one before loading, so it gets the load callback
		/// and, if it has no connection, this entity's connection.
		/// </summary>
		public bool Load(UsersQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Points the query's load callback at this object's OnQueryLoaded. A connection already
		/// set on the query is kept; otherwise the owner's connection is borrowed.
		/// </summary>
		protected void InitQuery(UsersQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		[NonSerialized]
		private esUsers.esStrings esstrings;
		
		/// <summary>
		/// IgnoreDataMember keeps the cached query out of data-contract output. The lazy getter
		/// builds a new one when the field is null.
		/// </summary>
		[IgnoreDataMember]
		private UsersQuery query;
		#endregion
	}



	/// <summary>
	/// Collection counterpart of esUsers, holding Users rows with the same lazy query and wiring.
	/// It reports UsersCollection as its collection name.
	/// </summary>
	[Serializable]
	abstract public class esUsersCollection : CollectionBase<Users>
	{		
		#region Query Logic
		protected override IMetadata Meta
		{
			get { return UsersMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "UsersCollection";
		}

		[Browsable(false)]
		public UsersQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new UsersQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(UsersQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Uses the same lazy creation as Query and exposes it to the base class, so loads started
		/// by the base class share this collection's cached query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new UsersQuery();
				this.InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(UsersQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Queries attached by the base class get the same callback and connection. The cast
		/// assumes a UsersQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((UsersQuery)query);
		}
		
		private UsersQuery query;
		#endregion	
	}
	
	/// <summary>
	/// Column handles for building filters, for example query.Where(query.Pk == 5).
	/// </summary>
	[Serializable]
	abstract public class esUsersQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get { return UsersMetadata.Meta(); }
		}

		#region QueryItem Data Members
		public esQueryItem Pk
		{
			get 
			{
				// A new item is built on every access, tagged with the column name and the Int32
				// type.
				return new esQueryItem(this, UsersMetadata.ColumnNames.Pk, esSystemType.Int32);
			}
		}

		public esQueryItem UserName
		{
			get 
			{
				return new esQueryItem(this, UsersMetadata.ColumnNames.UserName, esSystemType.String);
			}
		}

		public esQueryItem Group
		{
			get 
			{
				return new esQueryItem(this, UsersMetadata.ColumnNames.Group, esSystemType.String);
			}
		}
		#endregion
	}
	
	/// <summary>
	/// Column and provider description shared through Meta() by every Users entity, collection and
	/// query.
	/// </summary>
	[Serializable]
	public class UsersMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		/// <summary>
		/// Protected, so only the static registration below creates the instance. Columns are added
		/// in ordinal order 0, 1, 2.
		/// </summary>
		protected UsersMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(UsersMetadata.ColumnNames.Pk, 0, typeof(int), esSystemType.Int32);
			c.PropertyName = UsersMetadata.PropertyNames.Pk;
			// Pk is the only key column and is auto-incremented, so new rows are normally saved
			// without setting it.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 10;
			m_columns.Add(c);			

			c = new esColumnMetadata(UsersMetadata.ColumnNames.UserName, 1, typeof(string), esSystemType.String);
			c.PropertyName = UsersMetadata.PropertyNames.UserName;
			// UserName and Group are both nullable text of at most 50 characters.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);			
		
			c = new esColumnMetadata(UsersMetadata.ColumnNames.Group, 2, typeof(string), esSystemType.String);
			c.PropertyName = UsersMetadata.PropertyNames.Group;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);			
		
		}
		#endregion


		/// <summary>
		/// Returns the instance created by the first register call during static initialisation.
		/// </summary>
		static public UsersMetadata Meta()
		{
			return meta;
		}	

		#region Properties
		public Guid DataID
		{
			get { return m_dataID; }
		}

		/// <summary>
		/// Fixed at true. Each provider's details come from the maps registered below, looked up by
		/// name.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return  m_columns; }
		}
		#endregion
		
		#region ColumnNames
		public class ColumnNames
		{ 
            public const string Pk = "Pk";
            public const string UserName = "UserName";
            public const string Group = "Group";
		}
		#endregion

		#region PropertyNames
		public class PropertyNames
		{ 
            public const string Pk = "Pk";
            public const string UserName = "UserName";
            public const string Group = "Group";
		}
		#endregion	
	
		/// <summary>
		/// Looks up the delegate registered for mapName and runs it. Each delegate builds its map
		/// on first use and caches it.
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
		/// Runs once, from a static field initializer. It creates the shared dictionary and
		/// instance if they are still null, registers esDefault, and calls it at once so the map is
		/// built when the type loads. The lock guards the lazy creation that all three register
		/// methods share, and a second Add with the same key would throw.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(UsersMetadata))
			{
				if(UsersMetadata.mapDelegates == null)
				{
					UsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (UsersMetadata.meta == null)
				{
					UsersMetadata.meta = new UsersMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}
	
		/// <summary>
		/// Builds the default map once. It holds the database type name for each column, Users as
		/// both read source and write destination, and the five procedure names for insert, update,
		/// delete, load-all and load-by-key.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				
				meta.AddTypeMap("Pk", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Group", new esTypeMap("nvarchar", "System.String"));

				
				
				meta.Source = "Users";
				meta.Destination = "Users";
				
				meta.spInsert = "proc_UsersInsert";				
				meta.spUpdate = "proc_UsersUpdate";		
				meta.spDelete = "proc_UsersDelete";
				meta.spLoadAll = "proc_UsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_UsersLoadByPrimaryKey";
				
				// Stored under the literal key, so the check above matches only when mapName is
				// "esDefault", as it is when the registration calls it.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP SQLITE
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(UsersMetadata))
			{
				if(UsersMetadata.mapDelegates == null)
				{
					UsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (UsersMetadata.meta == null)
				{
					UsersMetadata.meta = new UsersMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}
	
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				
				// Matches the default map except that the key column's database type is named
				// integer.
				meta.AddTypeMap("Pk", new esTypeMap("integer", "System.Int32"));
				meta.AddTypeMap("UserName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Group", new esTypeMap("nvarchar", "System.String"));

				
				
				meta.Source = "Users";
				meta.Destination = "Users";
				
				meta.spInsert = "proc_UsersInsert";				
				meta.spUpdate = "proc_UsersUpdate";		
				meta.spDelete = "proc_UsersDelete";
				meta.spLoadAll = "proc_UsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_UsersLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		#endregion
		
		#region MAP VISTADB
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(UsersMetadata))
			{
				if(UsersMetadata.mapDelegates == null)
				{
					UsersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (UsersMetadata.meta == null)
				{
					UsersMetadata.meta = new UsersMetadata();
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
				
				
				
				
				// Type names here are cased Int and NVarChar. The table and procedure names match
				// the other maps.
				meta.AddTypeMap("Pk", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Group", new esTypeMap("NVarChar", "System.String"));

				
				
				meta.Source = "Users";
				meta.Destination = "Users";
				
				meta.spInsert = "proc_UsersInsert";				
				meta.spUpdate = "proc_UsersUpdate";		
				meta.spDelete = "proc_UsersDelete";
				meta.spLoadAll = "proc_UsersLoadAll";
				meta.spLoadByPrimaryKey = "proc_UsersLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion

		/// <summary>
		/// Static fields initialise in declaration order. meta and mapDelegates therefore stay null
		/// until the first register call below creates them, and the maps are registered in the
		/// order esDefault, SQLITE, VISTADB.
		/// </summary>
		static private UsersMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

        static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
