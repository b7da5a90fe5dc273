/*
 * Maps a three-column tombstone table (Id, DeletedPK, DeletedDate) onto EntitySpaces types: an
 * entity base, a collection base, a query base and two serializable proxy stubs. Entities and
 * collections load through a cached UsersTombstonesQuery. Before each load, InitQuery attaches the
 * owner's OnQueryLoaded callback and, if the query has none, the owner's connection. The proxy
 * stubs wrap an entity or a collection for transfer by value, carrying its row state, modified
 * columns and extra columns. They rebuild a UsersTombstonesCollection when cast back.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region esUsersTombstones
	
	/// <summary>
	/// Each typed property reads and writes its column through the column names in
	/// UsersTombstonesMetadata. esStrings gives a text view of the same columns.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class esUsersTombstones : EntityBase
	{
		public esUsersTombstones()
		{
		}
	
		/// <summary>
		/// Chooses dynamic SQL or the stored procedure from the connection's SqlAccessType. It
		/// returns whatever the chosen Load call returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Same as the overload above, but the caller's access type takes the place of the
		/// connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Load(query) replaces this entity's cached query, so afterwards the Query property
		/// returns this Id filter.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			UsersTombstonesQuery query = new UsersTombstonesQuery();
			query.Where(query.Id == id);
			return Load(query);
		}
	
		/// <summary>
		/// The parameter name "Id" must match the parameter of the procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id",id);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
			
		#region Properties
	
			#region Id
			
			/// <summary>
			/// The setter raises the change notification only when SetSystemGuid returns true.
			/// </summary>
			[DataMember(EmitDefaultValue=false)]
			public virtual System.Guid? Id
			{
				get
				{
					return this.GetSystemGuid(UsersTombstonesMetadata.ColumnNames.Id);
				}
				
				set
				{
					if(base.SetSystemGuid(UsersTombstonesMetadata.ColumnNames.Id, value))
						OnPropertyChanged("Id");
				}
			}		
			#endregion
			
			#region DeletedPK
			
			[DataMember(EmitDefaultValue=false)]
			public virtual System.Guid? DeletedPK
			{
				get
				{
					return this.GetSystemGuid(UsersTombstonesMetadata.ColumnNames.DeletedPK);
				}
				
				set
				{
					if(base.SetSystemGuid(UsersTombstonesMetadata.ColumnNames.DeletedPK, value))
						OnPropertyChanged("DeletedPK");
				}
			}		
			#endregion
			
			#region DeletedDate
			
			/// <summary>
			/// Nullable, so a missing value reads as null rather than DateTime.MinValue.
			/// </summary>
			[DataMember(EmitDefaultValue=false)]
			public virtual System.DateTime? DeletedDate
			{
				get
				{
					return this.GetSystemDateTime(UsersTombstonesMetadata.ColumnNames.DeletedDate);
				}
				
				set
				{
					if(base.SetSystemDateTime(UsersTombstonesMetadata.ColumnNames.DeletedDate, value))
						OnPropertyChanged("DeletedDate");
				}
			}		
			#endregion
			
	
		#endregion
		

		#region String Properties

			#region esStrings accessor
			/// <summary>
			/// Creates one esStrings per entity on first call and reuses it. The field is
			/// NonSerialized, so after deserialization it is null and is created again here.
			/// </summary>
			public esStrings str()
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;			
			}
			#endregion
	

		#endregion
		
		#region SetProperties / SetProperty
		
		/// <summary>
		/// Each key is cast to string, so a non-string key throws InvalidCastException. Keys are
		/// applied in the dictionary's enumeration order.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
	
		/// <summary>
		/// Names known to the metadata go to the typed or string accessors. Any other name is set
		/// as an extra column if the entity has such a column, and otherwise throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings setters. For example,
				// SetProperty("DeletedDate", "") clears the column, and a Guid's text for "Id" is
				// parsed into a Guid.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "Id": this.str().Id = (string)value; break;							
						case "DeletedPK": this.str().DeletedPK = (string)value; break;							
						case "DeletedDate": this.str().DeletedDate = (string)value; break;							
						default: break;
					}
				}
				else
				{
					// A non-string value is assigned only when its runtime type matches the
					// column, so an int passed for "Id" leaves the column unchanged. The
					// notification after each case is raised either way.
					switch (name)
					{
						case "Id": 
							if(value == null || value is System.Guid)
								this.Id = (System.Guid?)value;
							OnPropertyChanged(UsersTombstonesMetadata.PropertyNames.Id);
							break;
						case "DeletedPK": 
							if(value == null || value is System.Guid)
								this.DeletedPK = (System.Guid?)value;
							OnPropertyChanged(UsersTombstonesMetadata.PropertyNames.DeletedPK);
							break;
						case "DeletedDate": 
							if(value == null || value is System.DateTime)
								this.DeletedDate = (System.DateTime?)value;
							OnPropertyChanged(UsersTombstonesMetadata.PropertyNames.DeletedDate);
							break;
						default:
							break;
					}
				}
			}
			else
			{
				// This covers columns with no typed property, such as columns that a query brings
				// in beyond the table's own.
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}
		#endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get {	return UsersTombstonesMetadata.Meta(); }
		}		
		
		/// <summary>
		/// The query is created and initialized on first access. The same instance is returned
		/// until Load replaces it.
		/// </summary>
		public UsersTombstonesQuery Query
		{
			get
			{
				if(_Query == null)
				{
					_Query = new UsersTombstonesQuery();
					this.InitQuery(_Query);
				}
		
				return _Query;
			}
		}
		
		/// <summary>
		/// The caller's query becomes the cached one and is wired by InitQuery before it runs. That
		/// wiring makes the loaded row go to this entity through OnQueryLoaded.
		/// </summary>
		public bool Load(UsersTombstonesQuery query)
		{
			_Query = query;
			this.InitQuery(_Query);
			return _Query.Load();
		}
		
		/// <summary>
		/// A connection already set on the query is kept. Only a query without one inherits the
		/// entity's connection.
		/// </summary>
		protected void InitQuery(UsersTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection) 
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		#endregion

		[IgnoreDataMember]
		private UsersTombstonesQuery _Query;
		
		#region esStrings
		
		/// <summary>
		/// Getters return an empty string for null. Setters treat null or empty as null and
		/// otherwise parse the text. Malformed text throws from new Guid or Convert.ToDateTime.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esUsersTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// Convert.ToString on the boxed Guid gives its standard hyphenated form, which
					// new Guid in the setter parses back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Id = null;
					else
					{
						entity.Id = new System.Guid(value);
					}
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedPK = null;
					else
					{
						entity.DeletedPK = new System.Guid(value);
					}
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// The getter and the setter both use the current culture, so a round trip is
					// consistent only within one culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
					{
						entity.DeletedDate = System.Convert.ToDateTime(value);
					}
				}
			}
			private esUsersTombstones entity;
		}
		#endregion

		[NonSerialized]
		private esStrings esstrings = null;
	}
	
	#endregion
	
	#region esUsersTombstonesCollection
	
	/// <summary>
	/// The collection keeps its own cached query, which GetDynamicQuery and HookupQuery share with
	/// the Query property.
	/// </summary>
	[Serializable]
	public abstract class esUsersTombstonesCollection : CollectionBase<UsersTombstones>
	{
		#region Query Logic
		protected override IMetadata Meta
		{
			get { return UsersTombstonesMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "UsersTombstonesCollection";
		}			
		
		[BrowsableAttribute( false )]
		public UsersTombstonesQuery Query
		{
			get
			{
				if(_Query == null)
				{
					_Query = new UsersTombstonesQuery();
					InitQuery(_Query);
				}
		
				return _Query;
			}
		}
		
		/// <summary>
		/// Query.Load() here runs the query just stored in _Query.
		/// </summary>
		public bool Load(UsersTombstonesQuery query)
		{
			_Query = query;
			InitQuery(_Query);
			return Query.Load();
		}
		
		/// <summary>
		/// Lazily creates the query in the same way as the Query property, so both return one
		/// shared instance.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(_Query == null)
			{
				_Query = new UsersTombstonesQuery();
				InitQuery(_Query);
			}
			return _Query;
		}
		
		protected void InitQuery(UsersTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		/// <summary>
		/// The cast means a query of any other type throws InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((UsersTombstonesQuery)query);
		}
		#endregion
			
		private UsersTombstonesQuery _Query;
		
		protected esUsersTombstonesCollection()
		{
		}
	}
	#endregion
		
	#region esUsersTombstonesQuery
	[Serializable]
	public abstract class esUsersTombstonesQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get {	return UsersTombstonesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Resolves a property name to its column item. An unknown name yields null.
		/// </summary>
		protected override EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}
				
		#region QueryItem Members
		
		/// <summary>
		/// Each access builds a new item bound to this query, as in the filter query.Id == id used
		/// by LoadByPrimaryKeyDynamic.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem Id
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, UsersTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DeletedPK
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, UsersTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DeletedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, UsersTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		}
		
		#endregion
		
		protected esUsersTombstonesQuery()
		{
		}
	}
	#endregion
		
	#region UsersTombstonesProxyStub 
	/// <summary>
	/// Serves as an Intermediary Casting Stub For ProxyDataSource.
	/// 
	/// Since .NET does not support direct inheritence for Implicit and Explicit cast operators
	/// we need to implement them via this intermediate stub. 
	/// </summary>
	[Serializable, XmlType("UsersTombstonesProxyStub")]
	public class UsersTombstonesProxyStub
	{
		#region Data Members & Protected Properties
			
		/// <summary>
		/// entity and theEntity always point at the same object. Every constructor and the Entity
		/// property assign both together.
		/// </summary>
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		public UsersTombstones entity;
	
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		protected esEntity theEntity = null;
		
		/// <summary>
		/// When true, DeletedPK and DeletedDate are exposed only if they appear in ModifiedColumns.
		/// </summary>
		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		
		#endregion
		
		#region Public Constructors
		public UsersTombstonesProxyStub()
		{
			this.theEntity = this.entity = new UsersTombstones();
		}

		public UsersTombstonesProxyStub(UsersTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public UsersTombstonesProxyStub(UsersTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
		
		#region Cast Operators
		/// <summary>
		/// Goes through Entity, so a stub without an entity yields a new, empty UsersTombstones.
		/// </summary>
		public static implicit operator UsersTombstones(UsersTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		
		#endregion
		
		#region IProxyStub Export Operators
		
		public Type GetEntityType()
		{
			return typeof(UsersTombstones);
		}
		#endregion
	
		#region Public Properties
	
		/// <summary>
		/// Id is emitted whatever IncludeColumn returns, so the row stays identifiable. For a
		/// deleted entity it reads the original value of column "ID".
		/// </summary>
		public System.Guid? Id
		{
			get
			{
				if (this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue("ID");
					
				return this.Entity.Id;
				
			}
			
			set
			{
				this.Entity.Id = value;
			}
		}
	
		/// <summary>
		/// Returns null when IncludeColumn excludes the column. One case is a deleted entity when
		/// dirtyColumnsOnly is false.
		/// </summary>
		public System.Guid? DeletedPK
		{
			get
			{
				if (this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
					
				return null;
				
			}
			
			set
			{
				this.Entity.DeletedPK = value;
			}
		}
	
		public System.DateTime? DeletedDate
		{
			get
			{
				if (this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
					
				return null;
				
			}
			
			set
			{
				this.Entity.DeletedDate = value;
			}
		}
	
		#endregion

		#region Data Framework Related Proxied Properties
		
		/// <summary>
		/// The text form of the entity's row state. Assigning it applies the state through
		/// TheRowState.
		/// </summary>
		public string esRowState { get { return TheRowState;} set {	TheRowState = value;}}
		
		/// <summary>
		/// The setter appends to the existing list rather than replacing it.
		/// </summary>
		public System.Collections.Generic.List<string> ModifiedColumns { get { return this.Entity.es.ModifiedColumns; } set	{	Entity.es.ModifiedColumns.AddRange(value); } }
		[XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns();	}
			set { this.Entity.SetExtraColumns(value); }
		
		}
		
		/// <summary>
		/// An array form of the extra columns for XML serialization, since esExtraColumns is
		/// XmlIgnore. A duplicate key in the setter throws ArgumentException, and a non-string key
		/// throws InvalidCastException.
		/// </summary>
		[XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{	
			get
			{
				System.Collections.Generic.Dictionary<string, object> extras = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] entries = new System.Collections.DictionaryEntry[extras.Count];
				int index = 0;
				
				foreach(System.Collections.Generic.KeyValuePair<string, object> pair in extras)
				{
					System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();
					entry.Key = pair.Key;
					entry.Value = pair.Value;
					entries[index] = entry;
					++index;					
				}
				
				return entries;
			}
			set
			{
				System.Collections.Generic.Dictionary<string, object> extras = new System.Collections.Generic.Dictionary<string, object>();
							
				for(int i = 0; i < value.Length; ++i)
				{								
					extras.Add((string)value[i].Key, value[i].Value);														
				}				
				
				this.Entity.SetExtraColumns(extras);
			}			
		}

		#endregion
		
		#region Public Casting Method
		
		/// <summary>
		/// Creates an empty entity on first access if none was given. The setter keeps theEntity in
		/// step with entity.
		/// </summary>
		[XmlIgnore]
		public UsersTombstones Entity 
		{
			get
			{ 
				if(this.entity == null)
					this.theEntity = this.entity = new UsersTombstones();
					
				return this.entity;
			}
			//Setter exists for XmlSerializer support
			set	{	this.theEntity = this.entity = value; }
		}
		#endregion
	
		#region Protected Members
		
		#region TheRowState Property
		/// <summary>
		/// The setter first accepts changes to clear the current state, then applies the named one.
		/// For example, "Modified" becomes Unchanged, then Modified. An unrecognized string is
		/// ignored.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return theEntity.es.RowState.ToString();
			}
			set
		    {
				switch(value)
				{
					case "Unchanged": theEntity.AcceptChanges(); break;
					case "Added":     theEntity.AcceptChanges(); theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added; break;
					case "Modified":  theEntity.AcceptChanges(); theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;  break;
					case "Deleted":   theEntity.AcceptChanges(); theEntity.MarkAsDeleted(); break;
				}
			}
	    }
	    #endregion
	    
		/// <summary>
		/// With dirtyColumnsOnly, a column is included only if ModifiedColumns lists it. Without
		/// it, every column is included unless the entity is deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;
			
			if(this.dirtyColumnsOnly)
			{	if(this.theEntity.es.ModifiedColumns != null)	  		   
				  {    if (this.theEntity.es.ModifiedColumns.Contains(columnName))                
						   includeColumn = true;              
				  }                                               
			}                                                   
			else
			{
				if (!this.theEntity.es.IsDeleted)
					includeColumn = true;
			}
			
			return includeColumn;
		}
		#endregion
	}
	#endregion	
	
	#region UsersTombstonesCollectionProxyStub 
	/// <summary>
	/// Serves as an Intermediary Casting Stub For ProxyDataSource.
	/// 
	/// Since .NET does not support direct inheritence for Implicit and Explicit cast operators
	/// we need to implement them via this intermediate stub. 
	/// </summary>
	[Serializable, XmlType("UsersTombstonesCollectionProxyStub")]
	public class UsersTombstonesCollectionProxyStub 
	{
		#region Data Members
		
		/// <summary>
		/// Built once by GetCollection and then returned as cached.
		/// </summary>
		[XmlIgnore, NonSerialized]
		UsersTombstonesCollection _coll;
		
		/// <summary>
		/// One stub per entity, filled by the constructor or by deserialization.
		/// </summary>
		public List<UsersTombstonesProxyStub> Collection = new List<UsersTombstonesProxyStub>();
		
		#endregion
		
		#region Construction
		protected UsersTombstonesCollectionProxyStub() {}

		public UsersTombstonesCollectionProxyStub(esEntityCollection<UsersTombstones> coll) 
			: this(coll, false, false) { }
			
		public UsersTombstonesCollectionProxyStub(esEntityCollection<UsersTombstones> coll, bool dirtyRowsOnly) 
			: this(coll, dirtyRowsOnly, false) { }

		#endregion
		
		#region Cast Operators
		public static implicit operator UsersTombstonesCollection(UsersTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		#endregion	
		
		#region IProxyStub Export Support
		public Type GetEntityType()
		{
			return typeof(UsersTombstones);
		}
		#endregion

		
		/// <summary>
		/// Unchanged rows are skipped when dirtyRowsOnly is true. Added and Modified rows are
		/// always kept, and other states in the main list are skipped. Deleted entities are
		/// appended afterwards. Example: one unchanged, one modified and one deleted entity with
		/// dirtyRowsOnly true give two stubs.
		/// </summary>
		public UsersTombstonesCollectionProxyStub(esEntityCollection<UsersTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{		
			foreach(UsersTombstones entity in coll)
			{
				esDataRowState rs = entity.RowState;
				
				switch(rs)
				{
					case esDataRowState.Unchanged:
					    if (!dirtyRowsOnly)
					   		this.Collection.Add(new UsersTombstonesProxyStub(entity, dirtyColumnsOnly));
					     break;
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new UsersTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					default: break;
				}														
			}
			
			if(coll.es.DeletedEntities != null)	
			{		
				foreach(UsersTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new UsersTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}		
		}
		
		/// <summary>
		/// The collection is built on the first call and cached. Stubs added to Collection
		/// afterwards do not appear in it.
		/// </summary>
		public UsersTombstonesCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new UsersTombstonesCollection();
		
				foreach(UsersTombstonesProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}
			
			return this._coll;
		}		
	}
	#endregion
}
