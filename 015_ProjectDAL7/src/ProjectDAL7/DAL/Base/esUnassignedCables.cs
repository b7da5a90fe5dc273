using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	abstract public class esUnassignedCables : EntityBase
	{
		public esUnassignedCables()
		{

		}
		
		/// <summary>
		/// Picks the load route from the connection's SqlAccessType: DynamicSQL builds a filtered
		/// query, and every other access type falls through to the stored procedure. The bool
		/// returned is whatever the chosen Load call returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid cableGUID)
		{
			if(base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableGUID);
		}

		/// <summary>
		/// Same dispatch as the overload above, but the caller's sqlAccessType decides the route
		/// and the connection's own setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid cableGUID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid cableGUID)
		{
            // Goes through Load(UnassignedCablesQuery) below, so this new query replaces any query
            // the entity held before and is bound to this entity's callback and connection.
            UnassignedCablesQuery query = new UnassignedCablesQuery();
			query.Where(query.CableGUID == cableGUID);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid cableGUID)
		{
			esParameters parms = new esParameters();
			// The key "CableGUID" is passed as the parameter name to the stored procedure, so it
			// has to match that procedure's parameter.
			parms.Add("CableGUID",cableGUID);
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}

		#region Properties
	
		/// <summary>
		/// With EmitDefaultValue=false, data contract serialization leaves this member out when it
		/// is null.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? CableGUID
		{
			get
			{
				return base.GetSystemGuid("CableGUID");
			}
			
			set
			{
				// OnPropertyChanged is raised only when SetSystemGuid returns true; a false result
				// sends no notification.
				if(base.SetSystemGuid("CableGUID", value))
					OnPropertyChanged("CableGUID");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? FKDrawing
		{
			get
			{
				return base.GetSystemGuid("FKDrawing");
			}
			
			set
			{
				if(base.SetSystemGuid("FKDrawing", value))
				{
					// Clears the cached Drawings object tied to the old key, so
					// _UpToDrawingsByFKDrawing does not keep pointing at the previous drawing.
					// Listeners are told about both the navigation property and the key.
					_UpToDrawingsByFKDrawing = null;
					OnPropertyChanged("UpToDrawingsByFKDrawing");
					OnPropertyChanged("FKDrawing");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Handle
		{
			get
			{
				return base.GetSystemString("Handle");
			}
			
			set
			{
				// Null skips the check and an empty string always passes. Example: with a
				// CharacterMaxLength of 50, a 51-character value throws here before anything is
				// stored, and no change event is raised.
				if(value != null && value.Length > Meta.Columns["Handle"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Handle", Meta.Columns["Handle"].CharacterMaxLength));

				if(base.SetSystemString("Handle", value))
					OnPropertyChanged("Handle");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String SRCSys
		{
			get
			{
				return base.GetSystemString("SRCSys");
			}
			
			set
			{
				// Same length rule as Handle, but measured against the SRCSys column's own maximum
				// from Meta.
				if(value != null && value.Length > Meta.Columns["SRCSys"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SRCSys", Meta.Columns["SRCSys"].CharacterMaxLength));

				if(base.SetSystemString("SRCSys", value))
					OnPropertyChanged("SRCSys");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String DestSys
		{
			get
			{
				return base.GetSystemString("DestSys");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["DestSys"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DestSys", Meta.Columns["DestSys"].CharacterMaxLength));

				if(base.SetSystemString("DestSys", value))
					OnPropertyChanged("DestSys");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String SRCPin
		{
			get
			{
				return base.GetSystemString("SRCPin");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["SRCPin"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SRCPin", Meta.Columns["SRCPin"].CharacterMaxLength));

				if(base.SetSystemString("SRCPin", value))
					OnPropertyChanged("SRCPin");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String DestPin
		{
			get
			{
				return base.GetSystemString("DestPin");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["DestPin"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DestPin", Meta.Columns["DestPin"].CharacterMaxLength));

				if(base.SetSystemString("DestPin", value))
					OnPropertyChanged("DestPin");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String SRCConn
		{
			get
			{
				return base.GetSystemString("SRCConn");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["SRCConn"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SRCConn", Meta.Columns["SRCConn"].CharacterMaxLength));

				if(base.SetSystemString("SRCConn", value))
					OnPropertyChanged("SRCConn");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String DestConn
		{
			get
			{
				return base.GetSystemString("DestConn");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["DestConn"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DestConn", Meta.Columns["DestConn"].CharacterMaxLength));

				if(base.SetSystemString("DestConn", value))
					OnPropertyChanged("DestConn");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String SignalType
		{
			get
			{
				return base.GetSystemString("SignalType");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["SignalType"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SignalType", Meta.Columns["SignalType"].CharacterMaxLength));

				if(base.SetSystemString("SignalType", value))
					OnPropertyChanged("SignalType");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String ProjectRevision
		{
			get
			{
				return base.GetSystemString("ProjectRevision");
			}
			
			set
			{
				// The maximum length comes from the metadata column at run time, so changing the
				// column size in UnassignedCablesMetadata changes which values this setter
				// accepts.
				if(value != null && value.Length > Meta.Columns["ProjectRevision"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ProjectRevision", Meta.Columns["ProjectRevision"].CharacterMaxLength));

				if(base.SetSystemString("ProjectRevision", value))
					OnPropertyChanged("ProjectRevision");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CreatedBy
		{
			get
			{
				return base.GetSystemString("CreatedBy");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["CreatedBy"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CreatedBy", Meta.Columns["CreatedBy"].CharacterMaxLength));

				if(base.SetSystemString("CreatedBy", value))
					OnPropertyChanged("CreatedBy");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				// DateTime columns have no length check; the value goes straight to
				// SetSystemDateTime.
				if(base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? ModifiedOn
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
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String SrcSysLoc
		{
			get
			{
				return base.GetSystemString("SrcSysLoc");
			}
			
			set
			{
				// Same length rule against the SrcSysLoc column's maximum; an over-long value
				// throws ArgumentOutOfRangeException, with the limit in the message.
				if(value != null && value.Length > Meta.Columns["SrcSysLoc"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SrcSysLoc", Meta.Columns["SrcSysLoc"].CharacterMaxLength));

				if(base.SetSystemString("SrcSysLoc", value))
					OnPropertyChanged("SrcSysLoc");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String DestSysLoc
		{
			get
			{
				return base.GetSystemString("DestSysLoc");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["DestSysLoc"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DestSysLoc", Meta.Columns["DestSysLoc"].CharacterMaxLength));

				if(base.SetSystemString("DestSysLoc", value))
					OnPropertyChanged("DestSysLoc");
			}
		}
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Applies the entries one at a time in key order. If one entry throws, the entries already
		/// set stay set. Every key must be a string, or the foreach cast fails.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Names known to the metadata as properties are handled here; other names that exist as
		/// columns in the entity's data are stored raw through SetColumn; anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings setters, which turn null or ""
				// into a null column and parse other text into the column's type. For example,
				// "CreatedOn" with null clears CreatedOn.
				if(value == null || value is string)
				{
					switch(name)
			  	    {
						// Text that is not a valid Guid makes the esStrings setter throw a
						// FormatException from new Guid(value).
						case "CableGUID":					this.str().CableGUID = (string)value; break;
						case "FKDrawing":					this.str().FKDrawing = (string)value; break;
						case "Handle":						this.str().Handle = (string)value; break;
						case "SRCSys":						this.str().SRCSys = (string)value; break;
						case "DestSys":						this.str().DestSys = (string)value; break;
						case "SRCPin":						this.str().SRCPin = (string)value; break;
						case "DestPin":						this.str().DestPin = (string)value; break;
						case "SRCConn":						this.str().SRCConn = (string)value; break;
						case "DestConn":					this.str().DestConn = (string)value; break;
						case "SignalType":					this.str().SignalType = (string)value; break;
						case "ProjectRevision":				this.str().ProjectRevision = (string)value; break;
						case "CreatedBy":					this.str().CreatedBy = (string)value; break;
						case "CreatedOn":					this.str().CreatedOn = (string)value; break;
						case "ModifiedOn":					this.str().ModifiedOn = (string)value; break;
						case "SrcSysLoc":					this.str().SrcSysLoc = (string)value; break;
						case "DestSysLoc":					this.str().DestSysLoc = (string)value; break;

					}
				}
				else
				{
					// Only the four Guid and DateTime columns are handled for non-string values. A
					// non-string value for any other property, such as an int for "Handle",
					// matches no case and is ignored.
					switch (name)
					{
			  		 	case "CableGUID":
						
							if (value == null || value is System.Guid)
								this.CableGUID = (System.Guid?)value;
							
							// Raised whether or not the assignment above ran, so a value of the
							// wrong type, such as an int for CableGUID, still produces a
							// notification and leaves the column unchanged.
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
				this.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}
		

		/// <summary>
		/// Creates the esStrings view on first use and caches it in esstrings, so later calls
		/// return the same instance. Because the field is NonSerialized, a deserialized entity
		/// builds a fresh one on its next call.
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
		/// A string-only view over the entity: getters turn null into String.Empty, and setters
		/// turn null or "" into null. Every other value is converted and passed to the typed
		/// property, so that property's validation and notifications still apply.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esUnassignedCables entity)
			{
				this.entity = entity;
			}
			
	
			public System.String CableGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.CableGUID;
					// Convert.ToString gives the Guid's default hyphenated text, which new
					// Guid(value) in the setter parses back to the same value.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string clears the key rather than failing to parse. Any other text
					// must be a valid Guid, or new Guid throws a FormatException.
					if(value == null || value.Length == 0)
						entity.CableGUID = null;
					else
						entity.CableGUID = new Guid(value);
				}
			}
				
			public System.String FKDrawing
			{
				get
				{
					System.Nullable<System.Guid> data = entity.FKDrawing;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FKDrawing = null;
					else
						entity.FKDrawing = new Guid(value);
				}
			}
				
			public System.String Handle
			{
				get
				{
					System.String data = entity.Handle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Handle = null;
					else
						entity.Handle = (System.String)Convert.ChangeType(value, typeof(System.String));
				}
			}
				
			public System.String SRCSys
			{
				get
				{
					System.String data = entity.SRCSys;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SRCSys = null;
					else
						entity.SRCSys = (System.String)Convert.ChangeType(value, typeof(System.String));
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
					if(value == null || value.Length == 0)
						entity.DestSys = null;
					else
						entity.DestSys = (System.String)Convert.ChangeType(value, typeof(System.String));
				}
			}
				
			public System.String SRCPin
			{
				get
				{
					System.String data = entity.SRCPin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SRCPin = null;
					else
						entity.SRCPin = (System.String)Convert.ChangeType(value, typeof(System.String));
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
					if(value == null || value.Length == 0)
						entity.DestPin = null;
					else
						entity.DestPin = (System.String)Convert.ChangeType(value, typeof(System.String));
				}
			}
				
			public System.String SRCConn
			{
				get
				{
					System.String data = entity.SRCConn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SRCConn = null;
					else
						entity.SRCConn = (System.String)Convert.ChangeType(value, typeof(System.String));
				}
			}
				
			public System.String DestConn
			{
				get
				{
					System.String data = entity.DestConn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DestConn = null;
					else
						entity.DestConn = (System.String)Convert.ChangeType(value, typeof(System.String));
				}
			}
				
			public System.String SignalType
			{
				get
				{
					System.String data = entity.SignalType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SignalType = null;
					else
						entity.SignalType = (System.String)Convert.ChangeType(value, typeof(System.String));
				}
			}
				
			public System.String ProjectRevision
			{
				get
				{
					System.String data = entity.ProjectRevision;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ProjectRevision = null;
					else
						entity.ProjectRevision = (System.String)Convert.ChangeType(value, typeof(System.String));
				}
			}
				
			public System.String CreatedBy
			{
				get
				{
					System.String data = entity.CreatedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedBy = null;
					else
						entity.CreatedBy = (System.String)Convert.ChangeType(value, typeof(System.String));
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					// Convert.ToString formats the DateTime with the current culture, so the text
					// varies with the culture of the running thread.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = (System.DateTime?)Convert.ChangeType(value, typeof(System.DateTime));
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = (System.DateTime?)Convert.ChangeType(value, typeof(System.DateTime));
				}
			}
				
			public System.String SrcSysLoc
			{
				get
				{
					System.String data = entity.SrcSysLoc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SrcSysLoc = null;
					else
						entity.SrcSysLoc = (System.String)Convert.ChangeType(value, typeof(System.String));
				}
			}
				
			public System.String DestSysLoc
			{
				get
				{
					System.String data = entity.DestSysLoc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DestSysLoc = null;
					else
						entity.DestSysLoc = (System.String)Convert.ChangeType(value, typeof(System.String));
				}
			}
			

			/// <summary>
			/// The entity this view wraps. Every property of the view reads and writes through it.
			/// </summary>
			private esUnassignedCables entity;
		}

		/// <summary>
		/// Kept out of binary serialization; str() rebuilds it when it is needed.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
        /// <summary>
        /// OnLoadDelegate sends loaded data back to this entity. The entity's connection is
        /// assigned only when the query has none, so a connection the caller set on the query is
        /// kept.
        /// </summary>
        protected void InitQuery(UnassignedCablesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// Kept out of data contract serialization, so a deserialized entity starts with no query
		/// and the Query getter builds a new one.
		/// </summary>
		[IgnoreDataMember]
        private UnassignedCablesQuery query;		
		#endregion
		
    	#region esDynamicQuery
		/// <summary>
		/// Supplies the column metadata that the string setters use for CharacterMaxLength and that
		/// SetProperty uses for FindByPropertyName.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return UnassignedCablesMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// The first access creates and binds a query. Later accesses return that same query, or
		/// the one last passed to Load.
		/// </summary>
		public UnassignedCablesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new UnassignedCablesQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		/// <summary>
		/// Cached related Drawings object; the FKDrawing setter clears it whenever the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Drawings _UpToDrawingsByFKDrawing;

		/// <summary>
		/// Stores the caller's query before binding it, so afterwards the Query property returns
		/// this same query, with its filters, until it is replaced. this.Query.Load() runs on the
		/// query just stored.
		/// </summary>
		public bool Load(UnassignedCablesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
        #endregion

	}
}
