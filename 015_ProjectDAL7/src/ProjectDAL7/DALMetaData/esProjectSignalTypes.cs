/*
 * Maps one row of the signal type table onto an EntitySpaces entity. Typed properties read and
 * write column values through the base class. String setters reject text longer than the column's
 * metadata length, and each setter raises a property-changed notification only when the base
 * setter reports a change. A row is loaded by primary key either through a dynamic query or
 * through a stored procedure, depending on the access type. The nested esStrings view exposes
 * every column as text, and SetProperty routes name/value pairs either through that view or
 * through the typed properties. One cached query object, shared by Query and Load, is wired to
 * this entity's load callback and connection before it runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	public abstract class esProjectSignalTypes : EntityBase
	{
		/// <summary>
		/// Text view of this entity, built on the first call to str(). It is marked NonSerialized,
		/// so it is not carried through binary serialization and is rebuilt on demand afterward.
		/// </summary>
		[NonSerialized]
		private esProjectSignalTypes.esStrings esstrings;

		/// <summary>
		/// Cached query shared by Query and Load. It is excluded from data-contract serialization,
		/// so a deserialized entity creates a fresh query on first use.
		/// </summary>
		[IgnoreDataMember]
		private ProjectSignalTypesQuery query;

		public esProjectSignalTypes() {
		}
		/// <summary>
		/// Picks the load path from the connection's configured access type. DynamicSQL builds a
		/// WHERE query; any other access type calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid signalTypeGUID) {
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) {
				return this.LoadByPrimaryKeyDynamic(signalTypeGUID);
			} else {
				return this.LoadByPrimaryKeyStoredProcedure(signalTypeGUID);
			}
		}
		/// <summary>
		/// Same dispatch as the overload above, but the caller's access type overrides the
		/// connection setting for this one call only.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid signalTypeGUID) {
			if (sqlAccessType == esSqlAccessType.DynamicSQL) {
				return this.LoadByPrimaryKeyDynamic(signalTypeGUID);
			} else {
				return this.LoadByPrimaryKeyStoredProcedure(signalTypeGUID);
			}
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid signalTypeGUID) {
			// Builds a fresh query instead of using the cached one. Load then installs it as the
			// entity's cached query, so a later Query access still carries this primary-key
			// filter.
			ProjectSignalTypesQuery query = new ProjectSignalTypesQuery();
			((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)query).Where(query.SignalTypeGUID == signalTypeGUID);

			return this.Load(query);
		}
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid signalTypeGUID) {
			esParameters parms = new esParameters();
			// The parameter is named after the key column; the procedure itself is named by
			// es.spLoadByPrimaryKey.
			parms.Add("SignalTypeGUID", signalTypeGUID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties

		/// <summary>
		/// Null when the column holds no value. With EmitDefaultValue=false, null values are left
		/// out of data-contract output.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? SignalTypeGUID
		{
			get
			{
				return GetSystemGuid("SignalTypeGUID");
			}
			
			set
			{
				// SetSystemGuid's boolean result gates the notification, so listeners are told
				// only when the base class reports a change.
				if(SetSystemGuid("SignalTypeGUID", value))
				{
					this.OnPropertyChanged("SignalTypeGUID");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Type
		{
			get
			{
				return GetSystemString("Type");
			}
			
			set
			{
				// A null value skips the length check and clears the column. Example: if metadata
				// gives Type a maximum of 50, a 51-character value throws before anything is
				// stored, with the text "[Type] data exceeds 50 characters"; exactly 50 characters
				// passes.
				if(value!=null && value.Length>Meta.Columns["Type"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Type", Meta.Columns["Type"].CharacterMaxLength));
				}
				if(SetSystemString("Type", value))
				{
					this.OnPropertyChanged("Type");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Color
		{
			get
			{
				return GetSystemString("Color");
			}
			
			set
			{
				// Same length rule as Type, checked against Color's own metadata limit.
				if(value!=null && value.Length>Meta.Columns["Color"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Color", Meta.Columns["Color"].CharacterMaxLength));
				}
				if(SetSystemString("Color", value))
				{
					this.OnPropertyChanged("Color");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String SignalType
		{
			get
			{
				return GetSystemString("SignalType");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["SignalType"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SignalType", Meta.Columns["SignalType"].CharacterMaxLength));
				}
				if(SetSystemString("SignalType", value))
				{
					this.OnPropertyChanged("SignalType");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CableManu
		{
			get
			{
				return GetSystemString("CableManu");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["CableManu"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CableManu", Meta.Columns["CableManu"].CharacterMaxLength));
				}
				if(SetSystemString("CableManu", value))
				{
					this.OnPropertyChanged("CableManu");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CableRange
		{
			get
			{
				return GetSystemString("CableRange");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["CableRange"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CableRange", Meta.Columns["CableRange"].CharacterMaxLength));
				}
				if(SetSystemString("CableRange", value))
				{
					this.OnPropertyChanged("CableRange");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CableType
		{
			get
			{
				return GetSystemString("CableType");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["CableType"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CableType", Meta.Columns["CableType"].CharacterMaxLength));
				}
				if(SetSystemString("CableType", value))
				{
					this.OnPropertyChanged("CableType");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CableNoPrefix
		{
			get
			{
				return GetSystemString("CableNoPrefix");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["CableNoPrefix"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CableNoPrefix", Meta.Columns["CableNoPrefix"].CharacterMaxLength));
				}
				if(SetSystemString("CableNoPrefix", value))
				{
					this.OnPropertyChanged("CableNoPrefix");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String LineType
		{
			get
			{
				return GetSystemString("LineType");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["LineType"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "LineType", Meta.Columns["LineType"].CharacterMaxLength));
				}
				if(SetSystemString("LineType", value))
				{
					this.OnPropertyChanged("LineType");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String LineTypeScale
		{
			get
			{
				return GetSystemString("LineTypeScale");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["LineTypeScale"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "LineTypeScale", Meta.Columns["LineTypeScale"].CharacterMaxLength));
				}
				if(SetSystemString("LineTypeScale", value))
				{
					this.OnPropertyChanged("LineTypeScale");
				}
			}
		}
		
		/// <summary>
		/// Date and GUID columns have no length limit, so their setters go straight to the base
		/// setter.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(SetSystemDateTime("CreatedOn", value))
				{
					this.OnPropertyChanged("CreatedOn");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(SetSystemDateTime("ModifiedOn", value))
				{
					this.OnPropertyChanged("ModifiedOn");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? RepGUID
		{
			get
			{
				return GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(SetSystemGuid("RepGUID", value))
				{
					this.OnPropertyChanged("RepGUID");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String OnLayer
		{
			get
			{
				return GetSystemString("OnLayer");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["OnLayer"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "OnLayer", Meta.Columns["OnLayer"].CharacterMaxLength));
				}
				if(SetSystemString("OnLayer", value))
				{
					this.OnPropertyChanged("OnLayer");
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Applies each key through SetProperty in the dictionary's enumeration order. A bad name
		/// throws partway through, leaving the keys already processed applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Resolves a name in three steps: first a mapped property name, then any other column the
		/// entity holds, and otherwise an exception.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the text view, which parses them into the
				// column's type. For example, "RepGUID" with GUID text reaches str().RepGUID and
				// becomes a Guid, while "" clears the column to null.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "SignalTypeGUID": this.str().SignalTypeGUID = (string)value; break;							
						case "Type": this.str().Type = (string)value; break;							
						case "Color": this.str().Color = (string)value; break;							
						case "SignalType": this.str().SignalType = (string)value; break;							
						case "CableManu": this.str().CableManu = (string)value; break;							
						case "CableRange": this.str().CableRange = (string)value; break;							
						case "CableType": this.str().CableType = (string)value; break;							
						case "CableNoPrefix": this.str().CableNoPrefix = (string)value; break;							
						case "LineType": this.str().LineType = (string)value; break;							
						case "LineTypeScale": this.str().LineTypeScale = (string)value; break;							
						case "CreatedOn": this.str().CreatedOn = (string)value; break;							
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;							
						case "RepGUID": this.str().RepGUID = (string)value; break;							
						case "OnLayer": this.str().OnLayer = (string)value; break;
					}
				}
				else
				{
					// Non-string values are accepted only for the four non-text columns. A
					// non-string value for a text column such as Type matches no case and is
					// dropped without error.
					switch (name)
					{
						case "SignalTypeGUID":
							// A value of another type, such as an int for SignalTypeGUID, is not
							// assigned, but the notification on the next line is still raised.
							if (value == null || value is System.Guid)
								this.SignalTypeGUID = (System.Guid?)value;
							this.OnPropertyChanged("SignalTypeGUID");
							break;
						case "CreatedOn":
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
							this.OnPropertyChanged("CreatedOn");
							break;
						case "ModifiedOn":
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
							this.OnPropertyChanged("ModifiedOn");
							break;
						case "RepGUID":
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Guid?)value;
							this.OnPropertyChanged("RepGUID");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Columns the entity carries beyond its mapped properties are set directly by
				// name.
				this.SetColumn(name, value);
			}
			else
			{
				// An unknown name fails with a plain Exception whose message contains the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#region String Properties

		/// <summary>
		/// Creates the text view once per entity and reuses it, so every caller shares one wrapper
		/// that reads the live entity rather than a snapshot.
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
		/// Text facade over the entity. Each getter turns null into an empty string, and each
		/// setter turns null or empty text into null, so an empty value and a missing value look
		/// the same through it.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esProjectSignalTypes entity) {
				this.entity = entity;
			}
			
			public System.String SignalTypeGUID
			{
				get
				{
					System.Guid? data = entity.SignalTypeGUID;
					// Convert.ToString writes the GUID as hyphenated hex groups, a form the
					// setter's new Guid accepts back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Malformed GUID text makes new Guid throw FormatException before the entity
					// is touched, so the column keeps its old value.
					if(value == null || value.Length == 0)
						entity.SignalTypeGUID = null;
					else
						entity.SignalTypeGUID = new Guid(value);
				}
			}
			
			public System.String Type
			{
				get
				{
					System.String data = entity.Type;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Text passes through as-is. The entity's own setter still enforces the column
					// length and throws on overlong text.
					if(value == null || value.Length == 0)
						entity.Type = null;
					else
						entity.Type = System.Convert.ToString(value);
				}
			}
			
			public System.String Color
			{
				get
				{
					System.String data = entity.Color;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Color = null;
					else
						entity.Color = System.Convert.ToString(value);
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
						entity.SignalType = System.Convert.ToString(value);
				}
			}
			
			public System.String CableManu
			{
				get
				{
					System.String data = entity.CableManu;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CableManu = null;
					else
						entity.CableManu = System.Convert.ToString(value);
				}
			}
			
			public System.String CableRange
			{
				get
				{
					System.String data = entity.CableRange;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CableRange = null;
					else
						entity.CableRange = System.Convert.ToString(value);
				}
			}
			
			public System.String CableType
			{
				get
				{
					System.String data = entity.CableType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CableType = null;
					else
						entity.CableType = System.Convert.ToString(value);
				}
			}
			
			public System.String CableNoPrefix
			{
				get
				{
					System.String data = entity.CableNoPrefix;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CableNoPrefix = null;
					else
						entity.CableNoPrefix = System.Convert.ToString(value);
				}
			}
			
			public System.String LineType
			{
				get
				{
					System.String data = entity.LineType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LineType = null;
					else
						entity.LineType = System.Convert.ToString(value);
				}
			}
			
			public System.String LineTypeScale
			{
				get
				{
					System.String data = entity.LineTypeScale;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LineTypeScale = null;
					else
						entity.LineTypeScale = System.Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// The DateTime is formatted with the current culture, and the setter parses
					// with the current culture, so text written under one culture may not parse
					// back under another.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Unparseable text makes Convert.ToDateTime throw FormatException before the
					// entity changes.
					if(value == null || value.Length == 0)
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
					if(value == null || value.Length == 0)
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
					// Same GUID parsing rules as SignalTypeGUID: empty text clears the column, and
					// malformed text throws.
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new Guid(value);
				}
			}
			
			public System.String OnLayer
			{
				get
				{
					System.String data = entity.OnLayer;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.OnLayer = null;
					else
						entity.OnLayer = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Back-reference to the owning entity; every property reads and writes through it.
			/// </summary>
			private esProjectSignalTypes entity;
		}
		#endregion
	
		/// <summary>
		/// Supplies the column definitions, including the CharacterMaxLength values the string
		/// setters check against.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ProjectSignalTypesMetadata.Meta();
			}
		}
		
		
		/// <summary>
		/// The query is created and wired on first access. Later accesses return the same object,
		/// including one installed by Load.
		/// </summary>
		public ProjectSignalTypesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectSignalTypesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		

		public bool Load(ProjectSignalTypesQuery query)
		{
			// The cached query is replaced before InitQuery and Query.Load run, so the Query
			// getter returns this same object instead of creating a new one.
			this.query = query;
			
			this.InitQuery(this.query);
		
			return this.Query.Load();
		}

		/// <summary>
		/// Points the query's load callback at this entity's OnQueryLoaded. It lends the entity's
		/// connection only when the query has none, so a connection set by the caller is kept.
		/// </summary>
		protected void InitQuery(ProjectSignalTypesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
	}
}
