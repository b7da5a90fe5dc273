/*
 * Defines the abstract base for one row of the ProjectSettingsTombstones table: three nullable
 * columns (Id, DeletedPK, DeletedDate), loading by primary key, and string-based property setting.
 * A primary-key load either builds a dynamic query filtered on Id and runs it through Load(query),
 * or calls the stored procedure named by es.spLoadByPrimaryKey. The entity keeps one query object
 * that Query creates on first use and Load(query) replaces. InitQuery gives that query the
 * entity's load callback and, if it has no connection, the entity's connection. SetProperty sends
 * string or null values through the str() wrapper and typed values to the typed properties.
 */
using System;
using System.Data;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Column values are read and written through the EntityBase helpers, keyed by database column
	/// name.
	/// </summary>
	[Serializable, System.Runtime.Serialization.DataContract]
	abstract public class esProjectSettingsTombstones : EntityBase
	{
		public esProjectSettingsTombstones()
		{
		}

		 /// <summary>
		 /// Loads a single row via the primary key
		 /// </summary>
		 /// <returns>Returns true on success, false on failure.</returns>
		 public virtual bool LoadByPrimaryKey(System.Guid id)
		 {
			 // Picks the load path from the access type configured on this entity's connection;
			 // the overload below lets the caller choose instead.
			 if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			 else
				return LoadByPrimaryKeyStoredProcedure(id);
		 }		 
		 
		 /// <summary>
		 /// Loads a single row of via the primary key
		 /// </summary>
		 /// <returns>Returns true on success, false on failure.</returns>
		 public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		 {
			 if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			 else
				return LoadByPrimaryKeyStoredProcedure(id);
		 }

		 private bool LoadByPrimaryKeyDynamic(System.Guid id)
		 {
			// The new query replaces any query the entity already held, because Load(query) stores
			// it in the query field.
			ProjectSettingsTombstonesQuery query = new ProjectSettingsTombstonesQuery();
			// The filter uses the query's Id item, which maps to the database column "ID".
			query.Where(query.Id == id);
			return this.Load(query);
		 }

		/// <summary>
		/// Loads a single row of via the primary key.
		/// </summary>
		/// <returns>Returns true on success, false on failure.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		 {
			 // The stored procedure receives the key as a single parameter named "Id".
			 esParameters parms = new esParameters();
			parms.Add("Id",id);
			 return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		 }
			
		#region Data Properties
		
		/// <summary>
		/// Maps to ProjectSettingsTombstones.ID
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				// The property is named Id, but the underlying column is "ID", so every read and
				// write of it uses "ID".
				return this.GetSystemGuid("ID");
			}
			
			set
			{
				// PropertyChanged is raised only when SetSystemGuid returns true.
				if(base.SetSystemGuid("ID", value))
					base.OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to ProjectSettingsTombstones.DeletedPK
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return this.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
					base.OnPropertyChanged("DeletedPK");
			}
		}
		
		/// <summary>
		/// Maps to ProjectSettingsTombstones.DeletedDate
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return this.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
					base.OnPropertyChanged("DeletedDate");
			}
		}
		
		#endregion
		
		#region Overrides For Serialization
	
		/// <summary>
		/// Applies each key of the dictionary through SetProperty, so an unknown key throws partway
		/// through and leaves the earlier keys already applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Properties that have metadata are handled here; names that exist only as extra
			// columns on the entity fall through to SetColumn.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null or string input is parsed by the esStrings setters, so a null value clears
				// the property.
				if(value == null || value is System.String)
				{
					switch (name)
					{
						// For example, "Id" with "0f8fe..." becomes a Guid through str().Id, while
						// an empty string sets Id to null.
						case "Id":			this.str().Id = (string)value; break;							
						case "DeletedPK":			this.str().DeletedPK = (string)value; break;							
						case "DeletedDate":			this.str().DeletedDate = (string)value; break;							
						default: break;
					}
				}
				else
				{
					// For typed input, a value of the wrong type is not assigned, but
					// OnPropertyChanged still runs for that name.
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
				// A name that is neither a mapped property nor a column on the entity throws.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		

		/// <summary>
		/// The wrapper is not serialized; after deserialization str() creates it again on first
		/// use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		/// <summary>
		/// Returns the same esStrings instance on every call for this entity.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}

		#region String Properties
		
		/// <summary>
		/// Exposes each column as text. Empty or null text means null, and a null value reads as
		/// String.Empty.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esProjectSettingsTombstones entity)
			{
				this.entity = entity;
			}
			
		
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					if (data == null) return String.Empty;
					// Convert.ToString gives the Guid's default hyphenated format.
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) this.entity.Id = null;
					else
					{
						// The Guid constructor throws FormatException on text that is not a valid
						// Guid.
						this.entity.Id = new System.Guid(value);
					}
				}
			}
				
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) this.entity.DeletedPK = null;
					else
					{
						this.entity.DeletedPK = new System.Guid(value);
					}
				}
			}
				
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					if (data == null) return String.Empty;
					// The date is formatted with the current culture, and Convert.ToDateTime in
					// the setter parses with the current culture as well.
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) this.entity.DeletedDate = null;
					else
					{
						this.entity.DeletedDate = Convert.ToDateTime(value);
					}
				}
			}
			private esProjectSettingsTombstones entity;
		}
		#endregion
	
		#region Query Logic
		protected void InitQuery(ProjectSettingsTombstonesQuery query)
		{
			// Query results reach the entity through OnQueryLoaded.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A connection already set on the query is kept; only a query without one inherits the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		[System.Runtime.Serialization.IgnoreDataMember]
		private ProjectSettingsTombstonesQuery query;
	
		public ProjectSettingsTombstonesQuery Query
		{
			get
			{
				// The query is created and initialised on first access, so query builders can use
				// entity.Query before calling Load.
				if(query == null)
				{
					query = new ProjectSettingsTombstonesQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		

		public bool Load(ProjectSettingsTombstonesQuery query)
		{
			// The query is stored before it runs, so a later Query read returns this same query.
			this.query = query;
			this.InitQuery(query);
			// Query returns the field just set, so this runs the query passed in.
			return this.Query.Load();
		}

		#region Protected Properties
		override protected IMetadata Meta
		{
			// All entity instances share the metadata returned by
			// ProjectSettingsTombstonesMetadata.Meta().
			get { return ProjectSettingsTombstonesMetadata.Meta(); }
		}
		#endregion	
	}
}
