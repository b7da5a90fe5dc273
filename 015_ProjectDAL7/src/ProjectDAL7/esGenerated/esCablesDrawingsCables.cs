/*
 * Defines abstract EntitySpaces base types for one table: an entity, a collection and a query.
 * Rows are keyed by four values: a GUID, a cable ID, a drawing ID and a figure handle. The entity
 * reads and writes each column through EntityBase's typed getters and setters, and raises a change
 * notification only when a setter reports that the stored value changed. Before storing, string
 * setters check the text length against the column metadata. The nested esStrings helper exposes
 * every column as text, and SetProperty sends string or null input through it while typed input
 * goes to the typed properties. The entity and the collection each build their query lazily, point
 * its load callback at OnQueryLoaded and lend it their connection when it has none.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	#region esCablesDrawingsCables Entity

	/// <summary>
	/// Abstract base for a single row. Setting CableID or DrawingID to a new value also drops the
	/// cached related object for the old ID, so a stale Cables or Drawings object is not handed
	/// out.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class esCablesDrawingsCables : EntityBase
	{
		public esCablesDrawingsCables()
		{
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the entity's own connection. DynamicSQL builds an equality
		/// where clause on all four key columns; any other access type calls the stored procedure
		/// named by es.spLoadByPrimaryKey. The result of Load is returned.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid cableDrawCableGuid, System.Guid cableID, System.Guid drawingID, System.String figureHandle)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(cableDrawCableGuid, cableID, drawingID, figureHandle);
			else
				return this.LoadByPrimaryKeyStoredProcedure(cableDrawCableGuid, cableID, drawingID, figureHandle);
		}

		/// <summary>
		/// Works like the overload above, but the caller's access type decides the path for this
		/// call only, whatever the connection is set to.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid cableDrawCableGuid, System.Guid cableID, System.Guid drawingID, System.String figureHandle)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(cableDrawCableGuid, cableID, drawingID, figureHandle);
			else
				return this.LoadByPrimaryKeyStoredProcedure(cableDrawCableGuid, cableID, drawingID, figureHandle);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid cableDrawCableGuid, System.Guid cableID, System.Guid drawingID, System.String figureHandle)
		{
			// A new query is built on every call, so conditions from an earlier query on this
			// entity are not carried over.
			CablesDrawingsCablesQuery query = new CablesDrawingsCablesQuery();
			// Each key part is compared for equality, so a row is loaded only when its GUID, cable
			// ID, drawing ID and figure handle all match.
			query.Where(query.CableDrawCableGuid == cableDrawCableGuid, query.CableID == cableID, query.DrawingID == drawingID, query.FigureHandle == figureHandle);
			// Load stores this query as the entity's Query and wires it up before running it, so
			// after the call the Query property returns this key query.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid cableDrawCableGuid, System.Guid cableID, System.Guid drawingID, System.String figureHandle)
		{
			// The parameter names added below have to match the stored procedure's parameter
			// names; the values are passed unchanged.
			esParameters parms = new esParameters();
			parms.Add("CableDrawCableGuid", cableDrawCableGuid);
			parms.Add("CableID", cableID);
			parms.Add("DrawingID", drawingID);
			parms.Add("FigureHandle", figureHandle);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion


		#region Properties


		#region CableDrawCableGuid
		/// <summary>
		/// Nullable, so a row with no value in this column reads as null. The setter raises its
		/// notification only when SetSystemGuid reports a real change.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? CableDrawCableGuid
		{
			get
			{
				return base.GetSystemGuid("cableDrawCableGuid");
			}

			set
			{
				if(base.SetSystemGuid("cableDrawCableGuid", value))
				{
					this.OnPropertyChanged("CableDrawCableGuid");
				}
			}
		}
		#endregion
		

		#region FigureHandle
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String FigureHandle
		{
			get
			{
				return base.GetSystemString("FigureHandle");
			}

			set
			{
				// The limit comes from the column metadata, and a null value skips the check. For
				// example, with a limit of 10, an 11-character handle throws before anything is
				// stored, so the old value stays.
				if (value != null && value.Length > Meta.Columns["FigureHandle"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "FigureHandle", Meta.Columns["FigureHandle"].CharacterMaxLength));
				
				if(base.SetSystemString("FigureHandle", value))
				{
					this.OnPropertyChanged("FigureHandle");
				}
			}
		}
		#endregion

		#region DrawingID
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? DrawingID
		{
			get
			{
				return base.GetSystemGuid("DrawingID");
			}
			
			set
			{
				// On a real change, the cached Drawings object for the old ID is cleared so it is
				// not returned for the new ID. Both the relation and the ID then raise
				// notifications so bound views refresh.
				if(base.SetSystemGuid("DrawingID", value))
				{
					this._UpToDrawingsByDrawingID = null;
					this.OnPropertyChanged("UpToDrawingsByDrawingID");
					this.OnPropertyChanged("DrawingID");
				}
			}
		}
		#endregion

		#region CableID
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? CableID
		{
			get
			{
				return base.GetSystemGuid("CableID");
			}
			
			set
			{
				// Mirrors DrawingID: a changed ID discards the cached Cables object and announces
				// both the relation and the ID.
				if(base.SetSystemGuid("CableID", value))
				{
					this._UpToCablesByCableID = null;
					this.OnPropertyChanged("UpToCablesByCableID");
					this.OnPropertyChanged("CableID");
				}
			}
		}
		#endregion
		

		#region SrcSys
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String SrcSys
		{
			get
			{
				return base.GetSystemString("SrcSys");
			}

			set
			{
				// Follows the same length rule as FigureHandle, checked against the SrcSys
				// column's own maximum.
				if (value != null && value.Length > Meta.Columns["SrcSys"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "SrcSys", Meta.Columns["SrcSys"].CharacterMaxLength));
				
				if(base.SetSystemString("SrcSys", value))
				{
					this.OnPropertyChanged("SrcSys");
				}
			}
		}
		#endregion
		

		#region SrcPin
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String SrcPin
		{
			get
			{
				return base.GetSystemString("SrcPin");
			}

			set
			{
				// Same length rule, checked against this column's maximum.
				if (value != null && value.Length > Meta.Columns["SrcPin"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "SrcPin", Meta.Columns["SrcPin"].CharacterMaxLength));
				
				if(base.SetSystemString("SrcPin", value))
				{
					this.OnPropertyChanged("SrcPin");
				}
			}
		}
		#endregion
		

		#region DestSys
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String DestSys
		{
			get
			{
				return base.GetSystemString("DestSys");
			}

			set
			{
				// Same length rule, checked against this column's maximum.
				if (value != null && value.Length > Meta.Columns["DestSys"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "DestSys", Meta.Columns["DestSys"].CharacterMaxLength));
				
				if(base.SetSystemString("DestSys", value))
				{
					this.OnPropertyChanged("DestSys");
				}
			}
		}
		#endregion
		

		#region DestPin
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String DestPin
		{
			get
			{
				return base.GetSystemString("DestPin");
			}

			set
			{
				// Same length rule, checked against this column's maximum.
				if (value != null && value.Length > Meta.Columns["DestPin"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "DestPin", Meta.Columns["DestPin"].CharacterMaxLength));
				
				if(base.SetSystemString("DestPin", value))
				{
					this.OnPropertyChanged("DestPin");
				}
			}
		}
		#endregion
		

		#region CableNo
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CableNo
		{
			get
			{
				return base.GetSystemString("CableNo");
			}

			set
			{
				// Same length rule, checked against this column's maximum.
				if (value != null && value.Length > Meta.Columns["CableNo"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "CableNo", Meta.Columns["CableNo"].CharacterMaxLength));
				
				if(base.SetSystemString("CableNo", value))
				{
					this.OnPropertyChanged("CableNo");
				}
			}
		}
		#endregion
		

		#region CreatedOn
		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}

			set
			{
				// No range check is made here; any DateTime, or null, is passed to
				// SetSystemDateTime as it is.
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					this.OnPropertyChanged("CreatedOn");
				}
			}
		}
		#endregion
		

		#region ModifiedOn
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
				{
					this.OnPropertyChanged("ModifiedOn");
				}
			}
		}
		#endregion
		

		#region RepGUID
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}

			set
			{
				// Unlike CableID and DrawingID, this GUID has no cached related object to clear.
				if(base.SetSystemGuid("RepGUID", value))
				{
					this.OnPropertyChanged("RepGUID");
				}
			}
		}
		#endregion
		

		#endregion

		#region String Properties

		/// <summary>
		/// Applies each entry in turn through SetProperty. Keys must be strings or the foreach cast
		/// throws. An unknown name throws partway through, and entries applied before it stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Names are looked up among the metadata's property names first. A string or null value
		/// goes through esStrings, which parses it: "" for CableID sets it to null, while text that
		/// is not a GUID makes new Guid throw FormatException.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "CableDrawCableGuid":	 this.str().CableDrawCableGuid = (string)value; break;
						case "FigureHandle":		 this.str().FigureHandle = (string)value; break;
						case "DrawingID":			 this.str().DrawingID = (string)value; break;
						case "CableID":				 this.str().CableID = (string)value; break;
						case "SrcSys":				 this.str().SrcSys = (string)value; break;
						case "SrcPin":				 this.str().SrcPin = (string)value; break;
						case "DestSys":				 this.str().DestSys = (string)value; break;
						case "DestPin":				 this.str().DestPin = (string)value; break;
						case "CableNo":				 this.str().CableNo = (string)value; break;
						case "CreatedOn":			 this.str().CreatedOn = (string)value; break;
						case "ModifiedOn":			 this.str().ModifiedOn = (string)value; break;
						case "RepGUID":				 this.str().RepGUID = (string)value; break;
					}
				}
				else
				{
					// Use the strongly typed property
					switch (name)
					{
						// Only the GUID and DateTime columns have typed cases here. A non-string
						// value for a string column such as SrcSys matches no case and is ignored.
						case "CableDrawCableGuid":			 
													 if (value == null || value is System.Guid)
														 this.CableDrawCableGuid = (System.Guid?)value;
													 OnPropertyChanged("CableDrawCableGuid");
													 break;

						case "DrawingID":			 
													 if (value == null || value is System.Guid)
														 this.DrawingID = (System.Guid?)value;
													 OnPropertyChanged("DrawingID");
													 break;

						case "CableID":			 
													 if (value == null || value is System.Guid)
														 this.CableID = (System.Guid?)value;
													 OnPropertyChanged("CableID");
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
			{
				// A name that is not a mapped property but exists as a column in the loaded data
				// is stored untyped through SetColumn.
				this.SetColumn(name, value);
			}
			else
			{
				// The name is neither a mapped property nor a loaded column.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Text view over one entity. Getters return string.Empty for null, and setters treat both
		/// null and "" as null, so an empty string always comes back as "" after a round trip.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esCablesDrawingsCables entity)
			{
				this.entity = entity;
			}
			
		#region CableDrawCableGuid
			public string CableDrawCableGuid
			{
				get
				{
					// A Guid that has a value prints in its 36-character hyphenated form, which
					// the setter's new Guid(value) parses back.
					System.Guid? data = entity.CableDrawCableGuid;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Text that is not a valid GUID makes the Guid constructor throw
					// FormatException before the entity is touched.
					if (value == null || value == string.Empty)
						this.entity.CableDrawCableGuid = null;
					else
						this.entity.CableDrawCableGuid = new System.Guid(value);
				}
			}
			
		#endregion

			
		#region FigureHandle
			public string FigureHandle
			{
				get
				{
					System.String data = entity.FigureHandle;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Non-empty text passes through unchanged, so the entity's length check still
					// applies and may throw.
					if (value == null || value == string.Empty)
						this.entity.FigureHandle = null;
					else
						this.entity.FigureHandle = Convert.ToString(value);
				}
			}
			
		#endregion

			
		#region DrawingID
			public string DrawingID
			{
				get
				{
					System.Guid? data = entity.DrawingID;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value == string.Empty)
						this.entity.DrawingID = null;
					else
						this.entity.DrawingID = new System.Guid(value);
				}
			}
			
		#endregion

			
		#region CableID
			public string CableID
			{
				get
				{
					System.Guid? data = entity.CableID;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value == string.Empty)
						this.entity.CableID = null;
					else
						this.entity.CableID = new System.Guid(value);
				}
			}
			
		#endregion

			
		#region SrcSys
			public string SrcSys
			{
				get
				{
					System.String data = entity.SrcSys;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value == string.Empty)
						this.entity.SrcSys = null;
					else
						this.entity.SrcSys = Convert.ToString(value);
				}
			}
			
		#endregion

			
		#region SrcPin
			public string SrcPin
			{
				get
				{
					System.String data = entity.SrcPin;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value == string.Empty)
						this.entity.SrcPin = null;
					else
						this.entity.SrcPin = Convert.ToString(value);
				}
			}
			
		#endregion

			
		#region DestSys
			public string DestSys
			{
				get
				{
					System.String data = entity.DestSys;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value == string.Empty)
						this.entity.DestSys = null;
					else
						this.entity.DestSys = Convert.ToString(value);
				}
			}
			
		#endregion

			
		#region DestPin
			public string DestPin
			{
				get
				{
					System.String data = entity.DestPin;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value == string.Empty)
						this.entity.DestPin = null;
					else
						this.entity.DestPin = Convert.ToString(value);
				}
			}
			
		#endregion

			
		#region CableNo
			public string CableNo
			{
				get
				{
					System.String data = entity.CableNo;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value == string.Empty)
						this.entity.CableNo = null;
					else
						this.entity.CableNo = Convert.ToString(value);
				}
			}
			
		#endregion

			
		#region CreatedOn
			public string CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// DateTime.ToString and Convert.ToDateTime both use the current culture, so
					// text written under one culture may not parse, or may parse differently,
					// under another.
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Text that cannot be read as a date makes Convert.ToDateTime throw
					// FormatException, and the old value stays.
					if (value == null || value == string.Empty)
						this.entity.CreatedOn = null;
					else
						this.entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
		#endregion

			
		#region ModifiedOn
			public string ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value == string.Empty)
						this.entity.ModifiedOn = null;
					else
						this.entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
		#endregion

			
		#region RepGUID
			public string RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value == string.Empty)
						this.entity.RepGUID = null;
					else
						this.entity.RepGUID = new System.Guid(value);
				}
			}
			
		#endregion


			/// <summary>
			/// The entity this helper reads and writes; the helper keeps no other state.
			/// </summary>
			private esCablesDrawingsCables entity;
		}

		/// <summary>
		/// Left out of serialization. After deserialization the field is null, and str() builds a
		/// new helper on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		/// <summary>
		/// Creates the helper lazily and reuses it, so every caller gets the same instance bound to
		/// this entity.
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


		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
				// The entity, the collection and the query all read column definitions, including
				// the string length limits, from this shared metadata.
				return CablesDrawingsCablesMetadata.Meta();
			}
		}	

		/// <summary>
		/// Kept out of data-contract serialization, so a deserialized entity builds a new query on
		/// first access.
		/// </summary>
		[IgnoreDataMember]
		CablesDrawingsCablesQuery query;

		/// <summary>
		/// Builds and initializes the query on first access; later reads return the same object
		/// until Load replaces it.
		/// </summary>
		public CablesDrawingsCablesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablesDrawingsCablesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Replaces the cached query with the one given, then runs it through the Query property,
		/// which now returns that same object.
		/// </summary>
		public bool Load(CablesDrawingsCablesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return (this.Query.Load());
		}

		/// <summary>
		/// Points the query's load callback at OnQueryLoaded so results flow back into this entity.
		/// A connection already on the query is kept; otherwise the entity's own connection is
		/// used.
		/// </summary>
		protected void InitQuery(CablesDrawingsCablesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		#endregion

		/// <summary>
		/// Cached related objects. The CableID and DrawingID setters clear them whenever their ID
		/// changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Cables _UpToCablesByCableID;
		[CLSCompliant(false)]
		protected internal Drawings _UpToDrawingsByDrawingID;
	}
	#endregion	
	

	#region esCablesDrawingsCablesCollection
	/// <summary>
	/// Typed collection of rows; it shares the query setup pattern with the entity, but uses the
	/// collection's connection.
	/// </summary>
	[Serializable]
	public abstract class esCablesDrawingsCablesCollection : CollectionBase<CablesDrawingsCables>
	{
		protected override IMetadata Meta
		{
			get
			{
				return CablesDrawingsCablesMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			// A fixed name, returned the same for every instance.
			return "CablesDrawingsCablesCollection";
		}

		#region Query Logic
		CablesDrawingsCablesQuery query;

		[System.ComponentModel.Browsable(false)]
		public CablesDrawingsCablesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablesDrawingsCablesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// As with the entity, this replaces the cached query and then runs it, so Query and
		/// GetDynamicQuery return it afterward.
		/// </summary>
		public bool Load(CablesDrawingsCablesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return (this.Query.Load());
		}

		/// <summary>
		/// Uses the same lazy field as the Query property, so both always return one shared query
		/// object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CablesDrawingsCablesQuery();
				this.InitQuery(query);
			}

			return query;
		}

		protected void InitQuery(CablesDrawingsCablesQuery query)
		{
			// Routes loaded rows back through the collection's OnQueryLoaded and lends the
			// collection's connection to a query that has none.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast requires a CablesDrawingsCablesQuery; a query of any other type makes it
			// throw InvalidCastException.
			this.InitQuery((CablesDrawingsCablesQuery)query);
		}

		#endregion
	}
	#endregion

	#region esCablesDrawingsCablesQuery
	/// <summary>
	/// Abstract base for queries over this table; each column is exposed as an esQueryItem for
	/// building conditions.
	/// </summary>
	[Serializable]
	public abstract class esCablesDrawingsCablesQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get
			{
				return CablesDrawingsCablesMetadata.Meta();
			}
		}

		/// <summary>
		/// Maps a property name to its query item. Names are matched by exact case, and an unknown
		/// name returns null instead of throwing.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "CableDrawCableGuid": return this.CableDrawCableGuid;
				case "FigureHandle": return this.FigureHandle;
				case "DrawingID": return this.DrawingID;
				case "CableID": return this.CableID;
				case "SrcSys": return this.SrcSys;
				case "SrcPin": return this.SrcPin;
				case "DestSys": return this.DestSys;
				case "DestPin": return this.DestPin;
				case "CableNo": return this.CableNo;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				default: return null;
			}
		}

		/// <summary>
		/// Each read builds a new esQueryItem bound to this query, so comparisons such as
		/// query.CableID == id create separate condition objects.
		/// </summary>
		public esQueryItem CableDrawCableGuid
		{
			get { return new esQueryItem(this, "cableDrawCableGuid", esSystemType.Guid); }
		}

		public esQueryItem FigureHandle
		{
			get { return new esQueryItem(this, "FigureHandle", esSystemType.String); }
		}

		public esQueryItem DrawingID
		{
			get { return new esQueryItem(this, "DrawingID", esSystemType.Guid); }
		}

		public esQueryItem CableID
		{
			get { return new esQueryItem(this, "CableID", esSystemType.Guid); }
		}

		public esQueryItem SrcSys
		{
			get { return new esQueryItem(this, "SrcSys", esSystemType.String); }
		}

		public esQueryItem SrcPin
		{
			get { return new esQueryItem(this, "SrcPin", esSystemType.String); }
		}

		public esQueryItem DestSys
		{
			get { return new esQueryItem(this, "DestSys", esSystemType.String); }
		}

		public esQueryItem DestPin
		{
			get { return new esQueryItem(this, "DestPin", esSystemType.String); }
		}

		public esQueryItem CableNo
		{
			get { return new esQueryItem(this, "CableNo", esSystemType.String); }
		}

		/// <summary>
		/// DateTime items carry esSystemType.DateTime, so comparisons against them are typed as
		/// dates.
		/// </summary>
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}

		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}

		/// <summary>
		/// A Guid item like the key columns, but not part of the key used by LoadByPrimaryKey.
		/// </summary>
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		}

	}
	#endregion
	
}
