/*
 * Abstract entity base for one row of the WorkOrderTombstones table. LoadByPrimaryKey fetches the
 * row either with dynamic SQL built from WorkOrderTombstonesQuery or with a stored procedure,
 * chosen by the connection or by an explicit argument. The three typed properties read and write
 * the ID, DeletedPK and DeletedDate columns through EntityBase, while SetProperty and the nested
 * esStrings class accept column values by name as strings or boxed values. Query and Load share
 * one cached query that InitQuery ties to this entity's load callback and connection.
 */
#region Using directives

using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections;
using System.Collections.Generic;




using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'WorkOrderTombstones' table
	/// </summary>

	[Serializable]
	[DataContract]
	public abstract class esWorkOrderTombstones : EntityBase
	{
		#region Data Relationships
		#endregion
	
		#region Public Methods
		/// <summary>
		/// Dispatches on the connection's SqlAccessType; every value other than DynamicSQL takes
		/// the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Same dispatch, but the caller chooses the access type instead of the connection.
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
			WorkOrderTombstonesQuery query = new WorkOrderTombstonesQuery();
			// Filters on the ID column and loads through Load(query), which also makes this query
			// the cached Query.
			query.Where(query.Id == id);			
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id",id);			
			
			// Passes the key as parameter "Id" to the procedure given by es.spLoadByPrimaryKey.
			return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}

		#endregion
			
		#region esLoadByPrimaryKey
		#endregion
			
		#region Query Logic
		
		
		#region Properties
				
		/// <summary>
		/// Maps to WorkOrderTombstones.ID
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
				// OnPropertyChanged is raised only when SetSystemGuid reports that it stored a
				// change.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to WorkOrderTombstones.DeletedPK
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
				if(base.SetSystemGuid("DeletedPK", value))
					OnPropertyChanged("DeletedPK");
			}
		}
		
		/// <summary>
		/// Maps to WorkOrderTombstones.DeletedDate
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
				if(base.SetSystemDateTime("DeletedDate", value))
					OnPropertyChanged("DeletedDate");
			}
		}
		
		#endregion
		
		#region String Properties

		public override void SetProperties( IDictionary values)
		{
				foreach (string propertyName in values.Keys)	
				{
					this.SetProperty(propertyName, values[propertyName]);
				}
		}


		/// <summary>
		/// Lookup order: a mapped property name, then a column known to ContainsColumn, which is
		/// set raw through SetColumn, else an exception naming the property. Null and strings go
		/// through the esStrings setters so they are parsed; other values go to the typed
		/// properties.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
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
						case "Id":
							
							// A value of another type, such as an int, is not assigned, yet
							// OnPropertyChanged("Id") is still raised; the other two cases behave
							// the same way.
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
				this.SetColumn(name, value);
			}
			else 
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Provides access to the strongly typed properties as strings
		/// </summary>
		/// <returns>An esStrings object</returns>
		public esStrings str()
		{		
			// Created on first use and kept; the field is NonSerialized, so a deserialized entity
			// builds it again.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}						
			return esstrings;
		}
		#endregion
		

		#region esStrings Class
		/// <summary>
		/// Used to set properties as strings
		/// </summary>
		public sealed class esStrings
		{		
			public esStrings(esWorkOrderTombstones entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// A null value reads as an empty string, and the setter maps null or empty back to
			/// null, so the round trip keeps missing values; a non-empty string that is not a Guid
			/// makes Guid.Parse throw FormatException.
			/// </summary>
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;	
					return (data == null) ? String.Empty : data.Value.ToString();					
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = Guid.Parse(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;	
					return (data == null) ? String.Empty : data.Value.ToString();					
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = Guid.Parse(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;	
					return (data == null) ? String.Empty : data.Value.ToString();					
				}
				
				// Convert.ToDateTime parses with the current culture, and the getter formats with
				// it too, so the string form round-trips only within one culture.
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			
			private esWorkOrderTombstones entity;
		}
		#endregion
	
		protected override IMetadata Meta
		{
			get
			{
				return WorkOrderTombstonesMetadata.Meta();
			}
		}
	
		#region Query Properties
		
		[IgnoreDataMember]
		private WorkOrderTombstonesQuery query;	
		#endregion
        
		/// <summary>
		/// Used to retrieve a filled instance of the WorkOrderTombstonesQuery class
		/// </summary>
		public WorkOrderTombstonesQuery Query
		{
			get
			{
				// Created lazily and wired by InitQuery so it reports back to this entity.
				if (this.query == null)
				{
					this.query = new WorkOrderTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Used to retrieve a filled instance of the WorkOrderTombstonesQuery class
		/// </summary>
		public bool Load(WorkOrderTombstonesQuery query)
		{
			// Replaces the cached query, so Query returns this query, with its conditions, from
			// now on.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected void InitQuery(WorkOrderTombstonesQuery query)
		{						
			// OnQueryLoaded receives the loaded data; a query that already has a connection keeps
			// it, otherwise it takes this entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		#endregion
	}
}
