/*
 * Gives the AccountInfoTombstones table an EntitySpaces entity with three nullable columns: the
 * Guid key ID, the Guid DeletedPK and the DeletedDate timestamp. A row is loaded by key through
 * either a dynamic query or a stored procedure. Both paths end in the shared Load method, which
 * keeps one cached query wired to this entity. Typed properties read and write the columns and
 * raise change notifications when the base setter reports a change. The esStrings class and
 * SetProperty let callers set the same columns from text or from loosely typed values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Linq;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using NetDataContrib = EntitySpaces.DynamicQuery;



using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	abstract public class esAccountInfoTombstones : EntityBase
	{
		
		[NonSerialized]
		private esAccountInfoTombstones.esStrings esstrings;
		
		public esAccountInfoTombstones()
		{
		}
		
		/// <summary>
		/// Picks the access path from the connection's SqlAccessType setting. Any value other than
		/// DynamicSQL goes to the stored procedure path, and the method returns whatever Load
		/// reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid  id)
		{
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}
	
		/// <summary>
		/// Works like the overload above, but the caller's access type overrides the connection
		/// setting for this one call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid  id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid  id)
		{
			// The property Id maps to the column ID in the query metadata, so this filter matches
			// on the primary key column.
			AccountInfoTombstonesQuery query = new AccountInfoTombstonesQuery();
			query.Where(query.Id == id);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid  id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id",id);
			// The parameter name "Id" must match the key parameter of the procedure named by
			// es.spLoadByPrimaryKey.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
					
		/// <summary>
		/// Maps to AccountInfoTombstones.ID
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
				// PropertyChanged is raised only when SetSystemGuid returns true, so no
				// notification goes out for a write it reports as unchanged.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		
					
		/// <summary>
		/// Maps to AccountInfoTombstones.DeletedPK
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
		/// Maps to AccountInfoTombstones.DeletedDate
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
		
		/// <summary>
		/// Applies each key in turn through SetProperty. A single unknown name throws, and the keys
		/// applied before it stay applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Names known to the metadata are routed by value type. Strings and null go through
		/// esStrings, which parses the text, while other values must already be a Guid or DateTime.
		/// Names known only as extra columns on the row are stored untyped, and any other name
		/// throws. A metadata name outside the three listed cases is ignored.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes this branch, so SetProperty("Id", null) clears the column through the
				// esStrings rule that turns null or empty text into null.
				if ((value == null || value is string))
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
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Provides access to the strongly typed properties of the object given their string name.
		/// </summary>		
		public esAccountInfoTombstones.esStrings str()
		{
			// The backing field is NonSerialized, so after binary deserialization it is null and
			// is rebuilt here on first use.
			if (esstrings == null)
			{
				esstrings = new esAccountInfoTombstones.esStrings(this);
			}
			return esstrings;
		}
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return AccountInfoTombstonesMetadata.Meta();
			}
		}
		
		[IgnoreDataMember]
		AccountInfoTombstonesQuery query;

		/// <summary>
		/// Created lazily and bound to this entity's connection on first access. Load(query)
		/// replaces it.
		/// </summary>
		public AccountInfoTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new AccountInfoTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query, so later reads of Query return the one just loaded. InitQuery
		/// has to run before Load so the results reach this entity through OnQueryLoaded.
		/// </summary>
		public bool Load(AccountInfoTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected void InitQuery(AccountInfoTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// Keeps a connection already set on the query and fills in the entity's own connection
			// only when none is present.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Text view of the entity's columns. The getters return an empty string for null, and the
		/// setters turn null or empty text back into null and otherwise parse it.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esAccountInfoTombstones entity)
			{
				this.entity = entity;
			}
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// new Guid throws FormatException for text that is not a Guid, such as "abc",
					// while "" clears the column.
					entity.Id = value == null || value.Length == 0 ? (System.Nullable<System.Guid>) null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					entity.DeletedPK = value == null || value.Length == 0 ? (System.Nullable<System.Guid>) null : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToDateTime parses with the current culture, the same culture
					// Convert.ToString uses in the getter. A round trip within one culture keeps
					// the value only to the second, because the default format drops fractions of
					// a second.
					entity.DeletedDate = value == null || value.Length == 0 ? (System.Nullable<System.DateTime>) null : new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
			
			private esAccountInfoTombstones entity;
		}
	}
}
