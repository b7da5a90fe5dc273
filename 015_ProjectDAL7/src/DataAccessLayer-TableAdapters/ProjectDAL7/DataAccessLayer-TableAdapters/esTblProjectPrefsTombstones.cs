/*
 * Abstract base for a tombstone row with a Guid key, the key of the deleted record and a deletion
 * time. It loads by key either through a dynamic query or a stored procedure, exposes typed
 * properties backed by the base column store, and offers string access through a nested esStrings
 * helper. SetProperty routes values by name to the string or typed setters, or to extra columns.
 * Query holds the query object, bound to the entity's connection and load callback, that Load
 * runs.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	public abstract class esTblProjectPrefsTombstones : EntityBase
	{

	public esTblProjectPrefsTombstones()
	{

	}	
	
	/// <summary>
	/// Picks the load path from the connection's access type: only DynamicSQL takes the query path,
	/// and every other type goes to the stored procedure.
	/// </summary>
	public virtual bool LoadByPrimaryKey(System.Guid id)
	{
		
		if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			return LoadByPrimaryKeyDynamic(id);
		else
			return LoadByPrimaryKeyStoredProcedure(id);
	}
	
	public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
	{
		if (sqlAccessType == esSqlAccessType.DynamicSQL)
			return LoadByPrimaryKeyDynamic(id);
		else
			return LoadByPrimaryKeyStoredProcedure(id);
	}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			TblProjectPrefsTombstonesQuery query = new TblProjectPrefsTombstonesQuery();
			// Builds WHERE Id = id from the query item, then Load wires the query to this entity
			// before running it.
			query.Where(query.Id == id);
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("Id",id);
			// Passes the key as the "Id" parameter to the procedure name that the entity's es
			// settings provide.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Properties	
		
		[DataMember(EmitDefaultValue=false)]	
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(TblProjectPrefsTombstonesMetadata.ColumnNames.Id);
			}	
			
			set
			{
				// The base setter reports whether the value actually changed, so change
				// notification fires only on a real change.
				if(base.SetSystemGuid(TblProjectPrefsTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged(TblProjectPrefsTombstonesMetadata.PropertyNames.Id);
			}
		}		
		
		[DataMember(EmitDefaultValue=false)]	
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedPK);
			}	
			
			set
			{
				if(base.SetSystemGuid(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged(TblProjectPrefsTombstonesMetadata.PropertyNames.DeletedPK);
			}
		}		
		
		[DataMember(EmitDefaultValue=false)]	
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedDate);
			}	
			
			set
			{
				if(base.SetSystemDateTime(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged(TblProjectPrefsTombstonesMetadata.PropertyNames.DeletedDate);
			}
		}		
		#endregion
		
		#region String Properties
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			this.SetProperty(propertyName, values[propertyName]);
		}
		public override void SetProperty(string name, object value)
		{
			// Names resolve by property name through the metadata first. A null or string value
			// goes through the str() parsers, so SetProperty("DeletedPK", "") stores null; a typed
			// value is assigned only if its type matches; a name found only among the extra
			// columns goes to SetColumn; any other name throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if(value == null || value is string)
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
						case "Id": if(value == null || value is System.Guid) this.Id = (System.Guid?)value; OnPropertyChanged(TblProjectPrefsTombstonesMetadata.PropertyNames.Id); break;							
						case "DeletedPK": if(value == null || value is System.Guid) this.DeletedPK = (System.Guid?)value; OnPropertyChanged(TblProjectPrefsTombstonesMetadata.PropertyNames.DeletedPK); break;							
						case "DeletedDate": if(value == null || value is System.DateTime) this.DeletedDate = (System.DateTime?)value; OnPropertyChanged(TblProjectPrefsTombstonesMetadata.PropertyNames.DeletedDate); break;							
						default: break;
					}
				}
			}
			else if(this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Creates the string helper once per entity; the field is NonSerialized, so it is built
		/// again on demand after deserialization.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		
		public sealed class esStrings
		{
			public esStrings(esTblProjectPrefsTombstones entity)
			{
				this.entity = entity;
			}

			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null value reads as an empty string, so null and "" cannot be told apart
					// from here.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// An empty or null string clears the column; anything else must parse as a
					// Guid, and the Guid constructor throws FormatException if it does not.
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
						entity.DeletedDate = System.Convert.ToDateTime(value);
				}
			}
			private esTblProjectPrefsTombstones entity;
		}
		#endregion
		
	
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return AldaVio.ProjectFile.DAL.TblProjectPrefsTombstonesMetadata.Meta(); }
		}
		
		#region Query Logic		
		/// <summary>
		/// The delegate routes loaded rows back into this entity, and a query with no connection of
		/// its own borrows the entity's connection.
		/// </summary>
		protected void InitQuery(TblProjectPrefsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
		#endregion		
		
		[IgnoreDataMember]
		private TblProjectPrefsTombstonesQuery query;
		
		public TblProjectPrefsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblProjectPrefsTombstonesQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Replaces the stored query, so Query returns the caller's query afterwards, and it is
		/// bound to this entity before it runs.
		/// </summary>
		public bool Load(TblProjectPrefsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	}
}
