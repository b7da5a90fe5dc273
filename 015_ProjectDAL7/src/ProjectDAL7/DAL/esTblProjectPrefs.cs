/*
 * Holds one row of the project-preferences table as an abstract entity built on EntitySpaces
 * EntityBase. LoadByPrimaryKey loads the row by its Guid key. It uses either a dynamic WHERE query
 * or a stored procedure, chosen by the connection's access type or by the caller. Typed properties
 * read and write columns through base-class getters and setters, and they raise a change
 * notification only when the setter reports true. String columns are checked against their
 * metadata length limit first. A lazily built esStrings view exposes most columns as text, and
 * SetProperty routes named values either through that view or through the typed properties.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public abstract class esTblProjectPrefs : EntityBase
	{
		/// <summary>
		/// Created on the first call to str() and marked NonSerialized, so after binary
		/// deserialization it is null until str() rebuilds it.
		/// </summary>
		[System.NonSerialized]
		private esTblProjectPrefs.esStrings esstrings;
		/// <summary>
		/// Holds the query last passed to Load or built by the Query getter; data-contract
		/// serialization skips it.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private TblProjectPrefsQuery query;
		public esTblProjectPrefs()
		{
		}

		/// <summary>
		/// Reads the access type from this entity's connection: DynamicSQL takes the query path,
		/// and every other value takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey( System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Same dispatch as the overload above, but the caller's access type wins over the
		/// connection setting for this one call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType,  System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic( System.Guid id)
		{
			// A new query is built for each call; Load then makes it this entity's stored query,
			// replacing any earlier one.
			TblProjectPrefsQuery query = new TblProjectPrefsQuery();
			query.Where(query.Id == id);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure( System.Guid id)
		{
			esParameters parms = new esParameters();
			// The key is sent as a parameter named Id to the procedure whose name comes from
			// es.spLoadByPrimaryKey.
			parms.Add("Id",id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#region Properties



		/// <summary>
		/// The property is named Id but reads and writes the column named ID; the notification uses
		/// the property name.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}

			set
			{
				// A notification is raised only when SetSystemGuid returns true; otherwise
				// listeners hear nothing.
				if(base.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Boolean? UsePinouts
		{
			get
			{
				return base.GetSystemBoolean("UsePinouts");
			}

			set
			{
				if(base.SetSystemBoolean("UsePinouts", value))
					this.OnPropertyChanged("UsePinouts");
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String PinoutConflictMode
		{
			get
			{
				return base.GetSystemString("PinoutConflictMode");
			}

			set
			{
				// Null skips the check. Otherwise, with a metadata limit of 10, a 10-character
				// value passes, while an 11-character value throws ArgumentOutOfRangeException
				// before SetSystemString runs, so the old value stays.
				if(value != null && value.Length > this.Meta.Columns["PinoutConflictMode"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "PinoutConflictMode", this.Meta.Columns["PinoutConflictMode"].CharacterMaxLength));
				if(base.SetSystemString("PinoutConflictMode", value))
					this.OnPropertyChanged("PinoutConflictMode");
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Boolean? NetlistOnOpen
		{
			get
			{
				return base.GetSystemBoolean("NetlistOnOpen");
			}

			set
			{
				if(base.SetSystemBoolean("NetlistOnOpen", value))
					this.OnPropertyChanged("NetlistOnOpen");
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Boolean? NetlistOnSave
		{
			get
			{
				return base.GetSystemBoolean("NetlistOnSave");
			}

			set
			{
				if(base.SetSystemBoolean("NetlistOnSave", value))
					this.OnPropertyChanged("NetlistOnSave");
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String SysNameDelim
		{
			get
			{
				return base.GetSystemString("SysNameDelim");
			}

			set
			{
				// Same length rule as PinoutConflictMode, using this column's own
				// CharacterMaxLength from metadata.
				if(value != null && value.Length > this.Meta.Columns["SysNameDelim"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "SysNameDelim", this.Meta.Columns["SysNameDelim"].CharacterMaxLength));
				if(base.SetSystemString("SysNameDelim", value))
					this.OnPropertyChanged("SysNameDelim");
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String SysLocationDelim
		{
			get
			{
				return base.GetSystemString("SysLocationDelim");
			}

			set
			{
				if(value != null && value.Length > this.Meta.Columns["SysLocationDelim"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "SysLocationDelim", this.Meta.Columns["SysLocationDelim"].CharacterMaxLength));
				if(base.SetSystemString("SysLocationDelim", value))
					this.OnPropertyChanged("SysLocationDelim");
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String SysLocSlotDelim
		{
			get
			{
				return base.GetSystemString("SysLocSlotDelim");
			}

			set
			{
				if(value != null && value.Length > this.Meta.Columns["SysLocSlotDelim"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "SysLocSlotDelim", this.Meta.Columns["SysLocSlotDelim"].CharacterMaxLength));
				if(base.SetSystemString("SysLocSlotDelim", value))
					this.OnPropertyChanged("SysLocSlotDelim");
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String SysPinDelim
		{
			get
			{
				return base.GetSystemString("SysPinDelim");
			}

			set
			{
				if(value != null && value.Length > this.Meta.Columns["SysPinDelim"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "SysPinDelim", this.Meta.Columns["SysPinDelim"].CharacterMaxLength));
				if(base.SetSystemString("SysPinDelim", value))
					this.OnPropertyChanged("SysPinDelim");
			}
		}

		/// <summary>
		/// Maps to the column SSMA_TimeStamp. It has no text form in esStrings. Through SetProperty
		/// it changes only when given a byte array, because a null or string value takes the text
		/// branch, where no case matches.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Byte[] SSMATimeStamp
		{
			get
			{
				return base.GetSystemByteArray("SSMA_TimeStamp");
			}

			set
			{
				if(base.SetSystemByteArray("SSMA_TimeStamp", value))
					this.OnPropertyChanged("SSMATimeStamp");
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}

			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					this.OnPropertyChanged("CreatedOn");
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}

			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}

			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					this.OnPropertyChanged("RepGUID");
			}
		}


		#endregion
		
		#region String Properties

		/// <summary>
		/// Applies keys in dictionary enumeration order. An unknown name throws partway through,
		/// and keys applied before it stay applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		/// <summary>
		/// A name that matches a mapped property goes through that property, so length checks and
		/// notifications apply. A name with only a raw column is set with SetColumn, and any other
		/// name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null or string values are parsed by esStrings. For example,
				// SetProperty("UsePinouts", "true") runs Convert.ToBoolean and stores true, while
				// null clears the column because esStrings turns null into null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "Id": this.str().Id = (string)value; break;							
						case "UsePinouts": this.str().UsePinouts = (string)value; break;							
						case "PinoutConflictMode": this.str().PinoutConflictMode = (string)value; break;							
						case "NetlistOnOpen": this.str().NetlistOnOpen = (string)value; break;							
						case "NetlistOnSave": this.str().NetlistOnSave = (string)value; break;							
						case "SysNameDelim": this.str().SysNameDelim = (string)value; break;							
						case "SysLocationDelim": this.str().SysLocationDelim = (string)value; break;							
						case "SysLocSlotDelim": this.str().SysLocSlotDelim = (string)value; break;							
						case "SysPinDelim": this.str().SysPinDelim = (string)value; break;							
						case "CreatedOn": this.str().CreatedOn = (string)value; break;							
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;							
						case "RepGUID": this.str().RepGUID = (string)value; break;							
					}
				}
				else
				{
					// Typed values go straight to the typed property. The string columns never get
					// here with a string, since strings take the branch above.
					switch (name)
					{
					
						case "Id":
					   // A value of another type, such as an int for Id, fails this test, so the
					   // assignment is skipped.
					   if(value == null || value is System.Guid)
							this.Id = (System.Guid?)value;
							OnPropertyChanged("Id");
							break;
						
						case "UsePinouts":
					   if(value == null || value is System.Boolean)
							this.UsePinouts = (System.Boolean?)value;
							OnPropertyChanged("UsePinouts");
							break;
						
						case "NetlistOnOpen":
					   if(value == null || value is System.Boolean)
							this.NetlistOnOpen = (System.Boolean?)value;
							OnPropertyChanged("NetlistOnOpen");
							break;
						
						case "NetlistOnSave":
					   if(value == null || value is System.Boolean)
							this.NetlistOnSave = (System.Boolean?)value;
							OnPropertyChanged("NetlistOnSave");
							break;
						
						case "SSMATimeStamp":
					   if(value == null || value is System.Byte[])
							this.SSMATimeStamp = (System.Byte[])value;
							OnPropertyChanged("SSMATimeStamp");
							break;
						
						case "CreatedOn":
					   if(value == null || value is System.DateTime)
							this.CreatedOn = (System.DateTime?)value;
							OnPropertyChanged("CreatedOn");
							break;
						
						case "ModifiedOn":
					   if(value == null || value is System.DateTime)
							this.ModifiedOn = (System.DateTime?)value;
							OnPropertyChanged("ModifiedOn");
							break;
						
						case "RepGUID":
					   if(value == null || value is System.Guid)
							this.RepGUID = (System.Guid?)value;
							OnPropertyChanged("RepGUID");
							break;
						// Mapped names with no case here, such as PinoutConflictMode given a
						// non-string value, are ignored without error.
						default:
							break;
					}
				}
			}
			else if(this.ContainsColumn(name))
				this.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}

		/// <summary>
		/// Builds the view on first use and reuses it afterwards, so all callers share one instance
		/// bound to this entity.
		/// </summary>
		public esTblProjectPrefs.esStrings str()
		{
			if(esstrings == null)
			{
				esstrings = new esTblProjectPrefs.esStrings(this);
			}
			return esstrings;
		}

		/// <summary>
		/// Getters turn null into an empty string. Setters turn null or empty text into null and
		/// parse any other text with Convert or the Guid constructor, which throw on text they
		/// cannot parse.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esTblProjectPrefs entity)
			{
				this.entity = entity;
			}
			
	
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes null, not Guid.Empty. new Guid(value) throws
					// FormatException on malformed input.
					entity.Id = value == null || value == System.String.Empty ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
	
			public System.String UsePinouts
			{
				get
				{
					System.Boolean? data = entity.UsePinouts;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "true" or "false" in any letter case; text such as
					// "1" or "yes" throws FormatException.
					entity.UsePinouts = value == null || value == System.String.Empty ? (System.Boolean?)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String PinoutConflictMode
			{
				get
				{
					System.String data = entity.PinoutConflictMode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, so this view can never leave an empty string
					// in the column.
					entity.PinoutConflictMode = value == null || value == System.String.Empty ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String NetlistOnOpen
			{
				get
				{
					System.Boolean? data = entity.NetlistOnOpen;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.NetlistOnOpen = value == null || value == System.String.Empty ? (System.Boolean?)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String NetlistOnSave
			{
				get
				{
					System.Boolean? data = entity.NetlistOnSave;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.NetlistOnSave = value == null || value == System.String.Empty ? (System.Boolean?)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String SysNameDelim
			{
				get
				{
					System.String data = entity.SysNameDelim;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same null-or-empty-to-null rule. The assignment still goes through the
					// entity property, so its length check applies here too.
					entity.SysNameDelim = value == null || value == System.String.Empty ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String SysLocationDelim
			{
				get
				{
					System.String data = entity.SysLocationDelim;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.SysLocationDelim = value == null || value == System.String.Empty ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String SysLocSlotDelim
			{
				get
				{
					System.String data = entity.SysLocSlotDelim;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.SysLocSlotDelim = value == null || value == System.String.Empty ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String SysPinDelim
			{
				get
				{
					System.String data = entity.SysPinDelim;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.SysPinDelim = value == null || value == System.String.Empty ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Convert.ToString formats the DateTime in the current culture, so the text
					// form changes with culture settings.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed by Convert.ToDateTime in the current culture. Text written under a
					// different culture may parse differently or throw FormatException.
					entity.CreatedOn = value == null || value == System.String.Empty ? (System.DateTime?)null : System.Convert.ToDateTime(value);
				}
			}
			
	
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.ModifiedOn = value == null || value == System.String.Empty ? (System.DateTime?)null : System.Convert.ToDateTime(value);
				}
			}
			
	
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.RepGUID = value == null || value == System.String.Empty ? (System.Guid?)null : new System.Guid(value);
				}
			}
			

			/// <summary>
			/// Every property forwards to this entity, so the view caches no values of its own.
			/// </summary>
			private esTblProjectPrefs entity;
		}
		#endregion
		
		/// <summary>
		/// Column metadata shared with the collection and query classes; SetProperty uses it for
		/// name lookup and the setters use it for length limits.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return TblProjectPrefsMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Creates and wires the query on first read, then returns the same instance until Load
		/// replaces it.
		/// </summary>
		public TblProjectPrefsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblProjectPrefsQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Stores the given query before wiring it, so the Query getter returns this query and does
		/// not build a new one; then the query is run.
		/// </summary>
		public bool Load(TblProjectPrefsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Points the query's load callback at OnQueryLoaded. The query gets this entity's
		/// connection only if it has none, so a query given its own connection keeps it.
		/// </summary>
		protected void InitQuery(TblProjectPrefsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		

	}
}
