using System;
using System.Collections;
using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'SysName_Drawings_SysNames (Junction_SysName_Drawing)' table
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class esSysnamesDrawingsSysnames : EntityBase
	{
		public esSysnamesDrawingsSysnames()
		{
		}

		#region Worker Functions

		/// <summary>
		/// The key has four parts. Any access type other than DynamicSQL is sent to the stored
		/// procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid drawingID, string figureHandle, System.Guid sysDrawSysGUID, System.Guid sysNameID)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(drawingID, figureHandle, sysDrawSysGUID, sysNameID);
			else
				return LoadByPrimaryKeyStoredProcedure(drawingID, figureHandle, sysDrawSysGUID, sysNameID);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid drawingID, string figureHandle, System.Guid sysDrawSysGUID, System.Guid sysNameID)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(drawingID, figureHandle, sysDrawSysGUID, sysNameID);
			else
				return LoadByPrimaryKeyStoredProcedure(drawingID, figureHandle, sysDrawSysGUID, sysNameID);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid drawingID, string figureHandle, System.Guid sysDrawSysGUID, System.Guid sysNameID)
		{
			SysnamesDrawingsSysnamesQuery query = new SysnamesDrawingsSysnamesQuery();
			// All four conditions in this one Where must match for a row to load.
			query.Where(query.DrawingID == drawingID, query.FigureHandle == figureHandle, query.SysDrawSysGUID == sysDrawSysGUID, query.SysNameID == sysNameID);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid drawingID, string figureHandle, System.Guid sysDrawSysGUID, System.Guid sysNameID)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// These names must match the parameter names of the stored procedure in
			// spLoadByPrimaryKey.
			parms.Add("DrawingID", drawingID);
			parms.Add("FigureHandle", figureHandle);
			parms.Add("SysDrawSysGUID", sysDrawSysGUID);
			parms.Add("SysNameID", sysNameID);
			return Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties
	
		/// <summary>
		/// Maps to Junction_SysName_Drawing.SysDrawSysGUID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> SysDrawSysGUID
		{
			get
			{
				return base.GetSystemGuid("SysDrawSysGUID");
			}
			set
			{
				// The change notice is raised only when SetSystemGuid reports that the value
				// differs.
				if(base.SetSystemGuid("SysDrawSysGUID", value))
					OnPropertyChanged("SysDrawSysGUID");
			}
		}
		
		/// <summary>
		/// Maps to Junction_SysName_Drawing.FigureHandle
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual string FigureHandle
		{
			get
			{
				return base.GetSystemString("FigureHandle");
			}
			set
			{
				// The length is checked against the column metadata before storing. Null skips the
				// check.
				if (value != null && value.Length > SysnamesDrawingsSysnamesMetadata.Meta().Columns[@"FigureHandle"].CharacterMaxLength)
				    throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FigureHandle", SysnamesDrawingsSysnamesMetadata.Meta().Columns[@"FigureHandle"].CharacterMaxLength));
				if (base.SetSystemString("FigureHandle", value))
					OnPropertyChanged("FigureHandle");
			}
		}
		
		/// <summary>
		/// Maps to Junction_SysName_Drawing.DrawingID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> DrawingID
		{
			get
			{
				return base.GetSystemGuid("DrawingID");
			}
			set
			{
				if(base.SetSystemGuid("DrawingID", value))
				{
					// The cached Drawings reference belongs to the old key. It is cleared so it
					// cannot point at a different drawing than DrawingID.
					this._UpToDrawingsByDrawingID = null;
					this.OnPropertyChanged("UpToDrawingsByDrawingID");
					OnPropertyChanged("DrawingID");
				}
			}
		}
		
		/// <summary>
		/// Maps to Junction_SysName_Drawing.SysNameID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> SysNameID
		{
			get
			{
				return base.GetSystemGuid("SysNameID");
			}
			set
			{
				if(base.SetSystemGuid("SysNameID", value))
				{
					// The cached Systems reference is cleared for the same reason when SysNameID
					// changes.
					this._UpToSystemsBySysNameID = null;
					this.OnPropertyChanged("UpToSystemsBySysNameID");
					OnPropertyChanged("SysNameID");
				}
			}
		}
		
		/// <summary>
		/// Maps to Junction_SysName_Drawing.SysName
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual string SysName
		{
			get
			{
				return base.GetSystemString("SysName");
			}
			set
			{
				if (value != null && value.Length > SysnamesDrawingsSysnamesMetadata.Meta().Columns[@"SysName"].CharacterMaxLength)
				    throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SysName", SysnamesDrawingsSysnamesMetadata.Meta().Columns[@"SysName"].CharacterMaxLength));
				if (base.SetSystemString("SysName", value))
					OnPropertyChanged("SysName");
			}
		}
		
		/// <summary>
		/// Maps to Junction_SysName_Drawing.DrawingName
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual string DrawingName
		{
			get
			{
				return base.GetSystemString("DrawingName");
			}
			set
			{
				if (value != null && value.Length > SysnamesDrawingsSysnamesMetadata.Meta().Columns[@"DrawingName"].CharacterMaxLength)
				    throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DrawingName", SysnamesDrawingsSysnamesMetadata.Meta().Columns[@"DrawingName"].CharacterMaxLength));
				if (base.SetSystemString("DrawingName", value))
					OnPropertyChanged("DrawingName");
			}
		}
		
		/// <summary>
		/// Maps to Junction_SysName_Drawing.EntityType
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual string EntityType
		{
			get
			{
				return base.GetSystemString("EntityType");
			}
			set
			{
				if (value != null && value.Length > SysnamesDrawingsSysnamesMetadata.Meta().Columns[@"EntityType"].CharacterMaxLength)
				    throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "EntityType", SysnamesDrawingsSysnamesMetadata.Meta().Columns[@"EntityType"].CharacterMaxLength));
				if (base.SetSystemString("EntityType", value))
					OnPropertyChanged("EntityType");
			}
		}
		
		/// <summary>
		/// Maps to Junction_SysName_Drawing.CreatedOn
		/// </summary>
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
					OnPropertyChanged("CreatedOn");
			}
		}
		
		/// <summary>
		/// Maps to Junction_SysName_Drawing.ModifiedOn
		/// </summary>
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
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		/// <summary>
		/// Maps to Junction_SysName_Drawing.RepGUID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> RepGUID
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

		#region Private Members
		/// <summary>
		/// Not serialized. str() creates it again on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion

		#region ForeignKey Members
		[CLSCompliant(false)]
		protected internal Drawings _UpToDrawingsByDrawingID;
		[CLSCompliant(false)]
		protected internal Systems _UpToSystemsBySysNameID;
		#endregion

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time. An unknown name throws partway, and the keys applied
			// before it stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Known property names are set through the accessors. Other names are accepted only if
			// the row holds such a column, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the string accessors, which parse text into
				// the typed value. Null or empty clears the property.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "SysDrawSysGUID": this.str().SysDrawSysGUID = (string)value; break;
						case "FigureHandle": this.str().FigureHandle = (string)value; break;
						case "DrawingID": this.str().DrawingID = (string)value; break;
						case "SysNameID": this.str().SysNameID = (string)value; break;
						case "SysName": this.str().SysName = (string)value; break;
						case "DrawingName": this.str().DrawingName = (string)value; break;
						case "EntityType": this.str().EntityType = (string)value; break;
						case "CreatedOn": this.str().CreatedOn = (string)value; break;
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;
						case "RepGUID": this.str().RepGUID = (string)value; break;
					}
				}
				else
				{
					// Only Guid and DateTime columns are handled here. A non-string value for a
					// string column such as SysName matches no case and changes nothing.
					switch (name)
					{
						case "SysDrawSysGUID":
							if (value == null || value is System.Guid)
								this.SysDrawSysGUID = (System.Nullable<System.Guid>)value;
							this.OnPropertyChanged("SysDrawSysGUID");
							break;
						case "DrawingID":
							if (value == null || value is System.Guid)
								this.DrawingID = (System.Nullable<System.Guid>)value;
							this.OnPropertyChanged("DrawingID");
							break;
						case "SysNameID":
							if (value == null || value is System.Guid)
								this.SysNameID = (System.Nullable<System.Guid>)value;
							this.OnPropertyChanged("SysNameID");
							break;
						case "CreatedOn":
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							this.OnPropertyChanged("CreatedOn");
							break;
						case "ModifiedOn":
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							this.OnPropertyChanged("ModifiedOn");
							break;
						case "RepGUID":
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Nullable<System.Guid>)value;
							this.OnPropertyChanged("RepGUID");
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

		/// <summary>
		/// Returns the string accessors for this object  
		/// </summary>
		/// <returns>Returns the string accessors for this object</returns>
		public esStrings str()
		{
			// One accessor per entity, created on first call.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}


		#region esStrings

		public sealed class esStrings
		{
			/// <summary>
			/// Used internally.
			/// </summary>
			/// <param name="entity">Used internally.</param>
			public esStrings(esSysnamesDrawingsSysnames entity)
			{
				this.entity = entity;
			}
			/// <summary>
			/// Used to set or get a property of settype string,
			/// translates between type and string.
			/// </summary>
			public System.String SysDrawSysGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SysDrawSysGUID;
					// Null reads back as an empty string, and writing an empty string stores null,
					// so the two round-trip.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Text that is not a valid Guid makes the Guid constructor throw
					// FormatException.
					if(value == null || value.Length == 0) entity.SysDrawSysGUID = null;
					else entity.SysDrawSysGUID = new System.Guid(value);
				}
			}
			/// <summary>
			/// Used to set or get a property of settype string,
			/// translates between type and string.
			/// </summary>
			public System.String FigureHandle
			{
				get
				{
					System.String data = entity.FigureHandle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// An empty string cannot be stored through this accessor; it always becomes
					// null.
					if(value == null || value.Length == 0) entity.FigureHandle = null;
					else entity.FigureHandle = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// Used to set or get a property of settype string,
			/// translates between type and string.
			/// </summary>
			public System.String DrawingID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DrawingID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) entity.DrawingID = null;
					else entity.DrawingID = new System.Guid(value);
				}
			}
			/// <summary>
			/// Used to set or get a property of settype string,
			/// translates between type and string.
			/// </summary>
			public System.String SysNameID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SysNameID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) entity.SysNameID = null;
					else entity.SysNameID = new System.Guid(value);
				}
			}
			/// <summary>
			/// Used to set or get a property of settype string,
			/// translates between type and string.
			/// </summary>
			public System.String SysName
			{
				get
				{
					System.String data = entity.SysName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) entity.SysName = null;
					else entity.SysName = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// Used to set or get a property of settype string,
			/// translates between type and string.
			/// </summary>
			public System.String DrawingName
			{
				get
				{
					System.String data = entity.DrawingName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) entity.DrawingName = null;
					else entity.DrawingName = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// Used to set or get a property of settype string,
			/// translates between type and string.
			/// </summary>
			public System.String EntityType
			{
				get
				{
					System.String data = entity.EntityType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) entity.EntityType = null;
					else entity.EntityType = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// Used to set or get a property of settype string,
			/// translates between type and string.
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					// Convert.ToString formats with the current culture, so the text differs
					// between cultures.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToDateTime also parses with the current culture. Text written under
					// another culture may throw FormatException or give a different date.
					if(value == null || value.Length == 0) entity.CreatedOn = null;
					else entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}
			/// <summary>
			/// Used to set or get a property of settype string,
			/// translates between type and string.
			/// </summary>
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) entity.ModifiedOn = null;
					else entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}
			/// <summary>
			/// Used to set or get a property of settype string,
			/// translates between type and string.
			/// </summary>
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) entity.RepGUID = null;
					else entity.RepGUID = new System.Guid(value);
				}
			}
			private esSysnamesDrawingsSysnames entity;
		}
		#endregion
		
		#region IEsEntity Members

		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return SysnamesDrawingsSysnamesMetadata.Meta();
			}
		}	

		[IgnoreDataMember]
		private SysnamesDrawingsSysnamesQuery query;
		/// <summary>
		/// Used for accessing the query object directly.
		/// </summary>
		public SysnamesDrawingsSysnamesQuery Query
		{
			get
			{
				// Same lazy pattern as the collection. The entity's own connection is used unless
				// the query already has one.
				if (query == null)
				{
					query = new SysnamesDrawingsSysnamesQuery();
					InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// Loads an entity using an SysnamesDrawingsSysnamesQuery object. Useful for working with 
		/// Complex Where clauses including a mixture of AND's and OR's AND nested ( AND...( OR...)) clauses.
		/// http://www.entityspaces.net/portal/Querying/ComplextWhereClause.aspx
		/// </summary>
		/// <param name="query">An SysnamesDrawingsSysnamesQuery instance.</param>
		/// <see cref="SysnamesDrawingsSysnamesQuery"/>
		public bool Load(SysnamesDrawingsSysnamesQuery query)
		{
			// The given query replaces any held one, so later Query calls return it.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Used internally by the entity.
		/// </summary>
		/// <param name="query"> Used internally by the entity.</param>
		protected void InitQuery(SysnamesDrawingsSysnamesQuery query)
		{
			// Routes the loaded row into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;		
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		#endregion
	}
}
