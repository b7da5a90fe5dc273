/*
 * Defines the data layer for a Groups row: an abstract entity, an abstract collection, an abstract
 * query, and a proxy that carries one entity through XML serialization. The entity loads a row by
 * its key in one of two ways: a dynamic query built from GroupsQuery, or the stored procedure
 * named in its metadata. Typed properties read and write through the EntityBase column accessors
 * and raise OnPropertyChanged only when the base setter reports a change. The nested esStrings
 * class gives a string view of every column and converts text to and from the typed properties.
 * Entity and collection both create their query lazily and must wire it through InitQuery before
 * loading, so that loaded rows flow back into them.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	abstract public class esGroups : EntityBase
	{
		public esGroups()
		{

		}
	
		/// <summary>
		/// The connection's SqlAccessType picks the path: DynamicSQL builds a query, and any other
		/// value calls the stored procedure named by es.spLoadByPrimaryKey. The result is whatever
		/// that load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid groupGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(groupGUID);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(groupGUID);
			}
		}

		/// <summary>
		/// Same as the overload above, except the caller chooses the access type and the
		/// connection's setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid groupGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(groupGUID);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(groupGUID);
			}
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid groupGUID)
		{
			// Loading through Load(GroupsQuery) replaces this entity's cached query with this one
			// and attaches the load callback and connection before running it.
			GroupsQuery query = new GroupsQuery();
			query.Where(query.GroupGUID == groupGUID);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid groupGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the one the stored procedure declares.
			parms.Add("GroupGUID",groupGUID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		

		#region Attributes
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? GroupGUID
		{
			get
			{
				return base.GetSystemGuid("GroupGUID");
			}
			
			set
			{
				// The change event fires only when SetSystemGuid reports a change, so assigning
				// the current value raises nothing.
				if(base.SetSystemGuid("GroupGUID", value))
					OnPropertyChanged("GroupGUID");
			}
		}
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Name
		{
			get
			{
				return base.GetSystemString("Name");
			}
			
			set
			{
				// Only non-null text is checked against the column's CharacterMaxLength. For
				// example, if the metadata allowed 50 characters, a 51-character string would
				// throw before anything is stored. Null passes and clears the column.
				if(value != null)
					if(value.Length > Meta.Columns["Name"].CharacterMaxLength)
						throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Name", Meta.Columns["Name"].CharacterMaxLength));
				if(base.SetSystemString("Name", value))
					OnPropertyChanged("Name");
			}
		}
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				if(value != null)
					if(value.Length > Meta.Columns["Description"].CharacterMaxLength)
						throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Description", Meta.Columns["Description"].CharacterMaxLength));
				if(base.SetSystemString("Description", value))
					OnPropertyChanged("Description");
			}
		}
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					OnPropertyChanged("RepGUID");
			}
		}
		#endregion

		#region String Properties

		/// <summary>
		/// Each key goes through SetProperty in turn. An unknown key throws partway through, and
		/// the keys applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Takes one of three routes. Names of mapped properties get string or typed handling.
		/// Names that are not properties but are present as columns go to SetColumn. Anything else
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null values also take this branch, so null is handled by the esStrings setters,
				// which clear the column.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "GroupGUID":			this.str().GroupGUID = (string)value; break;
						case "Name":			this.str().Name = (string)value; break;
						case "Description":			this.str().Description = (string)value; break;
						case "CreatedOn":			this.str().CreatedOn = (string)value; break;
						case "ModifiedOn":			this.str().ModifiedOn = (string)value; break;
						case "RepGUID":			this.str().RepGUID = (string)value; break;
					}
				}
				else
				{
					// Non-string values are handled only for the Guid and DateTime columns. A
					// non-string for Name or Description falls to default and changes nothing. A
					// value of any other type skips the assignment, but the change event is still
					// raised.
					switch (name)
					{
						case "GroupGUID": 
						
							if (value == null || value is System.Guid)
								this.GroupGUID = (System.Guid?)value;
							OnPropertyChanged("GroupGUID");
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
					
						default: break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Created on first use and then reused. The field is NonSerialized, so after
		/// deserialization the wrapper is rebuilt on the next call.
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
		/// Used internally for retrieving AbstractEntity by DynamicQuery
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return GroupsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Created on first access and wired through InitQuery, so later access returns the same
		/// query with its callback already attached.
		/// </summary>
		public GroupsQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new GroupsQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(GroupsQuery query)
		{
			// Replaces the cached query with the caller's, so Query returns this query afterwards.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected void InitQuery(GroupsQuery query)
		{
			// OnLoadDelegate routes the loaded data into this object. The entity's connection is
			// used only when the query has none, so a connection set on the query takes
			// precedence.
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			if (!query.es.HasConnection)
			{
				query.es.Connection = this.Connection;
			}
		}
		
		#endregion		
		
		#region Protected Properties
		[NonSerialized]
		private esStrings esstrings;
		[IgnoreDataMember]
		private GroupsQuery query;
		#endregion

		#region String Methods
		/// <summary>
		/// A string facade over one entity. Getters return String.Empty for null. Setters treat
		/// null or an empty string as null. Guids are parsed with new Guid(string), which throws
		/// FormatException on malformed text. Dates go through Convert.ToDateTime, which uses the
		/// current culture.
		/// </summary>
		public sealed class esStrings
		{
			#region Constructs
			public esStrings(esGroups entity)
			{
				this.entity = entity;
			}
			#endregion
		
			#region Protected Members
			private esGroups entity;			
			#endregion
			
			#region Object Methods
			#endregion
			
			#region Properties
			public string GroupGUID
			{
				get
				{
					System.Guid? data = entity.GroupGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.GroupGUID = null;
					else
						entity.GroupGUID = new System.Guid(value);
				}
			}
			
			public string Name
			{
				get
				{
					System.String data = entity.Name;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value == string.Empty)
						entity.Name = null;
					else
						entity.Name = Convert.ToString(value);
				}
			}
			
			public string Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value == string.Empty)
						entity.Description = null;
					else
						entity.Description = Convert.ToString(value);
				}
			}
			
			public string CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Formats the date with the current culture, so text read here parses back in
					// the setter only under the same culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
			public string ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
			public string RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			
			
			#endregion
		}
		#endregion

	}

	/// <summary>
	/// Shares the Groups metadata with the entity and keeps one lazily created query that the base
	/// class reaches through GetDynamicQuery and HookupQuery.
	/// </summary>
	[Serializable]
	abstract public class esGroupsCollection : CollectionBase<Groups>
	{
		/// <summary>
		/// Used internally for retrieving AbstractEntity by DynamicQuery
		/// </summary>	
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get	{ return GroupsMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "GroupsCollection";
		}
		
		#region DynamicQuery

		/// <summary>
		/// 
		/// </summary>
		[BrowsableAttribute(false)]
		public GroupsQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new GroupsQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// Used when doing DynamicQuerys
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public bool Load(GroupsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}		

		/// <summary>
		/// Used when doing DynamicQuerys
		/// </summary>
		/// <returns></returns>		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as the Query property, so the base class and callers always see
			// the same query instance.
			if (null == query)
			{
				query = new GroupsQuery();
				this.InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(GroupsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			if (!query.es.HasConnection)
			{
				query.es.Connection = this.Connection;
			}
		}
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast means any query type other than GroupsQuery throws InvalidCastException.
			InitQuery((GroupsQuery)query);
		}
		#endregion		
		
		private GroupsQuery query;
	}


	[Serializable]
	abstract public class esGroupsQuery : QueryBase
	{
		/// <summary>
		/// Used internally for retrieving AbstractEntity by DynamicQuery
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return GroupsMetadata.Meta(); }
		}

		protected override esQueryItem QueryItemFromName(string name)
		{
			// Maps property names to query items. An unknown name returns null.
			switch(name)
			{
				case "GroupGUID": return this.GroupGUID;
				case "Name": return this.Name;
				case "Description": return this.Description;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				default: return null;
			}
		}

		public esQueryItem GroupGUID
		{
			// Each access creates a new item bound to this query, so an expression such as
			// query.GroupGUID == groupGUID always refers to this query.
			get { return new esQueryItem(this, "GroupGUID", esSystemType.Guid); }
		}

		public esQueryItem Name
		{
			get { return new esQueryItem(this, "Name", esSystemType.String); }
		}

		public esQueryItem Description
		{
			get { return new esQueryItem(this, "Description", esSystemType.String); }
		}

		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}

		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}

		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		}
	}

	/// <summary>
	/// Wraps a Groups entity for XML serialization. The entity, theEntity and dirtyColumnsOnly
	/// fields are all XmlIgnore, so the data travels only through the public properties. entity and
	/// theEntity always point to the same object.
	/// </summary>
	[Serializable]
	[XmlType("GroupsProxyStub")]
	public class GroupsProxyStub
	{
		public GroupsProxyStub()
		{
			theEntity = entity = new Groups();
		}

		public GroupsProxyStub(Groups obj)
		{
			theEntity = entity = obj;
		}

		public GroupsProxyStub(Groups obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		#region Operators

		public static implicit operator Groups(GroupsProxyStub entity)
		{
			// Goes through Entity, which creates an empty Groups when none is set.
			return entity.Entity;
		}

		#endregion

		#region Methods

		public Type GetEntityType()
		{
			return typeof(Groups);
		}

		#endregion

		#region Properties

		public System.Guid? GroupGUID
		{
			set { Entity.GroupGUID = value; }
			get
			{
				// The key is always emitted. For a deleted entity the getter returns the original
				// column value instead of the current one.
				if (Entity.es.IsDeleted)
					return (System.Guid?)Entity.GetOriginalColumnValue("GroupGUID");
				else
					return Entity.GroupGUID;
			}
		}
		public System.String Name
		{
			set { Entity.Name = value; }
			get
			{
				// IncludeColumn decides whether this column is serialized. Otherwise the getter
				// returns null, and the XML omits the column or leaves it empty.
				if (IncludeColumn("Name"))
					return Entity.Name;
				else
					return null;
			}
		}
		public System.String Description
		{
			set { Entity.Description = value; }
			get
			{
				if (IncludeColumn("Description"))
					return Entity.Description;
				else
					return null;
			}
		}
		public System.DateTime? CreatedOn
		{
			set { Entity.CreatedOn = value; }
			get
			{
				if (IncludeColumn("CreatedOn"))
					return Entity.CreatedOn;
				else
					return null;
			}
		}
		public System.DateTime? ModifiedOn
		{
			set { Entity.ModifiedOn = value; }
			get
			{
				if (IncludeColumn("ModifiedOn"))
					return Entity.ModifiedOn;
				else
					return null;
			}
		}
		public System.Guid? RepGUID
		{
			set { Entity.RepGUID = value; }
			get
			{
				if (IncludeColumn("RepGUID"))
					return Entity.RepGUID;
				else
					return null;
			}
		}

		public string esRowState { set { TheRowState = value; } get { return TheRowState; } }

		/// <summary>
		/// The setter appends to the entity's existing list instead of replacing it.
		/// </summary>
		public System.Collections.Generic.List<string> ModifiedColumns { set { Entity.es.ModifiedColumns.AddRange(value); } get { return Entity.es.ModifiedColumns; } }

        [XmlIgnore]
        public Dictionary<string, object> esExtraColumns 
		{ 
			set { Entity.SetExtraColumns(value); } 
			get { return Entity.GetExtraColumns(); }
		}

        /// <summary>
        /// Converts the extra-columns dictionary to an array of DictionaryEntry for XML, because
        /// XmlSerializer cannot serialize a Dictionary. In the setter each key is cast to string,
        /// and a duplicate key makes Dictionary.Add throw ArgumentException.
        /// </summary>
        [XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
				Dictionary<string, object> extraColumns = Entity.GetExtraColumns();
                DictionaryEntry[] list = new DictionaryEntry[extraColumns.Count];
				int index = 0;
                foreach (KeyValuePair<string, object> kp in extraColumns)
				{
					DictionaryEntry entry = new DictionaryEntry();
					entry.Key = kp.Key;
					entry.Value = kp.Value;
					list[index] = entry;
					index++;
				}
                return list;
            }
            set 
            {
				Dictionary<string, object> extraColumns = new Dictionary<string, object>();
                foreach (DictionaryEntry entry in value)
                    extraColumns.Add((string)entry.Key, entry.Value);
				Entity.SetExtraColumns(extraColumns);
            }
        }


		[XmlIgnore]
		public Groups Entity
		{
			get
			{
				// Lazy creation keeps entity and theEntity pointing to the same new object.
				if (entity == null)
					theEntity = entity = new Groups();

				return entity;
			}

			set { theEntity = entity = value; }
		}

		protected string TheRowState
		{
			get
			{
				return theEntity.es.RowState.ToString();
			}
			set
			{
				// Each case first calls AcceptChanges to clear any pending state, then applies the
				// requested one. For example, "Deleted" accepts the changes and then marks the
				// entity deleted. Any other string leaves the state unchanged.
				switch(value)
				{
					case "Unchanged": 
						theEntity.AcceptChanges();
						break;

					case "Added": 
						theEntity.AcceptChanges();
						theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						break;

					case "Modified": 
						theEntity.AcceptChanges();
						theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
						break;

					case "Deleted": 
						theEntity.AcceptChanges();
						theEntity.MarkAsDeleted();
						break;
				}
			}
		}

		#endregion

		#region Utility

		/// <summary>
		/// In dirty-only mode a column is included only if it is listed in ModifiedColumns.
		/// Otherwise every column is included unless the entity is deleted. For example, a deleted
		/// entity in normal mode yields null for Name, and only GroupGUID still carries a value.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;

			if (dirtyColumnsOnly)
			{
				if ( theEntity.es.ModifiedColumns != null &&
						theEntity.es.ModifiedColumns.Contains(columnName))
						includeColumn = true;
			}
			else
			{
				if (!theEntity.es.IsDeleted)
					includeColumn = true;
			}

			return includeColumn;
		}


		#endregion

		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public Groups entity;
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected EntitySpaces.Core.esEntity theEntity;
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
    }
}
