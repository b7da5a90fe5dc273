/*
 * Data access for a tombstone table with three columns: ID, DeletedPK and DeletedDate, built on
 * EntitySpaces entity, collection and query base classes. The entity loads one row by key through
 * either dynamic SQL or a stored procedure, and exposes typed properties stored in named columns
 * plus a string view through esStrings. The collection keeps loaded entities and can find one by
 * key. The query class maps property names to column query items. The proxy stubs wrap an entity
 * or collection for XML and WCF transport, carrying row state, modified columns and extra columns.
 * Entity and collection each create their query lazily and wire it to their own load callback, and
 * to their connection when the query has none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{

    /// <summary>
    /// Concrete entity for one tombstone row; the typed columns, key loading and query wiring come
    /// from esDrawingStatesEnumTombstones.
    /// </summary>
    [Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("DrawingStatesEnumTombstones")]
	[DataContract]
	[KnownType(typeof (DrawingStatesEnumTombstones ))]
    public class DrawingStatesEnumTombstones : esDrawingStatesEnumTombstones
	{
		public DrawingStatesEnumTombstones()
		{
		}

        #region Opening Code
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }
        #endregion
        #region Implementing Code
        /// <summary>
        /// Lets the EntitySpaces base create new rows of this concrete type instead of the abstract
        /// base.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new DrawingStatesEnumTombstones();
        }

        /// <summary>
        /// This static helper simplifies deletion and is equivalent to 
        /// calling the entity's MarkAsDeleted() method and then Save().
        /// </summary>
        public static void Delete(System.Guid id)
        {
            // Builds an entity that holds only the key; AcceptChanges commits it as an unchanged,
            // already stored row before MarkAsDeleted, so Save removes the row keyed by id without
            // loading it first.
            DrawingStatesEnumTombstones entity = new DrawingStatesEnumTombstones();
            entity.Id = id;
            entity.AcceptChanges();
            entity.MarkAsDeleted(); 
            entity.Save();
        }

        /// <summary>
        /// This static helper simplifies deletion and is equivalent to 
        /// calling the entity's MarkAsDeleted() method and then Save().
        /// </summary>
        public static void Delete(System.Guid id, esSqlAccessType sqlAccessType )
        {
            // Same steps as the overload above, except Save uses the access type given by the
            // caller, not the connection's setting.
            DrawingStatesEnumTombstones entity = new DrawingStatesEnumTombstones();
            entity.Id = id;
            entity.AcceptChanges();		
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        /// <summary>
        /// The stub wraps this same entity instance, so changes made through the stub reach this
        /// entity.
        /// </summary>
        public static implicit operator DrawingStatesEnumTombstonesProxyStub(DrawingStatesEnumTombstones entity)
        {
            return new DrawingStatesEnumTombstonesProxyStub(entity);
        }
        #endregion
	}

    [Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("DrawingStatesEnumTombstonesCollection")]
	[CollectionDataContract]
	public class DrawingStatesEnumTombstonesCollection : esDrawingStatesEnumTombstonesCollection, IEnumerable<DrawingStatesEnumTombstones>
	{
		/// <summary>
		/// Searches only the entities already loaded in memory and issues no query; returns null
		/// when none match, and SingleOrDefault throws InvalidOperationException if two loaded
		/// entities share the id.
		/// </summary>
		public DrawingStatesEnumTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

        public static implicit operator DrawingStatesEnumTombstonesCollectionProxyStub(DrawingStatesEnumTombstonesCollection coll)
        {
            return new DrawingStatesEnumTombstonesCollectionProxyStub(coll);
        }

        /// <summary>
        /// Carries a collection over WCF; the two implicit conversions let a collection and its
        /// packet be used in each other's place.
        /// </summary>
        [DataContract]
        [KnownType(typeof(DrawingStatesEnumTombstones))]
		public class DrawingStatesEnumTombstonesCollectionWCFPacket : esCollectionWCFPacket<DrawingStatesEnumTombstonesCollection>
		{
			public  static implicit operator DrawingStatesEnumTombstonesCollection(DrawingStatesEnumTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator DrawingStatesEnumTombstonesCollectionWCFPacket(DrawingStatesEnumTombstonesCollection collection)
			{
				return new DrawingStatesEnumTombstonesCollectionWCFPacket {Collection = collection};
			}
        }

	}

	[Serializable]
    [DataContract]
	public abstract class esDrawingStatesEnumTombstones : EntityBase
	{
		public esDrawingStatesEnumTombstones()
		{
		}

		#region LoadByPrimaryKey
		#region LoadByPrimaryKey Overloads

        /// <summary>
        /// Any access type other than DynamicSQL on the connection, stored procedures included,
        /// takes the stored procedure path.
        /// </summary>
        public virtual bool LoadByPrimaryKey(System.Guid id)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(id);
            else
                return this.LoadByPrimaryKeyStoredProcedure(id);
        }

        /// <summary>
        /// Chooses the path from the caller's access type, ignoring the connection's setting.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(id); 
            else
                return this.LoadByPrimaryKeyStoredProcedure(id);
        }
		
		#endregion LoadByPrimaryKey Overloads
		
		#region LoadByPrimaryKeyDynamic
		
        /// <summary>
        /// Builds a query filtered on ID equal to id; Load stores that query on this entity and
        /// wires it before running it.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			DrawingStatesEnumTombstonesQuery query = new DrawingStatesEnumTombstonesQuery();
			query.Where(query.Id == id);
		    return this.Load(query);
		}

        /// <summary>
        /// Passes the key as a parameter named "Id" to the procedure named by
        /// es.spLoadByPrimaryKey.
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
        {
            esParameters parms = new esParameters();
            parms.Add("Id", id);
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		#endregion
		#endregion
		
		#region Properties

        /// <summary>
        /// The property is named Id but reads and writes the column named "ID"; PropertyChanged is
        /// raised only when SetSystemGuid returns true.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public virtual System.Nullable<System.Guid> Id
        {
            get
            {
                return base.GetSystemGuid("ID");
            }
			
            set
            {
                if (base.SetSystemGuid("ID", value)) {
                    this.OnPropertyChanged("Id");
				}
			}
        }
        /// <summary>
        /// Typed access to the DeletedPK column; raises PropertyChanged under the same rule as Id.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public virtual System.Nullable<System.Guid> DeletedPK
        {
            get
            {
                return base.GetSystemGuid("DeletedPK");
            }
			
            set
            {
                if (base.SetSystemGuid("DeletedPK", value)) {
                    this.OnPropertyChanged("DeletedPK");
				}
			}
        }
        /// <summary>
        /// Typed access to the DeletedDate column; raises PropertyChanged under the same rule as
        /// Id.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public virtual System.Nullable<System.DateTime> DeletedDate
        {
            get
            {
                return base.GetSystemDateTime("DeletedDate");
            }
			
            set
            {
                if (base.SetSystemDateTime("DeletedDate", value)) {
                    this.OnPropertyChanged("DeletedDate");
				}
			}
        }
		#endregion
		

		#region String Properties


		/// <summary>
		/// Applies the keys in the dictionary's enumeration order; an unknown key throws partway
		/// through, leaving the earlier keys already set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Three routes: a known property name takes strings or typed values, a column without a
		/// property goes through SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if ((this.Meta.Columns.FindByPropertyName(name)) != null)
			{
				// Null goes down the string route, so for example SetProperty("Id", null) reaches
				// esStrings.Id and clears Id, as an empty string also does.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "Id":				
							this.str().Id = (string)value;
							break;
						case "DeletedPK":				
							this.str().DeletedPK = (string)value;
							break;
						case "DeletedDate":				
							this.str().DeletedDate = (string)value;
							break;
						default:
							break;
					}
				}
				else
				{
					// Values of the wrong type are not assigned here, for example an int for Id,
					// yet PropertyChanged is still raised for that name.
					switch (name)
					{
						case "Id":				
							if (value == null || value is System.Guid)
								this.Id = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("Id");
							break;
						case "DeletedPK":				
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("DeletedPK");
							break;
						case "DeletedDate":				
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("DeletedDate");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn (name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Not serialized; str() rebuilds the wrapper when the field is null, including after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

        #endregion

        #region Query Logic

        /// <summary>
        /// Routes the query's load results to this entity's OnQueryLoaded; a connection the query
        /// already holds is kept, otherwise the entity's connection is used.
        /// </summary>
        protected void InitQuery(DrawingStatesEnumTombstonesQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;

            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
        }
		#endregion
		#region Zen

		/// <summary>
		/// Column metadata for this table; SetProperty uses it to tell property names from other
		/// columns.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return DrawingStatesEnumTombstonesMetadata.Meta();
			}
		}

        /// <summary>
        /// Provides access to the query that loaded this Business Object.
        /// </summary>
        public DrawingStatesEnumTombstonesQuery Query
		{
			get
			{
				// Creates and wires a query only the first time; later reads return the same
				// instance until Load replaces it.
				if (null == query) {
					query = new DrawingStatesEnumTombstonesQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Replaces any stored query with the given one, so Query afterwards returns it; the result
		/// comes from that query's Load.
		/// </summary>
		public bool Load(DrawingStatesEnumTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		#region esStrings Subclass

        /// <summary>
        /// The purpose of the esStrings subclass is to make it more convenient to retrieve
        /// NULL values for properties and to set property values using strings.
        /// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Holds a reference to the entity, so every string read and write goes straight to the
			/// entity's columns.
			/// </summary>
			public esStrings(esDrawingStatesEnumTombstones entity)
			{
                this.entity = entity;
			}

            /// <summary>
            /// Gets or sets the string that represents esDrawingStatesEnumTombstones.Id. When set to null, automatically updates the Id value to or from System.Guid.
            /// </summary>
            public System.String Id
            {
                get
                {
                    System.Nullable<System.Guid> data = entity.Id;
                    // An unset Id reads as an empty string, not null.
                    return (data == null) ? string.Empty : Convert.ToString(data);
                }
                set
                {
                    // Null and the empty string both clear the value; other text goes to the Guid
                    // constructor, which throws FormatException if it is not a valid GUID.
                    if (value == null || value.Length == 0)
                        entity.Id = null;
                    else
                    {
                        entity.Id = new System.Guid(value);
                    }
                }
            }		

            /// <summary>
            /// Gets or sets the string that represents esDrawingStatesEnumTombstones.DeletedPK. When set to null, automatically updates the DeletedPK value to or from System.Guid.
            /// </summary>
            public System.String DeletedPK
            {
                get
                {
                    System.Nullable<System.Guid> data = entity.DeletedPK;
                    // An unset DeletedPK also reads as an empty string.
                    return (data == null) ? string.Empty : Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.DeletedPK = null;
                    else
                    {
                        // Same parsing and errors as the Id setter.
                        entity.DeletedPK = new System.Guid(value);
                    }
                }
            }		

            /// <summary>
            /// Gets or sets the string that represents esDrawingStatesEnumTombstones.DeletedDate. When set to null, automatically updates the DeletedDate value to or from System.DateTime.
            /// </summary>
            public System.String DeletedDate
            {
                get
                {
                    System.Nullable<System.DateTime> data = entity.DeletedDate;
                    // Convert.ToString formats the date with the current culture, so the text can
                    // differ between machines.
                    return (data == null) ? string.Empty : Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.DeletedDate = null;
                    else
                    {
                        // Parsed with the current culture; text that is not a date throws
                        // FormatException.
                        entity.DeletedDate = Convert.ToDateTime(value);
                    }
                }
            }		


			private esDrawingStatesEnumTombstones entity;
		}
		#endregion

        /// <summary>
        /// Use esStrings to get or set esDrawingStatesEnumTombstones's properties using string. 
        /// </summary>
		public esStrings str()
		{
			// The wrapper is created on first use and reused after that.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}

		/// <summary>
		/// Excluded from data contract serialization, so a deserialized entity starts without a
		/// query and Query creates a new one.
		/// </summary>
		[IgnoreDataMember]
		private DrawingStatesEnumTombstonesQuery query = null;
	}

    /// <summary>
    /// Base for the collection; it manages its own lazily created query the same way the entity
    /// does.
    /// </summary>
    [Serializable]
	public abstract class esDrawingStatesEnumTombstonesCollection : CollectionBase<DrawingStatesEnumTombstones>
	{
        /// <summary>
        /// Provides access to the query that loaded this Business Object.
        /// </summary>
        [BrowsableAttribute(false)]
        public DrawingStatesEnumTombstonesQuery Query
		{
			get
			{
				if (null == query) {
					query = new DrawingStatesEnumTombstonesQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(DrawingStatesEnumTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}		
		
        /// <summary>
        /// Name the EntitySpaces base uses for this collection.
        /// </summary>
        protected override string GetCollectionName()
        {
            return "DrawingStatesEnumTombstonesCollection";
        }

        protected override IMetadata Meta
        {
            get
            {
                return DrawingStatesEnumTombstonesMetadata.Meta();
            }
        }

        /// <summary>
        /// Same lazy creation as Query, so the base class and callers of Query share one query
        /// instance.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
		{
			if (null == this.query)
			{
				this.query = new DrawingStatesEnumTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}


        /// <summary>
        /// Same wiring as the entity's InitQuery, but it uses the collection's connection and load
        /// callback.
        /// </summary>
        protected void InitQuery(DrawingStatesEnumTombstonesQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;

            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
        }				
		
        /// <summary>
        /// The cast throws InvalidCastException if the base passes a query of another type.
        /// </summary>
        override protected void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((DrawingStatesEnumTombstonesQuery)query);
        }				
		
		private DrawingStatesEnumTombstonesQuery query;		
	}  
  
  
	[Serializable]
	public abstract class esDrawingStatesEnumTombstonesQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get
			{
				return DrawingStatesEnumTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Maps property names, not column names, to query items; any other name, including the
		/// column name "ID", returns null.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "Id":
					return this.Id;
				case "DeletedPK":
					return this.DeletedPK;
				case "DeletedDate":
					return this.DeletedDate;
				default:
					return null;
			}
		}

		public esQueryItem Id
		{
			get
			{
				// A new item is made on each read; it targets column "ID" with a Guid type, which
				// the key load filter relies on.
				return new esQueryItem(this, "ID", esSystemType.Guid);
			}
		}
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, "DeletedPK", esSystemType.Guid);
			}
		}
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, "DeletedDate", esSystemType.DateTime);
			}
		}
		
	}
	
	[Serializable]
	[ XmlType("DrawingStatesEnumTombstonesProxyStub")]
	public class DrawingStatesEnumTombstonesProxyStub
	{
        public DrawingStatesEnumTombstonesProxyStub ()
        {
		    // entity and theEntity always point to the same object; theEntity is typed esEntity
		    // for row-state and column checks.
		    theEntity = entity = new DrawingStatesEnumTombstones();
        }

        public DrawingStatesEnumTombstonesProxyStub(DrawingStatesEnumTombstones obj)
        {
		    theEntity = entity = obj;
        }
        
        /// <summary>
        /// When dirtyColumnsOnly is true, DeletedPK and DeletedDate are output only if they are in
        /// ModifiedColumns.
        /// </summary>
        public DrawingStatesEnumTombstonesProxyStub(DrawingStatesEnumTombstones obj, bool dirtyColumnsOnly)
        {
		    theEntity = entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }
        
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]		
        public DrawingStatesEnumTombstones entity;
        
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]		
        protected esEntity theEntity;

        [NonSerialized]
        [XmlIgnore]
		protected bool dirtyColumnsOnly = false;
        
        [XmlIgnore]
        public DrawingStatesEnumTombstones Entity
        {
            get
            {
				// Creates a blank entity if none is set, so property access on a stub built
				// without an entity does not fail.
				if (entity == null)
				{
					theEntity = entity = new DrawingStatesEnumTombstones();
				}
                return this.entity; 
            }
			
            set
            {
				theEntity = entity = value;
            }
        }
		
        public static implicit operator DrawingStatesEnumTombstones(DrawingStatesEnumTombstonesProxyStub entity)
        {
            return entity.Entity;
        }

        public System.Type GetEntityType()
        {
            return typeof(DrawingStatesEnumTombstones);
        }
        
		public System.Nullable<System.Guid> Id
        {
            get
            {
                // Unlike the other columns Id ignores IncludeColumn; for an entity marked deleted
                // it returns the original value of column "ID".
                if (Entity.es.IsDeleted)
                    return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("ID");
                else
                    return Entity.Id;
            }
            set
            {
                Entity.Id = value;
            }
        }
        
		public System.Nullable<System.Guid> DeletedPK
        {
            get
            {
                // Returns null when IncludeColumn excludes the column, for example on a deleted
                // entity when dirtyColumnsOnly is false.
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
        
		public System.Nullable<System.DateTime> DeletedDate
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

        /// <summary>
        /// Public string form of the row state used for transport; reads and writes go through
        /// TheRowState.
        /// </summary>
        public string esRowState
        {
            get { return TheRowState; }
            set { TheRowState = value; }
        }
        

        #region Protected Members
        
        protected string TheRowState
		{
		    get 
		    {
		        esDataRowState state = theEntity.es.RowState;
		        return state.ToString();
		    }
		    set
		    {
	            // The string is compared with enum names; any unmatched string, such as
	            // "Detached", changes nothing.
	            if (value == esDataRowState.Unchanged.ToString())
	            {
	                // Default state, commit and reset
	                theEntity.AcceptChanges();
	            }
	            else if (value == esDataRowState.Added.ToString())
	            {
	                // Mimic added state
	                theEntity.AcceptChanges();
	                // Example: setting "Added" first commits all values with AcceptChanges, then
	                // forces the state to Added, so the row saves as an insert with the current
	                // values.
	                theEntity.es.RowState = esDataRowState.Added;
	            }
                else if (value == esDataRowState.Modified.ToString())
                {
                    // Mimic modified state
	                theEntity.AcceptChanges();
	                theEntity.es.RowState = esDataRowState.Modified;
                }
                else if (value == esDataRowState.Deleted.ToString())
                {
					// Commits first and then marks deleted, the same order the static Delete
					// helpers use.
					theEntity.AcceptChanges();
                    theEntity.MarkAsDeleted();
                }
		    }
        }

        public System.Collections.Generic.List<string> ModifiedColumns
        {
            get { return this.Entity.es.ModifiedColumns; }
            // The setter appends to the existing list instead of replacing it, so setting the same
            // list twice adds each name twice.
            set { this.Entity.es.ModifiedColumns.AddRange(value); } 
        }
        
        [XmlIgnore]
        public System.Collections.Generic.Dictionary<string, object> esExtraColumns
        {
            get { return Entity.GetExtraColumns(); }
            set { Entity.SetExtraColumns(value); }
        }
		
        /// <summary>
        /// Array form of the extra columns, because XmlSerializer cannot serialize a Dictionary;
        /// esExtraColumns is hidden from XML for that reason.
        /// </summary>
        [XmlArray("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns" , Type = typeof(System.Collections.DictionaryEntry))]
        public System.Collections.DictionaryEntry[] _x_ExtraColumns
        {
            get 
            {
                System.Collections.Generic.Dictionary<string, object> extraColumns = Entity.GetExtraColumns();
                // Example: two extra columns give an array of two entries, filled in the
                // dictionary's enumeration order.
                System.Collections.DictionaryEntry[] array = new System.Collections.DictionaryEntry[extraColumns.Count];

                int idx = 0;
                foreach (System.Collections.Generic.KeyValuePair<string, object> kvp in extraColumns)
                {
                    System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();
                    entry.Key = kvp.Key;
                    entry.Value = kvp.Value;
                    array[idx] = entry;
                    idx++;
                }

                return array;
            }
            set
            {
                System.Collections.Generic.Dictionary<string, object> dictionary = new System.Collections.Generic.Dictionary<string, object>();

                for (int i = 0; i < value.Length; i++)
                {
                    // Keys must be strings and unique; a duplicate key makes Dictionary.Add throw
                    // ArgumentException before SetExtraColumns is reached.
                    dictionary.Add((string)value[i].Key, value[i].Value);
                }

                Entity.SetExtraColumns(dictionary);
            }
        }
		
        /// <summary>
        /// In dirty-only mode a column is included only if it is in ModifiedColumns, even when the
        /// entity is deleted; otherwise every column is included unless the entity is deleted.
        /// </summary>
        protected bool IncludeColumn(string columnName)
        {
            bool includeColumn = false;

            if (dirtyColumnsOnly)
            {
                if ((this.theEntity.es.ModifiedColumns != null) && (this.theEntity.es.ModifiedColumns.Contains(columnName)))
                {
                    includeColumn = true;
                }
            }
            else
            {
                if (!theEntity.es.IsDeleted)
                {
                    includeColumn = true;
                }
            }

            return includeColumn;
        }
        #endregion
	}
}
