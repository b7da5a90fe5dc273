/*
 * Abstract base entity for the tombstones table: typed Id, DeletedPK and DeletedDate properties
 * over the columns "ID", "DeletedPK" and "DeletedDate", loading by key through dynamic SQL or a
 * stored procedure, and name-based property setting. SetProperty routes string values through the
 * esStrings helper, which parses them into Guid or DateTime. Queries are bound to this entity's
 * connection and load callback by InitQuery before they run, and the most recent query is kept in
 * the query field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	public abstract class esProjectSignalTypesTombstones : EntityBase
	{
		public esProjectSignalTypesTombstones()
		{

		}
	
		/// <summary>
		/// The connection's configured access type chooses the path; both paths return the result
		/// of the load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
            if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByPrimaryKeyDynamic(id);
            else
			    return LoadByPrimaryKeyStoredProcedure(id);

		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
            else
			    return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Filters on the Id query item, which maps to column "ID", and loads through Load so the
		/// query gets this entity's connection and load callback.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			ProjectSignalTypesTombstonesQuery query = new ProjectSignalTypesTombstonesQuery();
			query.Where(query.Id == id);
			return this.Load(query);
		}

		/// <summary>
		/// Passes the key as parameter "Id" to the stored procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id",id);
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}


		#region Properties
	
		/// <summary>
		/// The property Id is stored under column name "ID"; EmitDefaultValue=false leaves null
		/// values out of the data contract.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// Change notification is raised only when SetSystemGuid reports true for the
				// assignment.
				if(base.SetSystemGuid("ID", value))
				{
					this.OnPropertyChanged("Id");
				}
			}
		}		
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
				{
					this.OnPropertyChanged("DeletedPK");
				}
			}
		}		
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
				{
					this.OnPropertyChanged("DeletedDate");
				}
			}
		}
		
		#endregion
		
		#region String Properties
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Names are matched first as properties in the metadata, then as extra columns through
		/// ContainsColumn; a name that is neither throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null or string values go through esStrings, so SetProperty("Id", "") sets Id to
				// null and a Guid string is parsed with new Guid.
				if(value == null || value is string)		
				{
					// Use the string properties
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
						
							if (value == null || value is System.Guid)
								this.Id = (System.Nullable<System.Guid>)value;
							this.OnPropertyChanged("Id");
							break;
						case "DeletedPK":
						
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Nullable<System.Guid>)value;
							this.OnPropertyChanged("DeletedPK");
							break;
						case "DeletedDate":
						
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
							this.OnPropertyChanged("DeletedDate");
							break;						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Handles columns that are not mapped properties, such as extra columns from a
				// dynamic query.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
	
		/// <summary>
		/// Created on first use and reused afterwards; the field is non-serialized, so a
		/// deserialized entity creates a new one when str() is next called.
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
		/// A strongly typed getter/setter for when 
		/// accessing fields in generic ways, bypassing normal 
		/// strongly typed properties.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esProjectSignalTypesTombstones entity)
			{
				this.entity = entity;
			}		
			
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// A null value reads as String.Empty, so reading back an empty string and
					// writing it through the setter gives null again.
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty and null both clear the value; any other text must be a Guid format
					// that new Guid accepts, or it throws FormatException.
					if(value == null || value.Length == 0)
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
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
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
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToDateTime parses using the current culture, so the same text can
					// give different dates on differently configured machines.
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			
			private esProjectSignalTypesTombstones entity;
		}
		#endregion
		

		#region Query Logic
		/// <summary>
		/// Sets the load callback and gives the query this entity's connection only when it has
		/// none, so a connection already set on the query is kept.
		/// </summary>
		protected void InitQuery(ProjectSignalTypesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			#region Setup Query Connection
			if(!query.es2.HasConnection)
			{
                query.es2.Connection = ((IEntity)this).Connection;
			}
			#endregion
		}
				
		[IgnoreDataMember]
		private ProjectSignalTypesTombstonesQuery query;		
		#endregion

		override protected IMetadata Meta
		{
			get
			{
				return ProjectSignalTypesTombstonesMetadata.Meta();
			}	
		}		
		

		/// <summary>
		/// Lazily creates and initialises one query per entity and returns the same instance on
		/// later calls.
		/// </summary>
		public ProjectSignalTypesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectSignalTypesTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Replaces the stored query with the one passed in and initialises it before loading, so
		/// Query returns this query from then on.
		/// </summary>
		public bool Load(ProjectSignalTypesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		[NonSerialized]
		private esProjectSignalTypesTombstones.esStrings esstrings;
	}
}
