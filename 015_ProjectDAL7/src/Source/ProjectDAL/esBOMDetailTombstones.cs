/*
 * Abstract entity base for BOMDetailTombstones, with three columns (ID, DeletedPK and DeletedDate)
 * that EntitySpaces holds and that are read or written through typed nullable properties.
 * LoadByPrimaryKey chooses dynamic SQL or the stored procedure named by es.spLoadByPrimaryKey,
 * taking the choice from the connection's setting or from the caller. SetProperty and the nested
 * esStrings class let callers assign values by name or as text, converting strings to Guid or
 * DateTime. A lazily created query, wired up by InitQuery, routes loaded rows back into this
 * entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	public abstract class esBOMDetailTombstones : EntityBase
	{
		/// <summary>
		/// Created by the first call to str() and kept out of binary serialization, so it is
		/// rebuilt after deserialization.
		/// </summary>
		[NonSerialized]
		private esBOMDetailTombstones.esStrings esstrings;
		
		/// <summary>
		/// Kept out of data-contract serialization; Query recreates it when needed.
		/// </summary>
		[IgnoreDataMember]
		private BOMDetailTombstonesQuery query;
		
		public esBOMDetailTombstones()
		{
		}
	
		#region Load By Primary Key Functions
		
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Any access type other than DynamicSQL takes the stored-procedure route.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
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
			BOMDetailTombstonesQuery query = new BOMDetailTombstonesQuery();
			// Filters on column ID through the query item's == operator; Load(query) then runs it
			// so the result lands in this entity.
			query.Where(query.Id == id);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The key is passed as a single parameter named "Id" to the procedure whose name the
			// es block supplies.
			parms.Add("Id",id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties

		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemGuid returns true, so assigning the
				// current value again raises no event.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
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
					OnPropertyChanged("DeletedPK");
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
					OnPropertyChanged("DeletedDate");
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
			// Names are resolved in this order: a known property first, then any column the row
			// contains by that name, and otherwise an exception that names the missing property.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null or string values go through esStrings, which parses the text; for example,
				// SetProperty("Id", "") sets Id to null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "Id":			 this.str().Id = (string)value; break;
						case "DeletedPK":	 this.str().DeletedPK = (string)value; break;
						case "DeletedDate":	 this.str().DeletedDate = (string)value; break;
						default: break;
					}
				}
				else
				{
					// A typed value is assigned only if it matches the column's type, so an int
					// passed for Id leaves the column unchanged.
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
				this.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}
		
		/// <summary>
		/// Provides direct access to the columns in the underlying data source
		/// that allows you to set the values directly as strings regardless
		/// of their type.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
				esstrings = new esBOMDetailTombstones.esStrings(this);

			return esstrings;
		}
		
		#endregion
		
		#region MetadataGuid
		
		protected override IMetadata Meta { get { return BOMDetailTombstonesMetadata.Meta(); }}
		
		#endregion
				
		#region Query Logic
		
		protected void InitQuery(BOMDetailTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			    query.es2.Connection = this.Connection;
		}
		
		public BOMDetailTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new BOMDetailTombstonesQuery();
					InitQuery(this.query);
				}

				return this.query;
}
		}
		
		public bool Load(BOMDetailTombstonesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
	    #endregion
		
		#region esStrings Class (Public)
		
		/// <summary>
		/// Text view of the columns: getters return "" for null, and setters treat null or "" as
		/// null. Other text is parsed with new Guid or Convert.ToDateTime, which throw
		/// FormatException on malformed input. DeletedDate is formatted and parsed with the current
		/// culture.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esBOMDetailTombstones entity)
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
					entity.Id = string.IsNullOrEmpty(value) ? (System.Guid?)null : new System.Guid(value);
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
					entity.DeletedPK = string.IsNullOrEmpty(value) ? (System.Guid?)null : new System.Guid(value);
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
					entity.DeletedDate = string.IsNullOrEmpty(value) ? (System.DateTime?)null : System.Convert.ToDateTime(value);
				}
			}


			private esBOMDetailTombstones entity;
		}
		#endregion
	}
}
