using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[DataContract]
	abstract public class esPermissions : EntityBase
	{
		public esPermissions()
		{
		}

		#region Static Quick Access Methods

		virtual public bool LoadByPrimaryKey(System.Guid permGUID)
		{
			// The access type comes from this entity's connection; any value other than DynamicSQL
			// uses the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(permGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(permGUID);
		}

        /// <summary>
        /// Works like the other overload, but the caller's access type is used in place of the
        /// connection's setting.
        /// </summary>
        virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid permGUID)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(permGUID);
            else
                return LoadByPrimaryKeyStoredProcedure(permGUID);
        }

		#endregion
		
		#region Private Quick Access Methods

		private bool LoadByPrimaryKeyDynamic(System.Guid permGUID)
		{
			// Builds a where clause on PermGUID through the query's esQueryItem, then loads
			// through Load(PermissionsQuery).
			PermissionsQuery query = new PermissionsQuery();
            query.Where(
                    query.PermGUID == permGUID
			);
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid permGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name "PermGUID" is passed to the procedure named by the provider map's
			// spLoadByPrimaryKey.
			parms.Add("PermGUID",permGUID);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

		#region Query Logic
		/// <summary>
		/// Hooks the query's load callback to this entity and lends the entity's connection only
		/// when the query has none, so a connection already set on the query is kept.
		/// </summary>
		protected void InitQuery(PermissionsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		public bool Load(PermissionsQuery query)
		{
			// The query is kept in the field, so Query returns this same object afterward.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#region esPermissionsQuery Dynamic Query Serialization
		[IgnoreDataMember]
		private PermissionsQuery query;

		///<summary>
		/// Makes it easier to access the PermissionsQuery object that was passed as a parameter to the Load() method.
		///</summary>
		public PermissionsQuery Query
		{
			get
			{
				// Created lazily with the same wiring as Load, so Query never returns null.
				if(this.query == null)
				{
					this.query = new PermissionsQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}		
		#endregion
	

        #region IDynamicQueryable Members
		
		protected override IMetadata Meta { get { return PermissionsMetadata.Meta(); } }

		#endregion

		/// <summary>
		/// Not serialized; str() rebuilds it on demand after deserialization.
		/// </summary>
		[NonSerialized]
		private esPermissions.esStrings esstrings;
		/// <summary>
		/// Cached Groups parent for FKGroups; the FKGroups setter clears it whenever the key
		/// changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Groups _UpToGroupsByFKGroups;

		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Name
		{
			get { return base.GetSystemString("Name"); }
			
			set
			{
				// The change notification fires only when SetSystemString returns true.
				if(base.SetSystemString("Name", value))
				{
					this.OnPropertyChanged("Name");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? AllowEdit
		{
			get { return base.GetSystemBoolean("AllowEdit"); }
			
			set
			{
				if(base.SetSystemBoolean("AllowEdit", value))
				{
					this.OnPropertyChanged("AllowEdit");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? AllowDelete
		{
			get { return base.GetSystemBoolean("AllowDelete"); }
			
			set
			{
				if(base.SetSystemBoolean("AllowDelete", value))
				{
					this.OnPropertyChanged("AllowDelete");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? AllowAddNew
		{
			get { return base.GetSystemBoolean("AllowAddNew"); }
			
			set
			{
				if(base.SetSystemBoolean("AllowAddNew", value))
				{
					this.OnPropertyChanged("AllowAddNew");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String GroupName
		{
			get { return base.GetSystemString("GroupName"); }
			
			set
			{
				if(base.SetSystemString("GroupName", value))
				{
					this.OnPropertyChanged("GroupName");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? PermGUID
		{
			get { return base.GetSystemGuid("PermGUID"); }
			
			set
			{
				if(base.SetSystemGuid("PermGUID", value))
				{
					this.OnPropertyChanged("PermGUID");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? FKGroups
		{
			// Property FKGroups reads and writes the column named FK_Groups.
			get { return base.GetSystemInt32("FK_Groups"); }
			
			set
			{
				if(base.SetSystemInt32("FK_Groups", value))
				{
					// Drops the cached parent so it does not stay bound to the old key, then
					// notifies both the relation and the key.
					this._UpToGroupsByFKGroups = null;
					this.OnPropertyChanged("UpToGroupsByFKGroups");
					this.OnPropertyChanged("FKGroups");
				}
			}
		}

		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Applies each entry through SetProperty; an unknown key throws partway, and the
			// entries already applied stay applied.
			foreach (string propertyName in values.Keys) 
			 {
                SetProperty(propertyName, values[propertyName]);
             }
		}

        public override void SetProperty(string name, object value)
        {
            // Known property names take the typed paths; other names fall back to a raw column,
            // and anything else throws.
            if (Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null and strings go through esStrings, which parses text: "true" for AllowEdit
                // becomes true, and "" becomes null.
                if (value == null || value is string)
                {
			    switch (name)
			    {
				    case "Name":
					    this.str().Name = (string)value;
					    break;
				    case "AllowEdit":
					    this.str().AllowEdit = (string)value;
					    break;
				    case "AllowDelete":
					    this.str().AllowDelete = (string)value;
					    break;
				    case "AllowAddNew":
					    this.str().AllowAddNew = (string)value;
					    break;
				    case "GroupName":
					    this.str().GroupName = (string)value;
					    break;
				    case "PermGUID":
					    this.str().PermGUID = (string)value;
					    break;
				    case "FKGroups":
					    this.str().FKGroups = (string)value;
					    break;
                    }
                }
                else
                {
			    // Non-string values are assigned only when their boxed type matches exactly: an
			    // Int32 7 sets FKGroups but a long 7 is not assigned, and the notification is
			    // raised either way. Name and GroupName have no case here, so a non-string value
			    // for them does nothing.
			    switch (name)
			    {
				    case "AllowEdit":

                    if (value == null || value is System.Boolean)
                        this.AllowEdit = (System.Boolean?)value;
                    OnPropertyChanged("AllowEdit");
					    break;
				    case "AllowDelete":

                    if (value == null || value is System.Boolean)
                        this.AllowDelete = (System.Boolean?)value;
                    OnPropertyChanged("AllowDelete");
					    break;
				    case "AllowAddNew":

                    if (value == null || value is System.Boolean)
                        this.AllowAddNew = (System.Boolean?)value;
                    OnPropertyChanged("AllowAddNew");
					    break;
				    case "PermGUID":

                    if (value == null || value is System.Guid)
                        this.PermGUID = (System.Guid?)value;
                    OnPropertyChanged("PermGUID");
					    break;
				    case "FKGroups":

                    if (value == null || value is System.Int32)
                        this.FKGroups = (System.Int32?)value;
                    OnPropertyChanged("FKGroups");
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
		/// Creates one esStrings per entity on first use and reuses it.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esPermissions.esStrings(this);
			}
			
			return esstrings;
		}
		

		#region String Properties
			
		/// <summary>
		/// Text view of the entity: getters return String.Empty for null, and setters treat null or
		/// "" as null and otherwise parse the text.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esPermissions entity)
			{
				this.entity = entity;
			}
			
			
			public System.String Name
			{
				get
				{
					System.String data = entity.Name;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Name = null;
					
					else
						entity.Name = Convert.ToString(value);
				}
			}
			
			public System.String AllowEdit
			{
				get
				{
					System.Boolean? data = entity.AllowEdit;
					return data == null ? String.Empty : data.ToString();
				}
				
				// Convert.ToBoolean accepts "True" or "false" in any case; other text such as "1"
				// or "yes" throws FormatException.
				set
				{
					if (value == null || value.Length == 0)
						entity.AllowEdit = null;
					else
						entity.AllowEdit = Convert.ToBoolean(value);
				}
			}
			
			public System.String AllowDelete
			{
				get
				{
					System.Boolean? data = entity.AllowDelete;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.AllowDelete = null;
					else
						entity.AllowDelete = Convert.ToBoolean(value);
				}
			}
			
			public System.String AllowAddNew
			{
				get
				{
					System.Boolean? data = entity.AllowAddNew;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.AllowAddNew = null;
					else
						entity.AllowAddNew = Convert.ToBoolean(value);
				}
			}
			
			public System.String GroupName
			{
				get
				{
					System.String data = entity.GroupName;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.GroupName = null;
					
					else
						entity.GroupName = Convert.ToString(value);
				}
			}
			
			public System.String PermGUID
			{
				get
				{
					System.Guid? data = entity.PermGUID;
					return data == null ? String.Empty : data.ToString();
				}
				
				// new Guid accepts the standard formats, such as 32 hex digits with or without
				// hyphens or braces; other text throws FormatException.
				set
				{
					if(value == null || value.Length == 0)
						entity.PermGUID = null;
					else
						entity.PermGUID = new Guid(value);
				}
			}
			
			public System.String FKGroups
			{
				get
				{
					System.Int32? data = entity.FKGroups;
					return data == null ? String.Empty : data.ToString();
				}
				
				// "42" sets 42, while "2147483648" throws OverflowException and "4.2" throws
				// FormatException.
				set
				{
					if (value == null || value.Length == 0)
						entity.FKGroups = null;
					else
						entity.FKGroups = Convert.ToInt32(value);
				}
			}
			

			private esPermissions entity;
		}
		#endregion
	}
}
