/*
 * Base entity for a row of three columns: a GUID key stored in column "ID", a second GUID
 * "DeletedPK" and a nullable date "DeletedDate". Loading by key either builds a dynamic query or
 * calls a stored procedure, depending on the access type. Property setters write through the base
 * column accessors and raise change notification only when the stored value actually changed.
 * String input is parsed through the nested esStrings view. Every query the entity uses, whether
 * created lazily or passed in, goes through InitQuery so it reports back to this entity and has a
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable, DataContract]
	abstract public class esSystemsTombstones : EntityBase
	{
		public esSystemsTombstones()
		{}

		/// <summary>
		/// Reads the access type from the entity's connection; any value other than DynamicSQL
		/// falls to the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id) 
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Same dispatch as above, but the caller's access type overrides whatever the connection
		/// is configured with.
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
			SystemsTombstonesQuery query = new SystemsTombstonesQuery();
			// The filter uses the query item for column "ID"; Load then adopts this query as the
			// entity's own Query.
			query.Where(query.Id == id);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The key is passed by name to the procedure whose name comes from
			// es.spLoadByPrimaryKey.
			parms.Add("Id",id);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties


		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? Id
		{
			get
			{
				// The property is named "Id" but the underlying column is "ID", so column-name
				// lookups elsewhere must use "ID".
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// SetSystemGuid returns true only when the value changed, so setting the same GUID
				// twice raises one notification.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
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
		
		[DataMember(EmitDefaultValue=false)]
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
		
		
		#endregion

		#region Set Properties Function
		/// <summary>
		/// Keys are applied one by one through SetProperty, so an unknown name throws partway and
		/// leaves the earlier keys already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Known property names with a null or string value are parsed through esStrings, and other
		/// values are assigned directly when their type matches. For example, SetProperty("Id", "")
		/// sets Id to null, because the string view maps empty text to null.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null value always takes this string path: the cast yields a null string, which
				// the esStrings setter turns into a null property.
				if (value == null || value is System.String)
				{
					switch(name)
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
					switch(name)
					{
						case "Id":
							
							// For a value of another type, for example an int, Id keeps its old
							// value, but the change notification below is still raised.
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
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		

		#region String Properties


		/// <summary>
		/// One esStrings instance is created lazily per entity; the field is NonSerialized, so it
		/// is rebuilt after deserialization.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}


		#region esStrings Class (Public)

		/// <summary>
		/// Getters return string.Empty for null values; setters treat null or empty text as null.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esSystemsTombstones entity)
			{
				this.entity = entity;
			}

			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					if (!data.HasValue) return string.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
					{
						// Non-empty text must be in a GUID format, otherwise the Guid constructor
						// throws FormatException.
						entity.Id = new System.Guid(value);
					}
				}
			}
				
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					if (!data.HasValue) return string.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
					{
						entity.DeletedPK = new System.Guid(value);
					}
				}
			}
				
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					if (!data.HasValue) return string.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
					{
						// Convert.ToDateTime parses with the current culture, so the accepted date
						// formats depend on the thread's culture.
						entity.DeletedDate = Convert.ToDateTime(value);
					}
				}
			}
			

			private esSystemsTombstones entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;
		#endregion
		
		
		#region IMetadataEntity
		override protected IMetadata Meta
		{
			get {  return SystemsTombstonesMetadata.Meta(); }
		}
		#endregion

		
		#region Query Logic
		[IgnoreDataMember]
		private SystemsTombstonesQuery query;
		/// <summary>
		/// Created on first access and wired through InitQuery, so callers can add Where clauses
		/// before calling Load.
		/// </summary>
		public SystemsTombstonesQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new SystemsTombstonesQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Replaces any stored query with the caller's query, so Query returns this instance
		/// afterwards.
		/// </summary>
		public bool Load(SystemsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return Query.Load();
		}
		
		/// <summary>
		/// Registers this entity's load callback and gives the query the entity's connection only
		/// when it has none, so a connection set on the query beforehand is kept.
		/// </summary>
		protected void InitQuery(SystemsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		#endregion
	}
}
