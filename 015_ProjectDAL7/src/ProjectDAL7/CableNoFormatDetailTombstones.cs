/*
 * Abstract EntitySpaces entity base for a row of three columns (a Guid key, a second Guid and a
 * nullable date), laid out by CableNoFormatDetailTombstonesMetadata. Loading by key goes through
 * either a dynamic query or a stored procedure, chosen by SQL access type, and every query the
 * entity loads through is first wired to this entity's load callback and connection. Typed
 * properties read and write the columns by column name, while esStrings and SetProperty set the
 * same columns from strings or loosely typed values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	abstract public class esCableNoFormatDetailTombstones : EntityBase
	{
		public esCableNoFormatDetailTombstones()
		{
		}
			
		/// <summary>
		/// Picks the load path from the connection's configured access type: DynamicSQL builds a
		/// WHERE query on the key, and any other value calls the stored procedure; the result is
		/// whatever that path's Load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			var lowLevelLoadResult = ((this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) ? LoadByPrimaryKeyDynamic(id) : LoadByPrimaryKeyStoredProcedure(id));
			return lowLevelLoadResult;
		}
			
		/// <summary>
		/// Same as the overload above, except that the caller picks the access type rather than the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			var lowLevelLoadResult = ((sqlAccessType == esSqlAccessType.DynamicSQL) ? LoadByPrimaryKeyDynamic(id) : LoadByPrimaryKeyStoredProcedure(id));
			return lowLevelLoadResult;
		}
	
	
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			CableNoFormatDetailTombstonesQuery query = new CableNoFormatDetailTombstonesQuery();
			query.Where(query.Id == id);
			return this.Load(query);
		}
		
		/// <summary>
		/// Passes the key as a parameter named "Id" to the procedure named by
		/// es.spLoadByPrimaryKey, so that name has to match the procedure's parameter.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{					
			esParameters parms = new esParameters();
			parms.Add("Id",id);		
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
			
		#region Properties
		/// <summary>
		/// Backed by the column named "ID", not "Id"; the setter raises OnPropertyChanged only when
		/// SetSystemGuid reports a change, so assigning the current value raises nothing.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? Id
		{
			get
			{
				return GetSystemGuid("ID");
			}
			
			set
			{
				if(SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}		
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}		
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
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
		/// A known property name is set, a name that is only an extra column goes to SetColumn, and
		/// anything else throws. For known names, null and strings go through the esStrings
		/// parsers, so SetProperty("Id", "") stores null; other values are assigned only when they
		/// have the exact column type, but OnPropertyChanged is raised either way.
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
						default: break;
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
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		/// <summary>
		/// Creates the string view on first use and reuses it; the field is not serialized, so a
		/// deserialized entity builds a new one here.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
		
		#region esStrings Inner Class
		public sealed class esStrings
		{
			public esStrings(esCableNoFormatDetailTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					System.Guid? data;
					
					if(value == null || value.Length == 0)
						data = null;
					else
						data = new Guid(value);
					entity.Id = data;
				}
			} 
			
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					System.Guid? data;
					
					if(value == null || value.Length == 0)
						data = null;
					else
						data = new Guid(value);
					entity.DeletedPK = data;
				}
			} 

			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// DateTime.ToString and Convert.ToDateTime both use the current culture, so
					// text written under one culture may not parse the same way under another.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					System.DateTime? data;
					
					if(value == null || value.Length == 0)
						data = null;
					else
						data = Convert.ToDateTime(value);
					entity.DeletedDate = data;
				}
			} 

			private esCableNoFormatDetailTombstones entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;

		#endregion
		
		protected override IMetadata Meta
		{
			get
			{
				return CableNoFormatDetailTombstonesMetadata.Meta();
			}
		}
		
		#region Query Logic
		[IgnoreDataMember]
		private CableNoFormatDetailTombstonesQuery query;
		
		public CableNoFormatDetailTombstonesQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new CableNoFormatDetailTombstonesQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
	
		/// <summary>
		/// Stores the given query as the current one before loading, so Query afterwards returns
		/// this query rather than a lazily created one.
		/// </summary>
		public bool Load(CableNoFormatDetailTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
			
		/// <summary>
		/// OnLoadDelegate routes loaded rows back into this entity; the entity's connection is
		/// copied only when the query has none, so a connection set on the query beforehand is
		/// kept.
		/// </summary>
		protected void InitQuery(CableNoFormatDetailTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
	}
}
