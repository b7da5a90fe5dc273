/*
 * Maps one permissions table row to an EntitySpaces entity, a collection and a dynamic query, and
 * adds serializable proxy stubs that carry those objects across serialization. The entity reads
 * and writes each column by name through the base class's typed getters and setters, and raises
 * change notifications only when a setter reports a change. The nested esStrings wrapper gives
 * text access to every column by parsing and formatting values. Loading by primary key uses either
 * dynamic SQL or a stored procedure. The entity and the collection each wire their query to their
 * own connection before loading. The stubs expose columns filtered by deletion and dirty state,
 * and carry row state as a string that is replayed onto the entity when it is set.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract base for one permissions row. Each property passes a literal column name to the
	/// base storage, so that name is what ties the property to its column.
	/// </summary>
	[Serializable]
	[DataContract]
	abstract public class esPermissions : EntityBase
	{
		/// <summary>
		/// Cached parent Groups row for GroupID. The GroupID setter sets it to null whenever the
		/// stored key changes, so a parent cached for the old key is dropped.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Groups _UpToGroupsByGroupID;

		#region FindByPrimaryKey

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="permGUID">PK: PermGUID</param>
		public virtual bool LoadByPrimaryKey(System.Guid permGUID)
		{
			// The connection's configured access type picks the route. Any value other than
			// DynamicSQL goes to the stored procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(permGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(permGUID);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="sqlAccessType">An enum designating the access method to use, either DynamicSQL or StoredProcedures.</param>
		/// <param name="permGUID">PK: PermGUID</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid permGUID)
		{
			// Same dispatch as above, but the caller picks the route instead of the connection.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(permGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(permGUID);
		}

		/// <summary>
		/// Builds a fresh query filtered on the key and loads it through Load(PermissionsQuery),
		/// which also makes it this entity's Query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid permGUID)
		{
			PermissionsQuery query = new PermissionsQuery();
			// The == operator on a query item builds a where condition; it is not a boolean
			// comparison.
			query.Where(query.PermGUID == permGUID);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid permGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("PermGUID", permGUID);
			// The key is passed as the parameter "PermGUID" to the procedure named in
			// es.spLoadByPrimaryKey, and the bool result comes straight from base.Load.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties


		/// <summary>
		/// The getter returns null when the column holds no value. The setter raises
		/// PropertyChanged only when SetSystemGuid reports that the stored value changed.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? PermGUID
		{
			get
			{
				return base.GetSystemGuid("PermGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("PermGUID", value))
				{
					this.OnPropertyChanged("PermGUID");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? GroupID
		{
			get
			{
				return base.GetSystemGuid("GroupID");
			}
			
			set
			{
				if(base.SetSystemGuid("GroupID", value))
				{
					// Changing the foreign key drops the cached Groups parent and raises
					// notifications for both the relation and the key.
					this._UpToGroupsByGroupID = null;
					this.OnPropertyChanged("UpToGroupsByGroupID");
					this.OnPropertyChanged("GroupID");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String PermissonName
		{
			get
			{
				return base.GetSystemString("PermissonName");
			}
			
			set
			{
				// The length is checked against the column maximum in the metadata before anything
				// is stored. For example, with a limit of 50, a 51-character string throws
				// ArgumentOutOfRangeException and the old value stays. Null skips the check.
				if(value != null && value.Length > this.Meta.Columns["PermissonName"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "PermissonName", this.Meta.Columns["PermissonName"].CharacterMaxLength));
				if(base.SetSystemString("PermissonName", value))
				{
					this.OnPropertyChanged("PermissonName");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? PermissionValue
		{
			get
			{
				return base.GetSystemInt32("PermissionValue");
			}
			
			set
			{
				if(base.SetSystemInt32("PermissionValue", value))
				{
					this.OnPropertyChanged("PermissionValue");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String AllowedValues
		{
			get
			{
				return base.GetSystemString("AllowedValues");
			}
			
			set
			{
				// Same length guard as PermissonName, using the AllowedValues column limit.
				if(value != null && value.Length > this.Meta.Columns["AllowedValues"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "AllowedValues", this.Meta.Columns["AllowedValues"].CharacterMaxLength));
				if(base.SetSystemString("AllowedValues", value))
				{
					this.OnPropertyChanged("AllowedValues");
				}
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
				{
					this.OnPropertyChanged("CreatedOn");
				}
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
				{
					this.OnPropertyChanged("ModifiedOn");
				}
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
				{
					this.OnPropertyChanged("RepGUID");
				}
			}
		}

		#endregion

		#region SetProperties & SetProperty
		
		/// <summary>
		/// Applies each dictionary entry through SetProperty in the dictionary's key order. An
		/// unknown key throws partway through, and entries applied before it stay applied.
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
			// Three cases: a mapped property, a column the entity holds without a mapped property,
			// or an error.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings wrapper, which parses text into
				// the column's type. For example, "42" for PermissionValue becomes 42, and null or
				// "" clears the column.
				if (value == null || value is System.String)
				{
					switch(name)
					{
						case "PermGUID": this.str().PermGUID = (string)value; break;
						case "GroupID": this.str().GroupID = (string)value; break;
						case "PermissonName": this.str().PermissonName = (string)value; break;
						case "PermissionValue": this.str().PermissionValue = (string)value; break;
						case "AllowedValues": this.str().AllowedValues = (string)value; break;
						case "CreatedOn": this.str().CreatedOn = (string)value; break;
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;
						case "RepGUID": this.str().RepGUID = (string)value; break;
						default: break; 
					}
				}										
				else
				{
					// A typed value is assigned only when its runtime type matches the column;
					// otherwise the stored value is left as it was. For example, an Int64 given
					// for PermissionValue is not assigned.
					switch (name)
					{
						case "PermGUID":
						
							if (value == null || value is System.Guid)
								this.PermGUID = (System.Guid?)value;
							this.OnPropertyChanged("PermGUID");
							break;
						
						case "GroupID":
						
							if (value == null || value is System.Guid)
								this.GroupID = (System.Guid?)value;
							this.OnPropertyChanged("GroupID");
							break;
						
						case "PermissionValue":
						
							if (value == null || value is System.Int32)
								this.PermissionValue = (System.Int32?)value;
							this.OnPropertyChanged("PermissionValue");
							break;
						
						case "CreatedOn":
						
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
							this.OnPropertyChanged("CreatedOn");
							break;
						
						case "ModifiedOn":
						
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
							this.OnPropertyChanged("ModifiedOn");
							break;
						
						case "RepGUID":
						
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Guid?)value;
							this.OnPropertyChanged("RepGUID");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names that are not mapped properties but exist as columns on the entity are
				// stored through SetColumn.
				this.SetColumn(name, value);
			}
			else
			{
				// Reached only for names found neither in the metadata nor among the entity's
				// columns.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		

		#region String Properties

		/// <summary>
		/// Creates the wrapper on first use and reuses it afterwards. The backing field is
		/// NonSerialized, so after binary deserialization it starts as null and is rebuilt here.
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
		/// Text view of the entity. Getters format each column with Convert.ToString and return
		/// String.Empty for null. Setters treat null or empty as null and otherwise parse, so parse
		/// errors reach the caller as exceptions.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esPermissions entity)
			{
				this.entity = entity;
			}
			
	
			public System.String PermGUID
			{
				get
				{
					System.Guid? data = entity.PermGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For example, "" clears PermGUID, while a malformed string makes the Guid
					// constructor throw FormatException.
					if (value == null || value.Length == 0)
						entity.PermGUID = null;
					else
						entity.PermGUID = new System.Guid(value);
				}
			}
				
			public System.String GroupID
			{
				get
				{
					System.Guid? data = entity.GroupID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.GroupID = null;
					else
						entity.GroupID = new System.Guid(value);
				}
			}
				
			public System.String PermissonName
			{
				get
				{
					System.String data = entity.PermissonName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.PermissonName = null;
					else
						entity.PermissonName = System.Convert.ToString(value);
				}
			}
				
			public System.String PermissionValue
			{
				get
				{
					System.Int32? data = entity.PermissionValue;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 throws FormatException for "abc" and OverflowException for
					// values beyond Int32, such as "3000000000".
					if (value == null || value.Length == 0)
						entity.PermissionValue = null;
					else
						entity.PermissionValue = System.Convert.ToInt32(value);
				}
			}
				
			public System.String AllowedValues
			{
				get
				{
					System.String data = entity.AllowedValues;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.AllowedValues = null;
					else
						entity.AllowedValues = System.Convert.ToString(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Convert.ToString and Convert.ToDateTime use the current culture, so a text
					// round trip of a date depends on the same culture on both ends.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			

			/// <summary>
			/// The wrapped entity. Every setter here goes through its typed properties, so length
			/// checks and notifications still apply.
			/// </summary>
			private esPermissions entity;
		}
		#endregion
	
		#region IEsEntity Members

        /// <summary>
        /// Column metadata, including the length limits checked by the string setters, comes from
        /// PermissionsMetadata.Meta().
        /// </summary>
        override protected IMetadata Meta
        {
            get { return PermissionsMetadata.Meta(); }
        }	
		
		
		#endregion
		
		#region IEnumerable<PermissionsQuery> Members

		/// <summary>
		/// Kept out of data contract serialization, so a deserialized entity starts with no query
		/// and Query creates a new one.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private PermissionsQuery query;		
		
		/// <summary>
		/// Replaces the cached query, wires it to this entity, then loads through it. The return
		/// value is the query's Load result.
		/// </summary>
		public bool Load(PermissionsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		public PermissionsQuery Query
		{
			get
			{
				// Creates a query on first access that is already wired to this entity, so
				// conditions can be added before Load is called.
				if(this.query == null)
				{
					this.query = new PermissionsQuery();
					this.InitQuery(this.query);
				}

				return this.query;			
			}
		}		
		
		protected void InitQuery(PermissionsQuery query)
		{
			// OnQueryLoaded is set as the query's load callback. A query that already has a
			// connection keeps it; otherwise it takes the entity's connection.
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}		
		
		#endregion

		[NonSerialized]
		private esStrings esstrings;
	}



	/// <summary>
	/// Collection of Permissions rows. It holds one query, created on demand or supplied to Load,
	/// and wires it the same way the entity does.
	/// </summary>
	[Serializable]
	abstract public class esPermissionsCollection : CollectionBase<Permissions>
	{
		private PermissionsQuery query;

		#region IEsEntityCollection Members

        override protected IMetadata Meta
        {
            get { return PermissionsMetadata.Meta(); }
        }

		override protected string GetCollectionName()
		{
			return "PermissionsCollection";
		}


		#region Query Logic
		protected void InitQuery(PermissionsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		#endregion
		
		/// <summary>
		/// The base class gets its query here. It shares the field with Query, so conditions set
		/// through Query are part of what this returns.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PermissionsQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		#endregion
		
		#region IEnumerable<PermissionsQuery> Members

		/// <summary>
		/// The base hands over a query to wire. The cast throws InvalidCastException if it is not a
		/// PermissionsQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((PermissionsQuery)query);
		}

		#endregion
				
		[Browsable(false)]
		public PermissionsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PermissionsQuery();
					this.InitQuery(query);
				}

				return (PermissionsQuery)this.query;			
			}
		}		

		/// <summary>
		/// Replaces the held query, wires it to this collection's connection and callback, then
		/// loads through it.
		/// </summary>
		public bool Load(PermissionsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

	}
	


	/// <summary>
	/// Query type for the table. Each column property returns a new esQueryItem that names the
	/// column and its system type, for use in conditions and selections.
	/// </summary>
	[Serializable]
	abstract public class esPermissionsQuery : QueryBase
	{
		override protected IMetadata Meta
        {   
            get { return PermissionsMetadata.Meta(); }
        }

		/// <summary>
		/// Maps a column name to its query item. Unknown names return null instead of throwing.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "PermGUID": return this.PermGUID; 
				case "GroupID": return this.GroupID; 
				case "PermissonName": return this.PermissonName; 
				case "PermissionValue": return this.PermissionValue; 
				case "AllowedValues": return this.AllowedValues; 
				case "CreatedOn": return this.CreatedOn; 
				case "ModifiedOn": return this.ModifiedOn; 
				case "RepGUID": return this.RepGUID; 
				default: return null; 
			}
		}
		
		#region QUERY ITEM PROPERTIES

		
		/// <summary>
		/// A new item is built on every access, so two reads give separate objects bound to the
		/// same query.
		/// </summary>
		public esQueryItem PermGUID
		{
			get { return new esQueryItem(this, "PermGUID", esSystemType.Guid); }
		} 
		
		public esQueryItem GroupID
		{
			get { return new esQueryItem(this, "GroupID", esSystemType.Guid); }
		} 
		
		public esQueryItem PermissonName
		{
			get { return new esQueryItem(this, "PermissonName", esSystemType.String); }
		} 
		
		public esQueryItem PermissionValue
		{
			get { return new esQueryItem(this, "PermissionValue", esSystemType.Int32); }
		} 
		
		public esQueryItem AllowedValues
		{
			get { return new esQueryItem(this, "AllowedValues", esSystemType.String); }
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
		
		#endregion
		
	}

	/// <summary>
	/// Serializable wrapper around one entity. Every assignment sets entity and theEntity together,
	/// so they always refer to the same object. dirtyColumnsOnly narrows which columns read as
	/// non-null.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "PermissionsProxyStub")]
	public class PermissionsProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public Permissions entity;

		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;

		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		#region Constructors

		public PermissionsProxyStub()
		{
			// The parameterless constructor lets deserializers create the stub, backed by a new
			// empty entity.
			this.theEntity = this.entity = new Permissions();
		}

		public PermissionsProxyStub(Permissions obj)
		{
			this.theEntity = this.entity = obj;
		}

		public PermissionsProxyStub(Permissions obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		#endregion

		/// <summary>
		/// Unwraps through Entity, so a stub that has no entity yields a new empty one.
		/// </summary>
		public static implicit operator Permissions(AldaVio.ProjectFile.DAL.PermissionsProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(Permissions);
		}

		#region Properties
		
		
		public System.Guid? PermGUID
		{
			get
			{
				// Unlike the other columns, the key skips IncludeColumn, so it is emitted in every
				// mode. Deleted rows report the original key value.
				if(this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue("PermGUID");
				else
					return this.Entity.PermGUID;
			}
			
			set
			{				
				this.Entity.PermGUID = (System.Guid?)value;
			}
		}

		
		public System.Guid? GroupID
		{
			get
			{
				// Excluded columns read as null; see IncludeColumn for the rule.
				if (this.IncludeColumn("GroupID"))
					return this.Entity.GroupID;
				else
					return null;
			}
			
			set
			{				
				this.Entity.GroupID = (System.Guid?)value;
			}
		}

		
		public System.String PermissonName
		{
			get
			{
				if (this.IncludeColumn("PermissonName"))
					return this.Entity.PermissonName;
				else
					return null;
			}
			
			set
			{				
				this.Entity.PermissonName = (System.String)value;
			}
		}

		
		public System.Int32? PermissionValue
		{
			get
			{
				if (this.IncludeColumn("PermissionValue"))
					return this.Entity.PermissionValue;
				else
					return null;
			}
			
			set
			{				
				this.Entity.PermissionValue = (System.Int32?)value;
			}
		}

		
		public System.String AllowedValues
		{
			get
			{
				if (this.IncludeColumn("AllowedValues"))
					return this.Entity.AllowedValues;
				else
					return null;
			}
			
			set
			{				
				this.Entity.AllowedValues = (System.String)value;
			}
		}

		
		public System.DateTime? CreatedOn
		{
			get
			{
				if (this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				else
					return null;
			}
			
			set
			{				
				this.Entity.CreatedOn = (System.DateTime?)value;
			}
		}

		
		public System.DateTime? ModifiedOn
		{
			get
			{
				if (this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			
			set
			{				
				this.Entity.ModifiedOn = (System.DateTime?)value;
			}
		}

		
		public System.Guid? RepGUID
		{
			get
			{
				if (this.IncludeColumn("RepGUID"))
					return this.Entity.RepGUID;
				else
					return null;
			}
			
			set
			{				
				this.Entity.RepGUID = (System.Guid?)value;
			}
		}

		#endregion

		#region esRowState


		/// <summary>
		/// Row state travels as its enum name. Setting it replays that state onto the entity
		/// through TheRowState.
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
		#endregion
		
		#region ModifiedColumns
		
		/// <summary>
		/// The setter appends to the entity's list instead of replacing it, so incoming names merge
		/// with any the entity already tracks.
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
		/// XmlSerializer cannot handle a Dictionary, so XML uses the DictionaryEntry array below
		/// instead.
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
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> cols = this.Entity.GetExtraColumns();

				// The array is sized to the count and filled in dictionary enumeration order. For
				// example, two extra columns give a two-element array.
				DictionaryEntry[] values = new DictionaryEntry[cols.Count];

				int j = 0;
				foreach (KeyValuePair<string, object> col in cols)
				{
					DictionaryEntry d = new DictionaryEntry();
					d.Key = col.Key;
					d.Value = col.Value;

					values[j++] = d;
				}

				return values;
			}

			set
			{
				// Rebuilds the dictionary from the array. A duplicate key makes Dictionary.Add
				// throw ArgumentException, and the entity is left unchanged.
				Dictionary<string, object> cols = new Dictionary<string,object>();

				for (int i = 0; i < value.Length; i++)
				{
					cols.Add(((string)value[i].Key), value[i].Value);
				}

				this.Entity.SetExtraColumns(cols);
			}
		}

		#endregion

		#region Row State Methods

		[XmlIgnore]
		public Permissions Entity
		{
			get
			{
				// Creates an entity on first access if none is set, and keeps theEntity in step.
				if(this.entity == null)
					this.theEntity = this.entity = new Permissions();
				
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
				// Each known state first calls AcceptChanges to clear pending changes, then
				// applies the target state. For example, "Modified" accepts changes and then sets
				// RowState to Modified, and "Deleted" marks the row as deleted. Unrecognized
				// strings leave the entity untouched.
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
						this.theEntity.MarkAsDeleted();
						break;
				}
			}
		}

		/// <summary>
		/// With dirtyColumnsOnly, a column is included only when ModifiedColumns lists it, whether
		/// or not the row is deleted. Otherwise every column is included unless the row is deleted.
		/// For example, a deleted row in full mode exposes only PermGUID.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;

			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
					includeColumn = true;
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

	/// <summary>
	/// Serializable list of entity stubs built from a collection and filtered by row state.
	/// GetCollection turns it back into a collection.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "PermissionsCollectionProxyStub")]
	public class PermissionsCollectionProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		private PermissionsCollection _coll;

		/// <summary>
		/// Public field so that serializers can read and fill it.
		/// </summary>
		public List<PermissionsProxyStub> Collection = new List<PermissionsProxyStub>();

		#region Constructors

		protected PermissionsCollectionProxyStub()
		{
		}

		public PermissionsCollectionProxyStub(esEntityCollection<Permissions> coll) :  this(coll, false, false)
		{
		}

		public PermissionsCollectionProxyStub(esEntityCollection<Permissions> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		#endregion
		
		public static implicit operator PermissionsCollection(PermissionsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(Permissions);
		}

		/// <summary>
		/// Unchanged rows are added only when dirtyRowsOnly is false. Added and Modified rows are
		/// always added, and other states are skipped. The deleted entities are appended after
		/// that. For example, with dirtyRowsOnly true and rows [Unchanged, Modified] plus one
		/// deleted entity, the stub holds two entries.
		/// </summary>
		public PermissionsCollectionProxyStub(esEntityCollection<Permissions> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (Permissions entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
							this.Collection.Add(new PermissionsProxyStub(entity, dirtyColumnsOnly));
						break;

					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						this.Collection.Add(new PermissionsProxyStub(entity, dirtyColumnsOnly));
						break;
					default:
						break;
				}
			}

			if (coll.es.DeletedEntities != null)
			{
				foreach (Permissions deleted in coll.es.DeletedEntities)
				{
					this.Collection.Add(new PermissionsProxyStub(deleted, dirtyColumnsOnly));
				}
			}
		}

		/// <summary>
		/// Builds the collection once from the stubs and caches it, so changes to Collection after
		/// the first call are not reflected. The cache is NonSerialized, so a deserialized stub
		/// builds it again.
		/// </summary>
		public PermissionsCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new PermissionsCollection();
				foreach (PermissionsProxyStub permissionsProxyStub in this.Collection)
				{
					this._coll.AttachEntity(permissionsProxyStub.Entity);
				}
			}

			return this._coll;
		}
	}
	
} // End
