/*
 * Maps one row of the orphaned-cables table to a change-tracked EntitySpaces entity. Typed
 * properties read and write named columns through the EntityBase helpers, and each setter raises a
 * change notification only when the stored value actually changed. Loading by primary key picks
 * either dynamic SQL or a stored procedure from the connection's access type. The dynamic path
 * goes through the same cached query object that Query and Load(OrphanedCablesQuery) share.
 * SetProperty and the nested esStrings wrapper let callers set any column from text, converting to
 * Guid or DateTime where the column is typed, while column names and length limits come from
 * OrphanedCablesMetadata through Meta.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract base holding the column logic, serializable both by the runtime formatter and as a
	/// data contract. The string wrapper is kept out of runtime serialization and the cached query
	/// is kept out of the data contract.
	/// </summary>
	[System.Serializable]
	[System.Runtime.Serialization.DataContractAttribute()]
	public abstract class esOrphanedCables : EntityBase
	{
		#region Protected Members
		/// <summary>
		/// Cached Drawings entity for the FKDrawing key; the FKDrawing setter clears it whenever
		/// the key changes, so a cached drawing does not stay paired with a different key.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Drawings _UpToDrawingsByFKDrawing;
		#endregion
		
		#region Constructors
		public esOrphanedCables()
		{
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Picks the load path from the connection's configured access type: DynamicSQL builds a
		/// WHERE query, and any other value calls the stored procedure. The result is whatever the
		/// chosen Load call returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Guid cableGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(cableGUID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(cableGUID);
		}
		
		/// <summary>
		/// Same choice as the overload above, but the caller's sqlAccessType overrides the
		/// connection setting; for example, passing DynamicSQL forces the query path even on a
		/// connection configured for stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Guid cableGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(cableGUID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(cableGUID);
		}

		#region LoadByPrimaryKeyDynamic
		/// <summary>
		/// Builds a fresh query filtered on CableGUID equal to the key and hands it to Load, which
		/// makes it the entity's cached Query and wires its connection and load callback.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Guid cableGUID)
		{
			OrphanedCablesQuery query = new OrphanedCablesQuery();
			query.Where(query.CableGUID == cableGUID);
			return Load(query);
		}
		#endregion
		
		#region LoadByPrimaryKeyStoreProcedure
		/// <summary>
		/// Passes the key as a parameter named CableGUID to the procedure whose name
		/// es.spLoadByPrimaryKey supplies.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(Guid cableGUID)
		{
			esParameters parms = new esParameters();
			
			parms.Add("CableGUID", cableGUID);
			
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		#endregion
		
		#region Properties
		/// <summary>
		/// EmitDefaultValue = false leaves a null value out of data-contract output, and every
		/// property below uses the same attribute. The setter raises the change event only when
		/// SetSystemGuid reports the stored value changed, so assigning the same Guid twice
		/// notifies once.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]

		public virtual System.Guid? CableGUID
		{
			get { return this.GetSystemGuid("CableGUID"); }
			set
			{
				if(this.SetSystemGuid("CableGUID", value))
					this.OnPropertyChanged("CableGUID");
			}
		}
		
		/// <summary>
		/// A new foreign key drops the cached Drawings object and notifies both
		/// UpToDrawingsByFKDrawing and FKDrawing, so listeners on either name see the change.
		/// Assigning the same key leaves the cache alone and raises no events.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]

		public virtual System.Guid? FKDrawing
		{
			get { return this.GetSystemGuid("FKDrawing"); }
			set
			{
				if(this.SetSystemGuid("FKDrawing", value))
				{
					this._UpToDrawingsByFKDrawing = null;
					this.OnPropertyChanged("UpToDrawingsByFKDrawing");
					this.OnPropertyChanged("FKDrawing");
				}
			}
		}
		
		/// <summary>
		/// Text columns are length-checked against the metadata before storing. If Handle's
		/// CharacterMaxLength were 50, a 51-character value would throw ArgumentOutOfRangeException
		/// and keep the old value, while null skips the check and goes straight to SetSystemString.
		/// The same check guards every string property below.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String Handle
		{
			get { return this.GetSystemString("Handle"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["Handle"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"Handle"}] data exceeds {Meta.Columns["Handle"].CharacterMaxLength} characters");
				if(this.SetSystemString("Handle", value))
					this.OnPropertyChanged("Handle");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String CableNo
		{
			get { return this.GetSystemString("CableNo"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["CableNo"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"CableNo"}] data exceeds {Meta.Columns["CableNo"].CharacterMaxLength} characters");
				if(this.SetSystemString("CableNo", value))
					this.OnPropertyChanged("CableNo");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String SRCSys
		{
			get { return this.GetSystemString("SRCSys"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["SRCSys"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"SRCSys"}] data exceeds {Meta.Columns["SRCSys"].CharacterMaxLength} characters");
				if(this.SetSystemString("SRCSys", value))
					this.OnPropertyChanged("SRCSys");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String QualifiedSrcLoc
		{
			get { return this.GetSystemString("QualifiedSrcLoc"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["QualifiedSrcLoc"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"QualifiedSrcLoc"}] data exceeds {Meta.Columns["QualifiedSrcLoc"].CharacterMaxLength} characters");
				if(this.SetSystemString("QualifiedSrcLoc", value))
					this.OnPropertyChanged("QualifiedSrcLoc");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String DestSys
		{
			get { return this.GetSystemString("DestSys"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["DestSys"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"DestSys"}] data exceeds {Meta.Columns["DestSys"].CharacterMaxLength} characters");
				if(this.SetSystemString("DestSys", value))
					this.OnPropertyChanged("DestSys");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String QualifiedDestLoc
		{
			get { return this.GetSystemString("QualifiedDestLoc"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["QualifiedDestLoc"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"QualifiedDestLoc"}] data exceeds {Meta.Columns["QualifiedDestLoc"].CharacterMaxLength} characters");
				if(this.SetSystemString("QualifiedDestLoc", value))
					this.OnPropertyChanged("QualifiedDestLoc");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String SRCPin
		{
			get { return this.GetSystemString("SRCPin"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["SRCPin"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"SRCPin"}] data exceeds {Meta.Columns["SRCPin"].CharacterMaxLength} characters");
				if(this.SetSystemString("SRCPin", value))
					this.OnPropertyChanged("SRCPin");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String DestPin
		{
			get { return this.GetSystemString("DestPin"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["DestPin"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"DestPin"}] data exceeds {Meta.Columns["DestPin"].CharacterMaxLength} characters");
				if(this.SetSystemString("DestPin", value))
					this.OnPropertyChanged("DestPin");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String SRCConn
		{
			get { return this.GetSystemString("SRCConn"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["SRCConn"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"SRCConn"}] data exceeds {Meta.Columns["SRCConn"].CharacterMaxLength} characters");
				if(this.SetSystemString("SRCConn", value))
					this.OnPropertyChanged("SRCConn");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String DestConn
		{
			get { return this.GetSystemString("DestConn"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["DestConn"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"DestConn"}] data exceeds {Meta.Columns["DestConn"].CharacterMaxLength} characters");
				if(this.SetSystemString("DestConn", value))
					this.OnPropertyChanged("DestConn");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String SignalType
		{
			get { return this.GetSystemString("SignalType"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["SignalType"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"SignalType"}] data exceeds {Meta.Columns["SignalType"].CharacterMaxLength} characters");
				if(this.SetSystemString("SignalType", value))
					this.OnPropertyChanged("SignalType");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String ProjectRevision
		{
			get { return this.GetSystemString("ProjectRevision"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["ProjectRevision"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"ProjectRevision"}] data exceeds {Meta.Columns["ProjectRevision"].CharacterMaxLength} characters");
				if(this.SetSystemString("ProjectRevision", value))
					this.OnPropertyChanged("ProjectRevision");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String CreatedBy
		{
			get { return this.GetSystemString("CreatedBy"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["CreatedBy"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"CreatedBy"}] data exceeds {Meta.Columns["CreatedBy"].CharacterMaxLength} characters");
				if(this.SetSystemString("CreatedBy", value))
					this.OnPropertyChanged("CreatedBy");
			}
		}

		/// <summary>
		/// DateTime columns have no length check; change notification follows the same rule as the
		/// Guid properties.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]

		public virtual System.DateTime? CreatedOn
		{
			get { return this.GetSystemDateTime("CreatedOn"); }
			set
			{
				if(this.SetSystemDateTime("CreatedOn", value))
					this.OnPropertyChanged("CreatedOn");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.DateTime? ModifiedOn
		{
			get { return this.GetSystemDateTime("ModifiedOn"); }
			set
			{
				if(this.SetSystemDateTime("ModifiedOn", value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String SrcSysLoc
		{
			get { return this.GetSystemString("SrcSysLoc"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["SrcSysLoc"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"SrcSysLoc"}] data exceeds {Meta.Columns["SrcSysLoc"].CharacterMaxLength} characters");
				if(this.SetSystemString("SrcSysLoc", value))
					this.OnPropertyChanged("SrcSysLoc");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String DestSysLoc
		{
			get { return this.GetSystemString("DestSysLoc"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["DestSysLoc"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"DestSysLoc"}] data exceeds {Meta.Columns["DestSysLoc"].CharacterMaxLength} characters");
				if(this.SetSystemString("DestSysLoc", value))
					this.OnPropertyChanged("DestSysLoc");
			}
		}
		
		/// <summary>
		/// OrphanedAt is stored as text, not as a DateTime, so it gets the length check and
		/// esStrings passes it through without date parsing.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String OrphanedAt
		{
			get { return this.GetSystemString("OrphanedAt"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["OrphanedAt"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"OrphanedAt"}] data exceeds {Meta.Columns["OrphanedAt"].CharacterMaxLength} characters");
				if(this.SetSystemString("OrphanedAt", value))
					this.OnPropertyChanged("OrphanedAt");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]

		public virtual System.String ErrorMessage
		{
			get { return this.GetSystemString("ErrorMessage"); }
			set
			{
				if( value != null && value.Length > Meta.Columns["ErrorMessage"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException($"[{"ErrorMessage"}] data exceeds {Meta.Columns["ErrorMessage"].CharacterMaxLength} characters");
				if(this.SetSystemString("ErrorMessage", value))
					this.OnPropertyChanged("ErrorMessage");
			}
		}
		#endregion

		/// <summary>
		/// Applies each dictionary key, in enumeration order, through SetProperty. An unknown key
		/// throws from there after any earlier keys have already been applied, so a partial update
		/// is possible.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		/// <summary>
		/// Resolves the name against the metadata's property names first. Names known only as
		/// columns fall through to SetColumn, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through esStrings, which parses text for the Guid and
				// DateTime columns. For example, SetProperty("CreatedOn", "") ends up setting
				// CreatedOn to null, and an unparsable Guid string throws from the Guid
				// constructor.
				if (value == null || value is string)
				{
					switch(name)
					{
						case "CableGUID": this.str().CableGUID = (string)value; break;							
						case "FKDrawing": this.str().FKDrawing = (string)value; break;							
						case "Handle": this.str().Handle = (string)value; break;							
						case "CableNo": this.str().CableNo = (string)value; break;							
						case "SRCSys": this.str().SRCSys = (string)value; break;							
						case "QualifiedSrcLoc": this.str().QualifiedSrcLoc = (string)value; break;							
						case "DestSys": this.str().DestSys = (string)value; break;							
						case "QualifiedDestLoc": this.str().QualifiedDestLoc = (string)value; break;							
						case "SRCPin": this.str().SRCPin = (string)value; break;							
						case "DestPin": this.str().DestPin = (string)value; break;							
						case "SRCConn": this.str().SRCConn = (string)value; break;							
						case "DestConn": this.str().DestConn = (string)value; break;							
						case "SignalType": this.str().SignalType = (string)value; break;							
						case "ProjectRevision": this.str().ProjectRevision = (string)value; break;							
						case "CreatedBy": this.str().CreatedBy = (string)value; break;							
						case "CreatedOn": this.str().CreatedOn = (string)value; break;							
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;							
						case "SrcSysLoc": this.str().SrcSysLoc = (string)value; break;							
						case "DestSysLoc": this.str().DestSysLoc = (string)value; break;							
						case "OrphanedAt": this.str().OrphanedAt = (string)value; break;							
						case "ErrorMessage": this.str().ErrorMessage = (string)value; break;	
					}
				}
				else
				{
					// Non-string values are handled here only for the four Guid and DateTime
					// columns. The value is assigned only when its runtime type matches the
					// column, and the change event is raised in either case.
					switch (name)
					{
						case "CableGUID":
							if (value == null || value is System.Guid)
								this.CableGUID = (System.Guid?)value;
							OnPropertyChanged("CableGUID");
							break;
						
						case "FKDrawing":
							if (value == null || value is System.Guid)
								this.FKDrawing = (System.Guid?)value;
							OnPropertyChanged("FKDrawing");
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
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name missing from the metadata but accepted by ContainsColumn is stored as-is
				// through SetColumn, with no conversion or length check.
				this.SetColumn(name, value);
			}
			else
			{
				// Reached for a name that is neither a metadata property nor a known column; a
				// SetProperties call stops at this key.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Creates the esStrings wrapper on first use and reuses it afterwards. Because the field
		/// is not runtime-serialized, a deserialized entity gets a new wrapper on its next call.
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
		/// Text view of the entity: each getter turns null into an empty string, and each setter
		/// turns null or empty text into null, so "" and null are treated alike in both directions.
		/// Values are written through the typed properties, so their length checks and change
		/// events still apply.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esOrphanedCables entity)
			{
				this.entity = entity;
			}
			#region String Properties
			
			public System.String CableGUID
			{
				get
				{
					System.Guid? data = entity.CableGUID;
					// Convert.ToString formats the boxed Guid in its default hyphenated form,
					// which new Guid(value) in the setter accepts back.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Text that is not a valid Guid makes the Guid constructor throw
					// FormatException before the entity is changed.
					if(String.IsNullOrEmpty( value))
						entity.CableGUID = null;
					else
						entity.CableGUID = new Guid(value);
				}
			}
			
			public System.String FKDrawing
			{
				get
				{
					System.Guid? data = entity.FKDrawing;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.FKDrawing = null;
					else
						entity.FKDrawing = new Guid(value);
				}
			}
			
			public System.String Handle
			{
				get
				{
					string data = entity.Handle;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.Handle = null;
					else
						entity.Handle = Convert.ToString(value);
				}
			}
			
			public System.String CableNo
			{
				get
				{
					string data = entity.CableNo;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.CableNo = null;
					else
						entity.CableNo = Convert.ToString(value);
				}
			}
			
			public System.String SRCSys
			{
				get
				{
					string data = entity.SRCSys;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.SRCSys = null;
					else
						entity.SRCSys = Convert.ToString(value);
				}
			}
			
			public System.String QualifiedSrcLoc
			{
				get
				{
					string data = entity.QualifiedSrcLoc;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.QualifiedSrcLoc = null;
					else
						entity.QualifiedSrcLoc = Convert.ToString(value);
				}
			}
			
			public System.String DestSys
			{
				get
				{
					string data = entity.DestSys;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.DestSys = null;
					else
						entity.DestSys = Convert.ToString(value);
				}
			}
			
			public System.String QualifiedDestLoc
			{
				get
				{
					string data = entity.QualifiedDestLoc;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.QualifiedDestLoc = null;
					else
						entity.QualifiedDestLoc = Convert.ToString(value);
				}
			}
			
			public System.String SRCPin
			{
				get
				{
					string data = entity.SRCPin;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.SRCPin = null;
					else
						entity.SRCPin = Convert.ToString(value);
				}
			}
			
			public System.String DestPin
			{
				get
				{
					string data = entity.DestPin;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.DestPin = null;
					else
						entity.DestPin = Convert.ToString(value);
				}
			}
			
			public System.String SRCConn
			{
				get
				{
					string data = entity.SRCConn;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.SRCConn = null;
					else
						entity.SRCConn = Convert.ToString(value);
				}
			}
			
			public System.String DestConn
			{
				get
				{
					string data = entity.DestConn;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.DestConn = null;
					else
						entity.DestConn = Convert.ToString(value);
				}
			}
			
			public System.String SignalType
			{
				get
				{
					string data = entity.SignalType;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.SignalType = null;
					else
						entity.SignalType = Convert.ToString(value);
				}
			}
			
			public System.String ProjectRevision
			{
				get
				{
					string data = entity.ProjectRevision;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.ProjectRevision = null;
					else
						entity.ProjectRevision = Convert.ToString(value);
				}
			}
			
			public System.String CreatedBy
			{
				get
				{
					string data = entity.CreatedBy;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.CreatedBy = null;
					else
						entity.CreatedBy = Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Formatting here and parsing with Convert.ToDateTime in the setter both use
					// the current culture.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.CreatedOn = null;
					else
						entity.CreatedOn = new Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = new Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
			
			public System.String SrcSysLoc
			{
				get
				{
					string data = entity.SrcSysLoc;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.SrcSysLoc = null;
					else
						entity.SrcSysLoc = Convert.ToString(value);
				}
			}
			
			public System.String DestSysLoc
			{
				get
				{
					string data = entity.DestSysLoc;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.DestSysLoc = null;
					else
						entity.DestSysLoc = Convert.ToString(value);
				}
			}
			
			public System.String OrphanedAt
			{
				get
				{
					string data = entity.OrphanedAt;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.OrphanedAt = null;
					else
						entity.OrphanedAt = Convert.ToString(value);
				}
			}
			
			public System.String ErrorMessage
			{
				get
				{
					string data = entity.ErrorMessage;
					return data == null ? string.Empty : data;
				}
				set
				{
					if(String.IsNullOrEmpty( value))
						entity.ErrorMessage = null;
					else
						entity.ErrorMessage = Convert.ToString(value);
				}
			}			
			#endregion
			
			/// <summary>
			/// The entity this wrapper reads and writes, set once in the constructor.
			/// </summary>
			private esOrphanedCables entity;
		}
		
		/// <summary>
		/// Excluded from runtime serialization; str() rebuilds it when it is needed.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		#region Private Methods

		/// <summary>
		/// Every length check and SetProperty's name lookup read column information from this
		/// shared metadata.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return OrphanedCablesMetadata.Meta();
			}
		}

		
		#endregion
		
		#region Private Properties
		
		/// <summary>
		/// The cached query is kept out of data-contract serialization; Query and Load fill it.
		/// </summary>
		[IgnoreDataMemberAttribute]
		private OrphanedCablesQuery query;
		
		#endregion

		#region Query Logic
		
		/// <summary>
		/// Creates and wires a query on first access, so filters can be added before calling Load.
		/// The same object is returned until Load replaces it.
		/// </summary>
		public OrphanedCablesQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new OrphanedCablesQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query with the one given, wires it to this entity, then runs it, so
		/// a later read of Query returns this query with its filters.
		/// </summary>
		public bool Load(OrphanedCablesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Sets OnLoadDelegate to OnQueryLoaded so the query reports its loaded data to this
		/// entity.
		/// </summary>
		protected void InitQuery(OrphanedCablesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			// A query that already has its own connection keeps it; only a query without one
			// borrows the entity's connection.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		#endregion
		
	}
}
