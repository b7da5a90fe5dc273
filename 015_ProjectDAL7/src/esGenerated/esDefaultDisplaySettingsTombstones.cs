/*
 * Maps one row of the DefaultDisplaySettings_tombstones table (a Guid key, a deleted row's Guid
 * and a deletion time) onto an entity, and wraps that entity for serialization. The abstract
 * entity loads by key either through a dynamic query or a stored procedure, and keeps one lazily
 * built query object that Load(query) replaces and InitQuery wires to the entity's load callback
 * and connection. Typed properties read and write columns by column name through the EntityBase
 * helpers, while esStrings gives a text view that SetProperty uses for string input. The proxy
 * stub exposes the entity's columns, row state and extra columns as public properties so a
 * serializer can rebuild the entity and its row state on the other side.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Base for the concrete DefaultDisplaySettingsTombstones entity; its column layout, table name
	/// and stored procedure names all come from DefaultDisplaySettingsTombstonesMetadata through
	/// Meta.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	abstract public class esDefaultDisplaySettingsTombstones : EntityBase
	{
		public esDefaultDisplaySettingsTombstones()
		{

		}

		/// <summary>
		/// Chooses the load path from the access type configured on the entity's connection:
		/// DynamicSQL builds a WHERE query, and any other value calls the provider's load-by-key
		/// stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Same as the overload above, but the caller picks the access type, so the connection's
		/// configured SqlAccessType is ignored for this call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			DefaultDisplaySettingsTombstonesQuery query = new DefaultDisplaySettingsTombstonesQuery();
			// Query.Id maps to the column "ID", so this selects the row whose primary key equals
			// id.
			query.Where(query.Id == id);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is added as "Id"; the procedure name comes from es.spLoadByPrimaryKey,
			// which the provider map sets to
			// proc_DefaultDisplaySettings_tombstonesLoadByPrimaryKey for all four providers.
			parms.Add("Id", id);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties

		/// <summary>
		/// Reads and writes go through the column name "ID", but change notification uses the
		/// property name "Id"; the setter raises it only when SetSystemGuid reports that the stored
		/// value changed.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.Id);
			}

			set
			{
				if(base.SetSystemGuid(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged(DefaultDisplaySettingsTombstonesMetadata.PropertyNames.Id);
			}
		}

		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedPK);
			}

			set
			{
				if(base.SetSystemGuid(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged(DefaultDisplaySettingsTombstonesMetadata.PropertyNames.DeletedPK);
			}
		}

		[DataMember(EmitDefaultValue=false)]		
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedDate);
			}

			set
			{
				if(base.SetSystemDateTime(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged(DefaultDisplaySettingsTombstonesMetadata.PropertyNames.DeletedDate);
			}
		}	
		
		#endregion
		#region String Properties

		/// <summary>
		/// Built on first call and cached, so every caller shares one esStrings bound to this
		/// entity.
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
		/// Text view of the three columns: null columns read as an empty string, and an empty or
		/// null string written clears the column.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esDefaultDisplaySettingsTombstones entity)
			{
				this.entity = entity;
			}
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A non-null Guid converts with the standard hyphenated format, for example
					// "3f2504e0-4f89-11d3-9a0c-0305e82c3301".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Any other text goes to the Guid constructor, which throws FormatException
					// when the text is not a recognised Guid format.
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					// Convert.ToString on a DateTime uses the current culture, so the text differs
					// between machines with different culture settings.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esDefaultDisplaySettingsTombstones entity;
		}

		/// <summary>
		/// Not serialized, so after deserialization str() builds a fresh wrapper on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Routes query results back through OnQueryLoaded, and hands the query this entity's
		/// connection only when the query has none, so a connection already set on the query is
		/// kept.
		/// </summary>
		protected void InitQuery(DefaultDisplaySettingsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		[IgnoreDataMember]
		private DefaultDisplaySettingsTombstonesQuery query;	
		#endregion
		
		#region IDictionary Members
		/// <summary>
		/// Each key is cast to string in the foreach, so a dictionary holding a non-string key
		/// throws InvalidCastException partway through, after earlier keys have already been
		/// applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Resolution order: a mapped property name first, then an extra column already held by the
		/// entity, otherwise an exception; names are matched case-sensitively by the switch below.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Do the strings
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// String or null input goes through esStrings, so "" clears the column and text
				// such as a Guid string is parsed into the typed value.
				if (value == null || value is System.String)
				{
					switch(name)
					{
					case "Id" : this.str().Id = (System.String)value; break;
					case "DeletedPK" : this.str().DeletedPK = (System.String)value; break;
					case "DeletedDate" : this.str().DeletedDate = (System.String)value; break;
					}
				}
				else
				{
					// Non-string input is assigned only when its runtime type matches the column
					// type; the property changed event is raised afterwards in every case.
					switch(name)
					{
					case "Id" :
						if (value == null || value is System.Guid)
							this.Id = (System.Nullable<System.Guid>) value;
						OnPropertyChanged(DefaultDisplaySettingsTombstonesMetadata.PropertyNames.Id);
						break;
					case "DeletedPK" :
						if (value == null || value is System.Guid)
							this.DeletedPK = (System.Nullable<System.Guid>) value;
						OnPropertyChanged(DefaultDisplaySettingsTombstonesMetadata.PropertyNames.DeletedPK);
						break;
					case "DeletedDate" :
						if (value == null || value is System.DateTime)
							this.DeletedDate = (System.Nullable<System.DateTime>) value;
						OnPropertyChanged(DefaultDisplaySettingsTombstonesMetadata.PropertyNames.DeletedDate);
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
		#endregion
		

		override protected IMetadata Meta
		{
			get
			{
				return DefaultDisplaySettingsTombstonesMetadata.Meta();
			}
		}
		
		#region Properties (queryable)

		#region DefaultDisplaySettingsTombstonesQuery
		
		/// <summary>
		/// Used to query the repective database table or view.
		/// </summary>
		/// <returns>An instance of the DefaultDisplaySettingsTombstonesQuery class.</returns>	
		public DefaultDisplaySettingsTombstonesQuery Query
		{
			// Created on first access and wired by InitQuery, so later calls return the same query
			// with its accumulated conditions.
			get
			{
				if (this.query == null)
				{
					this.query = new DefaultDisplaySettingsTombstonesQuery();				
					this.InitQuery(query);
				}
			return this.query; 	 
			}
		}

		/// <summary>
		/// <para>Load(query) will load the entity from the datasource based on the dynamic </para>
		/// <para>query object passed to it. See the help file for DefaultDisplaySettingsTombstonesQuery. </para>
		/// </summary>
		/// <returns>Returns true on success, false on failure or if no matching rows are found based on the query passed.</returns>
		public bool Load(DefaultDisplaySettingsTombstonesQuery query)
		{
			// Replaces any cached query, so a following Query access returns this one; InitQuery
			// runs before Load so the results reach OnQueryLoaded through this entity's
			// connection.
			this.query = query;
			
			this.InitQuery(this.query);
			
			return this.Query.Load();
		}

		#endregion
		#endregion
	}

	#region Serialization and IDictionary Support
	/// <summary>
	/// Serializable wrapper around one DefaultDisplaySettingsTombstones; entity and theEntity
	/// always point to the same object, one typed and one as esEntity for the row state and column
	/// helpers.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("DefaultDisplaySettingsTombstonesProxyStub")] 
	public class DefaultDisplaySettingsTombstonesProxyStub
	{
		#region Constructors
		public DefaultDisplaySettingsTombstonesProxyStub() 
		{ 
			this.entity = new DefaultDisplaySettingsTombstones(); 
			this.theEntity = this.entity;
		}
		
		public DefaultDisplaySettingsTombstonesProxyStub(DefaultDisplaySettingsTombstones obj) 
		{ 
			this.entity = obj; 
			this.theEntity = this.entity;
		}

		public DefaultDisplaySettingsTombstonesProxyStub(DefaultDisplaySettingsTombstones obj, bool dirtyColumnsOnly)
		{
			this.entity = obj;
			this.theEntity = this.entity;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		/// <summary>
		/// Converting a null stub throws NullReferenceException; otherwise it returns the wrapped
		/// entity, creating an empty one if none is set.
		/// </summary>
		public static implicit operator DefaultDisplaySettingsTombstones(DefaultDisplaySettingsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		#endregion

		public System.Type GetEntityType()
		{
			return typeof(DefaultDisplaySettingsTombstones);
		}

		#region Properties

		
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// A deleted entity reports its key from the original column values, so the key
				// still travels with a delete even though its current values are no longer read.
				if(Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.Id);
				else
					return Entity.Id;
			}
			
			set { Entity.Id = value; }
		}

		
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// Returns null unless IncludeColumn allows the column, which keeps unmodified or
				// deleted values out of the serialized output.
				if(IncludeColumn(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedPK))
					return Entity.DeletedPK;
				else
					return default(System.Nullable<System.Guid>);
			}
			
			set { Entity.DeletedPK = value; }
		}

		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(IncludeColumn(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedDate))
					return Entity.DeletedDate;
				else
					return default(System.Nullable<System.DateTime>);
			}
			
			set { Entity.DeletedDate = value; }
		}
		

		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		public List<String> ModifiedColumns
		{
			get	{ return Entity.es.ModifiedColumns; }
			// The setter appends to the entity's existing list instead of replacing it, so names
			// read during deserialization are added to whatever the list already holds.
			set	{ Entity.es.ModifiedColumns.AddRange(value); }
		}

		[System.Xml.Serialization.XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}

		/// <summary>
		/// XmlSerializer cannot write a Dictionary, so extra columns are exposed here as a
		/// DictionaryEntry array while esExtraColumns is marked XmlIgnore.
		/// </summary>
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				// Copies each key and value pair into an array sized to the dictionary's count; an
				// entity with no extra columns yields an empty array.
				Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] e = new System.Collections.DictionaryEntry[extraColumns.Count];
				int i = 0;
				System.Collections.DictionaryEntry de;
				
				foreach (KeyValuePair<string, object> kvp in extraColumns)
				{
					de = new System.Collections.DictionaryEntry();
					de.Key = kvp.Key;
					de.Value = kvp.Value;
					e[i] = de;
					i++;
				}
				
				return e;
			}
			set
			{
				Dictionary<string, object> extraColumns = new Dictionary<string, object>();
				foreach (System.Collections.DictionaryEntry de in value)
					extraColumns.Add((string)de.Key, de.Value);
				this.Entity.SetExtraColumns(extraColumns);
			}
		}
		#endregion		
	
		#region Private Methods, Properties, Data

		[System.Xml.Serialization.XmlIgnore]
		public DefaultDisplaySettingsTombstones Entity
		{
			// Creates an empty entity on first access when the stub was built without one, as the
			// serializer does through the parameterless constructor.
			get
			{ 
				if(this.entity == null)
				{
					this.theEntity = this.entity = new DefaultDisplaySettingsTombstones();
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
				// Reports the esDataRowState name, which the setter below compares against the
				// DataRowState names.
				return this.theEntity.es.RowState.ToString();
			}
			// Any other string, for example "Detached", matches no branch and leaves the row state
			// untouched.
			set
			{
				// We only need to deal with four states: Unchanged, Added, Modified, and Deleted.
				if(value == DataRowState.Unchanged.ToString())
				{
					// AcceptChanges copies the current values into the originals, so the entity
					// looks freshly loaded.
					this.theEntity.AcceptChanges();
				}
				else if(value == DataRowState.Added.ToString())
				{
					// When being added on the client we transmit the row as a modified row,
					// then we set the state back to Added. This way we can accept the row
					// and all of its column values will be in the original column values, then
					// when we set the rowstate back to Added below, we can actually do an
					// insert (instead of an update) because all of its Original and Current Column
					// values are the same ("in sync").
					this.theEntity.AcceptChanges();
					this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
				}
				else if(value == DataRowState.Modified.ToString())
				{
					// After the values are accepted, the Modified state lets a save run an update
					// using the values already in place.
					this.theEntity.AcceptChanges();
					this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
				}
				else if(value == DataRowState.Deleted.ToString())
				{
					// Accepting first keeps the received values as the originals, so the Id getter
					// above can still read the key after MarkAsDeleted.
					this.theEntity.AcceptChanges();
					this.theEntity.MarkAsDeleted();
				}
			}
		}

		/// <summary>
		/// Public but XmlIgnore and NonSerialized, so the wrapped entity itself is never written;
		/// only the public properties above carry its data.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public DefaultDisplaySettingsTombstones entity;

		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		protected esEntity theEntity;

		/// <summary>
		/// Set only by the three-argument constructor; when false, IncludeColumn includes every
		/// column of a live entity.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		protected bool dirtyColumnsOnly;
		#endregion

		/// <summary>
		/// With dirtyColumnsOnly, a column is included only if it is listed in ModifiedColumns;
		/// without it, every column is included unless the entity is deleted. Example: a deleted
		/// entity with dirtyColumnsOnly false yields null for DeletedPK and DeletedDate, while the
		/// Id getter still returns the original key.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool retVal = false;
			if(this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					retVal = true;
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
				{
					retVal = true;
				}
			}
	
			return retVal;
		}
	}
	#endregion

}
