/*
 * Abstract EntitySpaces entity for one SysNameFormatDetail row. It loads a row by its
 * SysFmtDetGUID key, either through a dynamic query or a stored procedure depending on the access
 * type. Typed nullable properties read and write named columns through the EntityBase getters and
 * setters, and raise change notifications only when a setter reports a change. String setters
 * reject text longer than the column length in the metadata. SetProperty routes a value by name to
 * the esStrings text view, to a typed property or to a raw column. The entity's query is created
 * lazily and wired by InitQuery, so loads report back to this entity over the entity's connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{

	/// <summary>
	/// Encapsulates the 'SysNameFormatDetail' table
	/// </summary>

	[Serializable]
	[System.Runtime.Serialization.DataContract]
	abstract public class esSysNameFormatDetail : EntityBase
	{
		/// <summary>
		/// Does nothing itself; because the class is abstract, it runs only while a derived entity
		/// is being constructed.
		/// </summary>
		public esSysNameFormatDetail()
		{

		}		
		
		/// <summary>
		/// Cached parent SysNameFormatMaster reached through FK_SysNameFormatDetail; the
		/// FKSysNameFormatDetail setter sets it back to null whenever the key changes, so a parent
		/// that belongs to the old key is not kept.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal SysNameFormatMaster _UpToSysNameFormatMasterByFKSysNameFormatDetail;
		
		/// <summary>
		/// Picks the load path from the access type configured on the entity's connection;
		/// DynamicSQL builds a query, and every other value goes to the stored procedure. The
		/// result is whatever Load reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid sysFmtDetGUID)
		{
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysFmtDetGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysFmtDetGUID);
		}
		
		/// <summary>
		/// Same dispatch as the overload above, but the caller's sqlAccessType decides for this
		/// call instead of the connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid sysFmtDetGUID)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysFmtDetGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysFmtDetGUID);		
		}
		
		/// <summary>
		/// Builds a fresh query with one equality filter on SysFmtDetGUID and loads it through
		/// Load(query), which also makes this query the entity's own Query from then on.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid sysFmtDetGUID)
		{
			SysNameFormatDetailQuery query = new SysNameFormatDetailQuery();
			query.Where(query.SysFmtDetGUID == sysFmtDetGUID);
			return Load(query);
		}

		/// <summary>
		/// Passes the key as a parameter named "SysFmtDetGUID" to the procedure named by
		/// es.spLoadByPrimaryKey, so that name must match the procedure's parameter.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid sysFmtDetGUID)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("SysFmtDetGUID", sysFmtDetGUID);
			return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}

		#region Properties
	
		#region SysFmtDetGUID
		/// <summary>
		/// Maps to SysNameFormatDetail.SysFmtDetGUID
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<System.Guid> SysFmtDetGUID
		{
			get
			{
				return base.GetSystemGuid("SysFmtDetGUID");
			}
			
			set
			{
				// OnPropertyChanged is raised only when SetSystemGuid returns true; when the
				// setter returns false, no notification is sent.
				if(base.SetSystemGuid("SysFmtDetGUID", value))
					OnPropertyChanged("SysFmtDetGUID");
			}
		}
		#endregion
		
		#region Id
		/// <summary>
		/// Maps to SysNameFormatDetail.ID
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<int> Id
		{
			get
			{
				// The column key is "ID" while the property and its notification use "Id"; base
				// getters and setters take database column names, and notifications take property
				// names.
				return base.GetSystemInt32("ID");
			}
			
			set
			{
				if(base.SetSystemInt32("ID", value))
					OnPropertyChanged("Id");
			}
		}
		#endregion
		
		#region FormatName
		/// <summary>
		/// Maps to SysNameFormatDetail.FormatName
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public string FormatName
		{
			get
			{
				return base.GetSystemString("FormatName");
			}
			
			set
			{
				// The limit is read from the metadata on every set. If the metadata reports 50, a
				// 51-character value throws and nothing is stored. A null value skips the check,
				// so clearing is always allowed.
				if(value != null && value.Length > Meta.Columns["FormatName"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FormatName", Meta.Columns["FormatName"].CharacterMaxLength));
				}

				if(base.SetSystemString("FormatName", value))
					OnPropertyChanged("FormatName");
			}
		}
		#endregion
		
		#region Field
		/// <summary>
		/// Maps to SysNameFormatDetail.Field
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public string Field
		{
			get
			{
				return base.GetSystemString("Field");
			}
			
			set
			{
				// Same length guard as FormatName, against the Field column's own
				// CharacterMaxLength.
				if(value != null && value.Length > Meta.Columns["Field"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Field", Meta.Columns["Field"].CharacterMaxLength));
				}

				if(base.SetSystemString("Field", value))
					OnPropertyChanged("Field");
			}
		}
		#endregion
		
		#region Sequential
		/// <summary>
		/// Maps to SysNameFormatDetail.Sequential
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<bool> Sequential
		{
			get
			{
				return base.GetSystemBoolean("Sequential");
			}
			
			set
			{
				// Nullable bool, so null, true and false are three distinct stored states.
				if(base.SetSystemBoolean("Sequential", value))
					OnPropertyChanged("Sequential");
			}
		}
		#endregion
		
		#region SeqOn
		/// <summary>
		/// Maps to SysNameFormatDetail.SeqOn
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public string SeqOn
		{
			get
			{
				return base.GetSystemString("SeqOn");
			}
			
			set
			{
				// Same length guard, against the SeqOn column's CharacterMaxLength.
				if(value != null && value.Length > Meta.Columns["SeqOn"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SeqOn", Meta.Columns["SeqOn"].CharacterMaxLength));
				}

				if(base.SetSystemString("SeqOn", value))
					OnPropertyChanged("SeqOn");
			}
		}
		#endregion
		
		#region Format
		/// <summary>
		/// Maps to SysNameFormatDetail.Format
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public string Format
		{
			get
			{
				return base.GetSystemString("Format");
			}
			
			set
			{
				// Same length guard, against the Format column's CharacterMaxLength.
				if(value != null && value.Length > Meta.Columns["Format"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Format", Meta.Columns["Format"].CharacterMaxLength));
				}

				if(base.SetSystemString("Format", value))
					OnPropertyChanged("Format");
			}
		}
		#endregion
		
		#region AllowNull
		/// <summary>
		/// Maps to SysNameFormatDetail.AllowNull
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<bool> AllowNull
		{
			get
			{
				return base.GetSystemBoolean("AllowNull");
			}
			
			set
			{
				if(base.SetSystemBoolean("AllowNull", value))
					OnPropertyChanged("AllowNull");
			}
		}
		#endregion
		
		#region UserEdit
		/// <summary>
		/// Maps to SysNameFormatDetail.UserEdit
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<bool> UserEdit
		{
			get
			{
				return base.GetSystemBoolean("UserEdit");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserEdit", value))
					OnPropertyChanged("UserEdit");
			}
		}
		#endregion
		
		#region AlwaysDisplay
		/// <summary>
		/// Maps to SysNameFormatDetail.AlwaysDisplay
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<bool> AlwaysDisplay
		{
			get
			{
				return base.GetSystemBoolean("AlwaysDisplay");
			}
			
			set
			{
				if(base.SetSystemBoolean("AlwaysDisplay", value))
					OnPropertyChanged("AlwaysDisplay");
			}
		}
		#endregion
		
		#region Order
		/// <summary>
		/// Maps to SysNameFormatDetail.Order
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<int> Order
		{
			get
			{
				// Nullable int stored in the column named "Order", with no range check here.
				return base.GetSystemInt32("Order");
			}
			
			set
			{
				if(base.SetSystemInt32("Order", value))
					OnPropertyChanged("Order");
			}
		}
		#endregion
		
		#region SSMATimeStamp
		/// <summary>
		/// Maps to SysNameFormatDetail.SSMA_TimeStamp
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public byte[] SSMATimeStamp
		{
			get
			{
				// The column is named "SSMA_TimeStamp" while the property is SSMATimeStamp; unlike
				// the string columns, the byte array gets no length check.
				return base.GetSystemByteArray("SSMA_TimeStamp");
			}
			
			set
			{
				if(base.SetSystemByteArray("SSMA_TimeStamp", value))
					OnPropertyChanged("SSMATimeStamp");
			}
		}
		#endregion
		
		#region CreatedOn
		/// <summary>
		/// Maps to SysNameFormatDetail.CreatedOn
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}
		#endregion
		
		#region ModifiedOn
		/// <summary>
		/// Maps to SysNameFormatDetail.ModifiedOn
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		#endregion
		
		#region RepGUID
		/// <summary>
		/// Maps to SysNameFormatDetail.RepGUID
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					OnPropertyChanged("RepGUID");
			}
		}
		#endregion
		
		#region FKSysNameFormatDetail
		/// <summary>
		/// Maps to SysNameFormatDetail.FK_SysNameFormatDetail
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<System.Guid> FKSysNameFormatDetail
		{
			get
			{
				return base.GetSystemGuid("FK_SysNameFormatDetail");
			}
			
			set
			{
				// Only when the key actually changes is the cached parent dropped, and
				// notifications are sent for both the navigation property and the key.
				if(base.SetSystemGuid("FK_SysNameFormatDetail", value))
				{
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail = null;
					// The navigation property is notified first, so listeners bound to the parent
					// know to fetch it again for the new key.
					OnPropertyChanged("UpToSysNameFormatMasterByFKSysNameFormatDetail");
					OnPropertyChanged("FKSysNameFormatDetail");
				}
			}
		}
		#endregion

		#endregion
		
		#region String Properties
		
		#region esString Properties
		
		/// <summary>
		/// Applies each dictionary key through SetProperty in enumeration order; an unknown key
		/// throws partway through and leaves the earlier keys already applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
	
		public override void SetProperty(string name, object value)
		{
			// Mapped property names take this branch. Null and string values go through the
			// esStrings text view, which parses them: for example, "Order" with "12" becomes
			// Convert.ToInt32("12") = 12, and null or "" clears the column. SSMATimeStamp has no
			// case in the first switch, so a string or null value for it changes nothing.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "SysFmtDetGUID": this.str().SysFmtDetGUID = (string)value; break;							
						case "Id": this.str().Id = (string)value; break;							
						case "FormatName": this.str().FormatName = (string)value; break;							
						case "Field": this.str().Field = (string)value; break;							
						case "Sequential": this.str().Sequential = (string)value; break;							
						case "SeqOn": this.str().SeqOn = (string)value; break;							
						case "Format": this.str().Format = (string)value; break;							
						case "AllowNull": this.str().AllowNull = (string)value; break;							
						case "UserEdit": this.str().UserEdit = (string)value; break;							
						case "AlwaysDisplay": this.str().AlwaysDisplay = (string)value; break;							
						case "Order": this.str().Order = (string)value; break;							
						case "CreatedOn": this.str().CreatedOn = (string)value; break;							
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;							
						case "RepGUID": this.str().RepGUID = (string)value; break;							
						case "FKSysNameFormatDetail": this.str().FKSysNameFormatDetail = (string)value; break;
					}
				}
				else
				{
					// Non-string values are assigned only when the runtime type matches exactly. A
					// long 5 for "Id" is not assigned, yet OnPropertyChanged still fires. String
					// properties such as FormatName have no case here, so a non-string value for
					// them is ignored without notification.
					switch (name)
					{
						case "SysFmtDetGUID":
						
							if (value == null || value is System.Guid)
								this.SysFmtDetGUID = (System.Nullable<System.Guid>)value;
							// Raised even when the typed setter above has already raised it, so a
							// changed value notifies twice.
							OnPropertyChanged("SysFmtDetGUID");
							break;
						case "Id":
						
							if (value == null || value is System.Int32)
								this.Id = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("Id");
							break;
						case "Sequential":
						
							if (value == null || value is System.Boolean)
								this.Sequential = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("Sequential");
							break;
						case "AllowNull":
						
							if (value == null || value is System.Boolean)
								this.AllowNull = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("AllowNull");
							break;
						case "UserEdit":
						
							if (value == null || value is System.Boolean)
								this.UserEdit = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserEdit");
							break;
						case "AlwaysDisplay":
						
							if (value == null || value is System.Boolean)
								this.AlwaysDisplay = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("AlwaysDisplay");
							break;
						case "Order":
						
							if (value == null || value is System.Int32)
								this.Order = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("Order");
							break;
						case "SSMATimeStamp":
						
							if (value == null || value is System.Byte[])
								this.SSMATimeStamp = (System.Byte[])value;
							OnPropertyChanged("SSMATimeStamp");
							break;
						case "CreatedOn":
						
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("CreatedOn");
							break;
						case "ModifiedOn":
						
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("ModifiedOn");
							break;
						case "RepGUID":
						
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("RepGUID");
							break;
						case "FKSysNameFormatDetail":
						
							if (value == null || value is System.Guid)
								this.FKSysNameFormatDetail = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("FKSysNameFormatDetail");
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
				// Any other name is rejected, so a misspelled property name fails loudly instead
				// of being dropped.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Provides access to all Properties that map to table columns
		/// as strings. Empty strings are returned for null values.
		/// </summary>		
		public esStrings str()
		{
			// Created once per entity and reused on later calls. The backing field is
			// NonSerialized, so after deserialization it is null and gets rebuilt on first use.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Provides the metadata of the SysNameFormatDetail table.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			// The setters read CharacterMaxLength from this metadata, so the column lengths it
			// reports control the length checks above.
			get { return SysNameFormatDetailMetadata.Meta(); }
		}
		

		/// <summary>
		/// Text view over the entity. Getters return an empty string for null, so null and empty
		/// look alike. Setters treat null or empty text as clearing the column, and otherwise parse
		/// it and assign through the typed property.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esSysNameFormatDetail entity)
			{
				this.entity = entity;
			}
		
			public System.String SysFmtDetGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SysFmtDetGUID;
					// Convert.ToString on the boxed Guid yields its default hyphenated text form.
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SysFmtDetGUID = null;
					else
					{
						// new Guid(string) throws FormatException for text that is not a GUID, and
						// the column keeps its value.
						entity.SysFmtDetGUID = new System.Guid(value);
					}
				}
			}
			
			public System.String Id
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Id;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
					{
						// Convert.ToInt32 parses with the current culture; "abc" throws
						// FormatException, and "3000000000" throws OverflowException.
						entity.Id = System.Convert.ToInt32(value);
					}
				}
			}
			
			public System.String FormatName
			{
				get
				{
					System.String data = entity.FormatName;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormatName = null;
					else
					{
						// The text is already a string, so the conversion passes it through and
						// the typed setter still applies the length check.
						entity.FormatName = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String Field
			{
				get
				{
					System.String data = entity.Field;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Field = null;
					else
					{
						entity.Field = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String Sequential
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.Sequential;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Sequential = null;
					else
					{
						// Convert.ToBoolean accepts only "True" or "False" in any letter case,
						// with surrounding whitespace; "1" or "yes" throws FormatException.
						entity.Sequential = System.Convert.ToBoolean(value);
					}
				}
			}
			
			public System.String SeqOn
			{
				get
				{
					System.String data = entity.SeqOn;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SeqOn = null;
					else
					{
						entity.SeqOn = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String Format
			{
				get
				{
					System.String data = entity.Format;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Format = null;
					else
					{
						entity.Format = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String AllowNull
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.AllowNull;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AllowNull = null;
					else
					{
						entity.AllowNull = System.Convert.ToBoolean(value);
					}
				}
			}
			
			public System.String UserEdit
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserEdit;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserEdit = null;
					else
					{
						entity.UserEdit = System.Convert.ToBoolean(value);
					}
				}
			}
			
			public System.String AlwaysDisplay
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.AlwaysDisplay;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AlwaysDisplay = null;
					else
					{
						entity.AlwaysDisplay = System.Convert.ToBoolean(value);
					}
				}
			}
			
			public System.String Order
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Order;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Order = null;
					else
					{
						// Parsed the same way as Id, so the same format and overflow exceptions
						// apply.
						entity.Order = System.Convert.ToInt32(value);
					}
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
					{
						// Convert.ToDateTime uses the current culture, so a text such as
						// "03/04/2020" can read as March or April depending on the thread's
						// culture.
						entity.CreatedOn = System.Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
					{
						// Parsed with the same culture rule as CreatedOn.
						entity.ModifiedOn = System.Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
					{
						// Same GUID parsing as SysFmtDetGUID; invalid text throws FormatException.
						entity.RepGUID = new System.Guid(value);
					}
				}
			}
			
			public System.String FKSysNameFormatDetail
			{
				get
				{
					System.Nullable<System.Guid> data = entity.FKSysNameFormatDetail;
					return data == null ? System.String.Empty : ((System.Convert.ToString(data)));
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FKSysNameFormatDetail = null;
					else
					{
						// Goes through the entity's FK setter, so a changed key also clears the
						// cached parent and raises both notifications.
						entity.FKSysNameFormatDetail = new System.Guid(value);
					}
				}
			}
			
	
			/// <summary>
			/// Back-reference to the owning entity; every read and write goes through its typed
			/// properties, so length checks and notifications still apply.
			/// </summary>
			private esSysNameFormatDetail entity;
		}
		#endregion
		#endregion
		
		#region IEsEntity Members
		#region Query Logic
	
		/// <summary>
		/// Gets the SysNameFormatDetailQuery object for the current entity.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public SysNameFormatDetailQuery Query
		{
			get
			{
				// Built on first access and wired by InitQuery, so later calls return the same
				// query with any filters added to it.
				if (this.query == null)
				{
					this.query = new SysNameFormatDetailQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(SysNameFormatDetailQuery query)
		{
		    // Replaces the entity's query with the caller's, so afterwards the Query property
		    // returns this object, filters included.
		    this.query = query;
			this.InitQuery(this.query);
			// Query is now non-null, so the getter returns the query just assigned and does not
			// build a new one.
			return this.Query.Load();
		}

		/// <summary>
		/// Used internally by the Entity framework.  Do not call directly as it
		/// could impact the next Load operation using this Entity's Query property.
		/// </summary>
		/// <param name="query"></param>
		protected void InitQuery(SysNameFormatDetailQuery query)
		{
			// Points the query's load callback at this entity's OnQueryLoaded, so loaded data is
			// handed back to this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection is supplied only when the query lacks one, so a connection the caller
			// set on the query is kept.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		#endregion
		
		#region Private Methods, Queries, esStrings, and esMetadata
		
		/// <summary>
		/// Excluded from data-contract serialization; after deserialization the field is null and
		/// the Query getter builds and wires a new query.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private SysNameFormatDetailQuery query;		
		#endregion
	}
}
