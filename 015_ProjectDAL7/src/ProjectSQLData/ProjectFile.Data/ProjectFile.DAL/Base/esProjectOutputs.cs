/*
 * Maps one row of the ProjectOutputs table onto an EntitySpaces entity, a collection and a query
 * builder. The entity keeps each column in the EntityBase row through typed Get/Set helpers. It
 * raises change notifications only when a setter reports a change, and it checks string columns
 * against the metadata length first. Loading goes through a ProjectOutputsQuery that InitQuery
 * wires to the owner's OnQueryLoaded callback and connection before Load runs; the query is either
 * built as dynamic SQL or replaced by the stored procedure named by es.spLoadByPrimaryKey.
 * SetProperty and the nested esStrings wrapper let loosely typed or text input reach the typed
 * properties, parsing strings into Guid, Int32, Int16 or DateTime. The query class exposes one
 * esQueryItem per column and resolves column names for the framework.
 */
using System; 
using AldaVio.ES.Common;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// With DataContract and DataMember(EmitDefaultValue=false) on the properties, a null column is
	/// left out of serialized output instead of being written as null.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public abstract class esProjectOutputs : EntityBase
	{
		
		/// <summary>
		/// Cached query that the Query property reuses and Load replaces. It is kept out of data
		/// contract serialization, so a deserialized entity starts without one and builds a fresh
		/// query on first access.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private ProjectOutputsQuery query;	
		
		public esProjectOutputs()
		{

		}
	
		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType: DynamicSQL builds a filtered
		/// query, and every other value goes through the stored procedure. Returns the result of
		/// the chosen Load call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid outputGUID)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(outputGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(outputGUID);
		}

		/// <summary>
		/// Works like the overload above, but the caller picks the path and the connection setting
		/// is ignored; only DynamicSQL selects the query path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid outputGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(outputGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(outputGUID);
		}

		/// <summary>
		/// Builds a fresh query filtered on OutputGUID equality and passes it to Load, which
		/// replaces the entity's cached query, so a later read of Query sees this primary-key
		/// filter.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid outputGUID)
		{
            ProjectOutputsQuery query = new ProjectOutputsQuery();
			query.Where(query.OutputGUID == outputGUID);
			return Load(query);
		}
		
		/// <summary>
		/// The key is passed to the procedure as a parameter named "OutputGUID", so that name must
		/// match the procedure's parameter.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid outputGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("OutputGUID",outputGUID);
			return Load(esQueryType.ByStoredProcedure, es.spLoadByPrimaryKey, parms);
		}


		#region Properties	
	
		/// <summary>
		/// Primary key column. The setter raises OnPropertyChanged only when SetSystemGuid returns
		/// true.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? OutputGUID
		{
			get	
			{ 
				return base.GetSystemGuid(ProjectOutputsMetadata.ColumnNames.OutputGUID);
			}
			
			set	
			{
				if(base.SetSystemGuid(ProjectOutputsMetadata.ColumnNames.OutputGUID, value))
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.OutputGUID);
			}
		}
		
		/// <summary>
		/// When the key changes, the cached _UpToProjectEquipmentByFkEquipment is cleared so it no
		/// longer holds the equipment for the old key. Listeners then get two notifications: one
		/// for the navigation property name and one for the key itself.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? FkEquipment
		{
			get	
			{ 
				return base.GetSystemGuid(ProjectOutputsMetadata.ColumnNames.FkEquipment);
			}
			
			set	
			{
				if(base.SetSystemGuid(ProjectOutputsMetadata.ColumnNames.FkEquipment, value))
				{
					this._UpToProjectEquipmentByFkEquipment = null;
					this.OnPropertyChanged("UpToProjectEquipmentByFkEquipment");
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.FkEquipment);
				}
			}
		}
		
		/// <summary>
		/// Plain Int32 column with no range check. Text input through esStrings is parsed with
		/// Convert.ToInt32.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? EquipmentID
		{
			get	
			{ 
				return base.GetSystemInt32(ProjectOutputsMetadata.ColumnNames.EquipmentID);
			}
			
			set	
			{
				if(base.SetSystemInt32(ProjectOutputsMetadata.ColumnNames.EquipmentID, value))
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.EquipmentID);
			}
		}
		
		/// <summary>
		/// A non-null value longer than the column's CharacterMaxLength from metadata throws
		/// ArgumentOutOfRangeException and nothing is written. A value one character over the limit
		/// fails and one exactly at the limit passes. Null skips the check.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String Name
		{
			get	
			{ 
				return base.GetSystemString(ProjectOutputsMetadata.ColumnNames.Name);
			}
			
			set	
			{
				if (value != null && value.Length > this.Meta.Columns["Name"].CharacterMaxLength)
				    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Name", this.Meta.Columns["Name"].CharacterMaxLength));
				if(base.SetSystemString(ProjectOutputsMetadata.ColumnNames.Name, value))
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.Name);
			}
		}
		
		/// <summary>
		/// Same length rule as Name, checked against the Grouping column's metadata.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String Grouping
		{
			get	
			{ 
				return base.GetSystemString(ProjectOutputsMetadata.ColumnNames.Grouping);
			}
			
			set	
			{
				if (value != null && value.Length > this.Meta.Columns["Grouping"].CharacterMaxLength)
				    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Grouping", this.Meta.Columns["Grouping"].CharacterMaxLength));
				if(base.SetSystemString(ProjectOutputsMetadata.ColumnNames.Grouping, value))
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.Grouping);
			}
		}
		
		/// <summary>
		/// Same length rule as Name, checked against the Type column's metadata.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String Type
		{
			get	
			{ 
				return base.GetSystemString(ProjectOutputsMetadata.ColumnNames.Type);
			}
			
			set	
			{
				if (value != null && value.Length > this.Meta.Columns["Type"].CharacterMaxLength)
				    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Type", this.Meta.Columns["Type"].CharacterMaxLength));
				if(base.SetSystemString(ProjectOutputsMetadata.ColumnNames.Type, value))
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.Type);
			}
		}
		
		/// <summary>
		/// Same length rule as Name, checked against the Conn column's metadata.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String Conn
		{
			get	
			{ 
				return base.GetSystemString(ProjectOutputsMetadata.ColumnNames.Conn);
			}
			
			set	
			{
				if (value != null && value.Length > this.Meta.Columns["Conn"].CharacterMaxLength)
				    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Conn", this.Meta.Columns["Conn"].CharacterMaxLength));
				if(base.SetSystemString(ProjectOutputsMetadata.ColumnNames.Conn, value))
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.Conn);
			}
		}
		
		/// <summary>
		/// Plain Int32 column. The setter stores the value as given, and notification follows only
		/// a reported change.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? OutputID
		{
			get	
			{ 
				return base.GetSystemInt32(ProjectOutputsMetadata.ColumnNames.OutputID);
			}
			
			set	
			{
				if(base.SetSystemInt32(ProjectOutputsMetadata.ColumnNames.OutputID, value))
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.OutputID);
			}
		}
		
		/// <summary>
		/// Stored as Int16. Text input through esStrings is parsed with Convert.ToInt16, so text
		/// outside -32768..32767 throws OverflowException before this setter runs.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int16? DisplayOrder
		{
			get	
			{ 
				return base.GetSystemInt16(ProjectOutputsMetadata.ColumnNames.DisplayOrder);
			}
			
			set	
			{
				if(base.SetSystemInt16(ProjectOutputsMetadata.ColumnNames.DisplayOrder, value))
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.DisplayOrder);
			}
		}
		
		/// <summary>
		/// Same length rule as Name, checked against the PinType column's metadata.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String PinType
		{
			get	
			{ 
				return base.GetSystemString(ProjectOutputsMetadata.ColumnNames.PinType);
			}
			
			set	
			{
				if (value != null && value.Length > this.Meta.Columns["PinType"].CharacterMaxLength)
				    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "PinType", this.Meta.Columns["PinType"].CharacterMaxLength));
				if(base.SetSystemString(ProjectOutputsMetadata.ColumnNames.PinType, value))
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.PinType);
			}
		}
		
		/// <summary>
		/// No range or content check; whatever the caller assigns is stored.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? ModifiedBy
		{
			get	
			{ 
				return base.GetSystemInt32(ProjectOutputsMetadata.ColumnNames.ModifiedBy);
			}
			
			set	
			{
				if(base.SetSystemInt32(ProjectOutputsMetadata.ColumnNames.ModifiedBy, value))
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.ModifiedBy);
			}
		}
		
		/// <summary>
		/// Stored as given, with no conversion or time-zone handling in this class.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? ModifiedOn
		{
			get	
			{ 
				return base.GetSystemDateTime(ProjectOutputsMetadata.ColumnNames.ModifiedOn);
			}
			
			set	
			{
				if(base.SetSystemDateTime(ProjectOutputsMetadata.ColumnNames.ModifiedOn, value))
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.ModifiedOn);
			}
		}
		
		/// <summary>
		/// Same handling as ModifiedOn: the value is stored as given, with no check.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? CreatedOn
		{
			get	
			{ 
				return base.GetSystemDateTime(ProjectOutputsMetadata.ColumnNames.CreatedOn);
			}
			
			set	
			{
				if(base.SetSystemDateTime(ProjectOutputsMetadata.ColumnNames.CreatedOn, value))
					this.OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.CreatedOn);
			}
		}
        		
		/// <summary>
		/// Cached related ProjectEquipment for FkEquipment, which FkEquipment's setter nulls
		/// whenever the key changes. It is protected internal, so subclasses and other code in the
		/// assembly can fill or read it.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ProjectEquipment _UpToProjectEquipmentByFkEquipment;
		
		#endregion

		#region Integrity Check
		
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. The
		/// foreach casts each key to string, so a non-string key throws InvalidCastException. The
		/// first unknown name throws and leaves earlier entries already applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Routes a named value one of three ways. A name that is not a mapped property goes to a
		/// raw column if the row has one and otherwise throws. A null or string value goes through
		/// str() for parsing. Any other value is assigned only if it already has the column's exact
		/// CLR type.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
            // A null from FindByPropertyName means the name is not a mapped property;
            // ContainsColumn then decides whether the row still holds a column by that name.
            if (this.Meta.Columns.FindByPropertyName(name) == null)
            {
                if (base.ContainsColumn(name))
                    base.SetColumn(name, value);
                else
                    throw new Exception("SetProperty Error: '" + name + "' not found");
            }
            else if (value == null || value is System.String)
            {
                // Null and text take this branch. For example, SetProperty("EquipmentID", "42")
                // becomes str().EquipmentID = "42", Convert.ToInt32 gives 42, and the typed setter
                // stores it. Passing "" or null clears the column to null.
                switch (name)
                {
                    case "OutputGUID":
                        this.str().OutputGUID = (string)value; 
                        break;
                    case "FkEquipment":
                        this.str().FkEquipment = (string)value; 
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
                    case "OutputID":
                        this.str().OutputID = (string)value; 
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

                    // A mapped property name not listed here is ignored without error.
                    default:
                        break;
                }
            }
            else
            {
                // Non-string values are assigned only when their runtime type matches exactly,
                // with no widening. SetProperty("DisplayOrder", 5) passes a boxed Int32, fails the
                // Int16 test and leaves the column unchanged. Name, Grouping, Type, Conn and
                // PinType have no case here, so a non-string value for them falls to default.
                switch (name)
                {
                    case "OutputGUID":
                        if (value == null || value is System.Guid)
                            this.OutputGUID = (System.Guid?)value;
                        // Raised whether or not the assignment above ran; the same holds for each
                        // case below.
                        OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.OutputGUID);
                        break;
                    case "FkEquipment":
                        if (value == null || value is System.Guid)
                            this.FkEquipment = (System.Guid?)value;
                        OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.FkEquipment);
                        break;
                    case "EquipmentID":
                        if (value == null || value is System.Int32)
                            this.EquipmentID = (System.Int32?)value;
                        OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.EquipmentID);
                        break;
                    case "OutputID":
                        if (value == null || value is System.Int32)
                            this.OutputID = (System.Int32?)value;
                        OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.OutputID);
                        break;
                    case "DisplayOrder":
                        if (value == null || value is System.Int16)
                            this.DisplayOrder = (System.Int16?)value;
                        OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.DisplayOrder);
                        break;
                    case "ModifiedBy":
                        if (value == null || value is System.Int32)
                            this.ModifiedBy = (System.Int32?)value;
                        OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.ModifiedBy);
                        break;
                    case "ModifiedOn":
                        if (value == null || value is System.DateTime)
                            this.ModifiedOn = (System.DateTime?)value;
                        OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.ModifiedOn);
                        break;
                    case "CreatedOn":
                        if (value == null || value is System.DateTime)
                            this.CreatedOn = (System.DateTime?)value;
                        OnPropertyChanged(ProjectOutputsMetadata.PropertyNames.CreatedOn);
                        break;

                    // Unlisted names, including the string-only columns, end here with no change.
                    default:
                        break;
                }
            }
		}
		
		/// <summary>
		/// Creates one esStrings wrapper per entity on first call and reuses it afterwards. The
		/// backing field is NonSerialized, so the first call after deserialization builds a new
		/// one.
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
		
		#region Protected/Internal	
	
	   /// <summary>
	   /// Metadata that the length checks and FindByPropertyName read, taken from
	   /// ProjectOutputsMetadata.Meta().
	   /// </summary>
	   protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get{ return ProjectOutputsMetadata.Meta(); }
		}	
		
		/// <summary>
		/// Created on first access and wired through InitQuery, then kept until Load replaces it.
		/// </summary>
		public ProjectOutputsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					query = new ProjectOutputsQuery();			
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// The caller's query is stored first so the Query getter on the last line returns it
		/// instead of building a new one. InitQuery runs before Load so the query carries this
		/// entity's OnQueryLoaded delegate and has a connection.
		/// </summary>
		public bool Load(ProjectOutputsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Points OnLoadDelegate at this entity's OnQueryLoaded, and lends the entity's connection
		/// only when the query has none, so a query given its own connection keeps it.
		/// </summary>
		protected void InitQuery(ProjectOutputsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}


		/// <summary>
		/// Lazily filled by str() and excluded from binary serialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		#endregion
		
		
		/// <summary>
		/// Text view of the entity. Getters turn null into String.Empty and format values with
		/// Convert.ToString. Setters treat null or "" as null and otherwise parse into the column
		/// type, so writing "" stores null and reading back gives "".
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esProjectOutputs entity)
			{
				this.entity = entity;
			}	
			
			public System.String OutputGUID
			{
				get
				{
					System.Guid? data = entity.OutputGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Non-empty text must be in a format the Guid constructor accepts; otherwise
					// it throws FormatException and the entity is left unchanged.
					if(value == null || value.Length == 0)
						entity.OutputGUID = null;
					else
						entity.OutputGUID = new System.Guid(value);
				}
			}			public System.String FkEquipment
			{
				get
				{
					System.Guid? data = entity.FkEquipment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same parsing rule as OutputGUID. A successful assignment goes through
					// FkEquipment's setter and so also clears the cached related equipment.
					if(value == null || value.Length == 0)
						entity.FkEquipment = null;
					else
						entity.FkEquipment = new System.Guid(value);
				}
			}			public System.String EquipmentID
			{
				get
				{
					System.Int32? data = entity.EquipmentID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 throws FormatException for non-numeric text and
					// OverflowException outside the Int32 range. Whitespace-only text is not
					// empty, so it reaches the parser.
					if(value == null || value.Length == 0)
						entity.EquipmentID = null;
					else
						entity.EquipmentID = System.Convert.ToInt32(value);
				}
			}			public System.String Name
			{
				get
				{
					System.String data = entity.Name;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Text longer than the column limit is still rejected by the entity's Name
					// setter, so the length rule applies through this path too.
					if(value == null || value.Length == 0)
						entity.Name = null;
					else
						entity.Name = System.Convert.ToString(value);
				}
			}			public System.String Grouping
			{
				get
				{
					System.String data = entity.Grouping;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Grouping = null;
					else
						entity.Grouping = System.Convert.ToString(value);
				}
			}			public System.String Type
			{
				get
				{
					System.String data = entity.Type;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Type = null;
					else
						entity.Type = System.Convert.ToString(value);
				}
			}			public System.String Conn
			{
				get
				{
					System.String data = entity.Conn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Conn = null;
					else
						entity.Conn = System.Convert.ToString(value);
				}
			}			public System.String OutputID
			{
				get
				{
					System.Int32? data = entity.OutputID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same Int32 parsing and exceptions as EquipmentID.
					if(value == null || value.Length == 0)
						entity.OutputID = null;
					else
						entity.OutputID = System.Convert.ToInt32(value);
				}
			}			public System.String DisplayOrder
			{
				get
				{
					System.Int16? data = entity.DisplayOrder;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt16 accepts only -32768..32767, so "40000" throws
					// OverflowException.
					if(value == null || value.Length == 0)
						entity.DisplayOrder = null;
					else
						entity.DisplayOrder = System.Convert.ToInt16(value);
				}
			}			public System.String PinType
			{
				get
				{
					System.String data = entity.PinType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PinType = null;
					else
						entity.PinType = System.Convert.ToString(value);
				}
			}			public System.String ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same Int32 parsing and exceptions as EquipmentID.
					if(value == null || value.Length == 0)
						entity.ModifiedBy = null;
					else
						entity.ModifiedBy = System.Convert.ToInt32(value);
				}
			}			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					// Convert.ToString formats the date with the current culture, so the text
					// depends on the thread's culture settings.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, so text written under
					// one culture may fail or give a different date under another.
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same culture-dependent parsing as ModifiedOn.
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}			

			/// <summary>
			/// Entity passed in at construction. Every property reads and writes through it, so the
			/// wrapper holds no values of its own.
			/// </summary>
			private esProjectOutputs entity;
		}
	}
	
	/// <summary>
	/// Collection counterpart. It keeps its own ProjectOutputsQuery and wires it as the entity
	/// does, but lends the collection's connection.
	/// </summary>
	[Serializable]
	public abstract class esProjectOutputsCollection : CollectionBase<ProjectOutputs>
	{
		/// <summary>
		/// Browsable(false) hides this property from designer property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ProjectOutputsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectOutputsQuery();
					this.InitQuery(query);				
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Same order as the entity's Load: store the query, wire it, then load through the Query
		/// getter, which now returns the stored instance.
		/// </summary>
		public bool Load(ProjectOutputsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
        
		/// <summary>
		/// Framework hook that returns the same lazily created query as the Query property, so both
		/// hand out one shared instance.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				query = new ProjectOutputsQuery();
				this.InitQuery(query);				
			}
			
			return this.query;
		}
		
		/// <summary>
		/// Only a query without a connection receives the collection's connection; OnLoadDelegate
		/// is always replaced.
		/// </summary>
		protected void InitQuery(ProjectOutputsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}		
		
		#region Protected/Internal	
	
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get{ return ProjectOutputsMetadata.Meta(); }
		}	
		protected override string GetCollectionName() 
        {
            return "ProjectOutputsCollection";
        }
        
		/// <summary>
		/// Casts to ProjectOutputsQuery, so a query of another type throws InvalidCastException.
		/// The query is then wired the same way as queries created here.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((ProjectOutputsQuery)query);
		}
		#endregion
				
		/// <summary>
		/// Shared by Query, Load and GetDynamicQuery, and null until one of them sets it.
		/// </summary>
		private ProjectOutputsQuery query;
	}
	
	/// <summary>
	/// Abstract query base giving typed column items for building filters over ProjectOutputs.
	/// </summary>
	[Serializable]
	abstract public class esProjectOutputsQuery : QueryBase
	{
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get{ return ProjectOutputsMetadata.Meta(); }
		}

		/// <summary>
		/// Maps a column name to its query item for the framework. Matching is exact and
		/// case-sensitive, and any unlisted name returns null.
		/// </summary>
		protected override EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{	
            switch (name)
            {
				case "OutputGUID": return this.OutputGUID;
				case "FkEquipment": return this.FkEquipment;
				case "EquipmentID": return this.EquipmentID;
				case "Name": return this.Name;
				case "Grouping": return this.Grouping;
				case "Type": return this.Type;
				case "Conn": return this.Conn;
				case "OutputID": return this.OutputID;
				case "DisplayOrder": return this.DisplayOrder;
				case "PinType": return this.PinType;
				case "ModifiedBy": return this.ModifiedBy;
				case "ModifiedOn": return this.ModifiedOn;
				case "CreatedOn": return this.CreatedOn;
			}
			
			return null;
		}
		

	
		/// <summary>
		/// Each access builds a new esQueryItem bound to this query that carries the column name
		/// and system type; LoadByPrimaryKeyDynamic uses it in query.OutputGUID == value.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem OutputGUID
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.OutputGUID, EntitySpaces.DynamicQuery.esSystemType.Guid); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem FkEquipment
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.FkEquipment, EntitySpaces.DynamicQuery.esSystemType.Guid); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentID
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.EquipmentID, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem Name
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.Name, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem Grouping
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.Grouping, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem Type
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.Type, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem Conn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.Conn, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem OutputID
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.OutputID, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DisplayOrder
		{
			// Typed as Int16 to match the entity property, so comparisons use that column type.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.DisplayOrder, EntitySpaces.DynamicQuery.esSystemType.Int16); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem PinType
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.PinType, EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ModifiedBy
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.ModifiedBy, EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ModifiedOn
		{
			// DateTime item; the same pattern applies to CreatedOn below.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.ModifiedOn, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem CreatedOn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, ProjectOutputsMetadata.ColumnNames.CreatedOn, EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
	}
}
