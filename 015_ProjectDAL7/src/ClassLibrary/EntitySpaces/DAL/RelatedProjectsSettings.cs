/*
 * Base entity for a RelatedProjectsSettings row with seven nullable columns. It loads a row by its
 * GUID key, either through a dynamic query or through a stored procedure, depending on the
 * connection's SQL access type. Typed properties read and write column values through the base
 * class and raise a change notification only when the base setter reports a change. SetProperty
 * routes an untyped value by name: strings go through the esStrings converters, typed values go to
 * the matching typed property, other known columns go to SetColumn, and anything else throws. The
 * Query property and Load share one stored query, wired to this entity's load callback and
 * connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	public abstract class esRelatedProjectsSettings : EntityBase
	{
		public esRelatedProjectsSettings()
		{

		}
	
		public virtual bool LoadByPrimaryKey(System.Guid relProjSetGUID)
		{
			// Any access type other than DynamicSQL, not just the stored-procedure one, takes the
			// stored-procedure path.
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(relProjSetGUID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(relProjSetGUID);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid relProjSetGUID)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(relProjSetGUID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(relProjSetGUID);
		}
        
		private bool LoadByPrimaryKeyDynamic(System.Guid relProjSetGUID)
		{
            RelatedProjectsSettingsQuery query = new RelatedProjectsSettingsQuery();
            // Load(query) replaces the entity's stored query, so Query afterwards returns this
            // key-filtered query.
            query.Where(query.RelProjSetGUID == relProjSetGUID);
            return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid relProjSetGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter; the procedure name
			// comes from es.spLoadByPrimaryKey.
			parms.Add("RelProjSetGUID",relProjSetGUID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#region Properties
		
			
		/// <summary>
		/// Maps to RelatedProjectsSettings.RelProjSetGUID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.Guid? RelProjSetGUID
		{
			get
			{
				return base.GetSystemGuid(RelatedProjectsSettingsMetadata.ColumnNames.RelProjSetGUID);
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemGuid returns true; the other column
				// setters follow the same rule with their own typed setter.
				if(base.SetSystemGuid(RelatedProjectsSettingsMetadata.ColumnNames.RelProjSetGUID, value))
					OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.RelProjSetGUID);
			}
		}
		
		/// <summary>
		/// Maps to RelatedProjectsSettings.RelatedProjectSearchOption
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.Int32? RelatedProjectSearchOption
		{
			get
			{
				return base.GetSystemInt32(RelatedProjectsSettingsMetadata.ColumnNames.RelatedProjectSearchOption);
			}
			
			set
			{
				if(base.SetSystemInt32(RelatedProjectsSettingsMetadata.ColumnNames.RelatedProjectSearchOption, value))
					OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.RelatedProjectSearchOption);
			}
		}
		
		/// <summary>
		/// Maps to RelatedProjectsSettings.AllowSearch
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.Boolean? AllowSearch
		{
			get
			{
				return base.GetSystemBoolean(RelatedProjectsSettingsMetadata.ColumnNames.AllowSearch);
			}
			
			set
			{
				if(base.SetSystemBoolean(RelatedProjectsSettingsMetadata.ColumnNames.AllowSearch, value))
					OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.AllowSearch);
			}
		}
		
		/// <summary>
		/// Maps to RelatedProjectsSettings.AllowEdit
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.Boolean? AllowEdit
		{
			get
			{
				return base.GetSystemBoolean(RelatedProjectsSettingsMetadata.ColumnNames.AllowEdit);
			}
			
			set
			{
				if(base.SetSystemBoolean(RelatedProjectsSettingsMetadata.ColumnNames.AllowEdit, value))
					OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.AllowEdit);
			}
		}
		
		/// <summary>
		/// Maps to RelatedProjectsSettings.CreatedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(RelatedProjectsSettingsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(RelatedProjectsSettingsMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.CreatedOn);
			}
		}
		
		/// <summary>
		/// Maps to RelatedProjectsSettings.ModifiedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(RelatedProjectsSettingsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(RelatedProjectsSettingsMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.ModifiedOn);
			}
		}
		
		/// <summary>
		/// Maps to RelatedProjectsSettings.RepGUID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		public virtual System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(RelatedProjectsSettingsMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(RelatedProjectsSettingsMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.RepGUID);
			}
		}
		
		#endregion

		#region String Properties

        /// <summary>
        /// This method Sets any DataTable column 
        /// values from dictionary of string values
        /// converting throws exception if not convertable.
        /// </summary>
        /// <param name="values"></param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
            // Each key is cast to string by the foreach, so a non-string key throws
            // InvalidCastException, and keys earlier in the enumeration stay applied.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
		}
		
		/// <summary>
		/// This method Sets any DataTable column 
		/// values from a string converting throws exception if not convertable
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		public override void SetProperty(string name, object value)
		{
			// Names are matched against the metadata by property name, not by column name.
			if(this.Meta.Columns.FindByPropertyName(name)!= null)
			{
				// Null also takes this branch, so null for any listed column clears it through the
				// esStrings setter. For example, ("RelatedProjectSearchOption", "42") stores 42,
				// and ("AllowEdit", "") stores null.
				if(value == null || value is System.String)
				{
					switch(name)
					{
						case "RelProjSetGUID":
							this.str().RelProjSetGUID = (string)value;
							break;
					
						case "RelatedProjectSearchOption":
							this.str().RelatedProjectSearchOption = (string)value;
							break;
					
						case "AllowSearch":
							this.str().AllowSearch = (string)value;
							break;
					
						case "AllowEdit":
							this.str().AllowEdit = (string)value;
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
					
						default:
							break;
					}
				}
				else
				{
					// A value is assigned only when its runtime type matches exactly. For example,
					// 42L (Int64) for RelatedProjectSearchOption is not Int32, so the column keeps
					// its old value, yet OnPropertyChanged below is still raised.
					switch(name)
					{
					
						case "RelProjSetGUID":
							if( value == null || value is System.Guid )
								this.RelProjSetGUID = (System.Guid?) value;
							
							// This explicit notification runs whether or not the assignment
							// happened, so a matching value that changed the column can notify
							// twice: once in the property setter and once here.
							this.OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.RelProjSetGUID);
							break;
					
						case "RelatedProjectSearchOption":
							if( value == null || value is System.Int32 )
								this.RelatedProjectSearchOption = (System.Int32?) value;
							
							this.OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.RelatedProjectSearchOption);
							break;
					
						case "AllowSearch":
							if( value == null || value is System.Boolean )
								this.AllowSearch = (System.Boolean?) value;
							
							this.OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.AllowSearch);
							break;
					
						case "AllowEdit":
							if( value == null || value is System.Boolean )
								this.AllowEdit = (System.Boolean?) value;
							
							this.OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.AllowEdit);
							break;
					
						case "CreatedOn":
							if( value == null || value is System.DateTime )
								this.CreatedOn = (System.DateTime?) value;
							
							this.OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.CreatedOn);
							break;
					
						case "ModifiedOn":
							if( value == null || value is System.DateTime )
								this.ModifiedOn = (System.DateTime?) value;
							
							this.OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.ModifiedOn);
							break;
					
						case "RepGUID":
							if( value == null || value is System.Guid )
								this.RepGUID = (System.Guid?) value;
							
							this.OnPropertyChanged(RelatedProjectsSettingsMetadata.PropertyNames.RepGUID);
							break;
					
						default:
							break;
					}
				}
			}
			else if(this.ContainsColumn(name))
			{
				// Names not in the metadata but present as columns, such as extra columns loaded
				// by a query, are set directly here.
				this.SetColumn(name, value);
			}
			else
			{
				// A name that is neither a metadata property nor a loaded column ends the call
				// with an exception.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Provides access to the columns collection for this entity
		/// </summary>
		/// <returns></returns>
		public esStrings str()
		{
			// Created on first use and cached; the backing field is non-serialized, so a
			// deserialized entity creates a new one.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
	
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return RelatedProjectsSettingsMetadata.Meta(); }
		}
		
		[NonSerialized]
		private esStrings esstrings = null;
		
		/// <summary>
		/// String view of the entity's columns. Getters turn null into an empty string, and setters
		/// turn an empty or null string back into null, so an empty value survives a round trip.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esRelatedProjectsSettings entity)
			{
				this.entity = entity;
			}
			
				
			public System.String RelProjSetGUID
			{
				get
				{
					System.Guid? data = entity.RelProjSetGUID;
					// Convert.ToString on a Guid gives its standard hyphenated form, which the
					// setter's Guid constructor parses back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.RelProjSetGUID = null;
					else
						entity.RelProjSetGUID = new System.Guid(value);
				}
			}
			
			public System.String RelatedProjectSearchOption
			{
				get
				{
					System.Int32? data = entity.RelatedProjectSearchOption;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToInt32 throws FormatException for non-numeric text and
					// OverflowException outside the Int32 range.
					if(value == null || value.Length == 0)
						entity.RelatedProjectSearchOption = null;
					else
						entity.RelatedProjectSearchOption = System.Convert.ToInt32(value);
				}
			}
			
			public System.String AllowSearch
			{
				get
				{
					System.Boolean? data = entity.AllowSearch;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any case and throws
					// FormatException otherwise.
					if(value == null || value.Length == 0)
						entity.AllowSearch = null;
					else
						entity.AllowSearch = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String AllowEdit
			{
				get
				{
					System.Boolean? data = entity.AllowEdit;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.AllowEdit = null;
					else
						entity.AllowEdit = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Convert.ToString formats the DateTime with the current culture, and the
					// setter's Convert.ToDateTime parses with the current culture too, so the text
					// may not parse under a different culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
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
						entity.ModifiedOn = System.Convert.ToDateTime(value);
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
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			
			private esRelatedProjectsSettings entity;
		}
		#endregion
	
		#region Query Logic
		[IgnoreDataMember]		
		RelatedProjectsSettingsQuery query;
		public RelatedProjectsSettingsQuery Query
		{
			get
			{
				// The query is created lazily and wired before first use, so callers always get
				// one bound to this entity's load callback and connection.
				if( query == null)
				{
					query = new RelatedProjectsSettingsQuery();
					this.InitQuery(query);
				}	
				return query;
			}
		}
		
		/// <summary>
		/// Used internally, don't mess with this.
		/// </summary>
		public bool Load(RelatedProjectsSettingsQuery query)
		{
			// The passed query replaces any earlier one, so Query and later loads use it.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();			
		}
		
		/// <summary>
		/// Used internally, don't mess with this.
		/// </summary>
		protected void InitQuery(RelatedProjectsSettingsQuery query)
		{
			// OnQueryLoaded receives the loaded data. A connection is filled in only when the
			// query has none, so a query given its own connection keeps it.
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = (esDataConnection)this.es.Connection; 
		}
		#endregion
	}	
}
