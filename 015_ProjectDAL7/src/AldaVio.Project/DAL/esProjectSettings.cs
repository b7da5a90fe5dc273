/*
 * Defines the base entity for one project-settings row: seven column properties stored through the
 * EntityBase column getters and setters, plus loading a single row by its Guid key. Loading either
 * builds a dynamic query filtered on SettingD or calls the stored procedure named by
 * es.spLoadByPrimaryKey, depending on the access type. Both paths end in the shared query
 * machinery, where InitQuery wires the load callback and connection before the query runs.
 * Name-based writes go through SetProperty, which routes string input through the esStrings helper
 * so that text is parsed into Guid and DateTime values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract base for the ProjectSettings entity; it shares the query and string-helper fields
	/// declared at the end of the class.
	/// </summary>
	[Serializable, DataContract]
	abstract public class esProjectSettings : EntityBase
	{
		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses the load path from the entity's own connection: DynamicSQL builds a query, and
		/// every other access type calls the stored procedure. Returns the bool produced by Load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid settingD)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(settingD);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(settingD);
			}
		}

		/// <summary>
		/// Same as the overload above, but the caller picks the access type instead of it being
		/// read from es.Connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid settingD)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(settingD);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(settingD);
			}
		}

		/// <summary>
		/// Filters on the key column and passes the query to Load(ProjectSettingsQuery), which also
		/// replaces the entity's cached Query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid settingD)
		{
			ProjectSettingsQuery query = new ProjectSettingsQuery();
			query.Where(query.SettingD == settingD);
			return Load(query);
		}


		/// <summary>
		/// The parameter name "SettingD" has to match the parameter the stored procedure expects,
		/// because the value is bound by that name.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid settingD)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("SettingD", settingD);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Key column; it is nullable, so an unsaved entity can hold no key yet.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Nullable< System.Guid> SettingD
		{
			get
			{
				return base.GetSystemGuid("SettingD");
			}

			set
			{
				// OnPropertyChanged is raised only when SetSystemGuid returns true, so a false
				// result sends no notification.
				if(base.SetSystemGuid("SettingD", value)) OnPropertyChanged("SettingD");
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.String SettingName
		{
			get
			{
				return base.GetSystemString("SettingName");
			}

			set
			{
				// Rejects text longer than the column's CharacterMaxLength from metadata before
				// storing it. For example, with a maximum of 50, a 51-character name throws and
				// the stored value is left as it was. Null is always allowed.
				if(value != null && value.Length > Meta.Columns["SettingName"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SettingName", Meta.Columns["SettingName"].CharacterMaxLength));
			
				if(base.SetSystemString("SettingName", value)) OnPropertyChanged("SettingName");
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.String SettingValue
		{
			get
			{
				return base.GetSystemString("SettingValue");
			}

			set
			{
				if(value != null && value.Length > Meta.Columns["SettingValue"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SettingValue", Meta.Columns["SettingValue"].CharacterMaxLength));
			
				if(base.SetSystemString("SettingValue", value)) OnPropertyChanged("SettingValue");
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.String DefaultValue
		{
			get
			{
				return base.GetSystemString("DefaultValue");
			}

			set
			{
				if(value != null && value.Length > Meta.Columns["DefaultValue"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DefaultValue", Meta.Columns["DefaultValue"].CharacterMaxLength));
			
				if(base.SetSystemString("DefaultValue", value)) OnPropertyChanged("DefaultValue");
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.Nullable< System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}

			set
			{
				if(base.SetSystemDateTime("CreatedOn", value)) OnPropertyChanged("CreatedOn");
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.Nullable< System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}

			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value)) OnPropertyChanged("ModifiedOn");
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.Nullable< System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}

			set
			{
				if(base.SetSystemGuid("RepGUID", value)) OnPropertyChanged("RepGUID");
			}
		}

		#endregion Properties

		#region Convenience Properties

		/// <summary>
		/// Applies each key of the dictionary through SetProperty, so an unknown key throws partway
		/// through and the keys already applied stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Resolves the name against the column metadata first, then against extra columns already
		/// held by the entity, and otherwise throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null or string value goes through the esStrings helpers, which convert text
				// into the column's real type.
				if (value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{
						case "SettingD":					this.str().SettingD = (string)value;				break;
						case "SettingName":					this.str().SettingName = (string)value;				break;
						case "SettingValue":					this.str().SettingValue = (string)value;				break;
						case "DefaultValue":					this.str().DefaultValue = (string)value;				break;
						case "CreatedOn":					this.str().CreatedOn = (string)value;				break;
						case "ModifiedOn":					this.str().ModifiedOn = (string)value;				break;
						case "RepGUID":					this.str().RepGUID = (string)value;				break;
					}
				}
				else
				{
					// A value that is not a string is assigned directly only for the Guid and
					// DateTime columns, and only when its runtime type matches; every other name
					// falls through to the default case.
					switch (name)
					{
						case "SettingD":
							
							if (value == null || value is System.Guid)
								this.SettingD = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("SettingD");
							break;
						case "CreatedOn":
							
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("CreatedOn");
							break;
						case "ModifiedOn":
							
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("ModifiedOn");
							break;
						case "RepGUID":
							
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("RepGUID");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns the entity holds that are not in the metadata, such as extra
				// columns returned by a query.
				this.SetColumn(name, value);
			}
			else
			{
				// Reached when the name is neither a metadata property nor a column already
				// present on the entity.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region String Properties

		/// <summary>
		/// Creates the helper on first use and caches it. Because the field is NonSerialized, the
		/// cache is rebuilt the first time it is needed after deserialization.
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
		/// Text view of the entity: getters turn null into an empty string, and setters turn an
		/// empty or null string into null before parsing.
		/// </summary>
		sealed public class esStrings
		{
			public esStrings(esProjectSettings entity)
			{
				this.entity = entity;
			}
			public System.String SettingD
			{
				get
				{
				    System.Nullable<System.Guid> data = entity.SettingD;
					// A null key reads as String.Empty, so callers cannot tell an empty result
					// from a missing value.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
				    // Both "" and null clear the key. Any other text goes to the Guid constructor,
				    // which throws FormatException on malformed input.
				    if(string.Empty == value || null == value)
						entity.SettingD = null;
					else
						entity.SettingD = new System.Guid(value);
				}
			}
			
			public System.String SettingName
			{
				get
				{
				    System.String data = entity.SettingName;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
				    if(string.Empty == value || null == value)
						entity.SettingName = null;
					else
						entity.SettingName = Convert.ToString(value);
				}
			}
			
			public System.String SettingValue
			{
				get
				{
				    System.String data = entity.SettingValue;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
				    if(string.Empty == value || null == value)
						entity.SettingValue = null;
					else
						entity.SettingValue = Convert.ToString(value);
				}
			}
			
			public System.String DefaultValue
			{
				get
				{
				    System.String data = entity.DefaultValue;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
				    if(string.Empty == value || null == value)
						entity.DefaultValue = null;
					else
						entity.DefaultValue = Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
				    System.Nullable<System.DateTime> data = entity.CreatedOn;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
				    // Convert.ToDateTime parses with the current culture, so the same text can
				    // give different dates on machines with different regional settings.
				    if(string.Empty == value || null == value)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
				    System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
				    if(string.Empty == value || null == value)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String RepGUID
			{
				get
				{
				    System.Nullable<System.Guid> data = entity.RepGUID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
				    if(string.Empty == value || null == value)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			

			private esProjectSettings entity;
		}

		#endregion
		
		#region IMetadata

		/// <summary>
		/// Column metadata used for the length limits and for the property lookup in SetProperty.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return ProjectSettingsMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Points the query's load callback at this entity and gives it the entity's connection,
		/// but only if the query has no connection of its own.
		/// </summary>
		protected void InitQuery(ProjectSettingsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		#region esLoadByPrimaryKey
		/// <summary>
		/// Stores the query before initialising it, so the Query property afterwards returns this
		/// same query instead of creating a new one.
		/// </summary>
		public bool Load(ProjectSettingsQuery query)
		{
			this.query = query;
			
			this.InitQuery(this.query);
				
			return this.Query.Load();
		}
		#endregion
		
		/// <summary>
		/// Lazily creates and initialises a query on first access, then keeps returning that same
		/// instance.
		/// </summary>
		public ProjectSettingsQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new ProjectSettingsQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		#endregion
		
		/// <summary>
		/// Kept out of data-contract serialization because a query is live state tied to a
		/// connection.
		/// </summary>
		[IgnoreDataMember]
		private ProjectSettingsQuery query;
		/// <summary>
		/// Excluded from binary serialization; str() rebuilds it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
