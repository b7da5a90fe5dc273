/*
 * Base class for the RulesTombstones entity. It offers typed properties for the ID, DeletedPK and
 * DeletedDate columns, and loading by key through dynamic SQL or a stored procedure. SetProperty
 * routes each value by name and type: strings and nulls go to the esStrings converters, typed
 * values go to the properties, and other names go to extra columns. The Query property and Load
 * share one query object, and InitQuery attaches it to this entity's load callback and connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	abstract public class esRulesTombstones : EntityBase
	{
		[NonSerialized]
		private esRulesTombstones.esStrings esstrings;

		[System.Runtime.Serialization.IgnoreDataMember]
		private RulesTombstonesQuery query;
		
		public esRulesTombstones()
		{
		}
		
		#region LoadByPrimaryKey

		/// <summary>
		/// The connection's access type chooses the path. Both paths end in a framework Load call
		/// that returns whether a row was loaded.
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
		/// Builds a dynamic query filtering on the ID column, and then loads it through
		/// Load(query), which makes it this entity's current query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			RulesTombstonesQuery query = new RulesTombstonesQuery();
			query.Where(query.Id == id);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id",id);
			// The parameter is named "Id", and the procedure name comes from the provider
			// metadata.
			return Load(esQueryType.ByPrimaryKey, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties

		/// <summary>
		/// The property is Id, but the underlying column is "ID".
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// The change event fires only when the base setter reports that the value changed.
				if(base.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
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
					this.OnPropertyChanged("DeletedPK");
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
					this.OnPropertyChanged("DeletedDate");
			}
		}

		#endregion

		#region String Properties

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Names known to the metadata are converted by type: a null or a string goes through
		/// esStrings, so SetProperty("Id", "") sets Id to null. Any other value is assigned only
		/// when its type matches. Names that exist only as extra columns are set with SetColumn,
		/// and all other names throw.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if(value == null || value is System.String)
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
		/// Created on first use and kept; the field is not serialized, so it is created again after
		/// deserialization.
		/// </summary>
		public esRulesTombstones.esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esRulesTombstones.esStrings(this);
			}
			return esstrings;
		}

		#endregion


        protected override IMetadata Meta
        {
            get { return RulesTombstonesMetadata.Meta(); }
        }


        #region Query Logic
		
		/// <summary>
		/// Created on first access and bound by InitQuery; Load replaces it with the query passed
		/// in.
		/// </summary>
		public RulesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RulesTombstonesQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		public bool Load(RulesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Keeps a connection the query already has, and otherwise gives it this entity's
		/// connection.
		/// </summary>
		protected void InitQuery(RulesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			    query.es2.Connection = this.es.Connection;
		}
		#endregion
		
		#region esStrings
        
		/// <summary>
		/// Text access to the typed properties: a null value reads as an empty string, and a null
		/// or empty string writes null.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esRulesTombstones entity)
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
			

			private esRulesTombstones entity;
		}
		#endregion
	}
}
