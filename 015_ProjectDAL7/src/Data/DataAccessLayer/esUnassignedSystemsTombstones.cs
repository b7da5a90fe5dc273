/*
 * Abstract base for one row of the UnassignedSystemsTombstones table, holding the columns ID,
 * DeletedPK and DeletedDate as nullable typed properties. LoadByPrimaryKey picks dynamic SQL or a
 * stored procedure by access type and fills the entity through Load. Values can be set by name,
 * either as text parsed by the nested esStrings helper or as typed objects. Each instance keeps
 * one query, created lazily or supplied to Load. That query is wired to this entity's connection
 * and load callback.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Collections;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'UnassignedSystemsTombstones' table
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class esUnassignedSystemsTombstones : EntityBase
	{
		public esUnassignedSystemsTombstones()
		{
		}

		#region LoadByPrimaryKey methods
		/// <summary>
		/// The route comes from the entity's own connection. DynamicSQL builds a filtered query,
		/// and any other access type runs the procedure named by es.spLoadByPrimaryKey. The result
		/// is whatever Load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		} 

		/// <summary>
		/// Same routing as the overload above, but the caller's access type replaces the
		/// connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		} 

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			UnassignedSystemsTombstonesQuery query = new UnassignedSystemsTombstonesQuery();
			// Load stores this query as the instance's Query, so the primary-key filter stays on
			// the entity after loading.
			query.Where(query.Id == id);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region Properties


		[DataMember(EmitDefaultValue = false)]
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return this.GetSystemGuid("ID");
			}

			set
			{
				// OnPropertyChanged is raised only when SetSystemGuid returns true.
				if(SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return this.GetSystemGuid("DeletedPK");
			}

			set
			{
				if(SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return this.GetSystemDateTime("DeletedDate");
			}

			set
			{
				if(SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		#endregion

		#region String Properties

		/// <summary>
		/// The foreach casts each key to string, so a non-string key throws InvalidCastException.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// A name is resolved in three steps: a mapped property in the metadata, then an extra
		/// column already present, and otherwise an exception.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes this branch and is handled as text. For example,
				// SetProperty("DeletedPK", null) goes to esStrings, which clears the column.
				if(value == null || value is string)
				{
					switch(name)
					{
						case "Id" : this.str().Id = (string)value; break;
						case "DeletedPK" : this.str().DeletedPK = (string)value; break;
						case "DeletedDate" : this.str().DeletedDate = (string)value; break;
					}
				}
				else
				{
					switch(name)
					{
						case "Id" : 
						
							// Here value is never null. A value of the wrong type, such as int 5
							// for Id, is skipped, but OnPropertyChanged("Id") is still raised.
							if (value == null || value is System.Guid)
								this.Id = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("Id");
							break;

						case "DeletedPK" : 
						
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("DeletedPK");
							break;

						case "DeletedDate" : 
						
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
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
		/// Sync the private backing string variables in EntityBase
		/// </summary>
		[NonSerialized]
		private esUnassignedSystemsTombstones.esStrings esstrings;

		/// <summary>
		/// Used to set/get properties as strings.
		/// This is useful if you want to concat two different columns into a single value.
		/// </summary>
		public esStrings str()
		{
			// Created on first use and reused afterwards. The field is NonSerialized, so after
			// deserialization a new helper is created on the next call.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}

			return esstrings;
		}

		/// <summary>
		/// Encapsulates the public string properties.
		/// All null values are returned a empty strings
		/// </summary>
		public sealed class esStrings
		{
			private esUnassignedSystemsTombstones entity;
			public esStrings(esUnassignedSystemsTombstones entity)
			{
				this.entity = entity;
			}
		
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// A null value reads as an empty string. Otherwise the Guid's default ToString
					// text is returned.
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					// Null or empty text clears the column. Any other text goes to new Guid, which
					// throws FormatException if it cannot be parsed.
					if( value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new Guid(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if( value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// Both ToString here and Convert.ToDateTime in the setter use the current
					// culture. Text read under one culture may therefore parse differently under
					// another.
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if( value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(UnassignedSystemsTombstonesQuery query)
		{
			// The load callback lets rows returned by the query populate this entity.
			query.OnLoadDelegate = OnQueryLoaded;

			// The entity's connection is applied only when the query has none, so a query carrying
			// its own connection keeps it.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		[IgnoreDataMember]
		private UnassignedSystemsTombstonesQuery query;		
		
		/// <summary>
		/// Used to dynamically manipulate the query for this instance before load.
		/// </summary>
		public UnassignedSystemsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UnassignedSystemsTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}		
		
		/// <summary>
		/// Loads this entity using a query; the query is kept and used for later loads.
		/// </summary>
		/// <param name="query">Query to initialize the entity.</param>
		public bool Load(UnassignedSystemsTombstonesQuery query)
		{
			// The supplied query replaces any stored one before it is initialized. Query then
			// returns it because the field is non-null, so this exact query is the one loaded.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}		

		#region Public Meta Data Properties

		protected override IMetadata Meta
		{
			get { return UnassignedSystemsTombstonesMetadata.Meta(); }
		}

		#endregion
	}
}
