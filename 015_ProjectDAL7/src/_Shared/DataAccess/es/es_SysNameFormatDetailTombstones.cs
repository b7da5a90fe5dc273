/*
 * Base entity for tombstone rows with three columns: ID, DeletedPK and DeletedDate. Loading by key
 * picks dynamic SQL or a stored procedure from the access type. Load routes a query through
 * InitQuery, so results come back via OnQueryLoaded using this entity's connection. SetProperty
 * accepts values either as typed objects or as strings, and it parses strings through the nested
 * esStrings helper returned by str().
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[DataContract]
	[Serializable]
	abstract public class esSysNameFormatDetailTombstones : EntityBase
	{
		[NonSerialized]
		private esStrings esstrings;

		public esSysNameFormatDetailTombstones()
		{
		}

		/// <summary>
		/// Uses the connection's configured access type: only DynamicSQL builds a query, and every
		/// other value goes to the stored procedure.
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

		/// <summary>
		/// Filters on the ID column and loads through Load(query), which replaces any query this
		/// entity held before.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			SysNameFormatDetailTombstonesQuery query = new SysNameFormatDetailTombstonesQuery();

			query.Where(query.Id == id);

			return Load(query);
		}

		/// <summary>
		/// Passes the key as parameter "Id" to the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id", id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Reads and writes column ID. OnPropertyChanged fires only when SetSystemGuid returns
		/// true.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}

			set
			{
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}

		[DataMember(EmitDefaultValue = false)]
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}

			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
					OnPropertyChanged("DeletedPK");
			}
		}

		[DataMember(EmitDefaultValue = false)]
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}

			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
					OnPropertyChanged("DeletedDate");
			}
		}
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Names are property names checked against the metadata. A null or string value goes
		/// through str(), so "" becomes null and other text is parsed. A typed value is assigned
		/// only if its type matches the property, and OnPropertyChanged is raised in both cases. A
		/// name missing from the metadata but present as a column goes to SetColumn, and any other
		/// name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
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

						default:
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
		/// Quick access to strings
		/// </summary>
		/// <returns>An esStrings object</returns>
		public esStrings str()
		{
			// Created once per entity and then cached. The field is not serialized, so a
			// deserialized entity builds a new helper on first use.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
				
		/// <summary>
		/// String view of the columns: getters turn null into an empty string, and setters turn
		/// null or empty text into null. Guids parse through the Guid constructor, which throws
		/// FormatException on malformed text. Dates go through Convert.ToString and
		/// Convert.ToDateTime, which follow the current culture.
		/// </summary>
		public sealed class esStrings
		{
			private esSysNameFormatDetailTombstones entity;

			public esStrings(esSysNameFormatDetailTombstones entity)
			{
				this.entity = entity;
			}


			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					entity.Id = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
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
					entity.DeletedPK = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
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
					entity.DeletedDate = value == null || value.Length == 0 ? (System.DateTime?)null : System.Convert.ToDateTime(value);
				}
			}
		}

		/// <summary>
		/// Created lazily and wired through InitQuery on first access; Load(query) replaces it.
		/// </summary>
		public SysNameFormatDetailTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysNameFormatDetailTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Queries the database and returns quantity of 0 or 1.
		/// </summary>
		/// <param name="query">A SysNameFormatDetailTombstonesQuery object</param>
		/// <returns>Returns true or false depending on if data was loaded.</returns>
		public bool Load(SysNameFormatDetailTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Hooks the query's load callback to this entity. It assigns this entity's connection only
		/// when the query has none, so a connection set on the query beforehand is kept.
		/// </summary>
		protected void InitQuery(SysNameFormatDetailTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		[IgnoreDataMember]
		private SysNameFormatDetailTombstonesQuery query;		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get{return SysNameFormatDetailTombstonesMetadata.Meta();}
		}
	}
}
