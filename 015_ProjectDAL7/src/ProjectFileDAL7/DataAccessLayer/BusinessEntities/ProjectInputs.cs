/*
 * Abstract entity base for project input rows, which are keyed by a Guid. It loads a row by that
 * key through either a dynamic query or a stored procedure, chosen by the SQL access type. Each
 * column is a typed nullable property stored through base accessors by column name. String columns
 * are length-checked against metadata, and change notifications are raised only when a value
 * actually changes. SetProperty assigns by name from strings, through the nested esStrings text
 * view, or from typed values, and it falls back to extra columns. The Query property lazily builds
 * a query wired to this entity's load callback and connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	abstract public class esProjectInputs : EntityBase
	{
		public esProjectInputs()
		{
		}
	
		/// <summary>
		/// The access type comes from the entity's connection. Any value other than DynamicSQL
		/// takes the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid inputGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(inputGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(inputGUID);
		}
	
		/// <summary>
		/// This overload lets the caller choose the access type regardless of the connection
		/// setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid inputGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(inputGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(inputGUID);
		}	

		/// <summary>
		/// Loads through Load(query), which replaces this entity's stored query, so a later Query
		/// read returns this filtered query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid inputGUID)
		{
			ProjectInputsQuery query = new ProjectInputsQuery();
			query.Where(query.InputGUID == inputGUID);
			return this.Load(query);
		}
		
		/// <summary>
		/// The parameter name "InputGUID" is what reaches the stored procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid inputGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("InputGUID",inputGUID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties
	
		#region InputGUID
		
		/// <summary>
		/// Reads and writes go through the base accessors by column name, and OnPropertyChanged
		/// fires only when the Set call returns true. EmitDefaultValue=false leaves null values out
		/// of the data contract output.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? InputGUID
		{
			get
			{
				return base.GetSystemGuid(ProjectInputsMetadata.ColumnNames.InputGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(ProjectInputsMetadata.ColumnNames.InputGUID, value))
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.InputGUID);
			}
		}
		#endregion
		
		#region FKEquip
		
		/// <summary>
		/// Cached parent ProjectEquipment reached through FKEquip. It is cleared whenever FKEquip
		/// changes so that it is looked up again.
		/// </summary>
		[CLSCompliant(false)]
		internal protected ProjectEquipment _UpToProjectEquipmentByFKEquip;
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKEquip
		{
			get
			{
				return base.GetSystemGuid(ProjectInputsMetadata.ColumnNames.FKEquip);
			}
			
			set
			{
				// Only on an actual change, the cached parent is dropped and two notifications are
				// raised: one for the navigation property and one for FKEquip itself.
				if(base.SetSystemGuid(ProjectInputsMetadata.ColumnNames.FKEquip, value))
				{
					this._UpToProjectEquipmentByFKEquip = null;
					this.OnPropertyChanged("UpToProjectEquipmentByFKEquip");
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.FKEquip);
				}
			}
		}
		#endregion
		
		#region EquipmentID
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? EquipmentID
		{
			get
			{
				return base.GetSystemInt32(ProjectInputsMetadata.ColumnNames.EquipmentID);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectInputsMetadata.ColumnNames.EquipmentID, value))
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.EquipmentID);
			}
		}
		#endregion
		
		#region Name
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Name
		{
			get
			{
				return base.GetSystemString(ProjectInputsMetadata.ColumnNames.Name);
			}
			
			set
			{
				// The length is checked against the metadata's CharacterMaxLength before storing,
				// and null skips the check. For example, with a limit of 50, a 51-character value
				// throws ArgumentOutOfRangeException and the stored value stays unchanged.
				if(value != null && value.Length > Meta.Columns[ProjectInputsMetadata.ColumnNames.Name].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInputsMetadata.ColumnNames.Name, Meta.Columns[ProjectInputsMetadata.ColumnNames.Name].CharacterMaxLength));
			
				if(base.SetSystemString(ProjectInputsMetadata.ColumnNames.Name, value))
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.Name);
			}
		}
		#endregion
		
		#region Grouping
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Grouping
		{
			get
			{
				return base.GetSystemString(ProjectInputsMetadata.ColumnNames.Grouping);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns[ProjectInputsMetadata.ColumnNames.Grouping].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInputsMetadata.ColumnNames.Grouping, Meta.Columns[ProjectInputsMetadata.ColumnNames.Grouping].CharacterMaxLength));
			
				if(base.SetSystemString(ProjectInputsMetadata.ColumnNames.Grouping, value))
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.Grouping);
			}
		}
		#endregion
		
		#region Type
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Type
		{
			get
			{
				return base.GetSystemString(ProjectInputsMetadata.ColumnNames.Type);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns[ProjectInputsMetadata.ColumnNames.Type].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInputsMetadata.ColumnNames.Type, Meta.Columns[ProjectInputsMetadata.ColumnNames.Type].CharacterMaxLength));
			
				if(base.SetSystemString(ProjectInputsMetadata.ColumnNames.Type, value))
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.Type);
			}
		}
		#endregion
		
		#region Conn
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Conn
		{
			get
			{
				return base.GetSystemString(ProjectInputsMetadata.ColumnNames.Conn);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns[ProjectInputsMetadata.ColumnNames.Conn].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInputsMetadata.ColumnNames.Conn, Meta.Columns[ProjectInputsMetadata.ColumnNames.Conn].CharacterMaxLength));
			
				if(base.SetSystemString(ProjectInputsMetadata.ColumnNames.Conn, value))
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.Conn);
			}
		}
		#endregion
		
		#region InputID
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? InputID
		{
			get
			{
				return base.GetSystemInt32(ProjectInputsMetadata.ColumnNames.InputID);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectInputsMetadata.ColumnNames.InputID, value))
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.InputID);
			}
		}
		#endregion
		
		#region DisplayOrder
		
		/// <summary>
		/// Stored as Int16, so it holds -32768 to 32767. Text outside that range makes
		/// Convert.ToInt16 in esStrings throw OverflowException.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int16? DisplayOrder
		{
			get
			{
				return base.GetSystemInt16(ProjectInputsMetadata.ColumnNames.DisplayOrder);
			}
			
			set
			{
				if(base.SetSystemInt16(ProjectInputsMetadata.ColumnNames.DisplayOrder, value))
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.DisplayOrder);
			}
		}
		#endregion
		
		#region PinType
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String PinType
		{
			get
			{
				return base.GetSystemString(ProjectInputsMetadata.ColumnNames.PinType);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns[ProjectInputsMetadata.ColumnNames.PinType].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInputsMetadata.ColumnNames.PinType, Meta.Columns[ProjectInputsMetadata.ColumnNames.PinType].CharacterMaxLength));
			
				if(base.SetSystemString(ProjectInputsMetadata.ColumnNames.PinType, value))
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.PinType);
			}
		}
		#endregion
		
		#region ModifiedBy
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? ModifiedBy
		{
			get
			{
				return base.GetSystemInt32(ProjectInputsMetadata.ColumnNames.ModifiedBy);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectInputsMetadata.ColumnNames.ModifiedBy, value))
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.ModifiedBy);
			}
		}
		#endregion
		
		#region ModifiedOn
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(ProjectInputsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(ProjectInputsMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.ModifiedOn);
			}
		}
		#endregion
		
		#region CreatedOn
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(ProjectInputsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(ProjectInputsMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged(ProjectInputsMetadata.PropertyNames.CreatedOn);
			}
		}
		#endregion
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Applies the keys one at a time. If one key throws, the keys already applied stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);	
			}
		}

		/// <summary>
		/// Dispatches in three steps: mapped property names first, then extra columns found by
		/// ContainsColumn, and otherwise an exception. For mapped names, a null or string value is
		/// parsed through esStrings, and any other value is assigned by type.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes the string branch, where the esStrings setter turns it into a null
				// property value.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						#region String Properties
						case "InputGUID":
							this.str().InputGUID = (string)value;
							break;
						case "FKEquip":
							this.str().FKEquip = (string)value;
							break;
						case "EquipmentID":
							this.str().EquipmentID = (string)value;
							break;
						case "Name":
							this.str().Name = (string)value;
							break;
						case "Grouping":
							this.str().Grouping = (string)value;
							break;
						case "Type":
							this.str().Type = (string)value;
							break;
						case "Conn":
							this.str().Conn = (string)value;
							break;
						case "InputID":
							this.str().InputID = (string)value;
							break;
						case "DisplayOrder":
							this.str().DisplayOrder = (string)value;
							break;
						case "PinType":
							this.str().PinType = (string)value;
							break;
						case "ModifiedBy":
							this.str().ModifiedBy = (string)value;
							break;
						case "ModifiedOn":
							this.str().ModifiedOn = (string)value;
							break;
						case "CreatedOn":
							this.str().CreatedOn = (string)value;
							break;
						#endregion
					}
				}
				else
				{
					// A value whose type does not match exactly, such as a long for EquipmentID,
					// leaves the property as it is, but OnPropertyChanged still runs. String-typed
					// names have no case here, so a non-string value for Name does nothing.
					switch (name)
					{
						#region Properties
						case "InputGUID":
							if (value == null || value is System.Guid)
								this.InputGUID = (System.Guid?)value;
							OnPropertyChanged("InputGUID");
							break;
						case "FKEquip":
							if (value == null || value is System.Guid)
								this.FKEquip = (System.Guid?)value;
							OnPropertyChanged("FKEquip");
							break;
						case "EquipmentID":
							if (value == null || value is System.Int32)
								this.EquipmentID = (System.Int32?)value;
							OnPropertyChanged("EquipmentID");
							break;
						case "InputID":
							if (value == null || value is System.Int32)
								this.InputID = (System.Int32?)value;
							OnPropertyChanged("InputID");
							break;
						case "DisplayOrder":
							if (value == null || value is System.Int16)
								this.DisplayOrder = (System.Int16?)value;
							OnPropertyChanged("DisplayOrder");
							break;
						case "ModifiedBy":
							if (value == null || value is System.Int32)
								this.ModifiedBy = (System.Int32?)value;
							OnPropertyChanged("ModifiedBy");
							break;
						case "ModifiedOn":
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
							OnPropertyChanged("ModifiedOn");
							break;
						case "CreatedOn":
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
							OnPropertyChanged("CreatedOn");
							break;
						#endregion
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
		/// Creates one esStrings per entity on first use. The field is NonSerialized, so it is
		/// rebuilt after binary deserialization.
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

		
		#region esStrings
		/// <summary>
		/// Text view over the entity. Getters return an empty string for null, and setters store
		/// null for null or empty text and parse any other text.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esProjectInputs entity)
			{
				this.entity = entity;
			}
			
	
			public System.String InputGUID
			{
				get
				{
					System.Guid? data = entity.InputGUID;
					// For example, a null key reads as "" and a set key reads as the Guid's
					// default text form.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.InputGUID = null;
					else
					{
						// new Guid(value) throws FormatException on text that is not a Guid, and
						// the property is then left unchanged.
						this.entity.InputGUID = new Guid(value);
					}
				}
			}
				
			public System.String FKEquip
			{
				get
				{
					System.Guid? data = entity.FKEquip;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.FKEquip = null;
					else
					{
						this.entity.FKEquip = new Guid(value);
					}
				}
			}
				
			public System.String EquipmentID
			{
				get
				{
					System.Int32? data = entity.EquipmentID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.EquipmentID = null;
					else
					{
						// Convert.ToInt32 parses with the current culture, so "12" becomes 12 and
						// "abc" throws FormatException.
						this.entity.EquipmentID = System.Convert.ToInt32(value);
					}
				}
			}
				
			public System.String Name
			{
				get
				{
					System.String data = entity.Name;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.Name = null;
					else
					{
						// The entity's Name setter still enforces the column length limit on this
						// path.
						this.entity.Name = Convert.ToString(value);
					}
				}
			}
				
			public System.String Grouping
			{
				get
				{
					System.String data = entity.Grouping;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.Grouping = null;
					else
					{
						this.entity.Grouping = Convert.ToString(value);
					}
				}
			}
				
			public System.String Type
			{
				get
				{
					System.String data = entity.Type;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.Type = null;
					else
					{
						this.entity.Type = Convert.ToString(value);
					}
				}
			}
				
			public System.String Conn
			{
				get
				{
					System.String data = entity.Conn;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.Conn = null;
					else
					{
						this.entity.Conn = Convert.ToString(value);
					}
				}
			}
				
			public System.String InputID
			{
				get
				{
					System.Int32? data = entity.InputID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.InputID = null;
					else
					{
						this.entity.InputID = System.Convert.ToInt32(value);
					}
				}
			}
				
			public System.String DisplayOrder
			{
				get
				{
					System.Int16? data = entity.DisplayOrder;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.DisplayOrder = null;
					else
					{
						this.entity.DisplayOrder = System.Convert.ToInt16(value);
					}
				}
			}
				
			public System.String PinType
			{
				get
				{
					System.String data = entity.PinType;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.PinType = null;
					else
					{
						this.entity.PinType = Convert.ToString(value);
					}
				}
			}
				
			public System.String ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.ModifiedBy = null;
					else
					{
						this.entity.ModifiedBy = System.Convert.ToInt32(value);
					}
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					// Both directions use the current culture's date format, so reading text back
					// in gives the same value only under the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.ModifiedOn = null;
					else
					{
						this.entity.ModifiedOn = System.Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)  
						this.entity.CreatedOn = null;
					else
					{
						this.entity.CreatedOn = System.Convert.ToDateTime(value);
					}
				}
			}
			

			private esProjectInputs entity;
		}
		#endregion
		
		#region Attributes
		/// <summary>
		/// Kept out of binary serialization and recreated on demand by str().
		/// </summary>
		[NonSerialized]
		private esProjectInputs.esStrings esstrings = null;
		#endregion
			
		#region Query Logic
		/// <summary>
		/// Routes the query's load results to OnQueryLoaded and gives the query this entity's
		/// connection, unless the query already has one of its own.
		/// </summary>
		protected void InitQuery(ProjectInputsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion	
		
		[IgnoreDataMember]
		private ProjectInputsQuery query;	

		/// <summary>
		/// Created and initialized once on first read. Load(query) replaces it with the query the
		/// caller passes.
		/// </summary>
		public ProjectInputsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectInputsQuery();
					this.InitQuery(query);
				}		
				return this.query;
			}
		}
		
		/// <summary>
		/// Stores the given query, wires it to this entity, and then loads through it, returning
		/// the query's own Load result.
		/// </summary>
		public bool Load(ProjectInputsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	
		
		/// <summary>
		/// Metadata that supplies the column lookups and maximum lengths used by the setters and
		/// SetProperty.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ProjectInputsMetadata.Meta();
			}
		}
	}
}
