/*
 * Describes one Customers table to the EntitySpaces framework and wraps its entities for
 * serialization. CustomersMetadata holds the sixteen column descriptions and one provider-specific
 * map for each of three map names. Static field initializers build the single metadata instance
 * and register one delegate per map name. GetProviderMetadata later finds a map through that
 * delegate. CustomersProxyStub carries one Customers entity across serialization: its column
 * values, row state, modified column list and extra columns. CustomersCollectionProxyStub turns a
 * collection, including its deleted entities, into a list of such stubs, and GetCollection
 * rebuilds a CustomersCollection from that list once and caches it.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	#region CustomersMetadata
	
	/// <summary>
	/// Column and provider metadata for the Customers entity. Instances are built only through the
	/// registration methods below, which keep one shared instance in the static meta field.
	/// </summary>
	[Serializable]
	public class CustomersMetadata : esMetadata, IMetadata
	{
		#region Protected Constructor
	
		protected CustomersMetadata()
		{
			// Columns are added with ordinals 0 to 15 in table order, so a new column needs the
			// next ordinal and its own entries in ColumnNames and PropertyNames.
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			// Id is the only primary key column. It has the database default newid(), so a row
			// inserted without an Id gets a GUID generated by the database.
			c = new esColumnMetadata( CustomersMetadata.ColumnNames.Id, 0 , typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = CustomersMetadata.PropertyNames.Id;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			this.m_columns.Add(c);

			// Every string column is declared nullable with a maximum length of 255 characters.
			c = new esColumnMetadata( CustomersMetadata.ColumnNames.CustomerName, 1 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.CustomerName;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.CustomerFirstName, 2 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.CustomerFirstName;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.CustomerLastName, 3 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.CustomerLastName;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.PhoneOffice, 4 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.PhoneOffice;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.PhoneCell, 5 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.PhoneCell;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.PhoneHome, 6 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.PhoneHome;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.EmailWork, 7 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.EmailWork;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.EmailHome, 8 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.EmailHome;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.Address1, 9 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.Address1;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.Address2, 10 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.Address2;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.Address3, 11 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.Address3;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.City, 12 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.City;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.State, 13 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.State;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.Country, 14 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.Country;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata( CustomersMetadata.ColumnNames.Zip, 15 , typeof(System.String), esSystemType.String);
			c.PropertyName = CustomersMetadata.PropertyNames.Zip;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			this.m_columns.Add(c);
		}
		#endregion
	
		#region Static Meta Properties
		
		/// <summary>
		/// Returns the shared instance. Static field initializers run before any static member is
		/// used, so the registration fields have already set it by the time this is called.
		/// </summary>
		public static CustomersMetadata Meta()
		{
			return meta;
		}
		
		/// <summary>
		/// Registers the esDefault map under a lock on the type object. It creates the delegate
		/// dictionary and the shared instance if they do not exist yet, then calls the new delegate
		/// once so the map is built and cached at once. Dictionary.Add throws ArgumentException if
		/// this runs twice for the same key. The int result exists only so the call can serve as a
		/// static field initializer.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(CustomersMetadata))
			{
				if(CustomersMetadata.mapDelegates == null)
				{
					CustomersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CustomersMetadata.meta == null)
				{
					CustomersMetadata.meta = new CustomersMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}	

		/// <summary>
		/// Builds the map on its first call and returns the cached one afterwards. The cache check
		/// uses mapName but the store and the lookup use the literal "esDefault". The two agree
		/// because both the registration and GetProviderMetadata pass exactly the key this delegate
		/// was registered under.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Maps each property to its native database type and its .NET type: the GUID key
				// to uniqueidentifier and every text column to nvarchar.
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CustomerName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CustomerFirstName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CustomerLastName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PhoneOffice", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PhoneCell", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PhoneHome", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EmailWork", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EmailHome", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Address1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Address2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Address3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("City", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("State", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Country", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Zip", new esTypeMap("nvarchar", "System.String"));			
				
				
				
				// Source and Destination name the same table, so reads and writes both go to
				// Customers.
				meta.Source = "Customers";
				meta.Destination = "Customers";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key.
				// They are the same in all three maps.
				meta.spInsert = "proc_CustomersInsert";				
				meta.spUpdate = "proc_CustomersUpdate";		
				meta.spDelete = "proc_CustomersDelete";
				meta.spLoadAll = "proc_CustomersLoadAll";
				meta.spLoadByPrimaryKey = "proc_CustomersLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		/// <summary>
		/// Same registration pattern as RegisterDelegateesDefault, for the VISTADB map name.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(CustomersMetadata))
			{
				if(CustomersMetadata.mapDelegates == null)
				{
					CustomersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CustomersMetadata.meta == null)
				{
					CustomersMetadata.meta = new CustomersMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	

		/// <summary>
		/// Builds the same map as esDefault except that the native type names are written as
		/// UniqueIdentifier and NVarChar.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CustomerName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CustomerFirstName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CustomerLastName", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("PhoneOffice", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("PhoneCell", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("PhoneHome", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EmailWork", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("EmailHome", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Address1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Address2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Address3", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("City", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("State", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Country", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Zip", new esTypeMap("NVarChar", "System.String"));			
				
				
				
				meta.Source = "Customers";
				meta.Destination = "Customers";
				
				meta.spInsert = "proc_CustomersInsert";				
				meta.spUpdate = "proc_CustomersUpdate";		
				meta.spDelete = "proc_CustomersDelete";
				meta.spLoadAll = "proc_CustomersLoadAll";
				meta.spLoadByPrimaryKey = "proc_CustomersLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		
		/// <summary>
		/// Same registration pattern again, for the SQLAZURE map name.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(CustomersMetadata))
			{
				if(CustomersMetadata.mapDelegates == null)
				{
					CustomersMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (CustomersMetadata.meta == null)
				{
					CustomersMetadata.meta = new CustomersMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	

		/// <summary>
		/// Builds a map identical in content to esDefault, cached under "SQLAZURE".
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CustomerName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CustomerFirstName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CustomerLastName", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PhoneOffice", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PhoneCell", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("PhoneHome", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EmailWork", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("EmailHome", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Address1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Address2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Address3", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("City", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("State", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Country", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Zip", new esTypeMap("nvarchar", "System.String"));			
				
				
				
				meta.Source = "Customers";
				meta.Destination = "Customers";
				
				meta.spInsert = "proc_CustomersInsert";				
				meta.spUpdate = "proc_CustomersUpdate";		
				meta.spDelete = "proc_CustomersDelete";
				meta.spLoadAll = "proc_CustomersLoadAll";
				meta.spLoadByPrimaryKey = "proc_CustomersLoadByPrimaryKey";
				

				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		
		/// <summary>
		/// These initializers run in declaration order when the class is first initialized, one
		/// registration per map name. A new provider map needs a Register method and a field here.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		
		#endregion
		
		/// <summary>
		/// Neither this field nor mapDelegates has an initializer. Because they are declared after
		/// the registration fields, an initializer such as "= null" would run later and erase what
		/// the registrations stored.
		/// </summary>
		static private CustomersMetadata meta;
		
		#region MultiProviderMaps
		
		/// <summary>
		/// Map name to builder delegate, shared by the whole type and filled only during static
		/// initialization.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		public Guid DataID
		{
			get { return this.m_dataID; }
		}
		
		/// <summary>
		/// Always true for this entity, so provider-specific details come from GetProviderMetadata
		/// by map name.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return this.m_columns; }
		}
		
		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for an unregistered name, so the null
		/// branch is reached only if a null delegate were stored, which the registrations never do.
		/// For example, "SQLAZURE" finds the SQLAZURE delegate, which returns the map cached at
		/// registration.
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
		/// Physical column names. Id maps to "ID" here while its property name is "Id"; it is the
		/// only column where the two differ, and the proxy stub's Id getter depends on the "ID"
		/// spelling.
		/// </summary>
		public class ColumnNames
		{ 
			public const string Id = "ID";
			public const string CustomerName = "CustomerName";
			public const string CustomerFirstName = "CustomerFirstName";
			public const string CustomerLastName = "CustomerLastName";
			public const string PhoneOffice = "PhoneOffice";
			public const string PhoneCell = "PhoneCell";
			public const string PhoneHome = "PhoneHome";
			public const string EmailWork = "EmailWork";
			public const string EmailHome = "EmailHome";
			public const string Address1 = "Address1";
			public const string Address2 = "Address2";
			public const string Address3 = "Address3";
			public const string City = "City";
			public const string State = "State";
			public const string Country = "Country";
			public const string Zip = "Zip";
		}
		#endregion	
	
		#region PropertyNames
		
		public class PropertyNames
		{
			public const string Id = "Id";
			public const string CustomerName = "CustomerName";
			public const string CustomerFirstName = "CustomerFirstName";
			public const string CustomerLastName = "CustomerLastName";
			public const string PhoneOffice = "PhoneOffice";
			public const string PhoneCell = "PhoneCell";
			public const string PhoneHome = "PhoneHome";
			public const string EmailWork = "EmailWork";
			public const string EmailHome = "EmailHome";
			public const string Address1 = "Address1";
			public const string Address2 = "Address2";
			public const string Address3 = "Address3";
			public const string City = "City";
			public const string State = "State";
			public const string Country = "Country";
			public const string Zip = "Zip";
		}
		#endregion		

	}
	#endregion

	[Serializable]
	[XmlType("CustomersProxyStub")]
	public class CustomersProxyStub
	{
		#region Private Entity
		
		/// <summary>
		/// entity and theEntity are always assigned together and refer to the same object. Both are
		/// excluded from binary and XML serialization, so a deserialized stub gets its entity from
		/// a constructor or from the Entity getter.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public Customers entity;
		#endregion

		#region esEntity Members
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		/// <summary>
		/// Excluded from serialization, so a stub rebuilt by a serializer reads as false here.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		/// <summary>
		/// The parameterless constructor is what XmlSerializer uses; it starts the stub with a new,
		/// empty Customers.
		/// </summary>
		public CustomersProxyStub()
		{
			theEntity = entity = new Customers();
		}

		public CustomersProxyStub(Customers obj)
		{
			theEntity = entity = obj;
		}
		
		/// <summary>
		/// With dirtyColumnsOnly true, the string getters return only the columns the entity lists
		/// as modified (see IncludeColumn).
		/// </summary>
		public CustomersProxyStub(Customers obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		/// <summary>
		/// Shortcut to Entity
		/// </summary>
		public static implicit operator Customers(CustomersProxyStub entity)
	    {
			// Goes through Entity, so a stub whose entity field is null produces a new Customers
			// rather than null. A null stub throws NullReferenceException.
			return (Customers)entity.Entity;
	    }
	    
		public Type GetEntityType()
		{
			return typeof(Customers);
		}
		#endregion

		#region Column Properties
		/// <summary>
		/// Id is not filtered by IncludeColumn, so the key is serialized even when other columns
		/// are suppressed. For a deleted entity it returns the original "ID" column value instead
		/// of the current property.
		/// </summary>
		public System.Nullable<System.Guid> Id 
		{
			get
			{
				if(this.Entity.es.IsDeleted)
				{
				    return (System.Nullable<System.Guid>) this.Entity.GetOriginalColumnValue("ID");
				}
				else
				{
					return this.Entity.Id;
				}
			}
	        set 
			{
				this.Entity.Id = value;
			}
		}
		/// <summary>
		/// Each string getter returns null when IncludeColumn rejects the column, which happens for
		/// deleted rows or for unmodified columns in dirty-columns mode. Setters always write
		/// through to the entity.
		/// </summary>
		public System.String CustomerName 
		{
			get
			{
				if(this.IncludeColumn("CustomerName"))
					return this.Entity.CustomerName;
				else
					return null;
			}
	        set 
			{
				this.Entity.CustomerName = value;
			}
		}
		public System.String CustomerFirstName 
		{
			get
			{
				if(this.IncludeColumn("CustomerFirstName"))
					return this.Entity.CustomerFirstName;
				else
					return null;
			}
	        set 
			{
				this.Entity.CustomerFirstName = value;
			}
		}
		public System.String CustomerLastName 
		{
			get
			{
				if(this.IncludeColumn("CustomerLastName"))
					return this.Entity.CustomerLastName;
				else
					return null;
			}
	        set 
			{
				this.Entity.CustomerLastName = value;
			}
		}
		public System.String PhoneOffice 
		{
			get
			{
				if(this.IncludeColumn("PhoneOffice"))
					return this.Entity.PhoneOffice;
				else
					return null;
			}
	        set 
			{
				this.Entity.PhoneOffice = value;
			}
		}
		public System.String PhoneCell 
		{
			get
			{
				if(this.IncludeColumn("PhoneCell"))
					return this.Entity.PhoneCell;
				else
					return null;
			}
	        set 
			{
				this.Entity.PhoneCell = value;
			}
		}
		public System.String PhoneHome 
		{
			get
			{
				if(this.IncludeColumn("PhoneHome"))
					return this.Entity.PhoneHome;
				else
					return null;
			}
	        set 
			{
				this.Entity.PhoneHome = value;
			}
		}
		public System.String EmailWork 
		{
			get
			{
				if(this.IncludeColumn("EmailWork"))
					return this.Entity.EmailWork;
				else
					return null;
			}
	        set 
			{
				this.Entity.EmailWork = value;
			}
		}
		public System.String EmailHome 
		{
			get
			{
				if(this.IncludeColumn("EmailHome"))
					return this.Entity.EmailHome;
				else
					return null;
			}
	        set 
			{
				this.Entity.EmailHome = value;
			}
		}
		public System.String Address1 
		{
			get
			{
				if(this.IncludeColumn("Address1"))
					return this.Entity.Address1;
				else
					return null;
			}
	        set 
			{
				this.Entity.Address1 = value;
			}
		}
		public System.String Address2 
		{
			get
			{
				if(this.IncludeColumn("Address2"))
					return this.Entity.Address2;
				else
					return null;
			}
	        set 
			{
				this.Entity.Address2 = value;
			}
		}
		public System.String Address3 
		{
			get
			{
				if(this.IncludeColumn("Address3"))
					return this.Entity.Address3;
				else
					return null;
			}
	        set 
			{
				this.Entity.Address3 = value;
			}
		}
		public System.String City 
		{
			get
			{
				if(this.IncludeColumn("City"))
					return this.Entity.City;
				else
					return null;
			}
	        set 
			{
				this.Entity.City = value;
			}
		}
		public System.String State 
		{
			get
			{
				if(this.IncludeColumn("State"))
					return this.Entity.State;
				else
					return null;
			}
	        set 
			{
				this.Entity.State = value;
			}
		}
		public System.String Country 
		{
			get
			{
				if(this.IncludeColumn("Country"))
					return this.Entity.Country;
				else
					return null;
			}
	        set 
			{
				this.Entity.Country = value;
			}
		}
		public System.String Zip 
		{
			get
			{
				if(this.IncludeColumn("Zip"))
					return this.Entity.Zip;
				else
					return null;
			}
	        set 
			{
				this.Entity.Zip = value;
			}
		}
        #endregion
		#region IEntityProxyStub Members
		
		/// <summary>
		/// Exposes the row state as its enum name string, so it round-trips through serialization
		/// as text; TheRowState does the conversion both ways.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		
		#endregion
		
		#region esModifiedColumns
		
		/// <summary>
		/// The setter appends with AddRange instead of replacing the list, so names already present
		/// stay and duplicates are not removed. A null value makes AddRange throw
		/// ArgumentNullException.
		/// </summary>
		public List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;
			}
			set
			{
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}		
		#endregion				

		#region esExtraColumns
		
		/// <summary>
		/// XmlSerializer cannot serialize a Dictionary, so this property is ignored for XML and the
		/// same data travels through _x_ExtraColumns as an array.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get
			{
				return this.Entity.GetExtraColumns();
			}
			set
			{
				this.Entity.SetExtraColumns(value);
			}
		}
		
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object>  list = this.Entity.GetExtraColumns();
				// The array is sized to the dictionary count and filled in enumeration order. For
				// example, two extra columns produce a two-element array of key and value pairs.
				System.Collections.DictionaryEntry[] array = new System.Collections.DictionaryEntry[list.Count];
				
				var index = 0;
				System.Collections.DictionaryEntry entry;
				foreach(KeyValuePair<string, object> kv in list)
				{
					entry = new System.Collections.DictionaryEntry();
					entry.Key = kv.Key;
					entry.Value = kv.Value;
					array[index] = entry;
					index++;
				}
				
				return array;
			}
			set
			{
				// Rebuilds a dictionary from the array. A key that is not a string throws
				// InvalidCastException, a repeated key makes Add throw ArgumentException, and a
				// null array throws NullReferenceException at value.Length.
				Dictionary<string, object> extraCols = new Dictionary<string,object>();
				for(int i = 0; i < value.Length; i++)
				{
					extraCols.Add((string)value[i].Key, value[i].Value);
				}
				
				this.Entity.SetExtraColumns(extraCols);
			}
		}
		#endregion
		
		#region Private Methods
		/// <summary>
		/// Creates a Customers on first access when none is set, and keeps theEntity pointing to
		/// the same object in both the getter and the setter.
		/// </summary>
		[XmlIgnore]
		public Customers Entity 
		{
			get
			{
				if (this.entity == null)
				{
					theEntity = entity = new Customers();
				}
				
				return this.entity;
			}
			set
			{
				this.theEntity = this.entity = value;
			}
		}

	    /// <summary>
	    /// Uses theEntity directly rather than the Entity property, so it depends on theEntity
	    /// having been set by a constructor or by Entity.
	    /// </summary>
	    protected string TheRowState
	    {
		    get
		    {
				string rs;
				
				rs = this.theEntity.es.RowState.ToString();
				
				return rs;
		    }
		    set
		    {
		        // Each case first calls AcceptChanges, which on its own yields Unchanged as the
		        // first case shows, and then sets the wanted state. Reversing the order would let
		        // AcceptChanges overwrite the state just set. A string that matches no case leaves
		        // the entity untouched.
		        switch(value)
				{
		            case "Unchanged":
						this.theEntity.AcceptChanges();
						break;

					case "Added":
						this.theEntity.AcceptChanges();
		                this.theEntity.es.RowState = esDataRowState.Added;
		                break;

		            case "Modified":
						this.theEntity.AcceptChanges();
		                this.theEntity.es.RowState = esDataRowState.Modified;
		                break;

		            // Deletion is applied after AcceptChanges, so the entity is marked deleted
		            // starting from a clean, unchanged state.
		            case "Deleted":
						this.theEntity.AcceptChanges();
		                this.theEntity.MarkAsDeleted();
		                break;		                        
		        }
		    }
	    }
		
		#endregion				
	
		#region "Utility Methods"
		/// <summary>
		/// If dirtyColumns is set the column will only be included if it has been
		/// modified since it was loaded
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			// Decision table: in dirty-columns mode a column is included only if ModifiedColumns
			// contains it, even for a deleted entity. Otherwise every column is included unless
			// the entity is deleted. For example, with dirtyColumnsOnly false and a deleted
			// entity, CustomerName returns null while Id still returns the original key.
			bool include = false;
			
			if(this.dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else
			{
				if(!this.theEntity.es.IsDeleted)
				{
					include = true;
				}
			}
			return include;
		}
		#endregion

	}

	/// <summary>
	/// Serializable list of CustomersProxyStub built from a Customers collection, and able to turn
	/// back into a CustomersCollection.
	/// </summary>
	[Serializable]
	[XmlType("CustomersCollectionProxyStub")]
	public class CustomersCollectionProxyStub
	{
		#region Private Members
		/// <summary>
		/// Cache for GetCollection, excluded from serialization so it is always rebuilt from
		/// Collection after a round trip.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private CustomersCollection _coll;
		
		#endregion
		#region Collection

		/// <summary>
		/// A public field, so serializers include the stubs directly.
		/// </summary>
		public List<CustomersProxyStub> Collection = new List<CustomersProxyStub>();

		/// <summary>
		/// Leaves Collection empty; used by derived classes or by serializers that fill Collection
		/// afterwards.
		/// </summary>
		protected CustomersCollectionProxyStub() {}

		public CustomersCollectionProxyStub(esEntityCollection<Customers> coll)
			: this(coll, false, false)
        {
		}
		
		public CustomersCollectionProxyStub(esEntityCollection<Customers> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
        {
		}
		
		/// <summary>
		/// Shortcut to GetCollection
		/// </summary>
		public static implicit operator CustomersCollection(CustomersCollectionProxyStub proxyStubCollection)
	    {
	        return proxyStubCollection.GetCollection();
	    }
	    
		public Type GetEntityType()
		{
			return typeof(Customers);
		}
		#endregion
		
		#region esCollectionProxyStub Members
		
		/// <summary>
		/// Added and Modified entities are always included. Unchanged ones are included only when
		/// dirtyRowsOnly is false, and any other row state reached in the main enumeration is
		/// skipped. Deleted entities are then appended from DeletedEntities. Example: with one
		/// Added, two Unchanged and one deleted entity and dirtyRowsOnly true, the list holds two
		/// stubs, the added one followed by the deleted one.
		/// </summary>
		public CustomersCollectionProxyStub(esEntityCollection<Customers> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (Customers entity in coll)
			{
				switch(entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
					{
					    CustomersProxyStub p = new CustomersProxyStub(entity, dirtyColumnsOnly);
						Collection.Add(p);
						break;
					}
					case esDataRowState.Unchanged:
						if(!dirtyRowsOnly)
						{
						    CustomersProxyStub p = new CustomersProxyStub(entity, dirtyColumnsOnly);
							Collection.Add(p);
						}
						break;
				}				
			}
			
			if(coll.es.DeletedEntities != null)
			{
				foreach (Customers entity in coll.es.DeletedEntities)
				{
				    CustomersProxyStub p = new CustomersProxyStub(entity, dirtyColumnsOnly);
					Collection.Add(p);				
				}
			}			
			
		}

		/// <summary>
		/// Builds the collection only on the first call, attaching each stub's entity in list
		/// order, and returns the same instance afterwards. Stubs added to Collection after that
		/// first call do not appear in the result.
		/// </summary>
		public CustomersCollection GetCollection()
		{
			if(_coll == null)
			{
				_coll = new CustomersCollection();
				foreach(CustomersProxyStub proxy in Collection)
				{
					_coll.AttachEntity(proxy.Entity);
				}
			}
			
			return _coll;
		}
		#endregion
	}
}
