/*
 * Maps one table row of display settings onto an EntitySpaces entity, a collection, a query
 * builder and a serializable proxy stub. The entity reads and writes each column through
 * base-class getters and setters keyed by column name. It checks string lengths against the column
 * metadata and raises a change notification only when a base setter returns true. esStrings
 * converts the same columns to and from text, and SetProperty picks the typed path or the text
 * path by the runtime type of the value. The entity and the collection each keep one lazily built
 * DefaultDisplaySettingsQuery, which gets the owner's load callback, and the owner's connection if
 * it has none, before it loads. The proxy stub wraps one entity for XML serialization and decides
 * per column, from the row state and a dirty-columns flag, whether to emit its value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract base for the single-row entity. Field values live in the EntityBase storage and are
	/// addressed by column name, so each property below is a thin typed view over that storage.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class esDefaultDisplaySettings : EntityBase
	{
		/// <summary>
		/// Text view that str() builds on its first call. Because it is NonSerialized, it is null
		/// after deserialization and str() rebuilds it.
		/// </summary>
		[NonSerialized]
		private esDefaultDisplaySettings.esStrings esstrings;
		/// <summary>
		/// Query kept for the entity's lifetime. Both Query and Load(query) store into it, and
		/// IgnoreDataMember keeps it out of data-contract serialization.
		/// </summary>
		[IgnoreDataMember]
		private DefaultDisplaySettingsQuery query;

		public esDefaultDisplaySettings()
		{ }

		/// <summary>
		/// Chooses how to load from the connection's SqlAccessType. DynamicSQL builds a WHERE on
		/// the key, and any other value calls the stored procedure named by es.spLoadByPrimaryKey.
		/// The result is whatever Load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Guid defaultDisplaySettingsGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(defaultDisplaySettingsGUID);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(defaultDisplaySettingsGUID);
			}
		}

		/// <summary>
		/// Same dispatch, but the caller picks the access type instead of the connection, for
		/// example forcing DynamicSQL on a connection set up for stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Guid defaultDisplaySettingsGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(defaultDisplaySettingsGUID);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(defaultDisplaySettingsGUID);
			}
		}

		private bool LoadByPrimaryKeyDynamic(Guid defaultDisplaySettingsGUID)
		{
			// This is a fresh local query, not the cached field. Load below stores it in the field
			// and attaches the entity's connection and load callback.
			DefaultDisplaySettingsQuery query = new DefaultDisplaySettingsQuery();
			query.Where(query.DefaultDisplaySettingsGUID == defaultDisplaySettingsGUID);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Guid defaultDisplaySettingsGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter, and the key is the
			// only value passed.
			parms.Add("DefaultDisplaySettingsGUID", defaultDisplaySettingsGUID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties

		[DataMember(EmitDefaultValue=false)]
		public virtual Guid? DefaultDisplaySettingsGUID
		{
			get
			{
				return base.GetSystemGuid("DefaultDisplaySettingsGUID");
			}

			set
			{
				// OnPropertyChanged fires only when the base setter returns true. Every typed
				// property below follows the same pattern.
				if(base.SetSystemGuid("DefaultDisplaySettingsGUID", value))
					OnPropertyChanged("DefaultDisplaySettingsGUID");
			}
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual string DescriptorIndexes
		{
			get
			{
				return base.GetSystemString("DescriptorIndexes");
			}

			set
			{
				// The limit comes from the column metadata. A longer string throws
				// ArgumentOutOfRangeException before anything is stored, for example 51 characters
				// against a limit of 50. Null skips the check and is passed on. The same check
				// guards every string column below.
				if(value != null && value.Length > this.Meta.Columns["DescriptorIndexes"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "DescriptorIndexes", this.Meta.Columns["DescriptorIndexes"].CharacterMaxLength));
				
				if(base.SetSystemString("DescriptorIndexes", value))
					OnPropertyChanged("DescriptorIndexes");
			}
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual string DescriptorVSpacing
		{
			get
			{
				return base.GetSystemString("DescriptorVSpacing");
			}

			set
			{
				if(value != null && value.Length > this.Meta.Columns["DescriptorVSpacing"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "DescriptorVSpacing", this.Meta.Columns["DescriptorVSpacing"].CharacterMaxLength));
				
				if(base.SetSystemString("DescriptorVSpacing", value))
					OnPropertyChanged("DescriptorVSpacing");
			}
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual string DescriptorHOffset
		{
			get
			{
				return base.GetSystemString("DescriptorHOffset");
			}

			set
			{
				if(value != null && value.Length > this.Meta.Columns["DescriptorHOffset"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "DescriptorHOffset", this.Meta.Columns["DescriptorHOffset"].CharacterMaxLength));
				
				if(base.SetSystemString("DescriptorHOffset", value))
					OnPropertyChanged("DescriptorHOffset");
			}
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual bool? UseProjectDisplaySettings
		{
			get
			{
				return base.GetSystemBoolean("UseProjectDisplaySettings");
			}

			set
			{
				if(base.SetSystemBoolean("UseProjectDisplaySettings", value))
					OnPropertyChanged("UseProjectDisplaySettings");
			}
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual string ProjectDisplaySettings
		{
			get
			{
				return base.GetSystemString("ProjectDisplaySettings");
			}

			set
			{
				if(value != null && value.Length > this.Meta.Columns["ProjectDisplaySettings"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "ProjectDisplaySettings", this.Meta.Columns["ProjectDisplaySettings"].CharacterMaxLength));
				
				if(base.SetSystemString("ProjectDisplaySettings", value))
					OnPropertyChanged("ProjectDisplaySettings");
			}
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual byte[] SSMATimeStamp
		{
			get
			{
				// Storage uses the column name SSMA_TimeStamp, while the notification below and
				// SetProperty use the property name SSMATimeStamp.
				return base.GetSystemByteArray("SSMA_TimeStamp");
			}

			set
			{
				if(base.SetSystemByteArray("SSMA_TimeStamp", value))
					OnPropertyChanged("SSMATimeStamp");
			}
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual DateTime? CreatedOn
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

		[DataMember(EmitDefaultValue=false)]
		public virtual DateTime? ModifiedOn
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
		public virtual Guid? RepGUID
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
		
		#region String Properties

		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. Keys must
		/// be strings. The first unknown name throws, and entries applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names are matched against metadata property names first. A name missing there but
			// present as a column of the entity goes to SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings take the text path through esStrings, which parses them into
				// the typed property; for example "true" for UseProjectDisplaySettings becomes
				// true, and null clears the value. SSMATimeStamp has no case here, so a string or
				// null for it changes nothing.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						#region DefaultDisplaySettingsGUID
						case "DefaultDisplaySettingsGUID":
							this.str().DefaultDisplaySettingsGUID = (string)value;
							break;
						#endregion
						
						#region DescriptorIndexes
						case "DescriptorIndexes":
							this.str().DescriptorIndexes = (string)value;
							break;
						#endregion
						
						#region DescriptorVSpacing
						case "DescriptorVSpacing":
							this.str().DescriptorVSpacing = (string)value;
							break;
						#endregion
						
						#region DescriptorHOffset
						case "DescriptorHOffset":
							this.str().DescriptorHOffset = (string)value;
							break;
						#endregion
						
						#region UseProjectDisplaySettings
						case "UseProjectDisplaySettings":
							this.str().UseProjectDisplaySettings = (string)value;
							break;
						#endregion
						
						#region ProjectDisplaySettings
						case "ProjectDisplaySettings":
							this.str().ProjectDisplaySettings = (string)value;
							break;
						#endregion
						
						#region CreatedOn
						case "CreatedOn":
							this.str().CreatedOn = (string)value;
							break;
						#endregion
						
						#region ModifiedOn
						case "ModifiedOn":
							this.str().ModifiedOn = (string)value;
							break;
						#endregion
						
						#region RepGUID
						case "RepGUID":
							this.str().RepGUID = (string)value;
							break;
						#endregion
					}
				}
				else
				{
					// Non-string values must match the property's exact runtime type name. For
					// example, a boxed int for RepGUID is not assigned, while the notification
					// after it is still raised. The string columns have no case here, so
					// non-string values for them change nothing.
					switch (name)
					{
						case "DefaultDisplaySettingsGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DefaultDisplaySettingsGUID = (Guid?)value;
							OnPropertyChanged("DefaultDisplaySettingsGUID");
							break;
						
						case "UseProjectDisplaySettings":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.UseProjectDisplaySettings = (bool?)value;
							OnPropertyChanged("UseProjectDisplaySettings");
							break;
						
						case "SSMATimeStamp":
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SSMATimeStamp = (Byte[])value;
							OnPropertyChanged("SSMATimeStamp");
							break;
						
						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (DateTime?)value;
							OnPropertyChanged("CreatedOn");
							break;
						
						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (DateTime?)value;
							OnPropertyChanged("ModifiedOn");
							break;
						
						case "RepGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (Guid?)value;
							OnPropertyChanged("RepGUID");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Columns that the entity holds but the metadata lacks are set by name.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
			
		/// <summary>
		/// Returns the same esStrings instance on every call, creating it on first use.
		/// </summary>
		public esDefaultDisplaySettings.esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esDefaultDisplaySettings.esStrings(this);
			}
			return esstrings;
		}
		#endregion
		

		#region Query Logic
		/// <summary>
		/// Wires the query to this entity so that OnQueryLoaded receives the loaded data. The
		/// entity's connection is copied only when the query has none, so a connection set on the
		/// query beforehand is kept.
		/// </summary>
		protected void InitQuery(DefaultDisplaySettingsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection && ((IEntity)this).Connection != null)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		public DefaultDisplaySettingsQuery Query
		{
			get
			{
				// Built on first access and then reused, so every caller of Query configures one
				// shared query until Load replaces it.
				if (query == null)
				{
					query = new DefaultDisplaySettingsQuery();
					InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(DefaultDisplaySettingsQuery query)
		{
			// Replaces any earlier query. The getter on the next line then returns this query,
			// because the field is no longer null.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		/// <summary>
		/// Column names, lengths and types used by the setters and SetProperty all come from this
		/// metadata. The collection and query classes return the same metadata.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return DefaultDisplaySettingsMetadata.Meta(); }
		}

		/// <summary>
		/// Text view of the entity. Getters turn null into an empty string and format other values
		/// with Convert.ToString. Setters turn null or empty text into null and parse anything
		/// else, so a text round trip keeps null as null.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esDefaultDisplaySettings entity)
			{
				this.entity = entity;
			}
	
			private esDefaultDisplaySettings entity;
			
			public String DefaultDisplaySettingsGUID
			{
				get
				{
					System.Guid? data = entity.DefaultDisplaySettingsGUID;
					// A Guid formats as 32 hex digits with hyphens, which is the form the setter
					// below parses back.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}			
				set
				{
					// new Guid throws FormatException on text that is not a Guid, and the entity
					// keeps its old value.
					if(value == null || value.Length == 0)
						entity.DefaultDisplaySettingsGUID = null;
					else
						entity.DefaultDisplaySettingsGUID = new System.Guid(value);
				}
			}
				
			public String DescriptorIndexes
			{
				get
				{
					System.String data = entity.DescriptorIndexes;
					return (data == null) ? String.Empty : data;
				}			
				set
				{
					// Values still pass through the entity setter, so its length check applies
					// here too.
					if(String.IsNullOrEmpty(value))
						entity.DescriptorIndexes = null;
					else
						entity.DescriptorIndexes = Convert.ToString(value);
				}
			}
				
			public String DescriptorVSpacing
			{
				get
				{
					System.String data = entity.DescriptorVSpacing;
					return (data == null) ? String.Empty : data;
				}			
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.DescriptorVSpacing = null;
					else
						entity.DescriptorVSpacing = Convert.ToString(value);
				}
			}
				
			public String DescriptorHOffset
			{
				get
				{
					System.String data = entity.DescriptorHOffset;
					return (data == null) ? String.Empty : data;
				}			
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.DescriptorHOffset = null;
					else
						entity.DescriptorHOffset = Convert.ToString(value);
				}
			}
				
			public String UseProjectDisplaySettings
			{
				get
				{
					System.Boolean? data = entity.UseProjectDisplaySettings;
					// Gives "True" or "False".
					return (data == null) ? String.Empty : Convert.ToString(data);
				}			
				set
				{
					// Convert.ToBoolean accepts only "true" or "false" in any letter case, with
					// surrounding spaces allowed. Text such as "1" or "yes" throws
					// FormatException.
					if(value == null || value.Length == 0)
						entity.UseProjectDisplaySettings = null;
					else
						entity.UseProjectDisplaySettings = Convert.ToBoolean(value);
				}
			}
				
			public String ProjectDisplaySettings
			{
				get
				{
					System.String data = entity.ProjectDisplaySettings;
					return (data == null) ? String.Empty : data;
				}			
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.ProjectDisplaySettings = null;
					else
						entity.ProjectDisplaySettings = Convert.ToString(value);
				}
			}
			
			public String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Formatting uses the current culture's general pattern, which has no
					// fractional seconds. For example, 10:15:30.250 reads back through the setter
					// as 10:15:30.000.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}			
				set
				{
					// Parsed with the current culture, so text written under one culture may fail
					// or read differently under another. Text that cannot be parsed throws
					// FormatException.
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
				
			public String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}			
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}	
			
			public String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}			
				set
				{
					// As with the key, text that is not a Guid throws FormatException.
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			
		}
	}


	/// <summary>
	/// Collection counterpart of the entity, loading many rows through the same query type and
	/// metadata.
	/// </summary>
	[Serializable]
	public abstract class esDefaultDisplaySettingsCollection : CollectionBase<DefaultDisplaySettings>
	{
		protected override IMetadata Meta
		{
			get { return DefaultDisplaySettingsMetadata.Meta(); }
		}

		/// <summary>
		/// Fixed name handed to the base class for this collection.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "DefaultDisplaySettingsCollection";
		}


		#region Query Logic
		/// <summary>
		/// Unlike the entity's version, this also stores the query in the field. HookupQuery
		/// therefore leaves the query passed to it as the collection's current one.
		/// </summary>
		protected void InitQuery(DefaultDisplaySettingsQuery query)
		{
			this.query = query;
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection && ((IEntityCollection)this).Connection != null)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Base-class hook for the query. It is built lazily like Query below and shares the same
		/// field.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new DefaultDisplaySettingsQuery();
				InitQuery(query);
			}
			return query;
		}
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base class passes any other query type.
			this.InitQuery((DefaultDisplaySettingsQuery)query);
		}

		/// <summary>
		/// Hidden from designer property grids.
		/// </summary>
		[BrowsableAttribute( false )]
		public DefaultDisplaySettingsQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new DefaultDisplaySettingsQuery();
					InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// Stores the query, hooks it up and loads it, returning the query's Load result.
		/// </summary>
		public bool Load(DefaultDisplaySettingsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		private DefaultDisplaySettingsQuery query;
	}


	/// <summary>
	/// Query builder for the display-settings columns. Each property yields an item from which
	/// conditions such as query.DefaultDisplaySettingsGUID == value are built.
	/// </summary>
	[Serializable]
	public abstract class esDefaultDisplaySettingsQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get { return DefaultDisplaySettingsMetadata.Meta(); }
		}

		#region QueryItemFromName
		/// <summary>
		/// Maps property names to query items for access by name. Unknown names return null rather
		/// than throwing, so callers must check. The time-stamp item is found by SSMATimeStamp, not
		/// by its column name.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				#region DefaultDisplaySettingsGUID
				case "DefaultDisplaySettingsGUID":
						return this.DefaultDisplaySettingsGUID;
				#endregion
				
				#region DescriptorIndexes
				case "DescriptorIndexes":
						return this.DescriptorIndexes;
				#endregion
				
				#region DescriptorVSpacing
				case "DescriptorVSpacing":
						return this.DescriptorVSpacing;
				#endregion
				
				#region DescriptorHOffset
				case "DescriptorHOffset":
						return this.DescriptorHOffset;
				#endregion
				
				#region UseProjectDisplaySettings
				case "UseProjectDisplaySettings":
						return this.UseProjectDisplaySettings;
				#endregion
								
				#region ProjectDisplaySettings
				case "ProjectDisplaySettings":
						return this.ProjectDisplaySettings;
				#endregion
					
				#region SSMATimeStamp
				case "SSMATimeStamp":
						return this.SSMATimeStamp;
				#endregion
				
				#region CreatedOn
				case "CreatedOn":
						return this.CreatedOn;
				#endregion
				
				#region ModifiedOn
				case "ModifiedOn":
						return this.ModifiedOn;
				#endregion
				
				#region RepGUID
				case "RepGUID":
						return this.RepGUID;
				#endregion
				
				default:
					return null;
			}
		}
		#endregion
		
		#region esQueryItems

		/// <summary>
		/// Each access creates a new item bound to this query with the column's name and type, and
		/// nothing is cached.
		/// </summary>
		public esQueryItem DefaultDisplaySettingsGUID
		{
			get { return new esQueryItem(this, "DefaultDisplaySettingsGUID", esSystemType.Guid); }
		} 
		
		public esQueryItem DescriptorIndexes
		{
			get { return new esQueryItem(this, "DescriptorIndexes", esSystemType.String); }
		} 
		
		public esQueryItem DescriptorVSpacing
		{
			get { return new esQueryItem(this, "DescriptorVSpacing", esSystemType.String); }
		} 
		
		public esQueryItem DescriptorHOffset
		{
			get { return new esQueryItem(this, "DescriptorHOffset", esSystemType.String); }
		} 
		
		public esQueryItem UseProjectDisplaySettings
		{
			get { return new esQueryItem(this, "UseProjectDisplaySettings", esSystemType.Boolean); }
		} 
		
		public esQueryItem ProjectDisplaySettings
		{
			get { return new esQueryItem(this, "ProjectDisplaySettings", esSystemType.String); }
		} 
		
		public esQueryItem SSMATimeStamp
		{
			// Uses the column name SSMA_TimeStamp, matching the entity's storage key.
			get { return new esQueryItem(this, "SSMA_TimeStamp", esSystemType.ByteArray); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		} 
		
		#endregion
		
	}


	/// <summary>
	/// Wraps one entity's columns as plain properties for XML serialization. The entity fields are
	/// excluded, so only these properties, the row state and the extra columns travel.
	/// Deserializing sets them back onto a new entity.
	/// </summary>
	[XmlType("DefaultDisplaySettingsProxyStub")]
	[Serializable]
	public class DefaultDisplaySettingsProxyStub
	{
		/// <summary>
		/// entity and theEntity point to the same object, and every assignment inside this class
		/// sets both together.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public DefaultDisplaySettings entity;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		/// <summary>
		/// When true, only columns listed in the entity's ModifiedColumns are emitted; see
		/// IncludeColumn.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		
		/// <summary>
		/// Implicit operator for casting between the Entity and the ProxyStub
		/// </summary>
		public static implicit operator DefaultDisplaySettings(DefaultDisplaySettingsProxyStub entity)
		{
			// Goes through Entity, so a stub whose entity is null yields a new empty entity. A
			// null stub throws NullReferenceException.
			return entity.Entity;
		}
		
		/// <summary>
		/// Gets the type of the entity.
		/// </summary>
		public Type GetEntityType()
		{
			return typeof(DefaultDisplaySettings);
		}
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public DefaultDisplaySettingsProxyStub()
		{
			// XmlSerializer needs this parameterless constructor. Deserialization therefore starts
			// from a new empty entity that the property setters then fill.
			this.theEntity = this.entity = new DefaultDisplaySettings();
		}
		
		/// <summary>
		///  Constructor with the entity that we are proxying
		/// </summary>
		public DefaultDisplaySettingsProxyStub(DefaultDisplaySettings obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// Constructor with the entity we want to proxy and DirtyColumns Only flag
		/// </summary>
		/// <param name="obj">The entity</param>
		/// <param name="dirtyColumnsOnly">Whether we should serialize only the dirty columns or all columns</param>
		public DefaultDisplaySettingsProxyStub(DefaultDisplaySettings obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		/// <summary>
		/// Gets/Sets the entity that is proxied.
		/// </summary>
		[XmlIgnore]
		public DefaultDisplaySettings Entity
		{
			get 
			{ 
				// Recreates an entity when the public field was cleared, keeping both fields in
				// step.
				if (this.entity == null)
					this.theEntity = this.entity = new DefaultDisplaySettings(); 

				return this.entity; 
			}
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		
		
		#region Proxy Properties

		/// <summary>
		/// Proxy property for the "DefaultDisplaySettingsGUID" field.
		/// </summary>
		/// <remarks>Value could be null if it wasn't loaded or it's null.</remarks>
		public Guid? DefaultDisplaySettingsGUID
		{
			get
			{
				// The key bypasses IncludeColumn and is emitted whatever the dirty flag says. A
				// deleted row returns its original column value instead of the current one, so the
				// key still travels with a delete.
				if (this.Entity.es.IsDeleted)
					return (Guid?)this.Entity.GetOriginalColumnValue("DefaultDisplaySettingsGUID");
				else
					return this.Entity.DefaultDisplaySettingsGUID; 
			}
			set { this.Entity.DefaultDisplaySettingsGUID = value; }
		}
		/// <summary>
		/// Proxy property for the "DescriptorIndexes" field.
		/// </summary>
		/// <remarks>Value could be null if it wasn't loaded or it's null.</remarks>
		public String DescriptorIndexes
		{
			// Returns null when IncludeColumn excludes the column, so an excluded value and a
			// genuinely null value look the same. The setter always writes through.
			get { return this.IncludeColumn("DescriptorIndexes") ? this.Entity.DescriptorIndexes : null; }
			set { this.Entity.DescriptorIndexes = value; }
		}
		/// <summary>
		/// Proxy property for the "DescriptorVSpacing" field.
		/// </summary>
		/// <remarks>Value could be null if it wasn't loaded or it's null.</remarks>
		public String DescriptorVSpacing
		{
			get { return this.IncludeColumn("DescriptorVSpacing") ? this.Entity.DescriptorVSpacing : null; }
			set { this.Entity.DescriptorVSpacing = value; }
		}
		/// <summary>
		/// Proxy property for the "DescriptorHOffset" field.
		/// </summary>
		/// <remarks>Value could be null if it wasn't loaded or it's null.</remarks>
		public String DescriptorHOffset
		{
			get { return this.IncludeColumn("DescriptorHOffset") ? this.Entity.DescriptorHOffset : null; }
			set { this.Entity.DescriptorHOffset = value; }
		}
		/// <summary>
		/// Proxy property for the "UseProjectDisplaySettings" field.
		/// </summary>
		/// <remarks>Value could be null if it wasn't loaded or it's null.</remarks>
		public Boolean? UseProjectDisplaySettings
		{
			get { return this.IncludeColumn("UseProjectDisplaySettings") ? this.Entity.UseProjectDisplaySettings : (bool?)null; }
			set { this.Entity.UseProjectDisplaySettings = value; }
		}
		/// <summary>
		/// Proxy property for the "ProjectDisplaySettings" field.
		/// </summary>
		/// <remarks>Value could be null if it wasn't loaded or it's null.</remarks>
		public String ProjectDisplaySettings
		{
			get { return this.IncludeColumn("ProjectDisplaySettings") ? this.Entity.ProjectDisplaySettings : null; }
			set { this.Entity.ProjectDisplaySettings = value; }
		}
		/// <summary>
		/// Proxy property for the "SSMA_TimeStamp" field.
		/// </summary>
		/// <remarks>Value could be null if it wasn't loaded or it's null.</remarks>
		public Byte[] SSMATimeStamp
		{
			get
			{
				// Like the key, the time stamp bypasses IncludeColumn and reads the original value
				// on a deleted row.
				if (this.Entity.es.IsDeleted)
					return (Byte[])this.Entity.GetOriginalColumnValue("SSMA_TimeStamp");
				else
					return this.Entity.SSMATimeStamp; 
			}
			set { this.Entity.SSMATimeStamp = value; }
		}
		/// <summary>
		/// Proxy property for the "CreatedOn" field.
		/// </summary>
		/// <remarks>Value could be null if it wasn't loaded or it's null.</remarks>
		public DateTime? CreatedOn
		{
			get { return this.IncludeColumn("CreatedOn") ? this.Entity.CreatedOn : (DateTime?)null; }
			set { this.Entity.CreatedOn = value; }
		}
		/// <summary>
		/// Proxy property for the "ModifiedOn" field.
		/// </summary>
		/// <remarks>Value could be null if it wasn't loaded or it's null.</remarks>
		public DateTime? ModifiedOn
		{
			get { return this.IncludeColumn("ModifiedOn") ? this.Entity.ModifiedOn : (DateTime?)null; }
			set { this.Entity.ModifiedOn = value; }
		}
		/// <summary>
		/// Proxy property for the "RepGUID" field.
		/// </summary>
		/// <remarks>Value could be null if it wasn't loaded or it's null.</remarks>
		public Guid? RepGUID
		{
			get { return this.IncludeColumn("RepGUID") ? this.Entity.RepGUID : (Guid?)null; }
			set { this.Entity.RepGUID = value; }
		}

		#region Extended Properties
		
		/// <summary>
		/// Gets/Sets the esRowState for the entity.
		/// </summary>
		public string esRowState 
		{ 
			// Carries the row state as the text of its enum name, for example "Modified".
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		
		/// <summary>
		/// The list of modified columns.
		/// </summary>
		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			// Appends to the entity's existing list instead of replacing it, and a null value
			// throws ArgumentNullException.
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}
		
		/// <summary>
		/// Proxy property for esExtraColumns Dictionary.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns 
		{ 
			// XmlIgnore keeps the dictionary out of XML, which XmlSerializer cannot write.
			// _x_ExtraColumns carries the same data as an array.
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}
		
		/// <summary>
		/// Proxy property for the esExtraColumns for serialization purposes only.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns 
		{ 
			get 
			{ 
				Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				
				// The array is sized to the dictionary count and filled in the dictionary's
				// enumeration order.
				System.Collections.DictionaryEntry[] de = new System.Collections.DictionaryEntry[extraColumns.Count];
				
				int i = 0;
				foreach(KeyValuePair<string, object> pair in extraColumns)
				{
					System.Collections.DictionaryEntry d = new System.Collections.DictionaryEntry();
					d.Key = pair.Key;
					d.Value = pair.Value;
					de[i] = d;					
					++i;
				}
					
				return de;
			}
			set
			{
				// Builds a new dictionary and hands it over whole. Keys are cast to string, and a
				// repeated key throws ArgumentException from Add.
				Dictionary<string, object> extraColumns = new Dictionary<string, object>();
				for(int i = 0; i < value.Length; i++)
				{
					extraColumns.Add((string)value[i].Key, value[i].Value);
				}
				this.Entity.SetExtraColumns(extraColumns);
			}
		}
		
		/// <summary>
		/// Get/Set the proper RowState.
		/// </summary>
		protected string TheRowState
		{
			// Read and written on theEntity, which is the same object as entity.
			get { return this.theEntity.es.RowState.ToString(); }
			set
			{
				// Each known state first calls AcceptChanges, which by itself gives Unchanged, and
				// then applies the target state. Setting Added or Modified before AcceptChanges
				// would be undone by it. Unknown text leaves the state as it is.
				switch(value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						break;
					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
						break;
					case "Deleted":
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;
					default:
						break;
				}
			}
		}
		
		/// <summary>
		/// This is the method that determines if the column should be included or not, when
		/// we're serializing a row that is either clean or dirty (modified) and we're doing a
		/// "DirtyOnly" save.
		/// </summary>
		/// <param name="columnName">Field to check to see if it should be included or not</param>
		/// <returns>Whether we send the column or not</returns>
		protected bool IncludeColumn(string columnName)
		{
			// With dirtyColumnsOnly set, a column is sent only when ModifiedColumns lists it,
			// whatever the row state. Otherwise every column is sent unless the row is deleted.
			// For example, with the flag set and ModifiedColumns holding only "ModifiedOn",
			// ModifiedOn is sent and DescriptorIndexes reads as null.
			bool include = false;
			
			if (this.dirtyColumnsOnly)
			{
				// A null list means nothing counts as modified, so every column checked here is
				// left out.
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if (this.theEntity.es.ModifiedColumns.Contains(columnName))
						include = true;
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
					include = true;
			}
		
			return include;
		}

		#endregion
			
		#endregion
	}
}
