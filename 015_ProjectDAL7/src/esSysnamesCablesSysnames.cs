/*
 * Defines the abstract base of a row entity with thirteen columns, whose properties read and write
 * through the base's typed getters and setters. String columns are checked against metadata
 * lengths, and a change to a foreign-key column clears the cached parent. SetProperty sends string
 * values through the esStrings wrapper, which parses them into typed values, and sends other
 * values straight to the typed properties. Loading goes through a lazily created query that is
 * wired to this entity's load callback and connection before use. LoadByPrimaryKey chooses dynamic
 * SQL or a stored procedure by access type.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Column metadata for every member here comes from SysnamesCablesSysnamesMetadata through
	/// Meta.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class esSysnamesCablesSysnames : EntityBase
	{
		/// <summary>
		/// Cache for the string wrapper, created on the first call to str() and not serialized with
		/// the entity.
		/// </summary>
		[NonSerializedAttribute]
		private esStrings _esstrings = null;

		public esSysnamesCablesSysnames()
		{
		}

		#region Data Properties

        /// <summary>
        /// Each getter reads the stored column value through the base, and each setter raises
        /// OnPropertyChanged only when the base setter returns true.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? SysCabSysGUID
		{
			get
			{
				return this.GetSystemGuid("SysCabSysGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("SysCabSysGUID", value))
					OnPropertyChanged("SysCabSysGUID");
			}
		}
		
        [DataMember(EmitDefaultValue = false)]
		public virtual System.String FigureHandle
		{
			get
			{
				return this.GetSystemString("FigureHandle");
			}
			
			set
			{
				// A null value skips the check, and a longer string throws before anything is
				// stored, with the limit read from the column's CharacterMaxLength. For example,
				// with a limit of 50, a 51-character value throws and the old value stays.
				if(value != null && value.Length > this.Meta.Columns["FigureHandle"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException("[FigureHandle] data exceeds " + this.Meta.Columns["FigureHandle"].CharacterMaxLength + " characters");
				
				if(base.SetSystemString("FigureHandle", value))
					OnPropertyChanged("FigureHandle");
			}
		}
		
        [DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? CableID
		{
			get
			{
				return this.GetSystemGuid("CableID");
			}
			
			set
			{
				// When the key changes, the cached Cables parent is dropped, and listeners are
				// told about both the parent and the key.
				if(base.SetSystemGuid("CableID", value))
				{
					this._UpToCablesByCableID = null;
					this.OnPropertyChanged("UpToCablesByCableID");
					OnPropertyChanged("CableID");
				}
			}
		}
		
        [DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? SysNameID
		{
			get
			{
				return this.GetSystemGuid("SysNameID");
			}
			
			set
			{
				// Same as CableID, but for the cached Systems parent.
				if(base.SetSystemGuid("SysNameID", value))
				{
					this._UpToSystemsBySysNameID = null;
					this.OnPropertyChanged("UpToSystemsBySysNameID");
					OnPropertyChanged("SysNameID");
				}
			}
		}
		
        [DataMember(EmitDefaultValue = false)]
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return this.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
        [DataMember(EmitDefaultValue = false)]
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return this.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
        [DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? RepGUID
		{
			get
			{
				return this.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					OnPropertyChanged("RepGUID");
			}
		}
		
        [DataMember(EmitDefaultValue = false)]
		public virtual System.String CableNumber
		{
			get
			{
				return this.GetSystemString("CableNumber");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["CableNumber"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException("[CableNumber] data exceeds " + this.Meta.Columns["CableNumber"].CharacterMaxLength + " characters");
				
				if(base.SetSystemString("CableNumber", value))
					OnPropertyChanged("CableNumber");
			}
		}
		
        [DataMember(EmitDefaultValue = false)]
		public virtual System.String DrawingName
		{
			get
			{
				return this.GetSystemString("DrawingName");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["DrawingName"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException("[DrawingName] data exceeds " + this.Meta.Columns["DrawingName"].CharacterMaxLength + " characters");
				
				if(base.SetSystemString("DrawingName", value))
					OnPropertyChanged("DrawingName");
			}
		}
		
        [DataMember(EmitDefaultValue = false)]
		public virtual System.String SrcSys
		{
			get
			{
				return this.GetSystemString("SrcSys");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["SrcSys"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException("[SrcSys] data exceeds " + this.Meta.Columns["SrcSys"].CharacterMaxLength + " characters");
				
				if(base.SetSystemString("SrcSys", value))
					OnPropertyChanged("SrcSys");
			}
		}
		
        [DataMember(EmitDefaultValue = false)]
		public virtual System.String SrcPin
		{
			get
			{
				return this.GetSystemString("SrcPin");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["SrcPin"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException("[SrcPin] data exceeds " + this.Meta.Columns["SrcPin"].CharacterMaxLength + " characters");
				
				if(base.SetSystemString("SrcPin", value))
					OnPropertyChanged("SrcPin");
			}
		}
		
        [DataMember(EmitDefaultValue = false)]
		public virtual System.String DestSys
		{
			get
			{
				return this.GetSystemString("DestSys");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["DestSys"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException("[DestSys] data exceeds " + this.Meta.Columns["DestSys"].CharacterMaxLength + " characters");
				
				if(base.SetSystemString("DestSys", value))
					OnPropertyChanged("DestSys");
			}
		}
		
        [DataMember(EmitDefaultValue = false)]
		public virtual System.String DestPin
		{
			get
			{
				return this.GetSystemString("DestPin");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["DestPin"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException("[DestPin] data exceeds " + this.Meta.Columns["DestPin"].CharacterMaxLength + " characters");
				
				if(base.SetSystemString("DestPin", value))
					OnPropertyChanged("DestPin");
			}
		}
		
		#endregion
		
		#region Parent Properties
		
		/// <summary>
		/// Cached parent objects, reset to null by the CableID and SysNameID setters.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Cables _UpToCablesByCableID;
		[CLSCompliant(false)]
		internal protected Systems _UpToSystemsBySysNameID;
		#endregion

		#region Array accessors
		
		/// <summary>
		/// Applies each key through SetProperty in the dictionary's enumeration order, so a bad
		/// name throws part way through with earlier keys already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		/// <summary>
		/// There are three paths. A name that matches a column property is set through the string
		/// wrapper when the value is null or a string, and through the typed property otherwise. A
		/// name that only matches a column goes to SetColumn, and anything else throws. A null
		/// value always takes the string path, which stores null for any column.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
                // Strings are parsed by esStrings, so an empty string clears the column and a
                // malformed GUID or date throws from Guid.Parse or Convert.ToDateTime.
                if (value == null || value is string)
                {
                    switch (name)
                    {
                        case "SysCabSysGUID":
                            this.str().SysCabSysGUID = (string)value;
                            break;
                        case "FigureHandle":
                            this.str().FigureHandle = (string)value;
                            break;
                        case "CableID":
                            this.str().CableID = (string)value;
                            break;
                        case "SysNameID":
                            this.str().SysNameID = (string)value;
                            break;
                        case "CreatedOn":
                            this.str().CreatedOn = (string)value;
                            break;
                        case "ModifiedOn":
                            this.str().ModifiedOn = (string)value;
                            break;
                        case "RepGUID":
                            this.str().RepGUID = (string)value;
                            break;
                        case "CableNumber":
                            this.str().CableNumber = (string)value;
                            break;
                        case "DrawingName":
                            this.str().DrawingName = (string)value;
                            break;
                        case "SrcSys":
                            this.str().SrcSys = (string)value;
                            break;
                        case "SrcPin":
                            this.str().SrcPin = (string)value;
                            break;
                        case "DestSys":
                            this.str().DestSys = (string)value;
                            break;
                        case "DestPin":
                            this.str().DestPin = (string)value;
                            break;
                    }
                }
                else
                {
                    // Only the GUID and date columns are listed here, so a non-string value for a
                    // string column such as FigureHandle matches no case and is ignored.
                    switch (name)
                    {
						case "SysCabSysGUID":
							// A value of the wrong type, such as an int for this GUID column, is
							// skipped without error, yet the change notification below still
							// fires.
							if (value == null || value is System.Guid)
								this.SysCabSysGUID = (System.Guid?)value;
							OnPropertyChanged("SysCabSysGUID");
							break;
						case "CableID":
							if (value == null || value is System.Guid)
								this.CableID = (System.Guid?)value;
							OnPropertyChanged("CableID");
							break;
						case "SysNameID":
							if (value == null || value is System.Guid)
								this.SysNameID = (System.Guid?)value;
							OnPropertyChanged("SysNameID");
							break;
						case "CreatedOn":
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
							OnPropertyChanged("CreatedOn");
							break;
						case "ModifiedOn":
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
							OnPropertyChanged("ModifiedOn");
							break;
						case "RepGUID":
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Guid?)value;
							OnPropertyChanged("RepGUID");
							break;
                     }
                     
                } 
            }          
            else if (this.ContainsColumn(name))
            	this.SetColumn(name, value);
            else
            	throw new Exception("SetProperty Error: '" + name + "' not found");
		}



		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Routes the query's load result back into this entity and lends this entity's connection
		/// only if the query has none of its own.
		/// </summary>
		protected void InitQuery(SysnamesCablesSysnamesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		#region Linq Load Temp Story 4724

		/// <summary>
		/// Kept from the last Load call or created by Query, and reused for later loads.
		/// </summary>
		[IgnoreDataMember]
		private SysnamesCablesSysnamesQuery query;

		/// <summary>
		/// Replaces any earlier query and wires it up, then loads through the Query property, which
		/// now returns that same instance.
		/// </summary>
		public bool Load(SysnamesCablesSysnamesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		#endregion

		/// <summary>
		/// Creates and wires a query on first access so callers can add conditions before loading.
		/// </summary>
		public SysnamesCablesSysnamesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					 this.query = new SysnamesCablesSysnamesQuery();	
					 this.InitQuery(this.query);
				}
					 
					 return this.query;
			}
		}
		#endregion

		#region Methods Load

		/// <summary>
		/// Chooses the path from the connection's SqlAccessType: DynamicSQL builds a Where query,
		/// and any other value calls the stored procedure named by spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid cableID, System.String figureHandle, System.Guid sysCabSysGUID, System.Guid sysNameID)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(cableID, figureHandle, sysCabSysGUID, sysNameID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(cableID, figureHandle, sysCabSysGUID, sysNameID);
		}

		/// <summary>
		/// Same choice, but the caller names the access type instead of the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType,System.Guid cableID, System.String figureHandle, System.Guid sysCabSysGUID, System.Guid sysNameID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(cableID, figureHandle, sysCabSysGUID, sysNameID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(cableID, figureHandle, sysCabSysGUID, sysNameID);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid cableID, System.String figureHandle, System.Guid sysCabSysGUID, System.Guid sysNameID)
		{
			SysnamesCablesSysnamesQuery query = new SysnamesCablesSysnamesQuery();
			// All four key parts go into one Where call, and Load then makes this query the
			// entity's current query.
			query.Where(query.CableID == cableID, query.FigureHandle == figureHandle, query.SysCabSysGUID == sysCabSysGUID, query.SysNameID == sysNameID);
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid cableID, System.String figureHandle, System.Guid sysCabSysGUID, System.Guid sysNameID)
		{
			// Parameter names are passed as given, one per key column, to the stored procedure.
			esParameters parms = new esParameters();
			parms.Add("CableID",cableID);
			parms.Add("FigureHandle",figureHandle);
			parms.Add("SysCabSysGUID",sysCabSysGUID);
			parms.Add("SysNameID",sysNameID);
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		/// <summary>
		/// Supplies the CharacterMaxLength limits the string setters check and the column list
		/// SetProperty searches.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return SysnamesCablesSysnamesMetadata.Meta();
			}
		}
		
		#region String Properties
		
		/// <summary>
		/// Returns the same wrapper on every call after the first.
		/// </summary>
		public esStrings str()
		{
			if (this._esstrings == null)
				this._esstrings = new esStrings(this);
				
			return this._esstrings;
		}

		/// <summary>
		/// Gives a text view of the entity. Getters turn null into an empty string, and setters
		/// turn null or empty into null. Everything else is parsed into the column's type and goes
		/// through the entity's typed setters, so the length checks still apply.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esSysnamesCablesSysnames entity)
			{
				this.entity = entity;
			}	

			private esSysnamesCablesSysnames entity;		
			
		    public System.String SysCabSysGUID
			{
				get
				{
					System.Guid? data = entity.SysCabSysGUID;
					// Convert.ToString on a boxed Guid gives its standard hyphenated form, which
					// Guid.Parse in the setter reads back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Guid.Parse throws FormatException on text that is not a GUID, and the column
					// then keeps its old value.
					if (value == null || value.Length == 0) 
						entity.SysCabSysGUID = null;
					else
						entity.SysCabSysGUID = Guid.Parse(value);
				}
			}
			
		    public System.String FigureHandle
			{
				get
				{
					System.String data = entity.FigureHandle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Through this wrapper a string column never holds an empty string, because
					// empty becomes null.
					if (value == null || value.Length == 0) 
						entity.FigureHandle = null;
					else
						entity.FigureHandle = Convert.ToString(value);
				}
			}
			
		    public System.String CableID
			{
				get
				{
					System.Guid? data = entity.CableID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CableID = null;
					else
						entity.CableID = Guid.Parse(value);
				}
			}
			
		    public System.String SysNameID
			{
				get
				{
					System.Guid? data = entity.SysNameID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.SysNameID = null;
					else
						entity.SysNameID = Guid.Parse(value);
				}
			}
			
		    public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Convert.ToString and Convert.ToDateTime both use the current culture, so
					// text read here under one culture may not parse back under another.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime throws FormatException on text it cannot read as a date.
					if (value == null || value.Length == 0) 
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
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
					if (value == null || value.Length == 0) 
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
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
					if (value == null || value.Length == 0) 
						entity.RepGUID = null;
					else
						entity.RepGUID = Guid.Parse(value);
				}
			}
			
		    public System.String CableNumber
			{
				get
				{
					System.String data = entity.CableNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CableNumber = null;
					else
						entity.CableNumber = Convert.ToString(value);
				}
			}
			
		    public System.String DrawingName
			{
				get
				{
					System.String data = entity.DrawingName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DrawingName = null;
					else
						entity.DrawingName = Convert.ToString(value);
				}
			}
			
		    public System.String SrcSys
			{
				get
				{
					System.String data = entity.SrcSys;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.SrcSys = null;
					else
						entity.SrcSys = Convert.ToString(value);
				}
			}
			
		    public System.String SrcPin
			{
				get
				{
					System.String data = entity.SrcPin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.SrcPin = null;
					else
						entity.SrcPin = Convert.ToString(value);
				}
			}
			
		    public System.String DestSys
			{
				get
				{
					System.String data = entity.DestSys;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DestSys = null;
					else
						entity.DestSys = Convert.ToString(value);
				}
			}
			
		    public System.String DestPin
			{
				get
				{
					System.String data = entity.DestPin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DestPin = null;
					else
						entity.DestPin = Convert.ToString(value);
				}
			}
			
		}
		
		#endregion
	}
}
