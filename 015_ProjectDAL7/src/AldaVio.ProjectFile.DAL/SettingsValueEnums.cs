/*
 * Provides the data-access types for the SettingsValueEnums table on EntitySpaces: an abstract
 * entity with typed column properties and a string accessor, a collection, a query type exposing
 * column items, and serializable proxy stubs for one entity and for a collection. The entity and
 * the collection each create their SettingsValueEnumsQuery lazily. Loads made through Load(query)
 * go through InitQuery, which attaches the load callback and the owner's connection before the
 * query runs. Typed setters write through the base Set helpers and raise change notifications only
 * when the helper reports a change. Proxy stubs wrap entities for transfer, filtering rows and
 * columns by row state and dirty flags, and rebuild a collection when asked.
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
	/// <summary>
	/// Entity base for one SettingsValueEnums row; column values live in the EntityBase storage and
	/// are reached through the ColumnNames constants of the metadata class.
	/// </summary>
	[Serializable]
	[DataContract]
	abstract public class esSettingsValueEnums : EntityBase
	{
		public esSettingsValueEnums()
		{

		}
	
		#region LoadByPrimaryKey

		/// <summary>
		/// The path is chosen by the connection's SqlAccessType: DynamicSQL builds a query, and any
		/// other access type calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// Same as the overload above, except that the caller's access type decides the path and
		/// the connection setting is not consulted.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
				SettingsValueEnumsQuery query = new SettingsValueEnumsQuery();
				// Load(query) replaces this entity's cached query with this one, so a later read
				// of Query returns the primary-key query.
				query.Where(query.Id == id);
				return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The key is passed under the parameter name Id to the procedure named by
			// es.spLoadByPrimaryKey; this path bypasses InitQuery.
			parms.Add("Id",id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties
	
		/// <summary>
		/// Maps to SettingsValueEnums.ID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(SettingsValueEnumsMetadata.ColumnNames.Id);
			}
			
			set
			{
				// A change notification is raised only when SetSystemGuid returns true; assigning
				// the same value again raises nothing.
				if(base.SetSystemGuid(SettingsValueEnumsMetadata.ColumnNames.Id, value))
					OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to SettingsValueEnums.Key
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Key
		{
			get
			{
				return base.GetSystemString(SettingsValueEnumsMetadata.ColumnNames.Key);
			}
			
			set
			{
				// The length check runs before the write, so an oversized value throws and the
				// column keeps its old value; null skips the check. For example, with a maximum of
				// 50, a 51-character string throws.
				if(value != null && value.Length > Meta.Columns["Key"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Key", Meta.Columns["Key"].CharacterMaxLength));

				if(base.SetSystemString(SettingsValueEnumsMetadata.ColumnNames.Key, value))
					OnPropertyChanged("Key");
			}
		}
		
		/// <summary>
		/// Maps to SettingsValueEnums.Value
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Value
		{
			get
			{
				return base.GetSystemString(SettingsValueEnumsMetadata.ColumnNames.Value);
			}
			
			set
			{
				// Same length rule as Key, checked against the Value column's own maximum.
				if(value != null && value.Length > Meta.Columns["Value"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Value", Meta.Columns["Value"].CharacterMaxLength));

				if(base.SetSystemString(SettingsValueEnumsMetadata.ColumnNames.Value, value))
					OnPropertyChanged("Value");
			}
		}
		
		/// <summary>
		/// Maps to SettingsValueEnums.CreatedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(SettingsValueEnumsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(SettingsValueEnumsMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		/// <summary>
		/// Maps to SettingsValueEnums.ModifiedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(SettingsValueEnumsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(SettingsValueEnumsMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		/// <summary>
		/// Maps to SettingsValueEnums.RepGUID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(SettingsValueEnumsMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(SettingsValueEnumsMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged("RepGUID");
			}
		}
		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Every key is cast to string by the foreach, so a non-string key throws; properties set
		/// before a failing entry stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Known property names are handled in one of two ways: null and string values are parsed
		/// through str(), and other values are assigned as the native type. Names that are only
		/// columns go to SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Text is routed through esStrings for parsing, so an empty string clears the
				// column; for example, "" for Id sets Id to null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "Id": this.str().Id = (string)value; break;
						case "Key": this.str().Key = (string)value; break;
						case "Value": this.str().Value = (string)value; break;
						case "CreatedOn": this.str().CreatedOn = (string)value; break;
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;
						case "RepGUID": this.str().RepGUID = (string)value; break;
					}
				}
				else
				{
					// Key and Value have no case here, so a non-string value for them changes
					// nothing. A value whose type does not match, such as an int for Id, is not
					// assigned.
					switch (name)
					{
						case "Id":
							if (value == null || value is System.Guid)
								this.Id = (System.Guid?)value;
							OnPropertyChanged("Id");
							break;
						case "CreatedOn":
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
							OnPropertyChanged("CreatedOn");
							break;
						case "ModifiedOn":
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
							OnPropertyChanged("ModifiedOn");
							break;
						case "RepGUID":
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Guid?)value;
							OnPropertyChanged("RepGUID");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Reached for names that are not mapped entity properties but exist as columns on
				// this instance.
				this.SetColumn(name, value);
			}
			else
			{
				// Any name that matches neither a property nor a column ends up here.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}


		/// <summary>
		/// Not serialized, so after deserialization str() creates a fresh accessor on first use.
		/// </summary>
		[NonSerialized]
		esStrings _esstrings = null;
		
		/// <summary>
		/// Use this object to Get/Set values using Strings rather then the
		/// native type. This is useful when you're dealing with Expressions,
		/// or need to not be Type Safe.
		/// </summary>
		public esStrings str()
		{
			// One accessor per entity, created on first call and reused afterwards.
			if (_esstrings == null)
			{
				_esstrings = new esStrings(this);
			}

			return _esstrings;
		}
		
		#region esStrings

		/// <summary>
		/// Reads and writes the entity's columns as text. Null reads as an empty string, and an
		/// empty or null write clears the column.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esSettingsValueEnums entity)
			{
				this.entity = entity;
			}
			
			private esSettingsValueEnums entity;

			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
				    // Null and an empty result both read as an empty string, so callers cannot
				    // tell a missing Id from other empty text.
				    return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Non-empty text is parsed with new Guid, which throws FormatException for
					// text that is not a valid GUID.
					if(value == null || value.Length == 0)
        				entity.Id = null;
        			else
        				entity.Id = new System.Guid(value);
				}
			}
		
			public System.String Key
			{
				get
				{
					System.String data = entity.Key;
				    return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string is stored as null, so an empty Key cannot be written through
					// this path; the entity setter's length check still applies to other text.
					if(value == null || value.Length == 0)
        				entity.Key = null;
        			else
        				entity.Key = System.Convert.ToString(value);
				}
			}
		
			public System.String Value
			{
				get
				{
					System.String data = entity.Value;
				    return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
        				entity.Value = null;
        			else
        				entity.Value = System.Convert.ToString(value);
				}
			}
		
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
				    // Convert.ToString formats the date with the current culture, so the text
				    // matches what ToDateTime parses only under the same culture.
				    return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
        				entity.CreatedOn = null;
        			else
        				entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}
		
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
				    return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
        				entity.ModifiedOn = null;
        			else
        				entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}
		
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
				    return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
        				entity.RepGUID = null;
        			else
        				entity.RepGUID = new System.Guid(value);
				}
			}
    		
		}

		#endregion
		
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Column metadata shared with the query and collection types; the length checks and
		/// FindByPropertyName read it.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return SettingsValueEnumsMetadata.Meta(); }
		}
			
		/// <summary>
		/// Created on first access and initialised once, so filters added to it persist until Load
		/// replaces it.
		/// </summary>
		public SettingsValueEnumsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SettingsValueEnumsQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		public bool Load(SettingsValueEnumsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			// this.Query returns the field assigned just above, so the caller's query is the one
			// that runs.
			return this.Query.Load();
		}	

		protected void InitQuery(SettingsValueEnumsQuery query)
		{
			// The load callback lets query results populate this entity. A connection is copied
			// only when the query has none, so a connection the caller set is kept.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Excluded from data-contract output.
		/// </summary>
		[IgnoreDataMember]
		private SettingsValueEnumsQuery query;
		#endregion
	}



	/// <summary>
	/// Collection counterpart of the entity base; it shares the same metadata and the same query
	/// initialisation pattern.
	/// </summary>
	[Serializable]
	abstract public class esSettingsValueEnumsCollection : CollectionBase<SettingsValueEnums>
	{
		protected override IMetadata Meta
		{
			get { return SettingsValueEnumsMetadata.Meta(); }
		}		
		
		/// <summary>
		/// Fixed name returned to the collection base.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "SettingsValueEnumsCollection";
		}
		
		#region Query Logic		
		[BrowsableAttribute(false)]
		public SettingsValueEnumsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new SettingsValueEnumsQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		public bool Load(SettingsValueEnumsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}	

		private SettingsValueEnumsQuery query;
		#endregion

		#region GetDynamicQuery
		/// <summary>
		/// Uses the same field and lazy initialisation as Query, so both return the same query
		/// object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SettingsValueEnumsQuery();
				this.InitQuery(query);
			}
			return query;
		}
	    #endregion

		protected void InitQuery(SettingsValueEnumsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		#region QueryLoaded
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast assumes a SettingsValueEnumsQuery; any other query type throws
			// InvalidCastException.
			this.InitQuery((SettingsValueEnumsQuery)query);
		}
		#endregion
	}

	/// <summary>
	/// Query base whose column items build filters such as query.Id == id in
	/// LoadByPrimaryKeyDynamic.
	/// </summary>
	[Serializable]
	abstract public class esSettingsValueEnumsQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get { return SettingsValueEnumsMetadata.Meta(); }
		}
	
		/// <summary>
		/// Maps a property name to its column item; an unknown name returns null rather than
		/// throwing.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "Id": return this.Id;
				case "Key": return this.Key;
				case "Value": return this.Value;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				default: return null;
			}
		}

		public esQueryItem Id {
			// Each read creates a new esQueryItem bound to this query and the column's system
			// type.
			get { return new esQueryItem(this, SettingsValueEnumsMetadata.ColumnNames.Id, esSystemType.Guid); }
		} 
		
		public esQueryItem Key {
			get { return new esQueryItem(this, SettingsValueEnumsMetadata.ColumnNames.Key, esSystemType.String); }
		} 
		
		public esQueryItem Value {
			get { return new esQueryItem(this, SettingsValueEnumsMetadata.ColumnNames.Value, esSystemType.String); }
		} 
		
		public esQueryItem CreatedOn {
			get { return new esQueryItem(this, SettingsValueEnumsMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn {
			get { return new esQueryItem(this, SettingsValueEnumsMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID {
			get { return new esQueryItem(this, SettingsValueEnumsMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		} 
		
	}

	/// <summary>
	/// Serializable wrapper exposing an entity's columns as plain properties for XML transfer.
	/// </summary>
	[XmlType("SettingsValueEnumsProxyStub")]
	[Serializable]
	public class SettingsValueEnumsProxyStub
	{
		/// <summary>
		/// entity and theEntity are always assigned together; theEntity is the base-typed reference
		/// that the row-state and column helpers use.
		/// </summary>
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		public SettingsValueEnums entity;

		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		protected esEntity theEntity;

		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly;

		public SettingsValueEnumsProxyStub()
		{
			// A parameterless constructor lets serializers create the stub and then fill a blank
			// entity through the setters.
			this.theEntity = this.entity = new SettingsValueEnums();
		}

		public SettingsValueEnumsProxyStub(SettingsValueEnums obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public SettingsValueEnumsProxyStub(SettingsValueEnums obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
				
		/// <summary>
		/// Returns the wrapped entity, creating one through Entity if it is missing.
		/// </summary>
		public static implicit operator SettingsValueEnums(SettingsValueEnumsProxyStub entity)
		{
			return entity.Entity;
		}	
		
		public Type GetEntityType()
		{
			return typeof(SettingsValueEnums);
		}
		
		public System.Guid? Id
		{
			get
			{
				System.Guid? data;

				// A deleted entity reports its original key value. Id also bypasses IncludeColumn,
				// so the key is present even for deleted rows.
				if (Entity.es.IsDeleted)
					data = (System.Guid?)Entity.GetOriginalColumnValue( SettingsValueEnumsMetadata.ColumnNames.Id );
				else
					data = Entity.Id;
				return data;
			}
			
			set
			{
				this.Entity.Id = value;
			}		
		}
		
		public System.String Key
		{
			get
			{
				System.String data = null; 
				// Returns null unless IncludeColumn admits the column; the other column getters
				// follow the same rule.
				if (IncludeColumn("Key"))  data =  Entity.Key;
				return data;
			}
			
			set
			{
				this.Entity.Key = value;
			}		
		}
		
		public System.String Value
		{
			get
			{
				System.String data = null; 
				if (IncludeColumn("Value"))  data =  Entity.Value;
				return data;
			}
			
			set
			{
				this.Entity.Value = value;
			}		
		}
		
		public System.DateTime? CreatedOn
		{
			get
			{
				System.DateTime? data = null; 
				if (IncludeColumn("CreatedOn"))  data =  Entity.CreatedOn;
				return data;
			}
			
			set
			{
				this.Entity.CreatedOn = value;
			}		
		}
		
		public System.DateTime? ModifiedOn
		{
			get
			{
				System.DateTime? data = null; 
				if (IncludeColumn("ModifiedOn"))  data =  Entity.ModifiedOn;
				return data;
			}
			
			set
			{
				this.Entity.ModifiedOn = value;
			}		
		}
		
		public System.Guid? RepGUID
		{
			get
			{
				System.Guid? data = null; 
				if (IncludeColumn("RepGUID"))  data =  Entity.RepGUID;
				return data;
			}
			
			set
			{
				this.Entity.RepGUID = value;
			}		
		}
		
		#region Proxy Helpers
		
		/// <summary>
		/// Represents the RowState of the underlying entity. Useful when Synching
		/// multiple data sources.
		/// </summary>
		public System.String esRowState
		{
			// Carries the row state as its name so that a receiver can restore it through
			// TheRowState.
			get
			{
				return this.TheRowState;
			}
			
			set
			{
				this.TheRowState = value;
			}	
		}
		
		///<Summary>
		/// The modified columns of a proxy's entity.
		///</Summary>
		public List<string> ModifiedColumns
		{
			get
			{
				return Entity.es.ModifiedColumns;
			}
			set
			{
				// The incoming names are appended to the entity's existing list, not swapped in
				// for it.
				Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		
		
		
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get
			{
				return Entity.GetExtraColumns();
			}
			set
			{
				Entity.SetExtraColumns( value );
			}
		}	
		
		/// <summary>
		/// Flattens the extra-column dictionary into DictionaryEntry items, because XmlSerializer
		/// cannot serialize a Dictionary; esExtraColumns is XmlIgnore for that reason.
		/// </summary>
		[XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry) )]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				System.Collections.DictionaryEntry[] array;
				Dictionary<string, object> dc = Entity.GetExtraColumns();

				array = new System.Collections.DictionaryEntry[dc.Count];
				int i = 0;
				foreach (KeyValuePair<string, object> kvp in dc)
				{
					System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();
					entry.Key = kvp.Key;
					entry.Value = kvp.Value;
					array[i] = entry;
					i++;
				}

				return array; 
			}
			set
			{
				Dictionary<string, object> dc = new Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{
					// A duplicate key makes Dictionary.Add throw ArgumentException, and a
					// non-string key fails the cast.
					dc.Add((string)value[i].Key, value[i].Value);
				}

				Entity.SetExtraColumns(dc);
			}
		}
		
		[XmlIgnore]
		public SettingsValueEnums Entity
		{
			get
			{
				// Lazy creation keeps entity and theEntity pointing at the same object.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new SettingsValueEnums();
				}
				return this.entity;
			}
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();	
			}

			set
			{
				// AcceptChanges runs first so that the target state replaces any pending one. For
				// example, "Modified" accepts the current values and then marks the row modified.
				// Unrecognised names are ignored.
				switch (value)
				{
					case "Unchanged":   this.theEntity.AcceptChanges();
										break;
										
					case "Added":   	this.theEntity.AcceptChanges();
										this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
										break;
										
					case "Modified":   	this.theEntity.AcceptChanges();
										this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
										break;
										
					case "Deleted":   	this.theEntity.AcceptChanges();
										this.theEntity.MarkAsDeleted();
										break;
				}
			}
		}
		
		/// <summary>
		/// With dirtyColumnsOnly, only columns in ModifiedColumns are included; otherwise every
		/// column is included unless the entity is deleted. For example, if only "Key" was modified
		/// and dirtyColumnsOnly is set, Key is returned and Value reads null.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			var include = false;
			if (dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else
			{
				if (!theEntity.es.IsDeleted)
				{
					include = true;
				}
			}
			return include;
		}
		#endregion

	}

	[XmlType("SettingsValueEnumsCollectionProxyStub")]
	[Serializable]
	public class SettingsValueEnumsCollectionProxyStub
	{
		protected SettingsValueEnumsCollectionProxyStub()
		{
		}

		public SettingsValueEnumsCollectionProxyStub(esEntityCollection<SettingsValueEnums> coll) 
			: this(coll, false, false)
		{
		}

		public SettingsValueEnumsCollectionProxyStub(esEntityCollection<SettingsValueEnums> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		public static implicit operator SettingsValueEnumsCollection(SettingsValueEnumsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		public Type GetEntityType()
		{
			return typeof(SettingsValueEnums);
		}
		
		/// <summary>
		/// Unchanged rows are kept only when dirtyRowsOnly is false, added and modified rows are
		/// always kept, and rows in other states are skipped here. Deleted entities are appended
		/// afterwards. For example, with one unchanged, one modified and one deleted row and
		/// dirtyRowsOnly set, two stubs result.
		/// </summary>
		public SettingsValueEnumsCollectionProxyStub(esEntityCollection<SettingsValueEnums> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (var entity in coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new SettingsValueEnumsProxyStub(entity, dirtyColumnsOnly));
						}
						break;
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new SettingsValueEnumsProxyStub(entity, dirtyColumnsOnly));
						break;
					default:
						break;
				}
			}

			if (coll.es.DeletedEntities != null)
			{
				foreach (SettingsValueEnums entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new SettingsValueEnumsProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		#region Helper Class Properties
		/// <summary>
		/// Cached rebuilt collection; it is not serialized, so it is rebuilt after transfer.
		/// </summary>
		[NonSerialized, XmlIgnore]
		private SettingsValueEnumsCollection _coll;

		public List<SettingsValueEnumsProxyStub> Collection = new List<SettingsValueEnumsProxyStub>();

		#endregion

		/// <summary>
		/// Built on the first call only, so stubs added to Collection after that call do not appear
		/// in the returned collection.
		/// </summary>
		public SettingsValueEnumsCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new SettingsValueEnumsCollection();
				
				foreach (var settingsValueEnumsProxyStub in this.Collection)
				{
					// Each stub's entity is attached with its current state, so a receiver can
					// apply the rows as they are.
					this._coll.AttachEntity(settingsValueEnumsProxyStub.Entity);
				}
			}

			return this._coll;
		}
	}
	
}
