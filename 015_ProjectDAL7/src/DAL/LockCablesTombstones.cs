/*
 * Maps a tombstone table, whose rows hold their own Guid key, a deleted Guid and a deletion time,
 * onto EntitySpaces entity, collection, query, proxy-stub and metadata types. Column names,
 * property names and per-provider table and procedure names all come from the
 * LockCablesTombstonesMetadata singleton, which static initializers build once. Entities and
 * collections load through a cached LockCablesTombstonesQuery that InitQuery wires to the owner's
 * OnQueryLoaded callback and connection. Proxy stubs wrap entities for XML or WCF transfer. A
 * collection stub filters rows by state on the way out and re-attaches each stub's entity when a
 * collection is rebuilt.
 */
using System;

using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Concrete entity used everywhere else in the file. The base class esLockCablesTombstones
	/// carries the columns and loading; this class adds instance creation, key-only deletes and
	/// conversion to a proxy stub.
	/// </summary>
	[Serializable]
	[XmlType("LockCablesTombstones")]
	[DebuggerDisplay("Data = {Debug}")]
	[KnownType(typeof(LockCablesTombstones))]
	[DataContract]
	public class LockCablesTombstones : esLockCablesTombstones
	{
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug  
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Returns a fresh, empty entity of this concrete type, so code that works only through
		/// esEntity can produce new rows of the right class.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new LockCablesTombstones();
		}
		
		#region static Delete Methods
		/// <summary>
		/// Deletes one row by key without loading it first. A new entity gets only the Id, is
		/// marked deleted and saved, so the database sees a delete for that key alone.
		/// </summary>
		public static void Delete(System.Guid id)
		{
			LockCablesTombstones entity = new LockCablesTombstones();
			
			
		
			entity.Id = id;
				
			// Accepting changes first makes the key-only entity count as an already stored row, so
			// the following MarkAsDeleted turns it into a delete.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same key-only delete, but Save uses the given access type (dynamic SQL or stored
		/// procedure) instead of the connection's setting.
		/// </summary>
		public static void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			LockCablesTombstones entity = new LockCablesTombstones();
			
			
		
			entity.Id = id;
				
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}		
		#endregion		
		
		#region Implicit Conversion

		/// <summary>
		/// Wraps the entity in a stub built with dirtyColumnsOnly false, so every column of a
		/// non-deleted row is exposed.
		/// </summary>
		public static implicit operator LockCablesTombstonesProxyStub(LockCablesTombstones entity)
		{
			return new LockCablesTombstonesProxyStub(entity);
		}
		#endregion	
	}
	
	[Serializable]
	[XmlType("LockCablesTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	public class LockCablesTombstonesCollection : esLockCablesTombstonesCollection, 
	System.Collections.Generic.IEnumerable<LockCablesTombstones>
	{
		/// <summary>
		/// Linear scan of the loaded entities. SingleOrDefault returns null when no entity has this
		/// id and throws InvalidOperationException when two do. Entities whose Id is null never
		/// match.
		/// </summary>
		public LockCablesTombstones FindByPrimaryKey(System.Guid id)
		{
			return System.Linq.Enumerable.SingleOrDefault(this, e => e.Id == id);
		}
		
		
		#region Implicit Conversion

		public static implicit operator LockCablesTombstonesCollectionProxyStub(LockCablesTombstonesCollection coll)
		{
			return new LockCablesTombstonesCollectionProxyStub(coll);
		}
		#endregion

		#region WCF Collection Packet Class
		/// <summary>
		/// Carrier for sending a whole collection over WCF. The two implicit conversions just wrap
		/// a collection in a packet or unwrap it.
		/// </summary>
		[DataContract]
		[KnownType(typeof(LockCablesTombstones))]
		public class LockCablesTombstonesCollectionWCFPacket 
			: esCollectionWCFPacket<LockCablesTombstonesCollection>
		{
			public static implicit operator LockCablesTombstonesCollection(LockCablesTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator LockCablesTombstonesCollectionWCFPacket(LockCablesTombstonesCollection collection)
			{
				var packet = new LockCablesTombstonesCollectionWCFPacket();
				packet.Collection = collection;
				return packet;
			}
		}
		#endregion	

	}
	
	/// <summary>
	/// Holds the column properties, string views and query plumbing shared by every
	/// LockCablesTombstones entity.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class esLockCablesTombstones : EntityBase
	{
		
		
		/// <summary>
		/// Created lazily by str() and marked NonSerialized, so it is not carried by binary
		/// serialization and is rebuilt on first use afterwards.
		/// </summary>
		[NonSerialized]
		private esLockCablesTombstones.esStrings esstrings;

		public esLockCablesTombstones()
		{
		}
		
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads the row with this key into the entity and returns what Load reports. The
		/// connection's SqlAccessType decides whether a dynamic query or the LoadByPrimaryKey
		/// stored procedure is used.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);  
			else
				return LoadByPrimaryKeyStoredProcedure(id); 
		}

		/// <summary>
		/// Same as the other overload, but the caller picks the access path instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
		    if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);  
			else
				return LoadByPrimaryKeyStoredProcedure(id); 
		}

		
		/// <summary>
		/// Builds a query filtered on Id = id and hands it to Load, which also replaces this
		/// entity's cached Query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			LockCablesTombstonesQuery query = new LockCablesTombstonesQuery();
			query.Where(query.Id == id);
			return Load(query);
		}
		
		/// <summary>
		/// Passes the key as the "Id" parameter to the procedure named by es.spLoadByPrimaryKey.
		/// That name comes from the provider map, for example
		/// proc_LockCables_tombstonesLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("Id",id);
			
			return Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, 
						es.spLoadByPrimaryKey, parms);
		}
					
		#endregion		
		
		#region Properties
		
		/// <summary>
		/// Reads and writes the "ID" column. A change event fires only when SetSystemGuid returns
		/// true, so an assignment it rejects raises nothing.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return GetSystemGuid(LockCablesTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(SetSystemGuid(LockCablesTombstonesMetadata.ColumnNames.Id, value)) 
					OnPropertyChanged(LockCablesTombstonesMetadata.PropertyNames.Id);
			}
		}

		/// <summary>
		/// Nullable column, unlike Id; the same rule applies that an event fires only when the
		/// setter reports a change.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return GetSystemGuid(LockCablesTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(SetSystemGuid(LockCablesTombstonesMetadata.ColumnNames.DeletedPK, value)) 
					OnPropertyChanged(LockCablesTombstonesMetadata.PropertyNames.DeletedPK);
			}
		}

		/// <summary>
		/// Nullable date column, stored through the DateTime accessors of the base.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return GetSystemDateTime(LockCablesTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(SetSystemDateTime(LockCablesTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged(LockCablesTombstonesMetadata.PropertyNames.DeletedDate);
			}
		}
		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Applies each key in turn through SetProperty. An unknown key throws partway through, and
		/// the keys already applied stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Routes by name and value type. A mapped property name given a string or null is parsed
		/// through str(). The same name given any other value is assigned only if the type matches.
		/// A name that is a column but not a mapped property goes to SetColumn. Any other name
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Strings take the parsing route: SetProperty("Id", "") clears Id to null, and a
				// malformed Guid string throws FormatException from str().Id.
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
					switch (name)
					{
						// Passing an int such as 5 for "Id" leaves Id unchanged, but the "Id"
						// change event still fires after the type check.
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
						default: break;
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
		/// One string view per entity. It is created on first call and then reused, and it reads
		/// and writes this entity directly.
		/// </summary>
		public esLockCablesTombstones.esStrings str()
		{
			if(esstrings == null)
			{
				esstrings = new esLockCablesTombstones.esStrings(this);
				
			}
			return esstrings;
		}

		#endregion
		
		#region Query Logic
		/// <summary>
		/// Points the query's load callback at this entity, so loaded data fills it. The entity's
		/// connection is used only if the query has none, so a connection already set on the query
		/// is kept.
		/// </summary>
		protected void InitQuery(LockCablesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion

		/// <summary>
		/// Cached query shared by the Query getter and Load. It is excluded from data-contract
		/// serialization.
		/// </summary>
		[IgnoreDataMember]
		private LockCablesTombstonesQuery query;

		#region Protected Property Meta

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return LockCablesTombstonesMetadata.Meta();
			}
		}

		#endregion

		#region Protected Query Properties
		/// <summary>
		/// Creates and wires a query on first access, so a caller can build Where clauses on it
		/// before loading.
		/// </summary>
		public LockCablesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new LockCablesTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Replaces the cached query with the given one and wires it to this entity. Reading Query
		/// then returns that same object, because it is no longer null.
		/// </summary>
		public bool Load(LockCablesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);

			return this.Query.Load();
		}
		
		#endregion
		
		/// <summary>
		/// String view of the entity. An empty string stands for null in both directions, which
		/// lets text input clear a value.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esLockCablesTombstones entity)
			{
				this.entity = entity;
			}

			private esLockCablesTombstones entity;
			

			#region Basic Properties
		
			public string Id
			{
				get
				{
					// A null Id reads as an empty string. Otherwise Convert.ToString gives the
					// Guid's default hyphenated text form.
					System.Nullable<System.Guid> data = this.entity.Id;
					if (data == null) return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					// A null or empty string clears Id. Any other text must parse as a Guid, or
					// the constructor throws FormatException.
					if (value == null || value.Length == 0)
						this.entity.Id = null;
					else
						this.entity.Id = new System.Guid(value);
				}
			}
				
			public string DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = this.entity.DeletedPK;
					if (data == null) return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						this.entity.DeletedPK = null;
					else
						this.entity.DeletedPK = new System.Guid(value);
				}
			}
				
			public string DeletedDate
			{
				get
				{
					// The getter and setter both go through Convert, which uses the current
					// culture, so text read on one culture may not parse back on another.
					System.Nullable<System.DateTime> data = this.entity.DeletedDate;
					if (data == null) return string.Empty;
					return System.Convert.ToString(data);
				}
				set
				{
					// Text that Convert.ToDateTime cannot parse throws FormatException, and
					// DeletedDate is left unchanged.
					if (value == null || value.Length == 0)
						this.entity.DeletedDate = null;
					else
						this.entity.DeletedDate = System.Convert.ToDateTime(value);
				}
			}
			

			#endregion
			

		}
	}
	
	// *** ESCOLLECTION ***
	
	[Serializable]
	public abstract class esLockCablesTombstonesCollection : CollectionBase<LockCablesTombstones>
	{
		#region Protected Property Meta

		/// <summary>
		/// Name the base class uses to refer to this collection type.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "LockCablesTombstonesCollection";
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return LockCablesTombstonesMetadata.Meta();
			}
		}
		
		#endregion
	
        #region Protected Query Properties
        /// <summary>
        /// Lazily created query for the collection, hidden from designers by Browsable(false).
        /// </summary>
        [BrowsableAttribute(false)]
		public LockCablesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new LockCablesTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Same pattern as the entity's Load: store the given query, wire it to this collection,
		/// then run it.
		/// </summary>
		public bool Load(LockCablesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);

			return this.Query.Load();
		}

		private LockCablesTombstonesQuery query;
		#endregion

		#region Dynamic Query Management

		/// <summary>
		/// Shares the query field with Query, so the base and callers always work on the same query
		/// object.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new LockCablesTombstonesQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		/// <summary>
		/// Loaded rows flow back into this collection. The collection's connection fills in only
		/// when the query has none.
		/// </summary>
		protected void InitQuery(LockCablesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// The cast expects a LockCablesTombstonesQuery; a query of any other type throws
		/// InvalidCastException here.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((LockCablesTombstonesQuery)query);
		}
		#endregion
		
	}



	/// <summary>
	/// Query base that exposes each column as an esQueryItem for building Where, Select and OrderBy
	/// clauses.
	/// </summary>
	[Serializable]
	public abstract class esLockCablesTombstonesQuery : QueryBase
	{

		#region Protected Query Helpers

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return LockCablesTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Resolves a property name to its column item. Names other than the three properties
		/// return null.
		/// </summary>
		protected override EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}
		#endregion
		
		#region QueryItem Properties

		/// <summary>
		/// Each access creates a new item bound to this query. The database column name comes from
		/// metadata, so Id maps to "ID".
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem Id
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, LockCablesTombstonesMetadata.Meta().Columns.FindByPropertyName("Id").ColumnName, EntitySpaces.DynamicQuery.esSystemType.Guid); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeletedPK
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, LockCablesTombstonesMetadata.Meta().Columns.FindByPropertyName("DeletedPK").ColumnName, EntitySpaces.DynamicQuery.esSystemType.Guid); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeletedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, LockCablesTombstonesMetadata.Meta().Columns.FindByPropertyName("DeletedDate").ColumnName, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		#endregion
	
	}
	


	/// <summary>
	/// Wrapper for moving one entity through XML or WCF. It exposes the columns as plain properties
	/// together with the row state, the modified columns and the extra columns.
	/// </summary>
	[Serializable]
	[XmlType("LockCablesTombstonesProxyStub")]
	public class LockCablesTombstonesProxyStub
	{
		public LockCablesTombstonesProxyStub()
		{
			// entity and theEntity are always assigned together. theEntity is the esEntity view
			// that IncludeColumn and the row-state members use.
			theEntity = entity = new LockCablesTombstones();
		}

		public LockCablesTombstonesProxyStub(LockCablesTombstones obj)
		{
			theEntity = entity = obj;
		}

		public LockCablesTombstonesProxyStub(LockCablesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator LockCablesTombstones(LockCablesTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		
		public Type GetEntityType()
		{
			return typeof(LockCablesTombstones);
		}

		/// <summary>
		/// Id is always exposed, whatever dirtyColumnsOnly says. For a deleted entity it reads the
		/// original column value, so the stub still carries the key of the row to remove.
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(LockCablesTombstonesMetadata.ColumnNames.Id);
				else
					return this.Entity.Id;
			}
			set
			{
				this.Entity.Id = value;
			} 
		}
	
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// Returns null when IncludeColumn excludes the column, so a null here may mean
				// "not sent" rather than a stored null.
				if(this.IncludeColumn(LockCablesTombstonesMetadata.ColumnNames.DeletedPK))
					return this.Entity.DeletedPK;
				else
					return null;
			}
			set
			{
				this.Entity.DeletedPK = value;
			} 
		}
	
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(this.IncludeColumn(LockCablesTombstonesMetadata.ColumnNames.DeletedDate))
					return this.Entity.DeletedDate;
				else
					return null;
			}
			set
			{
				this.Entity.DeletedDate = value;
			} 
		}
	

		#region IsDirty Stuff

		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;

		/// <summary>
		/// With dirtyColumnsOnly, a column is included only if it appears in ModifiedColumns.
		/// Otherwise every column is included unless the entity is deleted. For example, a deleted
		/// row with dirtyColumnsOnly false sends only Id, while a modified row with only
		/// DeletedDate changed and dirtyColumnsOnly true sends Id and DeletedDate.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool hasValue = false;

			if (this.dirtyColumnsOnly)
			{
				if(theEntity.es.ModifiedColumns != null &&
					theEntity.es.ModifiedColumns.Contains(columnName))
					hasValue = true;
			}
			else
			{
				if(!theEntity.es.IsDeleted)
					hasValue = true;
			}
			
			return hasValue;
		}

		#endregion


		#region ESRowState

		/// <summary>
		/// Serializes the row state as its enum name. Setting it restores that state on the wrapped
		/// entity after deserialization.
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

		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			
			set
			{
				// Each case first accepts changes to reset the entity, then applies the wanted
				// state, so the state set last is the one that sticks. Unrecognized strings leave
				// the entity untouched.
				switch (value)
				{
					case "Unchanged": this.theEntity.AcceptChanges(); break;
					case "Added":     this.theEntity.AcceptChanges(); this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added; break;
					case "Modified":  this.theEntity.AcceptChanges(); this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified; break;
					case "Deleted":   this.theEntity.AcceptChanges(); this.theEntity.MarkAsDeleted(); break;
					default: break;
				}
			}
		}

		#endregion

		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;
			}

			set
			{
			    // The setter appends the given names to the entity's existing list instead of
			    // replacing it.
			    this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}

		#region ExtraColumns Stuff - Used if the columns don't map directly to columns in the database

		/// <summary>
		/// Dictionary form for code. It is hidden from XML because _x_ExtraColumns below carries
		/// the same data in an array form.
		/// </summary>
		[XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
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

		/// <summary>
		/// XmlSerializer cannot handle Dictionary, so the extra columns travel as a DictionaryEntry
		/// array. The getter sizes the array to the dictionary's count and fills it in enumeration
		/// order.
		/// </summary>
		[XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> dict = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] mappings = new System.Collections.DictionaryEntry[dict.Count];
				int i = 0;
				System.Collections.DictionaryEntry item;
				foreach (KeyValuePair<string, object> kvp in dict)
				{
					item = new System.Collections.DictionaryEntry();
					item.Key = kvp.Key;
					item.Value = kvp.Value;
					mappings[i] = item;
					i += 1;
				}

				return mappings;
			}
			// Rebuilds the dictionary from the array and replaces the entity's extra columns. Keys
			// must be strings, and a repeated key makes Dictionary.Add throw ArgumentException.
			set
			{
				Dictionary<string, object> dict = new Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
					dict.Add((string)value[i].Key, value[i].Value);
				this.Entity.SetExtraColumns(dict);				
			}
		}

		#endregion
	
		#region IsDirty

		/// <summary>
		/// Never null when read: if no entity is held, a new empty one is created and stored in
		/// both fields.
		/// </summary>
		[XmlIgnore]
		public LockCablesTombstones Entity
		{
			get
			{
				// The object cast forces a plain reference null check.
				if((object)this.entity == null)
				{
					this.theEntity = this.entity = new LockCablesTombstones();
				}
				
				return this.entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}

		[NonSerialized]
		[XmlIgnore]
		[System.CLSCompliant(false)]
		public LockCablesTombstones entity;

		[NonSerialized]
		[XmlIgnore]
		[System.CLSCompliant(false)]
		protected esEntity theEntity;

		#endregion
	
	}	


	/// <summary>
	/// Serializable list of entity stubs that can be turned back into a
	/// LockCablesTombstonesCollection.
	/// </summary>
	[Serializable]
	[XmlType("LockCablesTombstonesCollectionProxyStub")]
	public class LockCablesTombstonesCollectionProxyStub
	{
		/// <summary>
		/// Leaves Collection empty; the public constructors fill it from an existing collection.
		/// </summary>
		protected LockCablesTombstonesCollectionProxyStub()
		{
		}
		
		#region Constructors
		public LockCablesTombstonesCollectionProxyStub(esEntityCollection<LockCablesTombstones> coll)
			: this(coll, false, false)
		{ }

		public LockCablesTombstonesCollectionProxyStub(esEntityCollection<LockCablesTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{ }

		/// <summary>
		/// Unchanged rows are added only when dirtyRowsOnly is false, while Added and Modified rows
		/// are always added. Rows in other states are skipped in this loop, and deleted rows come
		/// from DeletedEntities instead. For example, 3 unchanged, 1 modified and 1 deleted row
		/// with dirtyRowsOnly true give 2 stubs.
		/// </summary>
		public LockCablesTombstonesCollectionProxyStub(esEntityCollection<LockCablesTombstones> coll,
			bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (LockCablesTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
					
						if(!dirtyRowsOnly)
							this.Collection.Add(new LockCablesTombstonesProxyStub(entity, dirtyColumnsOnly));
						
						break;
				
					case EntitySpaces.Interfaces.esDataRowState.Modified:
					case EntitySpaces.Interfaces.esDataRowState.Added:
						
						this.Collection.Add(new LockCablesTombstonesProxyStub(entity, dirtyColumnsOnly));

						break;
				}
			}
			
			if(((esEntityCollectionBase)coll).es.DeletedEntities != null)
			{
				foreach (LockCablesTombstones entity in ((esEntityCollectionBase)coll).es.DeletedEntities)
				{
					this.Collection.Add(new LockCablesTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Public list so serializers can write and refill the stubs directly.
		/// </summary>
		public List<LockCablesTombstonesProxyStub> Collection = new List<LockCablesTombstonesProxyStub>();
					

		#region Collection Logic

		public static implicit operator LockCablesTombstonesCollection(LockCablesTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(LockCablesTombstones);
		}

		/// <summary>
		/// Builds the collection on the first call by attaching each stub's entity, then caches it.
		/// Stubs added to Collection after that first call do not appear in the returned
		/// collection.
		/// </summary>
		public LockCablesTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new LockCablesTombstonesCollection();
				foreach (LockCablesTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
	
			return this._coll;
		}
		#endregion
		
		#region Private Variables

		[XmlIgnore]
		[NonSerialized]
		private LockCablesTombstonesCollection _coll;
		#endregion
	}



	/// <summary>
	/// Singleton holding the column definitions and the per-provider maps for the
	/// LockCables_tombstones table.
	/// </summary>
	[Serializable]
	public class LockCablesTombstonesMetadata : esMetadata, IMetadata
	{
		protected LockCablesTombstonesMetadata()
		{
		
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			
			// Column: Id
			c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "Id";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// Column: DeletedPK
			c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "DeletedPK";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Column: DeletedDate
			c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DeletedDate";
			c.IsNullable = true;
			m_columns.Add(c);
				


		}
		
		/// <summary>
		/// Returns the instance created by the first registration method that runs during static
		/// initialization.
		/// </summary>
		public static LockCablesTombstonesMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			get { return true; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// Looks up the provider map by name; "esDefault", "SQLITE" and "VISTADB" are registered.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

	    #region ColumnNames
		public class ColumnNames
		{ 
            public const string Id = "ID";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
		}
		#endregion	
	
		#region PropertyNames
        public class PropertyNames
        {
            public const string Id = "Id";
            public const string DeletedPK = "DeletedPK";
            public const string DeletedDate = "DeletedDate";
        }
		#endregion	

		#region MapDelegates
		
		/// <summary>
		/// Under a lock on the type, creates the delegate dictionary and the singleton if they are
		/// missing. It then registers this provider's delegate and calls it once, so the map is
		/// built and cached straight away. Registering the same name twice makes Add throw.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			lock (typeof(LockCablesTombstonesMetadata))
			{	
				if (LockCablesTombstonesMetadata.mapDelegates == null)
				{
					LockCablesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (LockCablesTombstonesMetadata.meta == null)
				{
					LockCablesTombstonesMetadata.meta = new LockCablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the map once and caches it. It pairs each property with its database type name,
		/// names the table as both source and destination, and names the stored procedures for
		/// insert, update, delete and loads.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("Id", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
			

				meta.Source = "LockCables_tombstones";
				meta.Destination = "LockCables_tombstones";
				
				meta.spInsert = "proc_LockCables_tombstonesInsert";				
				meta.spUpdate = "proc_LockCables_tombstonesUpdate";		
				meta.spDelete = "proc_LockCables_tombstonesDelete";
				meta.spLoadAll = "proc_LockCables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockCables_tombstonesLoadByPrimaryKey";
								
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		private static int RegisterDelegateSQLITE()
		{
			lock (typeof(LockCablesTombstonesMetadata))
			{	
				if (LockCablesTombstonesMetadata.mapDelegates == null)
				{
					LockCablesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (LockCablesTombstonesMetadata.meta == null)
				{
					LockCablesTombstonesMetadata.meta = new LockCablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
                mapDelegates.Add("SQLITE", mapMethod);
                mapMethod("SQLITE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Same table and procedure names as the default map; only the database type names differ.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("Id", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
			

				meta.Source = "LockCables_tombstones";
				meta.Destination = "LockCables_tombstones";
				
				meta.spInsert = "proc_LockCables_tombstonesInsert";				
				meta.spUpdate = "proc_LockCables_tombstonesUpdate";		
				meta.spDelete = "proc_LockCables_tombstonesDelete";
				meta.spLoadAll = "proc_LockCables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockCables_tombstonesLoadByPrimaryKey";
								
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		
		private static int RegisterDelegateVISTADB()
		{
			lock (typeof(LockCablesTombstonesMetadata))
			{	
				if (LockCablesTombstonesMetadata.mapDelegates == null)
				{
					LockCablesTombstonesMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (LockCablesTombstonesMetadata.meta == null)
				{
					LockCablesTombstonesMetadata.meta = new LockCablesTombstonesMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// Same table and procedure names again, with this provider's casing of the type names.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("Id", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
			

				meta.Source = "LockCables_tombstones";
				meta.Destination = "LockCables_tombstones";
				
				meta.spInsert = "proc_LockCables_tombstonesInsert";				
				meta.spUpdate = "proc_LockCables_tombstonesUpdate";		
				meta.spDelete = "proc_LockCables_tombstonesDelete";
				meta.spLoadAll = "proc_LockCables_tombstonesLoadAll";
				meta.spLoadByPrimaryKey = "proc_LockCables_tombstonesLoadByPrimaryKey";
								
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion

		/// <summary>
		/// Must be declared before the registration fields below: static initializers run in
		/// textual order, and the registration methods read and fill these two fields.
		/// </summary>
		static private LockCablesTombstonesMetadata meta;
		static protected Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// The return values are never read; these fields exist only so the three registrations
		/// run, in this order, when the type is initialized.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
