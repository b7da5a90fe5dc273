/*
 * Base entity for SysNameFormatMasterTombstones rows with Guid Id, Guid DeletedPK and DateTime
 * DeletedDate columns. It loads a row by key either through a dynamic query or a stored procedure,
 * and both paths end in the framework's Load. Values can be set by typed properties, by name
 * through SetProperty, or as text through the esStrings helper returned by str(). Query and Load
 * share one cached query object, which InitQuery wires to this entity's load callback and
 * connection.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Runtime.Serialization;

using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.DataContract]	
	abstract public class esSysNameFormatMasterTombstones : EntityBase
	{
		public esSysNameFormatMasterTombstones()
		{
		}
	
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the connection's SqlAccessType: DynamicSQL builds a query, and
		/// any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(id); 
			}
			else
			{	
				return LoadByPrimaryKeyStoredProcedure(id); 
			}
		}
		
		/// <summary>
		/// Same as the overload above, but the caller chooses the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(id); 
			}
			else
			{	
				return LoadByPrimaryKeyStoredProcedure(id); 
			}
		}
		
		/// <summary>
		/// Builds a query filtered to Id == id and runs it through Load, which installs it as this
		/// entity's cached query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			SysNameFormatMasterTombstonesQuery query = new SysNameFormatMasterTombstonesQuery();
			query.Where(query.Id == id);
			return this.Load(query);
		}
		
		
		/// <summary>
		/// Passes the key as a parameter named "Id" to the stored procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id", id);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms); 	
		}
		#endregion

		/// <summary>
		/// The property is Id but the underlying column is "ID". PropertyChanged is raised only
		/// when SetSystemGuid reports a change.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? Id
		{
			get
			{
				return this.GetSystemGuid("ID");
			}
			
			set
			{
				if(this.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return this.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(this.SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return this.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(this.SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}

		/// <summary>
		/// Each key is cast to string by the foreach, so a non-string key throws
		/// InvalidCastException before SetProperty runs.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Names known to the metadata are split by value type. Null or a string is parsed through
		/// esStrings, so SetProperty("Id", "") ends with Id set to null. Other values are assigned
		/// only if their type matches, yet PropertyChanged is raised either way. A name that is not
		/// a property but is an existing column goes to SetColumn, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{

						case "Id":
							this.str().Id = (string)value;
							break;
						case "DeletedPK":
							this.str().DeletedPK = (string)value;
							break;
						case "DeletedDate":
							this.str().DeletedDate = (string)value;
							break;

						default:
							break;
					}
				}
				else
				{
					// Null never reaches this switch, because the branch above takes it.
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


		#region String Properties


		/// <summary>
		/// Creates the esStrings helper on first use and caches it; the field is NonSerialized, so
		/// it is rebuilt after deserialization.
		/// </summary>
		public esSysNameFormatMasterTombstones.esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esSysNameFormatMasterTombstones.esStrings(this);
			}

			return esstrings;
		}


		#region esStrings Sub Class
		public sealed class esStrings
		{
			public esStrings(esSysNameFormatMasterTombstones entity)
			{
				this.entity = entity;
			}


			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null value reads as String.Empty. Otherwise Convert.ToString uses the
					// Guid's default hyphenated format.
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{			
					// An empty or null string clears the column; any other string must parse as a
					// Guid, or the Guid constructor throws FormatException.
					if (value == null || value.Length == 0) 
						entity.Id = null;
					else
					{
						entity.Id = new Guid(value);
					}
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{			
					if (value == null || value.Length == 0) 
						entity.DeletedPK = null;
					else
					{
						entity.DeletedPK = new Guid(value);
					}
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Converted with the current culture, so the text depends on the culture of
					// the thread.
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{			
					if (value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
					{
						// Parsed by Convert.ToDateTime with the current culture; unparseable text
						// throws FormatException.
						entity.DeletedDate = Convert.ToDateTime(value);
					}
				}
			}
			

			private esSysNameFormatMasterTombstones entity;
		}
		#endregion
		
		#endregion

		override protected IMetadata Meta
		{
			get
			{
				return SysNameFormatMasterTombstonesMetadata.Meta();
			}
		}
		
		#region Query Logic

		/// <summary>
		/// Created on first read and wired by InitQuery, then reused until Load replaces it.
		/// </summary>
		public SysNameFormatMasterTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysNameFormatMasterTombstonesQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(SysNameFormatMasterTombstonesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Routes loaded rows back through OnQueryLoaded. A connection already on the query is
		/// kept, so only a query without one takes the entity's connection.
		/// </summary>
		protected void InitQuery(SysNameFormatMasterTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		[NonSerialized]
		private esSysNameFormatMasterTombstones.esStrings esstrings;

		[System.Runtime.Serialization.IgnoreDataMember]
		private SysNameFormatMasterTombstonesQuery query;
	}
}
