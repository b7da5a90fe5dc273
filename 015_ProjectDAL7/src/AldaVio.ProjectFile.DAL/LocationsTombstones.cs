using EntitySpaces.Core;
using System;
using EntitySpaces.Interfaces;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.Serialization;
using EntitySpaces.DynamicQuery;
using System.Linq;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// This entity class provides the base persistence class.
	/// Allows you to Add, Update, Delete and Load LocationsTombstones.
	/// </summary>
	[Serializable]
	[XmlType("LocationsTombstones")]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContractAttribute, KnownType(typeof(LocationsTombstones))]
	public class LocationsTombstones : esLocationsTombstones
	{
		/// <summary>
		/// For internal use only.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug 
		{ 
			get
			{
				return base.Debug;
			}
		}

		#region IEntity Members

		/// <summary>
		/// For internal use. Don't call this like you see it getting called all over the place, auto generated code and all...man...
		/// </summary>
		/// <returns></returns>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new LocationsTombstones();
		}

		#endregion IEntity Members

		/// <summary>
		/// For internal use. No need to call.
		/// Deletes a single item by the primary key(s) without having to instantiate it. The database connection
		/// is handled automatically by the system.
		/// </summary>
		/// <param name="id">This is the Primary Key for the LocationsTombstones.</param>
		public static void Delete(System.Guid id)
		{
			LocationsTombstones entity = new LocationsTombstones()
				{
				Id = id
				};
			// Accepting changes first makes this key-only entity count as an existing, unchanged
			// row. Marking it deleted then targets the stored row with this Id instead of an
			// unsaved new one, so the order of these three calls matters.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// For internal use. No need to call.
		/// Deletes a single item by the primary key(s) without having to instantiate it.
		/// </summary>
		/// <param name="id">This is the Primary Key for the LocationsTombstones.</param>
		/// <param name="sqlAccessType">An enumerated type that indicates whether the data operation should be done Dynamically or with Stored Procedures.</param>
		public static void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			LocationsTombstones entity = new LocationsTombstones()
				{
				Id = id
				};
			// Same sequence as the overload above. Only the access type passed to Save differs.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		/// <summary>
		/// For internal use only.
		/// Allows you to cast to a LocationsTombstonesProxyStub type. This object is actually a container for the Stub and doesn't have full functionality of the myriad generated methods
		/// that a standard LocationsTombstones has. Useful for data binding as well as WCF serialization as it is streamlined for speed not functionality.
		/// </summary>
		/// <returns></returns>
		static public implicit operator LocationsTombstonesProxyStub(LocationsTombstones entity)
		{
			return new LocationsTombstonesProxyStub(entity);
		}
	}


	/// <summary>
	/// Collection of LocationsTombstones entities.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContractAttribute]
	[XmlType("LocationsTombstonesCollection")]
	public class LocationsTombstonesCollection : esLocationsTombstonesCollection, IEnumerable<LocationsTombstones>
	{
		/// <summary>
		/// Finds an entity in the loaded collection by its primary key.
		/// </summary>
		public LocationsTombstones FindByPrimaryKey(System.Guid id)
		{
			// SingleOrDefault returns null when no loaded entity has this key and throws
			// InvalidOperationException if more than one does. It searches only what is already
			// loaded, never the database.
			return this.SingleOrDefault(e => e.Id == id);
		}

		/// <summary>
		/// Allows you to cast to a LocationsTombstonesCollectionProxyStub type.
		/// </summary>
		static public implicit operator LocationsTombstonesCollectionProxyStub(LocationsTombstonesCollection coll)
		{
			return new LocationsTombstonesCollectionProxyStub(coll);
		}

		/// <summary>
		/// Used to pass the collection through WCF.
		/// </summary>
		[DataContractAttribute]
		[KnownType(typeof(LocationsTombstones))]
		public class LocationsTombstonesCollectionWCFPacket : esCollectionWCFPacket<LocationsTombstonesCollection>
		{
			static public implicit operator LocationsTombstonesCollection(LocationsTombstonesCollectionWCFPacket packet)
			{
				// Unwraps the collection carried by the packet. A null packet throws
				// NullReferenceException.
				return packet.Collection;
			}

			static public implicit operator LocationsTombstonesCollectionWCFPacket(LocationsTombstonesCollection collection)
			{
				return new LocationsTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
	}
	

	[Serializable]
	[DataContractAttribute]
	public abstract class esLocationsTombstones : EntityBase
	{
		#region Load By Primary Key Methods

		/// <summary>
		/// Loads an entity from the datasource using its primary key(s).
		/// The ConnectionStringName is determined by the esConnectionString setting in the esDefault Connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// The connection's configured access type picks between a dynamic query and the stored
			// procedure named by es.spLoadByPrimaryKey.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// Loads an entity from the datasource using its primary key(s).
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			// This overload ignores the connection setting and uses the access type passed in.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Loads an entity from the datasource using its primary key(s).
		/// This private method is called internally after the appropriate preamble work is done.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			LocationsTombstonesQuery query = new LocationsTombstonesQuery();
			query.Where(query.Id == id);
			return this.Load(query);
		}

		/// <summary>
		/// Loads an entity from the datasource using a StoredProcedure
		/// </summary>
		/// <param name="id">Primary Key from LocationsTombstones</param>
		/// <returns></returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// "Id" is sent as the procedure's parameter name, so it has to match the procedure's
			// signature.
			parms.Add("Id", id);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		/// <summary>
		/// Maps to LocationsTombstones.ID
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Guid? Id
		{
			get
			{
				return this.GetSystemGuid(LocationsTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// Notification is raised only when SetSystemGuid returns true. The same guard
				// applies to the other two setters.
				if(this.SetSystemGuid(LocationsTombstonesMetadata.ColumnNames.Id, value)) OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to LocationsTombstones.DeletedPK
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return this.GetSystemGuid(LocationsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(this.SetSystemGuid(LocationsTombstonesMetadata.ColumnNames.DeletedPK, value)) OnPropertyChanged("DeletedPK");
			}
		}
		
		/// <summary>
		/// Maps to LocationsTombstones.DeletedDate
		/// </summary>
		[DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return this.GetSystemDateTime(LocationsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(this.SetSystemDateTime(LocationsTombstonesMetadata.ColumnNames.DeletedDate, value)) OnPropertyChanged("DeletedDate");
			}
		}
		
		/// <summary>
		/// Set a value for an arbitrary column
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a property value by property name
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through str(), which parses text into the column type.
				// An empty string therefore clears the column, and malformed text throws from the
				// Guid or DateTime conversion.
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
					// Typed values are assigned only when they match the column's type. A value of
					// another type leaves the column as it was.
					switch (name)
					{
						case "Id": 
							if (value == null || value is System.Guid)
								this.Id = (System.Guid?)value;
							OnPropertyChanged("Id");
							break;
						case "DeletedPK": 
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Guid?)value;
							OnPropertyChanged("DeletedPK");
							break;
						case "DeletedDate": 
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.DateTime?)value;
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
		/// Used internally. For advanced users only. Provides access to strings for all columns.
		/// </summary>
		public esStrings str()
		{
			// Created on first use and then reused. The field is not serialized, so a deserialized
			// entity builds a fresh one here.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}

			return esstrings;
		}
		

		/// <summary>
		/// Used internally. For advanced users only. Provides access to strings for all columns.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return LocationsTombstonesMetadata.Meta();
			}
		}
		
		
		[NonSerialized]
		esStrings esstrings = null;
		
		/// <summary>
		/// Used internally. For advanced users only. 
		/// </summary>
		public LocationsTombstonesQuery Query
		{
			get
			{
				// On first access the query is created and wired to this entity's load callback
				// and connection.
				if (this.query == null)
				{
					this.query = new LocationsTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// The cached query is not part of the data contract, so a deserialized entity starts with
		/// none and the Query getter builds one.
		/// </summary>
		[IgnoreDataMember]
		LocationsTombstonesQuery query = null;
		
		/// <summary>
		/// Load by query object parameters
		/// </summary>
		public bool Load(LocationsTombstonesQuery query)
		{
			// The caller's query replaces any cached one, so later reads of Query return this
			// query, not a fresh one.
			this.query = query;
			
			this.InitQuery(this.query);
			
			return this.Query.Load();
		}
		
		/// <summary>
		/// For advanced developers, completely initializes the query to a new state.
		/// </summary>
		protected void InitQuery(LocationsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already set on the query is kept. Only a query without one inherits the
			// entity's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		/// <summary>
		/// Used internally. For advanced users only.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Used internally.
			/// </summary>
			public esStrings(esLocationsTombstones entity)
			{
				this.entity = entity;
			}
			
			
			/// <summary>
			/// Maps to LocationsTombstones.ID
			/// </summary>
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// Null reads as an empty string, and the setter turns an empty string back
					// into null, so the two round-trip.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// new Guid throws FormatException for text that is not a valid Guid.
					entity.Id = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			/// <summary>
			/// Maps to LocationsTombstones.DeletedPK
			/// </summary>
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeletedPK = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			/// <summary>
			/// Maps to LocationsTombstones.DeletedDate
			/// </summary>
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Formatting here and parsing in the setter both use the current culture. A
					// value written under one culture may not parse, or may parse differently,
					// under another.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeletedDate = value == null || value.Length == 0 ? (System.DateTime?)null : Convert.ToDateTime(value);
				}
			}
			

			private esLocationsTombstones entity;
		}
	}
	

	[Serializable]
	abstract public class esLocationsTombstonesCollection : CollectionBase<LocationsTombstones>
	{
		#region Metadata Overrideables
		
		/// <summary>
		/// Used internally.
		/// </summary>	
		protected override IMetadata Meta
		{
			get
			{
				return LocationsTombstonesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Used internally.
		/// </summary>	
		protected override string GetCollectionName()
		{
			return "LocationsTombstonesCollection";
		}
		#endregion
		
	    #region Query Logic
		/// <summary>
		/// Used internally.
		/// </summary>	
		[Browsable(false)]
		public LocationsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new LocationsTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// 	Used internally.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public bool Load(LocationsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Used internally.
		/// </summary>	
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
	        // Same lazy creation as Query, so the base class and callers share one query object.
	        if (this.query == null)
	        {       
		        this.query = new LocationsTombstonesQuery();
		        this.InitQuery(query);
	        }
	        
			return this.query;
		}
		
		/// <summary>
		/// Used internally.
		/// </summary>	
		protected void InitQuery(LocationsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
        /// <summary>
	    /// Used internally.
	    /// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The base class passes an esDynamicQuery. The cast throws InvalidCastException for
			// anything other than a LocationsTombstonesQuery.
			this.InitQuery((LocationsTombstonesQuery)query);
		}
		
		private LocationsTombstonesQuery query;
		
		#endregion

    }

    [Serializable]
	abstract public class esLocationsTombstonesQuery : QueryBase
    {
		/// <summary>
		/// Used internally.
		/// </summary>	
		protected override IMetadata Meta
		{
			get
			{
				return LocationsTombstonesMetadata.Meta();
			}
		}
		
        #region Fields & Properties

		/// <summary>
		/// Used internally.
		/// </summary>	
		protected override EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
		    // Unknown names return null rather than throwing, so callers must check the result.
		    switch (name)
		    {
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
		        default: return null;
		    }
		}
		
		/// <summary>
		/// Maps to LocationsTombstones.ID
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem Id
		{
			get
			{
				// Each access builds a new query item bound to this query and the ID column.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, LocationsTombstonesMetadata.ColumnNames.Id, EntitySpaces.DynamicQuery.esSystemType.Guid);
			}
		}
		
		/// <summary>
		/// Maps to LocationsTombstones.DeletedPK
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DeletedPK
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, LocationsTombstonesMetadata.ColumnNames.DeletedPK, EntitySpaces.DynamicQuery.esSystemType.Guid);
			}
		}
		
		/// <summary>
		/// Maps to LocationsTombstones.DeletedDate
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DeletedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, LocationsTombstonesMetadata.ColumnNames.DeletedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}
		
		#endregion
    }
}
