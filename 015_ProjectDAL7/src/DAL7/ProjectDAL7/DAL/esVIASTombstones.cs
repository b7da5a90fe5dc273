/*
 * Provides the typed entity, collection and query bases for the same table, plus XML-serializable
 * wrappers that carry single rows and whole collections. The entity loads a row by key through
 * either a dynamic query or the metadata's stored procedure, exposes each column as a nullable
 * property, and accepts values by name, sending strings through esStrings for parsing. The entity
 * and the collection share one query setup step that attaches the load callback and a connection.
 * The proxy stubs copy row state, chosen columns and extra columns into serializable properties,
 * and they rebuild entities or a collection from them.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, DataContract]
	abstract public class esVIASTombstones : EntityBase
	{
		[NonSerialized]
		private esVIASTombstones.esStrings esstrings;

	
		public esVIASTombstones()
		{
		}
	
		/// <summary>
		/// Chooses the load path from the connection's access type. DynamicSQL builds a query on
		/// Id; any other value calls the stored procedure. The result is that of the chosen Load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(id);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(id);
			}
		}

        /// <summary>
        /// Same choice, but driven by the caller's access type instead of the connection setting.
        /// </summary>
        public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
        {
            if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
            {
                return this.LoadByPrimaryKeyDynamic(id);
            }
            else
            {
                return this.LoadByPrimaryKeyStoredProcedure(id);
            }
        }

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			VIASTombstonesQuery query = new VIASTombstonesQuery();
			// Load replaces this entity's stored query, so a later Query access returns this key
			// filter.
			query.Where(query.Id == id);
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The key is passed as the named parameter "Id" to the procedure held in
			// spLoadByPrimaryKey.
			parms.Add("Id",id);
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}	
		
		#region Properties	
			
		/// <summary>
		/// Maps to VIAS_tombstones.ID
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(VIASTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(VIASTombstonesMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to VIAS_tombstones.DeletedPK
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(VIASTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(VIASTombstonesMetadata.ColumnNames.DeletedPK, value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		
		/// <summary>
		/// Maps to VIAS_tombstones.DeletedDate
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(VIASTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(VIASTombstonesMetadata.ColumnNames.DeletedDate, value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		
		#endregion
		
		#region String Properties
		
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one by one in enumeration order. An unknown name throws, and the
			// keys applied before it stay applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

        /// <summary>
        /// This method will set the value of the property using it's name and value.
        /// It will do the appropriate casting for string to numeric and string to GUID values.
        /// </summary>
        /// <param name="name">The name of the property to set.</param>
        /// <param name="value">The value to set, it will do the appropriate type casting to GUID.</param>
        public override void SetProperty(string name, object value)
        {
            // A name that is not a mapped property falls back to an existing data column of that
            // name. Any other name throws.
            if (Meta.Columns.FindByPropertyName(name) == null)
            {
                if (base.ContainsColumn(name))
                {
                    base.SetColumn(name, value);
                }
                else
                {
                    throw new Exception("SetProperty Error: '" + name + "' not found");
                }
            }
            else
            {
                // Null and string values are parsed through esStrings. Null or "" sets the
                // property to null, and a GUID string becomes that Guid. A malformed string throws
                // FormatException from the Guid constructor.
                if (value == null || value is string)
                {
                    switch (name)
                    {
                        case "Id": this.str().Id = (string)value; break;
                        case "DeletedPK": this.str().DeletedPK = (string)value; break;
                        case "DeletedDate": this.str().DeletedDate = (string)value; break;

                        default:
                            break;
                    }
                }
                else
                {
                    // A typed value is assigned only when its runtime type matches the column. A
                    // value of another type, such as an int for Id, leaves the property unchanged,
                    // yet PropertyChanged is still raised.
                    switch (name)
                    {
                        case "Id":
                            if (value == null || value is System.Guid)
                                this.Id = (System.Guid?)value;
                            OnPropertyChanged(VIASTombstonesMetadata.PropertyNames.Id);
                            break;

                        case "DeletedPK":
                            if (value == null || value is System.Guid)
                                this.DeletedPK = (System.Guid?)value;
                            OnPropertyChanged(VIASTombstonesMetadata.PropertyNames.DeletedPK);
                            break;

                        case "DeletedDate":
                            if (value == null || value is System.DateTime)
                                this.DeletedDate = (System.DateTime?)value;
                            OnPropertyChanged(VIASTombstonesMetadata.PropertyNames.DeletedDate);
                            break;

                        default:
                            break;
                    }
                }
            }
        }
		
        /// <summary>
        /// Created lazily and held in a non-serialized field, so after deserialization a new
        /// wrapper is built on first use.
        /// </summary>
        public esVIASTombstones.esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esVIASTombstones.esStrings(this);
			}
			return esstrings;
		}
			
		/// <summary>
		/// String views of the entity's columns. Getters return String.Empty for null, and setters
		/// treat null or empty as null.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esVIASTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Guid(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Convert formats and parses DateTime text with the current culture, so a
					// string written under one culture may not parse under another.
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = System.Convert.ToDateTime(value);
				}
			}
			
			private esVIASTombstones entity;
		}
		#endregion

		#region IEntity Interface Implementation

		protected override IMetadata Meta
		{
			get { return VIASTombstonesMetadata.Meta(); }
		}
		
		public VIASTombstonesQuery Query
		{
			get
			{
				// Created on first access and hooked to this entity. Load(query) replaces it.
				if (this.query == null)
				{
					this.query = new VIASTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		[IgnoreDataMember]
		private VIASTombstonesQuery query;
		
		public bool Load(VIASTombstonesQuery query)
		{
			// The caller's query is stored before it is hooked, so the Query getter returns that
			// same instance and creates no new one.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected void InitQuery(VIASTombstonesQuery query)
		{
			// Attaches this object's OnQueryLoaded as the query's load callback. A connection
			// already on the query is kept; otherwise the entity's connection is used.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
	}

	[Serializable]
	abstract public class esVIASTombstonesCollection : CollectionBase<VIASTombstones>
	{
		protected override string GetCollectionName()
		{
			return "VIASTombstonesCollection";
		}	

		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public VIASTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new VIASTombstonesQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
		private VIASTombstonesQuery query;

		public bool Load(VIASTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		
		protected void InitQuery(VIASTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Uses the same lazy creation as Query, so the runtime and callers share one query
			// object.
			if (this.query == null)
			{
				this.query = new VIASTombstonesQuery();
				this.InitQuery(this.query);
			}
		
			return this.query;
		}

		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of any other type is passed.
			this.InitQuery((VIASTombstonesQuery)query);
		}
		
		#endregion
				
		protected override IMetadata Meta
		{
			get { return VIASTombstonesMetadata.Meta(); }
		}
	}

	[Serializable]
	abstract public class esVIASTombstonesQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get { return VIASTombstonesMetadata.Meta(); }
		}
		
		protected override EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
			// Maps a property name to its query column. Unknown names return null rather than
			// throwing.
			switch (name)
			{
				case "Id":
					return this.Id;
				case "DeletedPK":
					return this.DeletedPK;
				case "DeletedDate":
					return this.DeletedDate;
				default:
					break;
			}
			
			return null;
		}

		#region QueryItem Members
		
        public EntitySpaces.DynamicQuery.esQueryItem Id
        {
            // Each access creates a new item bound to this query and typed as Guid, which is the
            // item used by comparisons such as query.Id == id.
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, VIASTombstonesMetadata.ColumnNames.Id, EntitySpaces.DynamicQuery.esSystemType.Guid); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem DeletedPK
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, VIASTombstonesMetadata.ColumnNames.DeletedPK, EntitySpaces.DynamicQuery.esSystemType.Guid); }
        }

        public EntitySpaces.DynamicQuery.esQueryItem DeletedDate
        {
            get { return new EntitySpaces.DynamicQuery.esQueryItem(this, VIASTombstonesMetadata.ColumnNames.DeletedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
        }
        #endregion
	}
	
	/// <summary>
	/// Wraps one entity for XML serialization. The entity fields are not serialized; the public
	/// properties below read from and write to the entity.
	/// </summary>
	[Serializable, XmlType("VIASTombstonesProxyStub")]
	public class VIASTombstonesProxyStub
	{
		#region Constructors
		
		public VIASTombstonesProxyStub()
		{
			this.theEntity = this.entity = new VIASTombstones();
		}
		
		public VIASTombstonesProxyStub(VIASTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public VIASTombstonesProxyStub(VIASTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		#endregion
		
		#region Public Method

		public static implicit operator VIASTombstones(VIASTombstonesProxyStub entity)
		{
			return entity.Entity;
		}			
		
		public Type GetEntityType()
		{
			return typeof(VIASTombstones);
		}
		#endregion

		#region Private Properties

		public System.Guid? Id
		{
			get
			{
                // For a deleted entity, Id is read from the original column values, so the key
                // still travels with the deletion.
                if (this.Entity.es.IsDeleted)
                {
                    return (System.Guid?)this.Entity.GetOriginalColumnValue(VIASTombstonesMetadata.ColumnNames.Id);
                }
				return this.Entity.Id;
			}
			set
			{
				this.Entity.Id = value;
			}
		}

        public System.Guid? DeletedPK
        {
            get
            {
                // Included only when IncludeColumn allows it; otherwise null is emitted.
                if ( IncludeColumn("DeletedPK") )
                    return this.Entity.DeletedPK;
                else
                    return default(System.Guid?);
            }
            set { this.Entity.DeletedPK = value; }
        }

        public System.DateTime? DeletedDate
        {
            get
            {
                if ( IncludeColumn("DeletedDate") )
                    return this.Entity.DeletedDate;
                else
                    return default(System.DateTime?);
            }
            set { this.Entity.DeletedDate = value; }
        }

		public System.String esRowState 
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		public System.Collections.Generic.List<string> ModifiedColumns
		{
			// Appends to the entity's existing list, so columns already marked as modified stay
			// marked.
			set
			{
				// Add the range to the existing column names.
				this.Entity.es.ModifiedColumns.AddRange( value ); 
			}
			get { return this.Entity.es.ModifiedColumns; }
		}
		#endregion

		#region Private Methods

		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// Each recognized state first calls AcceptChanges and then applies the requested
				// state. For example, "Deleted" accepts the row and then marks it deleted. An
				// unrecognized string changes nothing.
				switch (value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;

					case "Deleted":
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;

					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Modified;
						break;

					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Added;
						break;
				}
			}
		}

		protected bool IncludeColumn(string columnName)
		{
			// With dirtyColumnsOnly, a column is included only if it is listed in ModifiedColumns.
			// Otherwise every column is included unless the entity is deleted. Example: a deleted
			// entity without dirtyColumnsOnly serializes only Id, and DeletedPK and DeletedDate
			// come out null.
			bool include = false;

			if ( dirtyColumnsOnly )
			{
				if ( this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName) )
				{
					include = true;
				}
			}
			else if ( !this.theEntity.es.IsDeleted )
			{
				include = true;
			}

			return include;
		}

		#endregion
		
		#region Private Fields
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
        public VIASTombstones entity;

		/// <summary>
		/// Set together with entity by the constructors and by Entity. RowState handling goes
		/// through this esEntity-typed reference.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;

		#endregion

		#region Extra Columns

		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}

		/// <summary>
		/// XmlSerializer cannot serialize a Dictionary, so extra columns travel as a
		/// DictionaryEntry array under this element name.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> extra = this.Entity.GetExtraColumns();
				// The array is sized to the dictionary count and filled in enumeration order.
				System.Collections.DictionaryEntry[] extraArray = new System.Collections.DictionaryEntry[extra.Count];
				int u = 0;

				foreach(KeyValuePair<string, object> kv in extra)
				{
					System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
					de.Key = kv.Key;
					de.Value = kv.Value;
					extraArray[u] = de;
					u++;
				}

				return extraArray;				
			}
			
			set
			{
				// Replaces all extra columns. A key that is not a string throws
				// InvalidCastException, and a repeated key throws ArgumentException.
				Dictionary<string, object> extra = new Dictionary<string, object>();

				for(int i = 0; i < value.Length; i++)
				{
					extra.Add((string)value[i].Key, value[i].Value);
				}
				
				this.Entity.SetExtraColumns( extra );
			}
		}

		#endregion

		#region Protected Properties
		
		[XmlIgnore]
		public VIASTombstones Entity
		{
			get
			{
				// Created on demand, so a stub deserialized without an entity still has one to
				// write into.
				if (this.entity == null)
					this.theEntity = this.entity = new VIASTombstones();
					
				return this.entity;
			}
			
			set
			{
				theEntity = entity = value;
			}
		}
		#endregion
	}
	
	/// <summary>
	/// Holds a collection as a list of entity stubs for XML serialization and rebuilds a collection
	/// from that list.
	/// </summary>
	[Serializable, XmlType("VIASTombstonesCollectionProxyStub")]
	public class VIASTombstonesCollectionProxyStub 
	{
		#region Constructor
		
		/// <summary>
		/// Protected constructor for internal use only.
		/// </summary>
		protected VIASTombstonesCollectionProxyStub()
		{
		}
		
		public VIASTombstonesCollectionProxyStub(esEntityCollection<VIASTombstones> coll)
			: this(coll, false, false)
		{
		}
		
		public VIASTombstonesCollectionProxyStub(esEntityCollection<VIASTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		public VIASTombstonesCollectionProxyStub(esEntityCollection<VIASTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (VIASTombstones obj in coll)
			{
				// Unchanged rows are kept only when dirtyRowsOnly is false. Added and Modified
				// rows are always kept, and rows in any other state are skipped here. Example:
				// three unchanged rows, one modified row and one deleted entity with dirtyRowsOnly
				// true give two stubs.
				switch (obj.RowState)
				{
					case esDataRowState.Unchanged:
					{
						if ( !dirtyRowsOnly )
						{
							this.Collection.Add(new VIASTombstonesProxyStub(obj, dirtyColumnsOnly));
						}
						break;
					}
					case esDataRowState.Added:
					case esDataRowState.Modified:
					{
						this.Collection.Add(new VIASTombstonesProxyStub(obj, dirtyColumnsOnly));
						break;
					}
				}
			}

			// Deleted entities are taken from DeletedEntities, so each one gets a stub whatever
			// the flags are.
			if (coll.es.DeletedEntities != null)
			{
				foreach (VIASTombstones obj in coll.es.DeletedEntities)
				{
					this.Collection.Add(new VIASTombstonesProxyStub(obj, dirtyColumnsOnly));
				}
			}
		}		
		
		#endregion
		
		#region Public Method

		public static implicit operator VIASTombstonesCollection(VIASTombstonesCollectionProxyStub proxyStubCollection)
		{
			// Returns the cached collection from GetCollection, so repeated conversions yield the
			// same object.
			return proxyStubCollection.GetCollection();
		}	

		public Type GetEntityType()
		{
			return typeof(VIASTombstones);
		}
		#endregion

		#region Public Properties
		
		public List<VIASTombstonesProxyStub> Collection = new List<VIASTombstonesProxyStub>();

		#endregion
		
		#region Conversion to a Real Collection Object
		public VIASTombstonesCollection GetCollection()
		{
			// Built once from Collection and then cached. Stubs added later do not appear in the
			// returned collection.
			if (_coll == null)
			{
				_coll = new VIASTombstonesCollection();
				foreach (VIASTombstonesProxyStub obj in this.Collection)
				{
					_coll.AttachEntity(obj.Entity);
				}
			}

			return _coll;
		}
		#endregion

		#region Private Fields

		[NonSerialized]
		[XmlIgnore]
		private VIASTombstonesCollection _coll;

		#endregion
	}
}
