/*
 * Maps a Users table onto EntitySpaces entity, collection and query types, plus two
 * XML-serializable proxy stubs that carry an entity or collection across a serialization boundary.
 * esUsers loads one row by UserGUID through either a dynamic query or a stored procedure, and
 * stores column values through typed properties that raise change notifications based on the base
 * setter's result. A nested esStrings view converts every column to and from text, and SetProperty
 * sends string or null input through it. The entity and the collection each create a UsersQuery
 * lazily and wire its load callback and connection through InitQuery before loading. The proxy
 * stubs expose row state, modified columns and extra columns as serializable properties and
 * rebuild the entity or collection from them on the receiving side.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract entity whose column values live in the EntityBase row storage, keyed by the column
	/// name constants in UsersMetadata and read or written only through the typed properties below.
	/// </summary>
	[Serializable]
	[DataContract]
	abstract public class esUsers : EntityBase
	{
		#region CONSTRUCTORS

		public esUsers() 
		{

		}

		#endregion
				
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads a single row of via the primary key
		/// </summary>
		/// <param name="userGUID">UserGUID</param>
		/// <returns>Returns true on success, false on failure.</returns>
        virtual public bool LoadByPrimaryKey(System.Guid userGUID)
        {
            // Any access type other than DynamicSQL, taken from the connection setting, falls
            // through to the stored procedure path.
            if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(userGUID);
            else
                return LoadByPrimaryKeyStoredProcedure(userGUID);
        }

        /// <summary>
        /// Loads a single row of via the primary key with the option of specifying SqlAccessType
        /// </summary>
        /// <param name="sqlAccessType">An override of the global sqlAccessType</param>
        /// <param name="userGUID">UserGUID</param>
        /// <returns>Returns true on success, false on failure.</returns>
        virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid userGUID)
        {
            // Same dispatch as the overload above, but the caller's sqlAccessType replaces the
            // connection's setting for this one call.
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(userGUID);
            else
                return LoadByPrimaryKeyStoredProcedure(userGUID);
        }

        private bool LoadByPrimaryKeyDynamic(System.Guid userGUID)
        {
            UsersQuery query = new UsersQuery();
            // Filters on UserGUID equality, so at most the row whose key matches is requested.
            query.Where(query.UserGUID == userGUID);
            
            
            // Load(query) also makes this query the entity's cached Query, so later reads of Query
            // see this key filter.
            return Load(query);
        }

        private bool LoadByPrimaryKeyStoredProcedure(System.Guid userGUID)
        {
            esParameters parms = new esParameters();
            // The parameter name must match the one expected by the procedure named in
            // es.spLoadByPrimaryKey.
            parms.Add("UserGUID", userGUID);
            return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
        }

		#endregion
		
		#region Properties


		/// <summary>
		/// Maps to Users.UserGUID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Guid? UserGUID
		{
			get
			{
				return base.GetSystemGuid(UsersMetadata.ColumnNames.UserGUID);
			}
			
			set
			{
				// The boolean returned by the base setter gates the notification, so
				// PropertyChanged is raised only when it reports true.
				if(SetSystemGuid(UsersMetadata.ColumnNames.UserGUID, value))
					OnPropertyChanged("UserGUID");
			}
		}
		
		/// <summary>
		/// Maps to Users.UserName
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String UserName
		{
			get
			{
				return base.GetSystemString(UsersMetadata.ColumnNames.UserName);
			}
			
			set
			{
				if(value != null)
				{
					// Null skips the check; otherwise the length is compared with the column's
					// CharacterMaxLength from metadata, so if the column allowed 20 characters a
					// 21-character value throws before anything is stored.
					if(value.Length > Meta.Columns["UserName"].CharacterMaxLength)
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "UserName", Meta.Columns["UserName"].CharacterMaxLength));
					}
				}
				if(SetSystemString(UsersMetadata.ColumnNames.UserName, value))
					OnPropertyChanged("UserName");
			}
		}
		
		/// <summary>
		/// Maps to Users.Password
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String Password
		{
			get
			{
				return base.GetSystemString(UsersMetadata.ColumnNames.Password);
			}
			
			set
			{
				if(value != null)
				{
					// Same metadata length limit as UserName; the exception leaves the stored
					// value as it was.
					if(value.Length > Meta.Columns["Password"].CharacterMaxLength)
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Password", Meta.Columns["Password"].CharacterMaxLength));
					}
				}
				if(SetSystemString(UsersMetadata.ColumnNames.Password, value))
					OnPropertyChanged("Password");
			}
		}
		
		/// <summary>
		/// Maps to Users.GroupID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Guid? GroupID
		{
			get
			{
				return base.GetSystemGuid(UsersMetadata.ColumnNames.GroupID);
			}
			
			set
			{
				if(SetSystemGuid(UsersMetadata.ColumnNames.GroupID, value))
				{
					// Drops the cached related Groups object so it cannot keep pointing at the
					// previous group, then notifies listeners of both the relation and the column.
					_UpToGroupsByGroupID = null;
					OnPropertyChanged("UpToGroupsByGroupID");
					OnPropertyChanged("GroupID");
				}
			}
		}
		
		/// <summary>
		/// Maps to Users.CreatedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(UsersMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(SetSystemDateTime(UsersMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		/// <summary>
		/// Maps to Users.ModifiedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(UsersMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(SetSystemDateTime(UsersMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		/// <summary>
		/// Maps to Users.RepGUID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(UsersMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(SetSystemGuid(UsersMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged("RepGUID");
			}
		}
		
		#endregion Properties
	
		#region Convenience Methods
		
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time through SetProperty, so an unknown key throws partway
			// and the keys set before it stay applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Three paths: a mapped property name, a column that exists only in the row (such as
			// an extra column), or an exception for any other name.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through esStrings, which parses the text; for example
				// "UserGUID" with "" or null clears the key, while malformed Guid text throws a
				// FormatException.
				if(value == null || value is System.String)
				{
					switch (name)
					{
						case "UserGUID": this.str().UserGUID = (System.String)value; break;
						case "UserName": this.str().UserName = (System.String)value; break;
						case "Password": this.str().Password = (System.String)value; break;
						case "GroupID": this.str().GroupID = (System.String)value; break;
						case "CreatedOn": this.str().CreatedOn = (System.String)value; break;
						case "ModifiedOn": this.str().ModifiedOn = (System.String)value; break;
						case "RepGUID": this.str().RepGUID = (System.String)value; break;
					}
				}
				else
				{
					// Typed values are assigned only when their runtime type matches the column,
					// so an int passed for "UserGUID" is not stored; UserName and Password reach
					// the default case here and are ignored.
					switch (name)
					{
					#region UserGUID
					case "UserGUID":
					
						if (value == null || value is System.Guid)
							this.UserGUID = (System.Guid?)value;
						
						// Raised even when the value was not assigned, in addition to any
						// notification from the property setter itself.
						OnPropertyChanged("UserGUID");
						break;
					
					#endregion
					
					#region GroupID
					case "GroupID":
					
						if (value == null || value is System.Guid)
							this.GroupID = (System.Guid?)value;
						
						OnPropertyChanged("GroupID");
						break;
					
					#endregion
					
					#region CreatedOn
					case "CreatedOn":
					
						if (value == null || value is System.DateTime)
							this.CreatedOn = (System.DateTime?)value;
						
						OnPropertyChanged("CreatedOn");
						break;
					
					#endregion
					
					#region ModifiedOn
					case "ModifiedOn":
					
						if (value == null || value is System.DateTime)
							this.ModifiedOn = (System.DateTime?)value;
						
						OnPropertyChanged("ModifiedOn");
						break;
					
					#endregion
					
					#region RepGUID
					case "RepGUID":
					
						if (value == null || value is System.Guid)
							this.RepGUID = (System.Guid?)value;
						
						OnPropertyChanged("RepGUID");
						break;
					
					#endregion
					
					default:
						break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Lets values for columns without a typed property, such as columns added by a
				// custom select, be stored directly in the row.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");		
			}
		}
		
		/// <summary>
		/// Creates the string view on first use and reuses that one instance for the entity's
		/// lifetime.
		/// </summary>
		public esStrings str()
		{
			if(esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
		
		#region String Properties

		/// <summary>
		/// Not serialized, so after deserialization str() builds a fresh view on its next call.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Text view over the entity: getters turn null into an empty string and setters turn an
		/// empty string into null, so writing "" and reading back gives "" while the column itself
		/// holds null.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esUsers entity)
			{
				this.entity = entity;							
			}
			
		
			public System.String UserGUID
			{
				get
				{
					System.Guid? data = entity.UserGUID;
					// Guid.ToString() yields the hyphenated 36-character form, which the
					// Guid(string) constructor in the setter accepts.
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.UserGUID = null;
					else
					{
						// The Guid(string) constructor throws FormatException for malformed text,
						// and the column keeps its previous value.
						entity.UserGUID = new System.Guid(value);
					}
				}
			}
		
			public System.String UserName
			{
				get
				{
					System.String data = entity.UserName;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.UserName = null;
					else
						entity.UserName = value;
				}
			}
		
			public System.String Password
			{
				get
				{
					System.String data = entity.Password;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.Password = null;
					else
						entity.Password = value;
				}
			}
		
			public System.String GroupID
			{
				get
				{
					System.Guid? data = entity.GroupID;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.GroupID = null;
					else
					{
						entity.GroupID = new System.Guid(value);
					}
				}
			}
		
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// DateTime.ToString() uses the current culture, matching the culture-sensitive
					// Convert.ToDateTime in the setter, so text round-trips within one culture.
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
		
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
		
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.RepGUID = null;
					else
					{
						entity.RepGUID = new System.Guid(value);
					}
				}
			}
			

			private esUsers entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Routes the query's load results back into this entity through OnQueryLoaded, and gives
		/// the query this entity's connection only when it has none, so a connection set by the
		/// caller is kept.
		/// </summary>
		protected void InitQuery(UsersQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		#endregion
		
			
		/// <summary>
		/// Created lazily on first access; a query passed to Load replaces it.
		/// </summary>
		public UsersQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UsersQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		[IgnoreDataMember]
		private UsersQuery query;
		#endregion Convenience Methods

		#region Query Logic
		/// <summary>
		/// Loads an entity's collection based upon a query instance as defined in the esDynamicQuery class.
		///</summary>
		public bool Load(UsersQuery query)
		{
			// Replaces any earlier cached query before wiring it, so the Query getter below
			// returns the caller's query rather than creating a new one.
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		#endregion
		
		#region Meta Data
		/// <summary>
		/// Shared metadata that supplies the column lookups and CharacterMaxLength limits used by
		/// the setters and SetProperty.
		/// </summary>
		override protected IMetadata Meta
		{
			get{ return UsersMetadata.Meta();}
		}
		#endregion
		
		#region Object Model Members
		#region UpTo Groups By GroupID - FK_Users_Groups_GroupID
		/// <summary>
		/// Many-To-One
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal Groups _UpToGroupsByGroupID;
		#endregion
		
		
		#endregion
	}

	/// <summary>
	/// Collection of Users entities; it holds a single query field shared by Query, Load and
	/// GetDynamicQuery.
	/// </summary>
	[Serializable]
	abstract public class esUsersCollection : CollectionBase<Users>
	{
		#region Constructors
		protected esUsersCollection()
		{
		}
		#endregion

		#region Convenience Methods
		override protected string GetCollectionName()
		{
			// Fixed name reported by the collection for itself.
			return "UsersCollection";
		}
		#endregion

		#region Query Logic
		private UsersQuery query;

		[Browsable(false)]
		public UsersQuery Query
		{
			// Lazily creates and wires the query on first access, the same way GetDynamicQuery
			// does, since both use the same field.
			get
			{
				if (this.query == null)
				{
					this.query = new UsersQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Loads an entity collection based upon a dynamic query.
		///</summary>
		public bool Load(UsersQuery query)
		{
			// Replaces the cached query with the caller's, wires it to this collection, and then
			// loads through it.
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		#endregion

		#region Dynamic Query Methods
		/// <summary>
		/// Hands the base class the same cached query the Query property returns, creating and
		/// wiring one if none exists yet.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new UsersQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		///<summary>
		///Used to set the IQueryOperand hookup - don't use this explicitly
		///</summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the query passed in is not a UsersQuery.
			this.InitQuery((UsersQuery)query);
		}
		#endregion
	
		#region Query Logic
		protected void InitQuery(UsersQuery query)
		{
			// Same wiring as the entity's InitQuery: loaded rows come back through OnQueryLoaded,
			// and the connection is only filled in when the query lacks one.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}				
		}
		#endregion

		#region Meta Data
		override protected IMetadata Meta
		{
			get{ return UsersMetadata.Meta();}
		}
		#endregion
	}

	/// <summary>
	/// Query type whose column properties build filter and select expressions, as in
	/// query.Where(query.UserGUID == id).
	/// </summary>
	[Serializable]
	abstract public class esUsersQuery : QueryBase
	{
		#region Constructors
		protected esUsersQuery()
		{
		}
		#endregion

		#region Convenience Methods
		
		override protected IMetadata Meta
		{
			get{ return UsersMetadata.Meta();}
		}
		
		#endregion

		#region Esc Query Columns
	
		public esQueryItem UserGUID
		{
			// A new esQueryItem is built on each access, bound to this query with the column name
			// and its Guid type.
			get { return new esQueryItem(this, UsersMetadata.ColumnNames.UserGUID, esSystemType.Guid); }
		}
		
		public esQueryItem UserName
		{
			get { return new esQueryItem(this, UsersMetadata.ColumnNames.UserName, esSystemType.String); }
		}
		
		public esQueryItem Password
		{
			get { return new esQueryItem(this, UsersMetadata.ColumnNames.Password, esSystemType.String); }
		}
		
		public esQueryItem GroupID
		{
			get { return new esQueryItem(this, UsersMetadata.ColumnNames.GroupID, esSystemType.Guid); }
		}
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, UsersMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, UsersMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, UsersMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		}
		
		#endregion
		
		#region QueryItemFromName Method

		/// <summary>
		/// Resolves a column name to its query item; names outside the seven columns return null.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "UserGUID": return this.UserGUID;
				case "UserName": return this.UserName;
				case "Password": return this.Password;
				case "GroupID": return this.GroupID;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				default: return null;
			}			
		}
		
		#endregion
		
	}

	
	/// <summary>
	/// Serializable wrapper around one Users entity; column getters decide per column, through
	/// IncludeColumn, whether a value is emitted.
	/// </summary>
	[Serializable]
	[XmlType("UsersProxyStub")]
	public class UsersProxyStub
	{
		#region Private Methods
		
		/// <summary>
		/// With dirtyColumnsOnly, a column is included only if it appears in ModifiedColumns;
		/// otherwise every column is included unless the entity is deleted. For example, a deleted
		/// entity without dirtyColumnsOnly returns null for every non-key column.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;
			
			if(dirtyColumnsOnly)
			{
				if(theEntity.es.ModifiedColumns != null && theEntity.es.ModifiedColumns.Contains(columnName))
				{
					includeColumn = true;
				}
			}
			else if(!theEntity.es.IsDeleted)
			{
				includeColumn = true;
			}
			
			return includeColumn;
		}
		
		#endregion
		
		#region Intrinsic Properties Methods

		public System.Nullable<System.Guid> UserGUID 
		{
			get 
			{ 
				// A deleted entity's key is read from its original values, as the comment below
				// notes, so the key still travels with the deletion.
				if(this.Entity.es.IsDeleted)
				{
					// have to use orignial value because the PK will be null at this point
					System.Guid? originalPK = (System.Guid?)Entity.GetOriginalColumnValue(UsersMetadata.ColumnNames.UserGUID);
					return originalPK;
				}
				else
				{
					return Entity.UserGUID; 
				}
			}
			set { Entity.UserGUID = value; } 
		} 
		
		public System.String UserName 
		{
			get 
			{ 
				if(IncludeColumn(UsersMetadata.ColumnNames.UserName))
				{
					return Entity.UserName; 
				}
				else
				{
					return null;
				}
			}
			set { Entity.UserName = value; } 
		} 
		
		public System.String Password 
		{
			get 
			{ 
				if(IncludeColumn(UsersMetadata.ColumnNames.Password))
				{
					return Entity.Password; 
				}
				else
				{
					return null;
				}
			}
			set { Entity.Password = value; } 
		} 
		
		public System.Nullable<System.Guid> GroupID 
		{
			get 
			{ 
				if(IncludeColumn(UsersMetadata.ColumnNames.GroupID))
				{
					return Entity.GroupID; 
				}
				else
				{
					return null;
				}
			}
			set { Entity.GroupID = value; } 
		} 
		
		public System.Nullable<System.DateTime> CreatedOn 
		{
			get 
			{ 
				if(IncludeColumn(UsersMetadata.ColumnNames.CreatedOn))
				{
					return Entity.CreatedOn; 
				}
				else
				{
					return null;
				}
			}
			set { Entity.CreatedOn = value; } 
		} 
		
		public System.Nullable<System.DateTime> ModifiedOn 
		{
			get 
			{ 
				if(IncludeColumn(UsersMetadata.ColumnNames.ModifiedOn))
				{
					return Entity.ModifiedOn; 
				}
				else
				{
					return null;
				}
			}
			set { Entity.ModifiedOn = value; } 
		} 
		
		public System.Nullable<System.Guid> RepGUID 
		{
			get 
			{ 
				if(IncludeColumn(UsersMetadata.ColumnNames.RepGUID))
				{
					return Entity.RepGUID; 
				}
				else
				{
					return null;
				}
			}
			set { Entity.RepGUID = value; } 
		} 
		#endregion
		
		#region Custom Methods
		
		/// <summary>
		/// Carries the row state as text so it can travel in XML; reading and writing go through
		/// TheRowState.
		/// </summary>
		public string esRowState
		{
			get
			{
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}
		
		/// <summary>
		/// The setter appends the incoming names to the entity's existing list rather than
		/// replacing it.
		/// </summary>
		public List<string> ModifiedColumns
		{
			get
			{
				return Entity.es.ModifiedColumns;
			}
			set
			{
				Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get 
			{ 
				return Entity.GetExtraColumns(); 
			}
			set 
			{ 
				Entity.SetExtraColumns(value);
			}
		}

		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get 
			{
				// Copies each extra column into a DictionaryEntry, in the dictionary's enumeration
				// order.
				Dictionary<string, object> temp = Entity.GetExtraColumns();
				DictionaryEntry[] de = new DictionaryEntry[temp.Count];

				int i = 0;
				DictionaryEntry newDE;
				foreach (KeyValuePair<string, object> kp in temp)
				{
					newDE = new DictionaryEntry();
					newDE.Key = kp.Key;
					newDE.Value = kp.Value;
					de[i] = newDE;
					i++;
				}
				
				return de; 
			}
			set
            { 
				Dictionary<string, object> dict = new Dictionary<string, object>();
				
				for(int i = 0; i < value.Length; i++)
				{
					// Keys are cast to string, and Dictionary.Add throws ArgumentException if the
					// array holds the same key twice.
					dict.Add((string)value[i].Key, value[i].Value);
				}
				Entity.SetExtraColumns(dict);
			}
		}


		/// <summary>
		/// Excluded from serialization; the entity's data travels only through the stub's column
		/// and state properties.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public Users entity;

		/// <summary>
		/// Each recognised state first calls AcceptChanges and then sets the target state, so the
		/// entity ends in the named state; any other string leaves the entity as it is.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return theEntity.es.RowState.ToString();
			}
			set
			{
				switch (value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						break;
					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
						break;
					case "Deleted":
					    this.theEntity.AcceptChanges();
						// Deleted is applied through MarkAsDeleted rather than by setting RowState
						// directly.
						this.theEntity.MarkAsDeleted();
						break;
				}
			}
		}
		#endregion

		#region Constructors
		
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		protected esEntity theEntity;

		/// <summary>
		/// Not serialized, so a deserialized stub always has false here and IncludeColumn then
		/// emits every column of a non-deleted entity.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		/// <summary>
		/// Starts with a new Users entity so incoming values have somewhere to land.
		/// </summary>
		public UsersProxyStub()
		{
			// entity and theEntity always refer to the same object; every constructor and the
			// Entity setter assign both together.
			this.theEntity = this.entity = new Users();
		}
		
		public UsersProxyStub(Users obj)
		{
			this.theEntity = this.entity = obj;
		}

		public UsersProxyStub(Users obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		#endregion
		
		#region Conversion Operators
		
		/// <summary>
		/// Allows implicit casts from UsersProxyStub to Users.
		///</summary>
		public static implicit operator Users(UsersProxyStub entity)
		{
			// Returns the wrapped entity, creating an empty Users first if the stub holds none.
			return entity.Entity;
		}
		
		public Type GetEntityType()
		{
			return typeof(Users);
		}
		
		#endregion
		
		#region Proxy Properties
		
		/// <summary>
		/// Allows a read/write connection to the underlying
		/// Users object.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Users Entity
		{
			get
			{
				// Creates an empty entity on first access if none was set, updating both fields.
				if(entity == null)
				{
					theEntity = entity = new Users();
				}
				
				return entity;
			}
			set
			{
				theEntity = entity = value;
			}
		}
		#endregion
	}
	
	/// <summary>
	/// Serializable list of UsersProxyStub items built from a collection, with a cached rebuild
	/// back into a UsersCollection.
	/// </summary>
	[Serializable]
	[XmlType("UsersCollectionProxyStub")]
	public class UsersCollectionProxyStub
	{
		#region Constructors
		protected UsersCollectionProxyStub() {}
		
		/// <summary>
		/// Both flags false: every row of the collection and every column of each row are included.
		/// </summary>
		public UsersCollectionProxyStub(esEntityCollection<Users> coll)
			:	this(coll, false, false)
		{
		}
		
		public UsersCollectionProxyStub(esEntityCollection<Users> coll, bool dirtyRowsOnly)
			:	this(coll, dirtyRowsOnly, false)
		{
		}
		#endregion
		
		#region Conversion Operators
		/// <summary>
		/// Allows implicit casts from UsersCollectionProxyStub to UsersCollection.
		///</summary>
		public static implicit operator UsersCollection(UsersCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		#endregion Conversion Operators
		
		public Type GetEntityType()
		{
			return typeof(Users);
		}
		
		/// <summary>
		/// Added, Modified and Deleted rows are always wrapped; Unchanged rows only when
		/// dirtyRowsOnly is false. For example, three rows with one Modified and dirtyRowsOnly true
		/// produce one stub, plus any deleted entities.
		/// </summary>
		public UsersCollectionProxyStub(esEntityCollection<Users> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (Users entity in coll)
			{
				switch(entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
					case EntitySpaces.Interfaces.esDataRowState.Deleted:
						{
							Collection.Add(new UsersProxyStub(entity, dirtyColumnsOnly));
							break;
						}
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
					{
						if(!dirtyRowsOnly)
						{
							Collection.Add(new UsersProxyStub(entity, dirtyColumnsOnly));
						}
						break;
					}
				}
			}
			
			// Deleted entities are held in es.DeletedEntities, so they are appended here after the
			// live rows to make the deletions travel too.
			if(coll.es.DeletedEntities != null)
			{
				foreach (Users entity in coll.es.DeletedEntities)
				{
					Collection.Add(new UsersProxyStub(entity, dirtyColumnsOnly));
				}
			}

		}
		
		/// <summary>
		/// Builds the collection once by attaching each stub's entity and caches it, so stubs added
		/// to Collection afterwards are not reflected.
		/// </summary>
		public UsersCollection GetCollection()
		{
			if(_coll == null)			
			{
				_coll = new UsersCollection();
				
				foreach (UsersProxyStub entityProxyStub in Collection)
				{
					_coll.AttachEntity(entityProxyStub.Entity);	
				}
			}
			
			return _coll;
		}

		/// <summary>
		/// Not serialized, so a deserialized stub rebuilds the collection on its first
		/// GetCollection call.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		private UsersCollection _coll;
		/// <summary>
		/// Public list that serializers read and fill; it is the only collection data the stub
		/// carries.
		/// </summary>
		public List<UsersProxyStub> Collection = new List<UsersProxyStub>();
	}
	

}
