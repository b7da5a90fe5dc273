/*
 * Base entity for one PermissionsTombstones row with three nullable columns: its own Id, DeletedPK
 * and DeletedDate. LoadByPrimaryKey chooses dynamic SQL or a stored procedure, and Load connects
 * the query to this entity through InitQuery. SetProperty sends string input through esStrings and
 * typed input through the property setters, and notifications fire in both cases.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;		
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	
	/// <summary>
	/// Encapsulates the 'PermissionsTombstones' table
	/// </summary>

	[Serializable]
	[DataContract]
	public abstract class esPermissionsTombstones : EntityBase
	{
		[NonSerialized]
 		private esStrings esstrings;

		[IgnoreDataMember]
		private PermissionsTombstonesQuery query;

		public esPermissionsTombstones()
		{
		}

		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Every access type except DynamicSQL uses the stored procedure named by
			// es.spLoadByPrimaryKey.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			PermissionsTombstonesQuery query = new PermissionsTombstonesQuery();
			// The key filter is on the entity's own Id (column "ID"), not on DeletedPK.
			query.Where(query.Id == id);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
            esParameters parms = new esParameters();
			parms.Add("Id", id);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
		/// <summary>
		/// Maps to PermissionsTombstones.Id
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// Only a true result from SetSystemGuid raises the notification.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to PermissionsTombstones.DeletedPK
		/// </summary>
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
		
		/// <summary>
		/// Maps to PermissionsTombstones.DeletedDate
		/// </summary>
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

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one by one. A name that is neither a property nor a column throws
			// partway through, and the keys already applied stay applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Cross Type Assignment == OK, No need to go through conversion

				if (value == null || value is string)					// Assigning Nothing OR a String - No Casting Needed
				{
					switch (name)
					{
						case "Id": 				this.str().Id = (string)value; break;							
						case "DeletedPK": 				this.str().DeletedPK = (string)value; break;							
						case "DeletedDate": 				this.str().DeletedDate = (string)value; break;							
						default: break;
					}
				}
				else										// Assigning a Non String - Casting May Be Needed
				{
					// Values of any other type are assigned only if they already have the column's
					// type, while the notification is raised either way.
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
        
		/// <summary>
		/// Provides direct string assignment of columns
		/// </summary>
		public esStrings str()
		{
			// Built lazily and, because it is NonSerialized, rebuilt after deserialization.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
		
		protected override IMetadata Meta
		{
			get { return PermissionsTombstonesMetadata.Meta(); }
		}	

		#region Query Logic
		public PermissionsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PermissionsTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		public bool Load(PermissionsTombstonesQuery query)
		{
			// Stores the caller's query so that the Query getter returns it for the Load call just
			// below.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected void InitQuery(PermissionsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			// An existing connection on the query wins over the entity's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion

		/// <summary>
		/// Text view of the columns: an unset column reads as string.Empty, and null or empty text
		/// writes null.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esPermissionsTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? string.Empty : System.Convert.ToString(data);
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
					return data == null ? string.Empty : System.Convert.ToString(data);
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
					// Uses current-culture formatting, which matches the Convert.ToDateTime parse
					// in the setter.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			/// <summary>
			/// The helper holds no values of its own; every property reads and writes through this
			/// entity.
			/// </summary>
			private esPermissionsTombstones entity;
		}
	}
}
