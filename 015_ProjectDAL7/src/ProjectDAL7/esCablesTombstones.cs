/*
 * The base entity for one tombstone row: a Guid key, a nullable Guid DeletedPK and a nullable
 * DeletedDate, stored in the columns ID, DeletedPK and DeletedDate. Loading by key uses either a
 * generated dynamic query or the load-by-key stored procedure, chosen by access type. Values can
 * be set through typed properties, by property name with SetProperty, or as strings through the
 * esStrings helper, which parses them and forwards to the typed properties. The query object is
 * created on demand and hooked to this entity's load callback and connection before use.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using AldaVio.ProjectFile.DAL;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public abstract class esCablesTombstones : EntityBase
	{
		#region Constructors

		public esCablesTombstones()
		{
			
		}

		/// <summary>
		/// Follows the connection's configured access type; the overload below lets the caller
		/// choose instead.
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

		#region Dynamic LoadByPrimaryKey
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			CablesTombstonesQuery query = new CablesTombstonesQuery();
			// Load replaces this entity's stored query with this one and hooks it up before
			// running it.
			query.Where(query.Id == id);
			return Load(query);
		}

		#endregion
		
		#region StoredProcedure LoadByPrimaryKey
	
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is named Id, and the procedure name comes from es.spLoadByPrimaryKey.
			parms.Add("Id",id);			
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#endregion

		#region Properties


		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// OnPropertyChanged fires only when the base setter returns true.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? DeletedPK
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
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? DeletedDate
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
		
		#endregion
		
		#region Setting Properties
	
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Only names found in the metadata's column list are handled here. Other names fall
			// through to extra columns or to the exception.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings take the string path, where null clears the value and a string
				// is parsed. An empty string also gives null, while a malformed Guid string throws
				// FormatException from the Guid constructor.
				if(value == null || value is System.String)
				{
					switch(name)
					{
						case "Id":
							str().Id = (string)value; 
							break;
						case "DeletedPK":
							str().DeletedPK = (string)value; 
							break;
						case "DeletedDate":
							str().DeletedDate = (string)value; 
							break;
						default:
							break;
					}
				}
				else 
				{
					switch(name)
					{
						// A value of the wrong type, for example an int for Id, is skipped without
						// error, yet OnPropertyChanged still fires. A value of the right type can
						// raise the event twice, once from the property setter and once here.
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
			else if (this.ContainsColumn(name))
			{
				// Names that are not mapped properties but exist as columns, such as extra columns
				// from a query, are written directly.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region esStrings
		/// <summary>
		/// Created on the first call and reused afterwards. The field is NonSerialized, so after
		/// deserialization it is rebuilt on demand.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}	


		public sealed class esStrings
		{
			public esStrings(esCablesTombstones entity)
			{
				this.entity = entity;
			}
			
	
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null value reads as an empty string rather than null.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					// Convert.ToString and Convert.ToDateTime use the current culture, so a date
					// written under one culture may not parse back under another.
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
			

			private esCablesTombstones entity;
		}
		#endregion

protected override IMetadata Meta
		{
			// The metadata comes from CablesTombstonesMetadata, which the collection and query
			// classes also use.
			get { return CablesTombstonesMetadata.Meta(); }
		}
		
		
		
		#region Query Logic
		public CablesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablesTombstonesQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
				
			}
		}
		
		public bool Load(CablesTombstonesQuery query)
		{
			// The passed query replaces any earlier one, and the next use of Query returns it.
			this.query = query;
			
			this.InitQuery(this.query);
			
			return this.Query.Load();
		}

		protected void InitQuery(CablesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query is kept; only a query without one borrows the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = (this as IEntity).Connection;
			}
		}
		#endregion

		
		[IgnoreDataMember]
		private CablesTombstonesQuery query;		
		
		[NonSerialized]
		private esStrings esstrings;
	}
}
