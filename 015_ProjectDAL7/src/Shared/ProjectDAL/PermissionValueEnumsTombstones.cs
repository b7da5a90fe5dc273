/*
 * Defines a three-column entity (ID, DeletedPK, DeletedDate) for PermissionValueEnums tombstones,
 * together with its collection, query and serialization stubs. The abstract base classes hold the
 * column accessors, the string conversions and the query wiring. The concrete classes add static
 * delete helpers, a key lookup, and implicit conversions to WCF packets and proxy stubs. A load
 * either builds a dynamic query on ID or calls the load stored procedure, depending on the SQL
 * access type. Each query is bound back to its owner through InitQuery before it runs, and the
 * proxy stubs at the end wrap entities and collections for XML transfer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;

using AldaVio.ES.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Linq;
using EntitySpaces.DynamicQuery;
using Debug = System.Diagnostics.Debug;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract, KnownType(typeof(PermissionValueEnumsTombstones))]
	[XmlType("PermissionValueEnumsTombstones")]
	public class PermissionValueEnumsTombstones : esPermissionValueEnumsTombstones
	{
		/// <summary>
		/// Forwards the base debugger view; RootHidden makes the debugger show its items in place
		/// of a Debug node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

        #region Overrides.
        /// <summary>
        /// Lets the framework create new rows of this concrete type from the abstract base.
        /// </summary>
        public override esEntity CreateInstance()
        {
	        return new PermissionValueEnumsTombstones();
        }
		#endregion
		
		/// <summary>
		/// Deletes by key without reading the row first. The new entity carries only Id,
		/// AcceptChanges makes it Unchanged so that MarkAsDeleted treats it as an existing row, and
		/// Save then writes the delete.
		/// </summary>
		public static void Delete(Guid id)
		{
			var obj = new PermissionValueEnumsTombstones
			{
				Id = id,
			};
			
		    obj.AcceptChanges();
		    obj.MarkAsDeleted();
	        obj.Save();
		}
		
		/// <summary>
		/// Same steps, but Save uses the given access type instead of the connection's own setting.
		/// </summary>
		public static void Delete(Guid id, esSqlAccessType sqlAccessType)
		{
			var obj = new PermissionValueEnumsTombstones();
			obj.Id = id;
		    obj.AcceptChanges();
		    obj.MarkAsDeleted();
	        obj.Save(sqlAccessType);
		}

		
		/// <summary>
		/// Wraps the entity in a new stub in full-column mode.
		/// </summary>
		public static implicit operator PermissionValueEnumsTombstonesProxyStub(PermissionValueEnumsTombstones entity)
		{
			return new PermissionValueEnumsTombstonesProxyStub(entity);
		}
	}
	

	[Serializable()]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("PermissionValueEnumsTombstonesCollection")]
	public class PermissionValueEnumsTombstonesCollection : esPermissionValueEnumsTombstonesCollection
	{
	    /// <summary>
	    /// Scans the loaded rows in memory; SingleOrDefault returns null when no row has this key
	    /// and throws InvalidOperationException when more than one does.
	    /// </summary>
	    public PermissionValueEnumsTombstones FindByPrimaryKey(Guid id)
	    {
	        return this.SingleOrDefault(e => e.Id == id);
	    }

		
		public static implicit operator PermissionValueEnumsTombstonesCollectionProxyStub(PermissionValueEnumsTombstonesCollection coll)
		{
			return new PermissionValueEnumsTombstonesCollectionProxyStub(coll);
		}
		
		#region Nested Classes

        /// <summary>
        /// The two implicit conversions let a collection and its WCF packet stand in for each
        /// other.
        /// </summary>
        [DataContract, KnownType(typeof(PermissionValueEnumsTombstones))]
		public class PermissionValueEnumsTombstonesCollectionWCFPacket : esCollectionWCFPacket<PermissionValueEnumsTombstonesCollection>
		{
			public static implicit operator PermissionValueEnumsTombstonesCollection(PermissionValueEnumsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator PermissionValueEnumsTombstonesCollectionWCFPacket(PermissionValueEnumsTombstonesCollection collection)
			{
				return new PermissionValueEnumsTombstonesCollectionWCFPacket {Collection = collection};
			}
		}
		#endregion		
	}


    [Serializable]
	[DataContract]
    abstract public class esPermissionValueEnumsTombstones : EntityBase
    {
        #region Load By Primary Key

        /// <summary>
        /// Any access type other than DynamicSQL takes the stored procedure path.
        /// </summary>
        public virtual bool LoadByPrimaryKey(Guid id)
        {
            return (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) ? this.LoadByPrimaryKeyDynamic(id) : this.LoadByPrimaryKeyStoredProcedure(id);
        }

        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Guid id)
        {
             return (sqlAccessType == esSqlAccessType.DynamicSQL) ? this.LoadByPrimaryKeyDynamic(id) : this.LoadByPrimaryKeyStoredProcedure(id);
        }

        /// <summary>
        /// Goes through Load(query), which stores this query on the entity in place of any earlier
        /// one.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(Guid id)
        {
            var query = new PermissionValueEnumsTombstonesQuery();
            query.Where(new [] { query.Id == id });

            return Load(query);
        }

        /// <summary>
        /// The parameter name Id and the entity's spLoadByPrimaryKey have to match the procedure
        /// the database holds.
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(Guid id)
        {
            var parameters = new esParameters();
            parameters.Add("Id",id);

            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parameters);
        }
        #endregion

		#region Properties

		/// <summary>
		/// The property is named Id but the column is ID; the setter raises OnPropertyChanged only
		/// when SetSystemGuid reports that the value changed.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual Guid? Id
		{
			get
			{
				return GetSystemGuid("ID");
			}
			
			set
			{
			    if(SetSystemGuid("ID", value))
				    OnPropertyChanged("Id");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual Guid? DeletedPK
		{
			get
			{
				return GetSystemGuid("DeletedPK");
			}
			
			set
			{
			    if(SetSystemGuid("DeletedPK", value))
				    OnPropertyChanged("DeletedPK");
			}
		}
		
		/// <summary>
		/// Same pattern as the GUID columns, stored through the DateTime accessors.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual DateTime? DeletedDate
		{
			get
			{
				return GetSystemDateTime("DeletedDate");
			}
			
			set
			{
			    if(SetSystemDateTime("DeletedDate", value))
				    OnPropertyChanged("DeletedDate");
			}
		}
		#endregion
		
		#region String Properties

        /// <summary>
        /// Each key must be a String, since the foreach casts it; an unknown name throws partway
        /// through, leaving the values set before it in place.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            foreach (String key in values.Keys)
                SetProperty(key, values[key]);
        }

        /// <summary>
        /// A known property name with a string or null value is parsed through str(). A known name
        /// with a typed value is assigned only when its type matches, and OnPropertyChanged is
        /// raised either way. A name that is not a property but is an existing column goes to
        /// SetColumn, and any other name throws.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
	            // Example: SetProperty("Id", "") clears Id through esStrings, while
	            // SetProperty("Id", 5) leaves Id unchanged.
	            if (value == null || value is string)
	            {
					switch (name)
					{
						case "Id": this.str().Id = (string)value; break;
						case "DeletedPK": this.str().DeletedPK = (string)value; break;
						case "DeletedDate": this.str().DeletedDate = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "Id":

						    if (value == null || value is Guid)
								this.Id = (Guid?)value;
						
						OnPropertyChanged("Id");
						break;
					case "DeletedPK":

						    if (value == null || value is Guid)
								this.DeletedPK = (Guid?)value;
						
						OnPropertyChanged("DeletedPK");
						break;
					case "DeletedDate":

						    if (value == null || value is DateTime)
								this.DeletedDate = (DateTime?)value;
						
						OnPropertyChanged("DeletedDate");
						break;
				}
			}
			}
			
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
        }
		
		/// <summary>
		/// Built on first use and kept in a non-serialized field, so after deserialization it is
		/// built again on demand.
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
		/// String views of the columns: a null value reads as an empty string, and writing null or
		/// an empty string clears the column.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esPermissionValueEnumsTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					Guid? data = entity.Id;
					return	data.HasValue? System.Convert.ToString(data): string.Empty;
				}
				
				set
				{
		            if(value == null || value.Length == 0) 
						entity.Id = null;
					else
					{
						// new Guid throws FormatException for text that is not a GUID, in which
						// case Id keeps its old value.
						Guid? tmp = new Guid(value);
						entity.Id = tmp;
					}
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					Guid? data = entity.DeletedPK;
					return	data.HasValue? System.Convert.ToString(data): string.Empty;
				}
				
				set
				{
		            if(value == null || value.Length == 0) 
						entity.DeletedPK = null;
					else
					{
						Guid? tmp = new Guid(value);
						entity.DeletedPK = tmp;
					}
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					DateTime? data = entity.DeletedDate;
					// This getter and the setter's Convert.ToDateTime both use the current
					// culture, so text written under one culture may not parse under another.
					return	data.HasValue? System.Convert.ToString(data): string.Empty;
				}
				
				set
				{
		            if(value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
					{
						DateTime? tmp = System.Convert.ToDateTime(value);
						entity.DeletedDate = tmp;
					}
				}
			}
			

			private esPermissionValueEnumsTombstones entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic		
		/// <summary>
		/// Column and type information for the entity, its collection and its query comes from the
		/// same metadata source.
		/// </summary>
		protected override IMetadata Meta { get { return PermissionValueEnumsTombstonesMetadata.Meta(); } }

		/// <summary>
		/// Routes the query's loaded data back to this entity through OnQueryLoaded, and gives the
		/// query the entity's connection only when it has none, so a connection set on the query
		/// beforehand is kept.
		/// </summary>
		protected void InitQuery(PermissionValueEnumsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection) query.es2.Connection = ((IEntity)this).Connection;
		}

		[IgnoreDataMember]
		private PermissionValueEnumsTombstonesQuery query;

		/// <summary>
		/// Created and bound on first access, so a query built on it runs against this entity.
		/// </summary>
		public PermissionValueEnumsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PermissionValueEnumsTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Replaces any query already held, so later reads of Query return this one.
		/// </summary>
		public bool Load(PermissionValueEnumsTombstonesQuery query)
		{
		    this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
        #endregion
	}
	

	[Serializable]
	abstract public class esPermissionValueEnumsTombstonesCollection : CollectionBase<PermissionValueEnumsTombstones>
	{
		#region Query Logic
		protected override IMetadata Meta { get { return PermissionValueEnumsTombstonesMetadata.Meta(); } }

		/// <summary>
		/// Returns a fixed name, the same as the concrete collection's XmlType name.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "PermissionValueEnumsTombstonesCollection";
		}
		
        [Browsable(false)]
		public PermissionValueEnumsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PermissionValueEnumsTombstonesQuery();
					this.InitQuery(this.query);
				}
			
				return this.query;
			}
		}
		
		public bool Load(PermissionValueEnumsTombstonesQuery query)
		{
		    this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Shares the query field with Query, so the framework and callers build on one query
		/// object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PermissionValueEnumsTombstonesQuery();
				this.InitQuery(this.query);
		    }
		    
			return this.query;
		}
		
		protected void InitQuery(PermissionValueEnumsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection) query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// The cast throws InvalidCastException if a query of another type is passed in.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
		    this.InitQuery((PermissionValueEnumsTombstonesQuery)query);
		}		
		
		private PermissionValueEnumsTombstonesQuery query;
		#endregion		
	}

	[Serializable]
	abstract public class esPermissionValueEnumsTombstonesQuery : QueryBase
	{
		protected override IMetadata Meta { get { return PermissionValueEnumsTombstonesMetadata.Meta(); } }

        /// <summary>
        /// Maps property names to query items; an unknown name returns null instead of throwing.
        /// </summary>
        protected override esQueryItem QueryItemFromName(string name)
        {
			switch (name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
        }

		/// <summary>
		/// Each access builds a new esQueryItem; the Id property maps to column ID, as the entity
		/// accessor does.
		/// </summary>
		public esQueryItem Id { get { return new esQueryItem(this, "ID", esSystemType.Guid); } }
		public esQueryItem DeletedPK { get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); } }
		public esQueryItem DeletedDate { get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); } }
	}

	#region Collections

	/// <summary>
	/// Works like the other proxy stubs: entity and theEntity hold one object, Id is always emitted
	/// and is read from the original values for deleted rows, and the other columns pass through
	/// IncludeColumn.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="PermissionValueEnumsTombstonesProxyStub")]
	public class PermissionValueEnumsTombstonesProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public PermissionValueEnumsTombstones entity;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		public PermissionValueEnumsTombstonesProxyStub()
		{
			theEntity = entity = new PermissionValueEnumsTombstones();
		}

		public PermissionValueEnumsTombstonesProxyStub(PermissionValueEnumsTombstones obj)
		{
			theEntity = entity = obj;
		}

		public PermissionValueEnumsTombstonesProxyStub(PermissionValueEnumsTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator PermissionValueEnumsTombstones(PermissionValueEnumsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType() {

			return typeof(PermissionValueEnumsTombstones);

		}

		
		public Guid? Id
		{
			get
            {
				if(Entity.es.IsDeleted) 
                    return (Guid?)Entity.GetOriginalColumnValue("ID");
				else 
                    return Entity.Id;
			}
			
			set
			{
				Entity.Id = value;
			}
		}
		
		public Guid? DeletedPK
		{
			get
            {
				if (IncludeColumn("DeletedPK")) 
					return Entity.DeletedPK;
				else
					return null;
			}
			
			set
			{
				Entity.DeletedPK = value;
			}
		}
		
		public DateTime? DeletedDate
		{
			get
            {
				if (IncludeColumn("DeletedDate")) 
					return Entity.DeletedDate;
				else
					return null;
			}
			
			set
			{
				Entity.DeletedDate = value;
			}
		}
		
        // a special helper property so XML can serialize the row's state
		public string esRowState 
		{ 
			get
			{
			    return TheRowState; 
			}

			set
			{
			    TheRowState = value;
			} 
		}		
		
		public List<string> ModifiedColumns
		{
		  get {	return Entity.es.ModifiedColumns; }
          set 
		  {
			Entity.es.ModifiedColumns.AddRange(value);
		  }
		}

		[XmlIgnore]public Dictionary<string, object> esExtraColumns
        {
			get { return Entity.GetExtraColumns(); }
            set { Entity.SetExtraColumns(value); }
        }

        /// <summary>
        /// Carries the extra columns as DictionaryEntry items; a duplicate key in the incoming
        /// array makes Dictionary.Add throw before SetExtraColumns is reached.
        /// </summary>
        [XmlArray("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
        public System.Collections.DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
                Dictionary<string, object> outColl = Entity.GetExtraColumns();
                int i = 0;
                DictionaryEntry[] coll = new DictionaryEntry[outColl.Count];
			    foreach(KeyValuePair<string, object> kp in outColl)
			    {
                    coll[i++] = new DictionaryEntry(kp.Key, kp.Value);
			    }
			    return coll;
            }

            set
            {
                Dictionary<string, object> coll = new Dictionary<string, object>();
                for(int i = 0; i < value.Length; i++)
                {
				    coll.Add((string)value[i].Key, value[i].Value);
                    
                }
                Entity.SetExtraColumns(coll);
            }
            
        }

		
		[XmlIgnore]
		public PermissionValueEnumsTombstones Entity
		{
			get
			{
				if(entity == null)
					theEntity = entity = new PermissionValueEnumsTombstones();
					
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
			
			// A string other than the four state names is ignored; each known state first calls
			// AcceptChanges, so the new state does not stack on earlier changes.
			set
			{
				switch ( value )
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
		
		/// <summary>
		/// Example: a deleted tombstone stub in full mode admits no columns, so DeletedPK and
		/// DeletedDate read as null and only Id travels.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
		    bool include = false;
		    
		    if(dirtyColumnsOnly) {
		    
			    if(theEntity.es.ModifiedColumns != null) {
		    
				    if(theEntity.es.ModifiedColumns.Contains(columnName))
					    include = true;
			    }
			    
		    } else {
		    
			    if(!theEntity.es.IsDeleted)
				    include = true;
				    
		    }

		    return include;
		}       
	}

	[Serializable]
	[XmlType(TypeName="PermissionValueEnumsTombstonesCollectionProxyStub")]
	public class PermissionValueEnumsTombstonesCollectionProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		private PermissionValueEnumsTombstonesCollection _coll;

		public List<PermissionValueEnumsTombstonesProxyStub> Collection = new List<PermissionValueEnumsTombstonesProxyStub>();

		protected PermissionValueEnumsTombstonesCollectionProxyStub(){}

		public PermissionValueEnumsTombstonesCollectionProxyStub(esEntityCollection<PermissionValueEnumsTombstones> coll) : this(coll, false, false)
		{
		}

		public PermissionValueEnumsTombstonesCollectionProxyStub(esEntityCollection<PermissionValueEnumsTombstones> coll, bool dirtyRowsOnly) : this (coll, dirtyRowsOnly, false)
		{
		}

		public static implicit operator PermissionValueEnumsTombstonesCollection(PermissionValueEnumsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType() {

			return typeof(PermissionValueEnumsTombstones);

		}
		
		/// <summary>
		/// Added and Modified rows are always wrapped, Unchanged rows only when dirtyRowsOnly is
		/// false, and entries from DeletedEntities are appended at the end.
		/// </summary>
		public PermissionValueEnumsTombstonesCollectionProxyStub(esEntityCollection<PermissionValueEnumsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(PermissionValueEnumsTombstones obj in coll) 
			{
				switch(obj.RowState)
				{
					case esDataRowState.Modified:
				    case esDataRowState.Added:
						Collection.Add(new PermissionValueEnumsTombstonesProxyStub(obj, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						
						if(!dirtyRowsOnly)
							Collection.Add(new PermissionValueEnumsTombstonesProxyStub(obj, dirtyColumnsOnly));
							
						break;							
				}
			}
			
			if(coll.es.DeletedEntities != null)
			{
				foreach(PermissionValueEnumsTombstones obj in coll.es.DeletedEntities) 
				{
					Collection.Add(new PermissionValueEnumsTombstonesProxyStub(obj, dirtyColumnsOnly));
				}
			}
		}

		/// <summary>
		/// Built and cached on the first call; stubs added to Collection afterwards are not
		/// attached.
		/// </summary>
		public PermissionValueEnumsTombstonesCollection GetCollection()
		{
			if(_coll == null)
			{
				_coll = new PermissionValueEnumsTombstonesCollection();
				foreach(PermissionValueEnumsTombstonesProxyStub es in Collection) 
				{
					_coll.AttachEntity(es.Entity);
				}
			}
			return _coll;
		}
	}
	#endregion
}
