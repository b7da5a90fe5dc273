/*
 * Abstract base for an UnassignedSystems row: nine typed, change-notifying properties, primary-key
 * loading, name-based setters and a string view of every column. Each property reads and writes
 * through EntityBase column accessors and raises OnPropertyChanged only when the base setter
 * reports a change. Loads run through an UnassignedSystemsQuery that InitQuery binds to this
 * entity's OnQueryLoaded and connection. That query is either built for the key or supplied by the
 * caller. SetProperty sends string input through the esStrings view, which parses text into Guid
 * and DateTime values, and sends typed input straight to the properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	public abstract class esUnassignedSystems : EntityBase
	{
		public esUnassignedSystems()
		{

		}
	
		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType. DynamicSQL builds a filtered
		/// query; any other access type calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid sysNameGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(sysNameGUID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(sysNameGUID);
		}
		
		/// <summary>
		/// Same choice as the other overload, but the caller's access type overrides the connection
		/// setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid sysNameGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(sysNameGUID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(sysNameGUID);
		}

		/// <summary>
		/// Going through Load replaces any cached Query with this key-filtered one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid sysNameGUID)
		{
			UnassignedSystemsQuery query = new UnassignedSystemsQuery();
			query.Where(query.SysNameGUID == sysNameGUID);
			return this.Load(query);
		}

		/// <summary>
		/// The parameter name has to match the stored procedure's parameter; the procedure name
		/// comes from es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid sysNameGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("SysNameGUID", sysNameGUID);			
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Query Logic
		
		/// <summary>
		/// Routes the query's loaded results into this entity through OnQueryLoaded. A connection
		/// already set on the query is kept; only a query without one inherits this entity's
		/// Connection.
		/// </summary>
		protected void InitQuery(UnassignedSystemsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		#endregion

		#region Properties


		/// <summary>
		/// Reads and writes address the column by its ColumnNames entry, while the change event
		/// uses the PropertyNames entry. The event fires only when SetSystemGuid returns true.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? SysNameGUID
		{
			get
			{
				return base.GetSystemGuid(UnassignedSystemsMetadata.ColumnNames.SysNameGUID);
			}
		
			set
			{
				if(base.SetSystemGuid(UnassignedSystemsMetadata.ColumnNames.SysNameGUID, value))
					this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.SysNameGUID);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? FKDrawing
		{
			get
			{
				return base.GetSystemGuid(UnassignedSystemsMetadata.ColumnNames.FKDrawing);
			}
		
			set
			{
				if(base.SetSystemGuid(UnassignedSystemsMetadata.ColumnNames.FKDrawing, value))
				{
					// Changing the key drops the cached Drawings reference so it cannot point at
					// the old row. Notices are raised for both the navigation property and the
					// key.
					this._UpToDrawingsByFKDrawing = null;
					this.OnPropertyChanged("UpToDrawingsByFKDrawing");
					this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.FKDrawing);
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.String FigureHandle
		{
			get
			{
				return base.GetSystemString(UnassignedSystemsMetadata.ColumnNames.FigureHandle);
			}
		
			set
			{
				// Null skips the length check. With a CharacterMaxLength of 50, a 51-character
				// string throws ArgumentOutOfRangeException and the column keeps its old value;
				// exactly 50 characters is accepted.
				if(value != null && value.Length > this.Meta.Columns[UnassignedSystemsMetadata.ColumnNames.FigureHandle].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(System.String.Format("[{0}] data exceeds {1} characters", UnassignedSystemsMetadata.PropertyNames.FigureHandle, this.Meta.Columns[UnassignedSystemsMetadata.ColumnNames.FigureHandle].CharacterMaxLength));
				if(base.SetSystemString(UnassignedSystemsMetadata.ColumnNames.FigureHandle, value))
					this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.FigureHandle);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.String Manufacturer
		{
			get
			{
				return base.GetSystemString(UnassignedSystemsMetadata.ColumnNames.Manufacturer);
			}
		
			set
			{
				if(value != null && value.Length > this.Meta.Columns[UnassignedSystemsMetadata.ColumnNames.Manufacturer].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(System.String.Format("[{0}] data exceeds {1} characters", UnassignedSystemsMetadata.PropertyNames.Manufacturer, this.Meta.Columns[UnassignedSystemsMetadata.ColumnNames.Manufacturer].CharacterMaxLength));
				if(base.SetSystemString(UnassignedSystemsMetadata.ColumnNames.Manufacturer, value))
					this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.Manufacturer);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.String EquipmentName
		{
			get
			{
				return base.GetSystemString(UnassignedSystemsMetadata.ColumnNames.EquipmentName);
			}
		
			set
			{
				if(value != null && value.Length > this.Meta.Columns[UnassignedSystemsMetadata.ColumnNames.EquipmentName].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(System.String.Format("[{0}] data exceeds {1} characters", UnassignedSystemsMetadata.PropertyNames.EquipmentName, this.Meta.Columns[UnassignedSystemsMetadata.ColumnNames.EquipmentName].CharacterMaxLength));
				if(base.SetSystemString(UnassignedSystemsMetadata.ColumnNames.EquipmentName, value))
					this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.EquipmentName);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.String EntityType
		{
			get
			{
				return base.GetSystemString(UnassignedSystemsMetadata.ColumnNames.EntityType);
			}
		
			set
			{
				if(value != null && value.Length > this.Meta.Columns[UnassignedSystemsMetadata.ColumnNames.EntityType].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(System.String.Format("[{0}] data exceeds {1} characters", UnassignedSystemsMetadata.PropertyNames.EntityType, this.Meta.Columns[UnassignedSystemsMetadata.ColumnNames.EntityType].CharacterMaxLength));
				if(base.SetSystemString(UnassignedSystemsMetadata.ColumnNames.EntityType, value))
					this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.EntityType);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.String CurrentProjectRevision
		{
			get
			{
				return base.GetSystemString(UnassignedSystemsMetadata.ColumnNames.CurrentProjectRevision);
			}
		
			set
			{
				if(value != null && value.Length > this.Meta.Columns[UnassignedSystemsMetadata.ColumnNames.CurrentProjectRevision].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(System.String.Format("[{0}] data exceeds {1} characters", UnassignedSystemsMetadata.PropertyNames.CurrentProjectRevision, this.Meta.Columns[UnassignedSystemsMetadata.ColumnNames.CurrentProjectRevision].CharacterMaxLength));
				if(base.SetSystemString(UnassignedSystemsMetadata.ColumnNames.CurrentProjectRevision, value))
					this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.CurrentProjectRevision);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(UnassignedSystemsMetadata.ColumnNames.CreatedOn);
			}
		
			set
			{
				if(base.SetSystemDateTime(UnassignedSystemsMetadata.ColumnNames.CreatedOn, value))
					this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.CreatedOn);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(UnassignedSystemsMetadata.ColumnNames.ModifiedOn);
			}
		
			set
			{
				if(base.SetSystemDateTime(UnassignedSystemsMetadata.ColumnNames.ModifiedOn, value))
					this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.ModifiedOn);
			}
		}
		
		/// <summary>
		/// Cached Drawings row for FKDrawing; the FKDrawing setter resets it to null whenever the
		/// key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Drawings _UpToDrawingsByFKDrawing;

		#endregion

		#region Set Properties By Name

		/// <summary>
		/// Applies each dictionary entry through SetProperty, so a key that SetProperty rejects
		/// throws midway and entries applied before it stay set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Three routes: names known to the metadata are set through the typed or string
		/// properties, other names that exist as columns go to SetColumn, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings view, so text is parsed into the
				// column's type and null or empty text clears the column.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case UnassignedSystemsMetadata.PropertyNames.SysNameGUID: this.str().SysNameGUID = (string)value; break;
						case UnassignedSystemsMetadata.PropertyNames.FKDrawing: this.str().FKDrawing = (string)value; break;
						case UnassignedSystemsMetadata.PropertyNames.FigureHandle: this.str().FigureHandle = (string)value; break;
						case UnassignedSystemsMetadata.PropertyNames.Manufacturer: this.str().Manufacturer = (string)value; break;
						case UnassignedSystemsMetadata.PropertyNames.EquipmentName: this.str().EquipmentName = (string)value; break;
						case UnassignedSystemsMetadata.PropertyNames.EntityType: this.str().EntityType = (string)value; break;
						case UnassignedSystemsMetadata.PropertyNames.CurrentProjectRevision: this.str().CurrentProjectRevision = (string)value; break;
						case UnassignedSystemsMetadata.PropertyNames.CreatedOn: this.str().CreatedOn = (string)value; break;
						case UnassignedSystemsMetadata.PropertyNames.ModifiedOn: this.str().ModifiedOn = (string)value; break;
					}
				}
				else
				{
					// Only the Guid and DateTime columns have cases here; a non-string value for a
					// string column reaches default and is ignored.
					switch (name)
					{
						case UnassignedSystemsMetadata.PropertyNames.SysNameGUID:
							if (value == null || value is System.Guid)
								this.SysNameGUID = (System.Guid?)value;
							this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.SysNameGUID);
							break;

						case UnassignedSystemsMetadata.PropertyNames.FKDrawing:
							if (value == null || value is System.Guid)
								this.FKDrawing = (System.Guid?)value;
							this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.FKDrawing);
							break;

						case UnassignedSystemsMetadata.PropertyNames.CreatedOn:
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
							this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.CreatedOn);
							break;

						case UnassignedSystemsMetadata.PropertyNames.ModifiedOn:
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
							this.OnPropertyChanged(UnassignedSystemsMetadata.PropertyNames.ModifiedOn);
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

		#endregion

		#region String Properties


		/// <summary>
		/// Creates the string view on first use and reuses it. Because esstrings is not serialized,
		/// a deserialized entity gets a fresh view.
		/// </summary>
		public esStrings str()
        {
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}

		/// <summary>
		/// Each property reads and writes the wrapped entity's typed property, so the length checks
		/// and change events of those setters still apply. Getters turn null into an empty string,
		/// and setters turn null or empty into null, so an empty string never reaches a column.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esUnassignedSystems entity)
			{
				this.entity = entity;
			}
			
	
			public System.String SysNameGUID
			{
				get
				{
					System.Guid? data = entity.SysNameGUID;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				// Example: "" clears SysNameGUID. Text that is not a valid Guid makes the Guid
				// constructor throw FormatException.
				set
				{
					entity.SysNameGUID = value == null || value == System.String.Empty ? 
						(System.Guid?) null : new System.Guid(value);
				}
			}
			
			public System.String FKDrawing
			{
				get
				{
					System.Guid? data = entity.FKDrawing;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					entity.FKDrawing = value == null || value == System.String.Empty ? 
						(System.Guid?) null : new System.Guid(value);
				}
			}
			
			public System.String FigureHandle
			{
				get
				{
					System.String data = entity.FigureHandle;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					entity.FigureHandle = value == null || value == System.String.Empty ? 
						(System.String) null : value.ToString();
				}
			}
			
			public System.String Manufacturer
			{
				get
				{
					System.String data = entity.Manufacturer;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					entity.Manufacturer = value == null || value == System.String.Empty ? 
						(System.String) null : value.ToString();
				}
			}
			
			public System.String EquipmentName
			{
				get
				{
					System.String data = entity.EquipmentName;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					entity.EquipmentName = value == null || value == System.String.Empty ? 
						(System.String) null : value.ToString();
				}
			}
			
			public System.String EntityType
			{
				get
				{
					System.String data = entity.EntityType;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					entity.EntityType = value == null || value == System.String.Empty ? 
						(System.String) null : value.ToString();
				}
			}
			
			public System.String CurrentProjectRevision
			{
				get
				{
					System.String data = entity.CurrentProjectRevision;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					entity.CurrentProjectRevision = value == null || value == System.String.Empty ? 
						(System.String) null : value.ToString();
				}
			}
			
			/// <summary>
			/// The getter formats with DateTime.ToString and the setter parses with
			/// Convert.ToDateTime, both under the current culture, so text written under one
			/// culture may fail to parse under another.
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					entity.CreatedOn = value == null || value == System.String.Empty ? 
						(System.DateTime?) null : System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : data.ToString();
				}
			
				set
				{
					entity.ModifiedOn = value == null || value == System.String.Empty ? 
						(System.DateTime?) null : System.Convert.ToDateTime(value);
				}
			}
						

			private esUnassignedSystems entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
	
		#region 3.0 API Support

		/// <summary>
		/// Column definitions come from UnassignedSystemsMetadata.Meta(); the string length checks
		/// and SetProperty's name lookup read them.
		/// </summary>
		protected override IMetadata Meta
        {
			get { return UnassignedSystemsMetadata.Meta(); }
		}


		#endregion
		

		/// <summary>
		/// Created and bound through InitQuery on first access, then reused until Load replaces it.
		/// </summary>
		public UnassignedSystemsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UnassignedSystemsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}	

		///
		/// <summary>
		///  Convenience method provided to load a single instance of an Entity 
		///  based upon the loaded Query.
		/// </summary>
		/// 
		public bool Load(UnassignedSystemsQuery query)
		{
			// The caller's query replaces the cached one before binding, so Query returns it and
			// its results flow into this entity through OnQueryLoaded.
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Excluded from data contract serialization, so a deserialized entity builds a new query
		/// on first use.
		/// </summary>
		[IgnoreDataMember]
		private UnassignedSystemsQuery query;
	}
}
