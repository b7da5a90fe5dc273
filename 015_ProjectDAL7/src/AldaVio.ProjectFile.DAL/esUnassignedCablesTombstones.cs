/*
 * Abstract base for the tombstone entity. It provides typed nullable accessors over the ID,
 * DeletedPK and DeletedDate columns, loading by primary key through either a dynamic query or a
 * stored procedure, and string-based setters used by SetProperty. The query used for loading is
 * created lazily, wired to this entity's load callback and connection, and kept in a field that
 * later loads reuse or replace.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using esDataAccess = EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[DataContract]
	[Serializable]
	abstract public class esUnassignedCablesTombstones : EntityBase
	{
		public esUnassignedCablesTombstones()
		{

		}
	
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// The connection's SqlAccessType decides the path: DynamicSQL builds a query, and any
			// other value uses the stored procedure.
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
		
		#endregion
		
		#region LoadByPrimaryKeyDynamic
		
		/// <summary>
		/// Loads an entity by primary key. 
		/// Loads using a Dynamic Query and not the stored procedures.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			UnassignedCablesTombstonesQuery query = new UnassignedCablesTombstonesQuery();
			// Filters on the Id query item, which maps to the ID column, and loads through
			// Load(query) so the query is wired to this entity first.
			query.Where(query.Id == id);
			
			return Load(query);			
		}
		#endregion		
		
		#region LoadByPrimaryKeyStoredProcedure
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id",id);
			
			// The key is passed as a parameter named Id to the procedure named by
			// es.spLoadByPrimaryKey.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
	

		#region Properties


		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}

			set
			{
				// OnPropertyChanged is raised only when SetSystemGuid returns true; note that the
				// property is named Id while the column is ID.
				if(base.SetSystemGuid("ID", value))	
					OnPropertyChanged("Id");
			}
		}
		[DataMember(EmitDefaultValue=false)]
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
		[DataMember(EmitDefaultValue=false)]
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
		
		#region String Properties
		
		public override void SetProperties(IDictionary values)
		{
			 foreach (string propertyName in values.Keys)
			 {
			 	this.SetProperty(propertyName, values[propertyName]);
			 }
		}
		
		public override void SetProperty(string name, object value)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the esStrings parsers, so null clears the
				// column and text is parsed; any other value is taken only when it already has the
				// column's type.
				if (value == null || value is System.String)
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
						
							// A value of any other type leaves Id unchanged, but the notification
							// below is raised either way; for example, SetProperty("Id", 5)
							// changes nothing and still notifies.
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
			else if (base.ContainsColumn(name))
			{
				// A name outside the metadata is accepted only when the entity already holds such
				// a column, as extra columns do, and the value is written without type checks.
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Provides access to the strongly typed properties as strings.
		/// </summary>
		public esStrings str()
		{
			// Created on first use and not serialized, so it is rebuilt after deserialization.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// This sealed class serves as an accessor to the TYPE safe properties as strings.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esUnassignedCablesTombstones entity)
            {
				this.entity = entity;
            }

            /// <summary>
            /// Gets/sets the {T:System.Guid} ('Id') field. When 
            /// set, the incoming value is parsed as a Guid.
            /// </summary>
			public System.String Id
            {
				get
                {
					System.Nullable<System.Guid> data = entity.Id;
					// A null key reads back as an empty string, and the setter below maps both
					// null and empty text back to null.
					return data == null ? string.Empty : System.Convert.ToString(data);
                }

				set
                {
					if (string.IsNullOrEmpty(value))
						entity.Id = null;
					else
						entity.Id = new System.Guid(value);
                }
            }
		
            /// <summary>
            /// Gets/sets the {T:System.Guid} ('DeletedPK') field. When 
            /// set, the incoming value is parsed as a Guid.
            /// </summary>
			public System.String DeletedPK
            {
				get
                {
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? string.Empty : System.Convert.ToString(data);
                }

				set
                {
					if (string.IsNullOrEmpty(value))
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Guid(value);
                }
            }
		
            /// <summary>
            /// Gets/sets the {T:System.DateTime} ('DeletedDate') field. When 
            /// set automatically performs a <see cref="System.Convert.ToDateTime(string)"> Convert.ToDateTime</see>
            /// on the incoming value.
            /// </summary>
			public System.String DeletedDate
            {
				get
                {
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
                }

				set
                {
					if (string.IsNullOrEmpty(value))
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
                }
            }

			private esUnassignedCablesTombstones entity;
		}
		#endregion
		
		#region Abstract Properties
		protected override IMetadata Meta
		{
			get { return UnassignedCablesTombstonesMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		public UnassignedCablesTombstonesQuery Query
		{
			get
			{
				// Built once and wired by InitQuery; Load(query) later replaces it.
				if(query == null)
				{
					query = new UnassignedCablesTombstonesQuery();
					InitQuery(query);
				}

				return query;
			}
		}

		public bool Load(UnassignedCablesTombstonesQuery query)
		{
			// Storing the query first means the Query getter below returns it as is instead of
			// building a new one.
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}
		
		protected void InitQuery(UnassignedCablesTombstonesQuery query)
		{
			// Routes loaded rows into this entity; the connection is copied only when the query
			// has none, so a connection the caller set is kept.
			query.OnLoadDelegate = OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		[IgnoreDataMember]
		private UnassignedCablesTombstonesQuery query;		
	}
}
