/*
 * Maps one row of the OrphanedSystems table onto an EntitySpaces entity. Typed nullable properties
 * read and write column values through the EntityBase getters and setters, and they raise change
 * notifications only when a setter reports a change. A row is loaded by primary key either through
 * a dynamic OrphanedSystemsQuery or through a stored procedure, and both paths end in a Load call.
 * The nested esStrings wrapper, reached through str(), exposes every column as text. SetProperty
 * sends null and string input through that wrapper and sends typed input to the typed properties.
 * The entity keeps one query object, which InitQuery wires to the entity's connection and load
 * callback before it runs.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
	/// Encapsulates the 'OrphanedSystems' table
	/// </summary>

	[Serializable]
	[DataContract]
	public abstract class esOrphanedSystems : EntityBase
	{
		public esOrphanedSystems()
		{
		}
	
		/// <summary>
		/// Chooses the load path from the SqlAccessType read through es.Connection: DynamicSQL
		/// builds a query, and any other value calls the stored procedure. The result is whatever
		/// the chosen Load call returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid sysNameGUID)
		{
			if(es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysNameGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysNameGUID);
		}

		/// <summary>
		/// Works like the overload above, except that the caller picks the access type instead of
		/// the connection. A connection set up for stored procedures can therefore still be loaded
		/// with dynamic SQL.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid sysNameGUID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysNameGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysNameGUID);
		}

		/// <summary>
		/// Builds a fresh query filtered on the key column and hands it to Load, which also makes
		/// it the entity's current query, replacing any query held before.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid sysNameGUID)
		{
			OrphanedSystemsQuery query = new OrphanedSystemsQuery();
			query.Where(query.SysNameGUID == sysNameGUID);
			return Load(query);
		}
		
		/// <summary>
		/// Passes the key under the name SysNameGUID to the stored procedure given by
		/// es.spLoadByPrimaryKey, so this name has to match that procedure's parameter.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid sysNameGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("SysNameGUID",sysNameGUID);
			return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
	
		#region Columns Properties

		/// <summary>
		/// This is the primary key column. Listeners are notified only when SetSystemGuid returns
		/// true.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.Guid? SysNameGUID
		{
			get
			{
				return base.GetSystemGuid("SysNameGUID");
			}
			set
			{
				if(base.SetSystemGuid("SysNameGUID", value))
					this.OnPropertyChanged("SysNameGUID");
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
				// When the base setter reports a change, the cached Drawings in
				// _UpToDrawingsByFKDrawing is dropped so it does not stay paired with the old key.
				// Notifications then go out for both the reference property and the key itself.
				if(base.SetSystemGuid("FKDrawing", value))
				{
					this._UpToDrawingsByFKDrawing = null;
					this.OnPropertyChanged("UpToDrawingsByFKDrawing");
					this.OnPropertyChanged("FKDrawing");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.String FigureHandle
		{
			get
			{
				return base.GetSystemString("FigureHandle");
			}
			set
			{
				// The length is checked against the column metadata before anything is stored, so
				// an over-long value throws and the old value stays in place. For example, with a
				// CharacterMaxLength of 50, a 51-character string throws "[FigureHandle] data
				// exceeds 50 characters". A null value skips the check. The string columns below
				// all follow the same pattern.
				if(value != null && value.Length > OrphanedSystemsMetadata.Meta().Columns["FigureHandle"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FigureHandle", OrphanedSystemsMetadata.Meta().Columns["FigureHandle"].CharacterMaxLength));
				}

				if(base.SetSystemString("FigureHandle", value))
					this.OnPropertyChanged("FigureHandle");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.String SysName
		{
			get
			{
				return base.GetSystemString("SysName");
			}
			set
			{
				if(value != null && value.Length > OrphanedSystemsMetadata.Meta().Columns["SysName"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SysName", OrphanedSystemsMetadata.Meta().Columns["SysName"].CharacterMaxLength));
				}

				if(base.SetSystemString("SysName", value))
					this.OnPropertyChanged("SysName");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.String QualifiedLocation
		{
			get
			{
				return base.GetSystemString("QualifiedLocation");
			}
			set
			{
				if(value != null && value.Length > OrphanedSystemsMetadata.Meta().Columns["QualifiedLocation"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "QualifiedLocation", OrphanedSystemsMetadata.Meta().Columns["QualifiedLocation"].CharacterMaxLength));
				}

				if(base.SetSystemString("QualifiedLocation", value))
					this.OnPropertyChanged("QualifiedLocation");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.String Manufacturer
		{
			get
			{
				return base.GetSystemString("Manufacturer");
			}
			set
			{
				if(value != null && value.Length > OrphanedSystemsMetadata.Meta().Columns["Manufacturer"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Manufacturer", OrphanedSystemsMetadata.Meta().Columns["Manufacturer"].CharacterMaxLength));
				}

				if(base.SetSystemString("Manufacturer", value))
					this.OnPropertyChanged("Manufacturer");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.String EquipmentName
		{
			get
			{
				return base.GetSystemString("EquipmentName");
			}
			set
			{
				if(value != null && value.Length > OrphanedSystemsMetadata.Meta().Columns["EquipmentName"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "EquipmentName", OrphanedSystemsMetadata.Meta().Columns["EquipmentName"].CharacterMaxLength));
				}

				if(base.SetSystemString("EquipmentName", value))
					this.OnPropertyChanged("EquipmentName");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.String EntityType
		{
			get
			{
				return base.GetSystemString("EntityType");
			}
			set
			{
				if(value != null && value.Length > OrphanedSystemsMetadata.Meta().Columns["EntityType"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "EntityType", OrphanedSystemsMetadata.Meta().Columns["EntityType"].CharacterMaxLength));
				}

				if(base.SetSystemString("EntityType", value))
					this.OnPropertyChanged("EntityType");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.String CurrentProjectRevision
		{
			get
			{
				return base.GetSystemString("CurrentProjectRevision");
			}
			set
			{
				if(value != null && value.Length > OrphanedSystemsMetadata.Meta().Columns["CurrentProjectRevision"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CurrentProjectRevision", OrphanedSystemsMetadata.Meta().Columns["CurrentProjectRevision"].CharacterMaxLength));
				}

				if(base.SetSystemString("CurrentProjectRevision", value))
					this.OnPropertyChanged("CurrentProjectRevision");
			}
		}
		
		/// <summary>
		/// Date columns have no length check; the notification again depends on the base setter
		/// returning true.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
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
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.String OrphanedAt
		{
			get
			{
				return base.GetSystemString("OrphanedAt");
			}
			set
			{
				if(value != null && value.Length > OrphanedSystemsMetadata.Meta().Columns["OrphanedAt"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "OrphanedAt", OrphanedSystemsMetadata.Meta().Columns["OrphanedAt"].CharacterMaxLength));
				}

				if(base.SetSystemString("OrphanedAt", value))
					this.OnPropertyChanged("OrphanedAt");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.String ErrorMessage
		{
			get
			{
				return base.GetSystemString("ErrorMessage");
			}
			set
			{
				if(value != null && value.Length > OrphanedSystemsMetadata.Meta().Columns["ErrorMessage"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ErrorMessage", OrphanedSystemsMetadata.Meta().Columns["ErrorMessage"].CharacterMaxLength));
				}

				if(base.SetSystemString("ErrorMessage", value))
					this.OnPropertyChanged("ErrorMessage");
			}
		}
		
		#endregion

		/// <summary>
		/// Applies each dictionary key through SetProperty in the dictionary's enumeration order.
		/// An unknown key throws part-way through, and the keys applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a column by name. Names that the metadata knows as properties take the string or
		/// typed path below. Other names that the entity still holds as columns go straight to
		/// SetColumn. Any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through esStrings, which parses text into the column
				// type. For example, a string for "CreatedOn" is parsed by Convert.ToDateTime, and
				// null or an empty string clears the column.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "SysNameGUID": this.str().SysNameGUID = (string)value; break;
						case "FKDrawing": this.str().FKDrawing = (string)value; break;
						case "FigureHandle": this.str().FigureHandle = (string)value; break;
						case "SysName": this.str().SysName = (string)value; break;
						case "QualifiedLocation": this.str().QualifiedLocation = (string)value; break;
						case "Manufacturer": this.str().Manufacturer = (string)value; break;
						case "EquipmentName": this.str().EquipmentName = (string)value; break;
						case "EntityType": this.str().EntityType = (string)value; break;
						case "CurrentProjectRevision": this.str().CurrentProjectRevision = (string)value; break;
						case "CreatedOn": this.str().CreatedOn = (string)value; break;
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;
						case "OrphanedAt": this.str().OrphanedAt = (string)value; break;
						case "ErrorMessage": this.str().ErrorMessage = (string)value; break;
					}
				}
				else
				{
					// Non-string values have cases only for the two Guid columns and the two
					// DateTime columns.
					switch (name)
					{
						case "SysNameGUID":
						
							if (value == null || value is System.Guid)
								this.SysNameGUID = (System.Guid?)value;
							
							this.OnPropertyChanged("SysNameGUID");
							break;
						case "FKDrawing":
						
							if (value == null || value is System.Guid)
								this.FKDrawing = (System.Guid?)value;
							
							this.OnPropertyChanged("FKDrawing");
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
		/// Created lazily by str() and excluded from binary serialization, so after deserialization
		/// the next str() call builds a new wrapper.
		/// </summary>
		[NonSerialized]
		private esOrphanedSystems.esStrings esstrings;

		/// <summary>
		/// Returns one cached esStrings per entity and creates it on first use.
		/// </summary>
		public esOrphanedSystems.esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esOrphanedSystems.esStrings(this);
			}
			
			return esstrings;
		}
		
		#region String Properties

		/// <summary>
		/// Gives a text view of the entity. Each getter turns a null column into String.Empty, and
		/// each setter turns null or empty text into null, so null and empty cannot be told apart
		/// through this wrapper. Text is parsed here, so malformed input throws from the Guid
		/// constructor or Convert.ToDateTime before the entity changes.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esOrphanedSystems entity)
			{
				this.entity = entity;
			}
			
			public System.String SysNameGUID
			{
				get
				{
					System.Guid? data = entity.SysNameGUID;
					// Convert.ToString on a non-null Guid gives its default 36-character
					// hyphenated form, which the setter below can parse back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// The Guid constructor throws FormatException for text that is not a GUID, and
					// the key is then left unchanged.
					if(value == null || value.Length == 0)
						entity.SysNameGUID = null;
					else
						entity.SysNameGUID = new System.Guid(value);
				}
			}
			
			public System.String FKDrawing
			{
				get
				{
					System.Guid? data = entity.FKDrawing;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.FKDrawing = null;
					else
						entity.FKDrawing = new System.Guid(value);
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
					// Non-empty text still goes through the length check in the entity's own
					// setter, so over-long text throws ArgumentOutOfRangeException from there.
					if(value == null || value.Length == 0)
						entity.FigureHandle = null;
					else
						entity.FigureHandle = System.Convert.ToString(value);
				}
			}
			
			public System.String SysName
			{
				get
				{
					System.String data = entity.SysName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.SysName = null;
					else
						entity.SysName = System.Convert.ToString(value);
				}
			}
			
			public System.String QualifiedLocation
			{
				get
				{
					System.String data = entity.QualifiedLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.QualifiedLocation = null;
					else
						entity.QualifiedLocation = System.Convert.ToString(value);
				}
			}
			
			public System.String Manufacturer
			{
				get
				{
					System.String data = entity.Manufacturer;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.Manufacturer = null;
					else
						entity.Manufacturer = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentName
			{
				get
				{
					System.String data = entity.EquipmentName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentName = null;
					else
						entity.EquipmentName = System.Convert.ToString(value);
				}
			}
			
			public System.String EntityType
			{
				get
				{
					System.String data = entity.EntityType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.EntityType = null;
					else
						entity.EntityType = System.Convert.ToString(value);
				}
			}
			
			public System.String CurrentProjectRevision
			{
				get
				{
					System.String data = entity.CurrentProjectRevision;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.CurrentProjectRevision = null;
					else
						entity.CurrentProjectRevision = System.Convert.ToString(value);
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
					// Convert.ToDateTime parses with the current culture, so the same text can
					// give different dates under different culture settings. The getter above also
					// formats with the current culture.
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
			
			public System.String OrphanedAt
			{
				get
				{
					System.String data = entity.OrphanedAt;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrphanedAt = null;
					else
						entity.OrphanedAt = System.Convert.ToString(value);
				}
			}
			
			public System.String ErrorMessage
			{
				get
				{
					System.String data = entity.ErrorMessage;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.ErrorMessage = null;
					else
						entity.ErrorMessage = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The entity that this wrapper reads and writes; it is set once in the constructor.
			/// </summary>
			private esOrphanedSystems entity;
		}
		#endregion
		

		/// <summary>
		/// Caches the related Drawings for FKDrawing; the FKDrawing setter sets it back to null
		/// whenever the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Drawings _UpToDrawingsByFKDrawing;

		/// <summary>
		/// Holds the entity's current query and is excluded from data-contract serialization. Load
		/// sets it, or the Query getter creates it on first read.
		/// </summary>
		[IgnoreDataMember]
		private OrphanedSystemsQuery query;
		
		protected override IMetadata Meta
		{
			get { return OrphanedSystemsMetadata.Meta(); }
		}

		/// <summary>
		/// Creates and wires a query if none is held yet. The same object is returned until Load
		/// replaces it.
		/// </summary>
		public OrphanedSystemsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new OrphanedSystemsQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		/// <summary>
		/// Stores the given query first, so the Query getter below returns this same object instead
		/// of creating a new one. The query is then wired and loaded.
		/// </summary>
		public bool Load(OrphanedSystemsQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Points the query's load callback at this entity's OnQueryLoaded. The entity's connection
		/// is given to the query only when it has none, so a connection set on the query beforehand
		/// is kept.
		/// </summary>
		protected void InitQuery(OrphanedSystemsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
	}
}
