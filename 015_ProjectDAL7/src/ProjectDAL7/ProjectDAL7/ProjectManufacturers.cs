/*
 * An abstract base for an entity that holds one row of a manufacturers table. Its typed nullable
 * properties read and write named columns through the EntityBase get/set helpers, and each setter
 * raises OnPropertyChanged only when the helper returns true. Loading by primary key either builds
 * a dynamic query on ManuGUID or calls the stored procedure named by es.spLoadByPrimaryKey,
 * depending on the access type. A nested esStrings wrapper, created lazily by str(), shows every
 * column except the image as text and converts it to and from the typed properties. SetProperty
 * sends string or null values through that wrapper and other values to the typed setters. Every
 * query passes through InitQuery before loading, which gives it this entity's load callback and
 * connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	abstract public class esProjectManufacturers : EntityBase
	{
        /// <summary>
        /// Cached text wrapper returned by str(). It is marked NonSerialized, so after
        /// deserialization it is null until str() builds it again.
        /// </summary>
        [System.NonSerialized]
        private esStrings esstrings;
        #region ProjectManufacturersQuery Accessor
        /// <summary>
        /// The query last created by Query or passed to Load. It is kept out of data contract
        /// serialization.
        /// </summary>
        [IgnoreDataMember]
        private ProjectManufacturersQuery query;
        #endregion
        public esProjectManufacturers()
		{
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="manuGUID">System.Guid</param>
		/// <returns>Returns true is record exists, otherwise false</returns>
		public virtual bool LoadByPrimaryKey(System.Guid manuGUID)					
		{
			// The path comes from the connection's configured access type. Any value other than
			// DynamicSQL goes to the stored procedure.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(manuGUID); 
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(manuGUID); 
			}
		}		

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="manuGUID">System.Guid</param>
		/// <returns>Returns true is record exists, otherwise false</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid manuGUID)					
		{
			// Same choice as the other overload, but the caller's access type overrides the
			// connection setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(manuGUID); 
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(manuGUID); 
			}
		}

		/// <summary>
		/// Loads an entity by primary key using dynamic SQL
		/// </summary>
		/// <param name="manuGUID">System.Guid</param>
		/// <returns>Returns true is record exists, otherwise false</returns>
		private bool LoadByPrimaryKeyDynamic(System.Guid manuGUID)		
		{
			// A new query is built here instead of using the cached Query, so filters from an
			// earlier load do not carry over. Load(query) then makes this query the cached one and
			// attaches the connection.
			ProjectManufacturersQuery query = new ProjectManufacturersQuery();
			query.Where(query.ManuGUID == manuGUID);
			return Load(query);
		}

		/// <summary>
		/// Loads an entity by primary key using a stored procedure
		/// </summary>
		/// <param name="manuGUID">System.Guid</param>
		/// <returns>Returns true is record exists, otherwise false</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid manuGUID)
		{
			esParameters parms = new esParameters();
			// The key is passed as a parameter named ManuGUID to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("ManuGUID", manuGUID);

			return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		#region Properties


		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> ManuGUID
		{
			get
			{
				return base.GetSystemGuid("ManuGUID");
			}
			
			set
			{
				// Every typed setter in this region follows this pattern: the change event fires
				// only when the base setter returns true.
				if(base.SetSystemGuid("ManuGUID", value))
				{
					OnPropertyChanged("ManuGUID");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual string ManufacturerID
		{
			get
			{
				return base.GetSystemString("ManufacturerID");
			}
			
			set
			{
				// Strings are checked against the column's CharacterMaxLength from metadata before
				// they are stored; null skips the check. For example, with a maximum of 50, a
				// 51-character value throws ArgumentOutOfRangeException and the stored value is
				// left unchanged.
				if(value != null && value.Length > Meta.Columns["ManufacturerID"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ManufacturerID", Meta.Columns["ManufacturerID"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("ManufacturerID", value))
				{
					OnPropertyChanged("ManufacturerID");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual string ManufacturerName
		{
			get
			{
				return base.GetSystemString("ManufacturerName");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["ManufacturerName"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ManufacturerName", Meta.Columns["ManufacturerName"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("ManufacturerName", value))
				{
					OnPropertyChanged("ManufacturerName");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> DisplayInEquipment
		{
			get
			{
				return base.GetSystemBoolean("DisplayInEquipment");
			}
			
			set
			{
				if(base.SetSystemBoolean("DisplayInEquipment", value))
				{
					OnPropertyChanged("DisplayInEquipment");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> DisplayInCableTypes
		{
			get
			{
				return base.GetSystemBoolean("DisplayInCableTypes");
			}
			
			set
			{
				if(base.SetSystemBoolean("DisplayInCableTypes", value))
				{
					OnPropertyChanged("DisplayInCableTypes");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual string ManfacturerWebSite
		{
			get
			{
				return base.GetSystemString("ManfacturerWebSite");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["ManfacturerWebSite"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ManfacturerWebSite", Meta.Columns["ManfacturerWebSite"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("ManfacturerWebSite", value))
				{
					OnPropertyChanged("ManfacturerWebSite");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual byte[] ManufacturerImage
		{
			get
			{
				return base.GetSystemByteArray("ManufacturerImage");
			}
			
			set
			{
				// Byte arrays are stored with no length check, unlike the string columns.
				if(base.SetSystemByteArray("ManufacturerImage", value))
				{
					OnPropertyChanged("ManufacturerImage");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual string UserAdded
		{
			get
			{
				return base.GetSystemString("UserAdded");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["UserAdded"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "UserAdded", Meta.Columns["UserAdded"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("UserAdded", value))
				{
					OnPropertyChanged("UserAdded");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> ModifiedBy
		{
			get
			{
				return base.GetSystemInt32("ModifiedBy");
			}
			
			set
			{
				if(base.SetSystemInt32("ModifiedBy", value))
				{
					OnPropertyChanged("ModifiedBy");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
				{
					OnPropertyChanged("ModifiedOn");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					OnPropertyChanged("CreatedOn");
				}
			}
		}
		#endregion
		
		#region IsDirty - Old Way
		/// <summary>
		/// Keys are applied one at a time through SetProperty. An unknown key throws part way
		/// through, and the keys already applied stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// A name that maps to a property is converted here; other names fall through to the
			// column check or the exception below.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through esStrings, which parses text. For example,
				// SetProperty("ModifiedBy", "42") leads to Convert.ToInt32("42"), which sets
				// ModifiedBy to 42. ManufacturerImage has no case here, so a null or string value
				// for it changes nothing.
				if (value == null || value is string) 
				{
					switch (name)
					{
				    	case "ManuGUID": str().ManuGUID = (string)value; break; 							
				    	case "ManufacturerID": str().ManufacturerID = (string)value; break; 							
				    	case "ManufacturerName": str().ManufacturerName = (string)value; break; 							
				    	case "DisplayInEquipment": str().DisplayInEquipment = (string)value; break; 							
				    	case "DisplayInCableTypes": str().DisplayInCableTypes = (string)value; break; 							
				    	case "ManfacturerWebSite": str().ManfacturerWebSite = (string)value; break; 							
				    	case "UserAdded": str().UserAdded = (string)value; break; 							
				    	case "ModifiedBy": str().ModifiedBy = (string)value; break; 							
				    	case "ModifiedOn": str().ModifiedOn = (string)value; break; 							
				    	case "CreatedOn": str().CreatedOn = (string)value; break; 							
					}
				} 
				else switch (name)
				{
					// Non-string values are assigned only when their runtime type matches the
					// column. A value of another type is dropped, but OnPropertyChanged still
					// fires. String columns have no case here, so a non-string value for them is
					// ignored.
					case "ManuGUID":
						if (value == null || value is System.Guid)
							this.ManuGUID = (System.Nullable<System.Guid>)value;
						OnPropertyChanged("ManuGUID");
						break;
					case "DisplayInEquipment":
						if (value == null || value is System.Boolean)
							this.DisplayInEquipment = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("DisplayInEquipment");
						break;
					case "DisplayInCableTypes":
						if (value == null || value is System.Boolean)
							this.DisplayInCableTypes = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("DisplayInCableTypes");
						break;
					case "ManufacturerImage":
						if (value == null || value is System.Byte[])
							this.ManufacturerImage = (System.Byte[])value;
						OnPropertyChanged("ManufacturerImage");
						break;
					case "ModifiedBy":
						if (value == null || value is System.Int32)
							this.ModifiedBy = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("ModifiedBy");
						break;
					case "ModifiedOn":
						if (value == null || value is System.DateTime)
							this.ModifiedOn = (System.Nullable<System.DateTime>)value;
						OnPropertyChanged("ModifiedOn");
						break;
					case "CreatedOn":
						if (value == null || value is System.DateTime)
							this.CreatedOn = (System.Nullable<System.DateTime>)value;
						OnPropertyChanged("CreatedOn");
						break;
				}
			}
			else if (this.ContainsColumn(name))
			{
				// The name is not a mapped property but is present as a column, so it is stored
				// directly, with no conversion and no change event.
				base.SetColumn(name, value);
			}
			else
			{
				// A name that is neither a property nor a column throws.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		
		/// <summary>
		/// Creates the text wrapper on first use and returns the same instance afterwards.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Gives a text view of the entity. Getters return String.Empty for null. Setters treat
		/// null or "" as null and otherwise parse the text and assign it to the typed property, so
		/// length limits and change events still apply.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esProjectManufacturers entity)
			{
				this.entity = entity;
			}
			
		
			public System.String ManuGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.ManuGUID;
					// A Guid value is formatted as 32 hex digits with hyphens. That is also a
					// format the Guid constructor below accepts.
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.ManuGUID = null;
					}
					else
					{
						// Text the Guid constructor cannot parse throws FormatException.
						entity.ManuGUID = new System.Guid(value);
					}
				}
			}
				
			public System.String ManufacturerID
			{
				get
				{
					System.String data = entity.ManufacturerID;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.ManufacturerID = null;
					}
					else
					{
						// Convert.ToString returns the string unchanged. The entity setter then
						// enforces the maximum length.
						entity.ManufacturerID = Convert.ToString(value);
					}
				}
			}
				
			public System.String ManufacturerName
			{
				get
				{
					System.String data = entity.ManufacturerName;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.ManufacturerName = null;
					}
					else
					{
						entity.ManufacturerName = Convert.ToString(value);
					}
				}
			}
				
			public System.String DisplayInEquipment
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.DisplayInEquipment;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.DisplayInEquipment = null;
					}
					else
					{
						// Convert.ToBoolean accepts "True" or "False" in any letter case, so the
						// getter's output parses back; any other text throws FormatException.
						entity.DisplayInEquipment = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String DisplayInCableTypes
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.DisplayInCableTypes;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.DisplayInCableTypes = null;
					}
					else
					{
						entity.DisplayInCableTypes = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String ManfacturerWebSite
			{
				get
				{
					System.String data = entity.ManfacturerWebSite;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.ManfacturerWebSite = null;
					}
					else
					{
						entity.ManfacturerWebSite = Convert.ToString(value);
					}
				}
			}
				
			public System.String UserAdded
			{
				get
				{
					System.String data = entity.UserAdded;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.UserAdded = null;
					}
					else
					{
						entity.UserAdded = Convert.ToString(value);
					}
				}
			}
				
			public System.String ModifiedBy
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ModifiedBy;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.ModifiedBy = null;
					}
					else
					{
						// Convert.ToInt32 parses with the current culture. "abc" throws
						// FormatException and "3000000000" throws OverflowException.
						entity.ModifiedBy = Convert.ToInt32(value);
					}
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					// Both DateTime.ToString and Convert.ToDateTime use the current culture, so
					// text written in one culture may not parse back in another.
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.ModifiedOn = null;
					}
					else
					{
						entity.ModifiedOn = Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.CreatedOn = null;
					}
					else
					{
						entity.CreatedOn = Convert.ToDateTime(value);
					}
				}
			}
			

			/// <summary>
			/// The entity whose typed properties every member of this wrapper reads and writes.
			/// </summary>
			private esProjectManufacturers entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Column metadata shared by all instances. SetProperty uses it to find property names, and
		/// the string setters use it for maximum lengths.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ProjectManufacturersMetadata.Meta(); }
		}
		

		/// <summary>
		/// Creates and wires a query on first access, then returns that same query until Load
		/// replaces it.
		/// </summary>
		public ProjectManufacturersQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new ProjectManufacturersQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}

		/// <summary>
		/// Replaces the cached query with the caller's query and wires it up. this.Query then
		/// returns that same object and runs it.
		/// </summary>
		public bool Load(ProjectManufacturersQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// OnQueryLoaded receives the loaded data, so the results fill this entity. The entity's
		/// connection is assigned only when the query has none, so a query with its own connection
		/// keeps it.
		/// </summary>
		protected void InitQuery(ProjectManufacturersQuery query)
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
