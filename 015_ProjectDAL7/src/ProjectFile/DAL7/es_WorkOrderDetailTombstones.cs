/*
 * Abstract bases for the tombstone entity and its collection. The entity base gives typed access
 * to the ID, DeletedPK and DeletedDate columns, loads by primary key through dynamic SQL or a
 * stored procedure, and sets properties from strings or objects. Both classes keep a private query
 * that they create on demand. InitQuery links that query to OnQueryLoaded and, when the query has
 * no connection, to the owner's connection, so each query passes through InitQuery before it
 * loads. Metadata for both classes comes from WorkOrderDetailTombstonesMetadata.Meta().
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esWorkOrderDetailTombstonesCollection : CollectionBase<WorkOrderDetailTombstones>
	{
		/// <summary>
		/// Created and initialized on first access, then reused.
		/// </summary>
		[BrowsableAttribute( false )]
		public WorkOrderDetailTombstonesQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new WorkOrderDetailTombstonesQuery();
					this.InitQuery(query);
				}
			
				return query;
			}
		}
		
		/// <summary>
		/// Replaces any earlier query and wires up the new one. Load then runs through the Query
		/// getter, which now returns this same query.
		/// </summary>
		public bool Load(WorkOrderDetailTombstonesQuery query)
		{
			this.query = query;
			
			this.InitQuery(this.query);
			
			return this.Query.Load();
		}
	
		protected override string GetCollectionName()
		{
			return "WorkOrderDetailTombstonesCollection";
		}
		
		/// <summary>
		/// Uses the same lazy creation as Query, so the base class and callers share one query
		/// object.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new WorkOrderDetailTombstonesQuery();
				InitQuery(query);
			}
			
			return query;
		}
		
		private WorkOrderDetailTombstonesQuery query;
			
		/// <summary>
		/// A connection already set on the query is kept; only a missing connection is filled from
		/// the collection.
		/// </summary>
		protected void InitQuery(WorkOrderDetailTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((EntitySpaces.Core.IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// The cast throws InvalidCastException for any query that is not a
		/// WorkOrderDetailTombstonesQuery.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((WorkOrderDetailTombstonesQuery)query);
		}		
		
		#region Meta Data
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return WorkOrderDetailTombstonesMetadata.Meta(); }
		}

		#endregion
	}

	[Serializable]
	[DataContract]
	abstract public class esWorkOrderDetailTombstones : EntityBase
	{
		#region Constructor
		public esWorkOrderDetailTombstones()
		{}
		#endregion
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// The connection's access type picks the path. DynamicSQL builds a WHERE on Id; any other
		/// value calls the stored procedure named by es.spLoadByPrimaryKey with an "Id" parameter.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if(es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);		
		}
		
		/// <summary>
		/// Makes the same choice, but the caller supplies the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey( EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);		
		}

		/// <summary>
		/// Loads through Load, so this query replaces the entity's stored query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			WorkOrderDetailTombstonesQuery query = new WorkOrderDetailTombstonesQuery();
			query.Where(query.Id == id);
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("Id",id);
			return Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		
		#endregion
		
		/// <summary>
		/// The property is Id but the column is "ID". PropertyChanged is raised only when
		/// SetSystemGuid returns true.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				if(base.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		[DataMember(EmitDefaultValue = false)]
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}

		/// <summary>
		/// Applies each key through SetProperty in turn. An unknown key throws partway through, and
		/// keys applied before it stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// For names found by property name in the metadata, null and string values go through the
		/// str() converters. Other values are assigned only when their type matches; for example,
		/// SetProperty("Id", "") sets Id to null, while SetProperty("DeletedDate", 5) leaves the
		/// value as it is but still raises PropertyChanged. Names found only by ContainsColumn are
		/// written raw through SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
		    if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if(value == null || value is System.String)
				{
					switch (name)
					{
							
						case "Id": this.str().Id = (System.String)value; break;							
						case "DeletedPK": this.str().DeletedPK = (System.String)value; break;							
						case "DeletedDate": this.str().DeletedDate = (System.String)value; break;							
						default: break;
					}						
				}
				else
				{
					switch (name)
					{
						
						case "Id":
						
							if (value == null || value is System.Guid)
								this.Id = (System.Guid?)value;
							this.OnPropertyChanged("Id");							
							break;
						
						case "DeletedPK":
						
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Guid?)value;
							this.OnPropertyChanged("DeletedPK");							
							break;
						
						case "DeletedDate":
						
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.DateTime?)value;
							this.OnPropertyChanged("DeletedDate");							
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

		#region String Properties
		
		/// <summary>
		/// Created on first use. The field is not serialized, so a deserialized entity creates a
		/// new instance on its next call.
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
			public esStrings(esWorkOrderDetailTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null value reads back as an empty string.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text sets null. Any other text must parse as a Guid, or the
					// Guid constructor throws FormatException.
					entity.Id = value == null || value == System.String.Empty ? (System.Guid?)null : new System.Guid(value);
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
					entity.DeletedPK = value == null || value == System.String.Empty ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Reading and writing both use the current culture's date format, so the text
					// round-trips only under the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.DeletedDate = value == null || value == System.String.Empty ? (System.DateTime?)null : System.Convert.ToDateTime(value);
				}
			}
			

			private esWorkOrderDetailTombstones entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Works like the collection's Query, but the connection comes from the entity.
		/// </summary>
		public WorkOrderDetailTombstonesQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new WorkOrderDetailTombstonesQuery();
					InitQuery(query);
				}
			
				return query;
			}
		}
		
		/// <summary>
		/// Replaces the stored query before loading, as in the collection version.
		/// </summary>
		public bool Load(WorkOrderDetailTombstonesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected void InitQuery(WorkOrderDetailTombstonesQuery query)
		{
			// Results arrive through OnQueryLoaded, and a query's own connection takes priority
			// over the entity's.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
		}
		
		[IgnoreDataMember]
		private WorkOrderDetailTombstonesQuery query;		
		#endregion
	
		#region Meta Data
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return WorkOrderDetailTombstonesMetadata.Meta(); }
		}			
		#endregion
	}
}
