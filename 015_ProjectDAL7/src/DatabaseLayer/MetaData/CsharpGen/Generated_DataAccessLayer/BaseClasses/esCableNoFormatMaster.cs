/*
 * Defines the abstract base for one CableNoFormatMaster row, keeping each column in the underlying
 * entity and exposing it as a typed, nullable property. Loading by primary key runs either a
 * dynamic query on FormatGUID or the entity's stored procedure, chosen by the connection's
 * SqlAccessType or by an explicit argument. String setters check the length against the column
 * metadata from Meta before writing. Every typed setter raises OnPropertyChanged only when its
 * base Set call returns true. The nested esStrings wrapper converts between text and the typed
 * properties, and SetProperty uses it to apply name/value pairs. One query object is cached per
 * entity and linked back to it through InitQuery before it loads.
 */
using System;
using System.Data;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// DataContract, together with the DataMember attributes on the properties, marks what takes
	/// part in data-contract serialization; EmitDefaultValue = false leaves out members that hold
	/// their default, such as null.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract()]
	abstract public class esCableNoFormatMaster : EntityBase
	{
		public esCableNoFormatMaster()
		{

		}
	
		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType: DynamicSQL builds a query
		/// filtered on FormatGUID, and any other value calls the stored procedure. The method
		/// returns whatever the chosen path's Load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid formatGUID)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(formatGUID);	
			else
				return LoadByPrimaryKeyStoredProcedure(formatGUID);
		}

		/// <summary>
		/// Works like the overload above, but the caller's sqlAccessType overrides the connection
		/// setting, so one call can use the stored procedure while the connection is set for
		/// dynamic SQL.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid formatGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(formatGUID);	
			else
				return LoadByPrimaryKeyStoredProcedure(formatGUID);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid formatGUID)
		{
            // Load(query) below replaces the cached Query with this new instance and links it to
            // this entity, so conditions added earlier to the cached query play no part in this
            // lookup.
            CableNoFormatMasterQuery query = new CableNoFormatMasterQuery();
			query.Where(query.FormatGUID == formatGUID);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid formatGUID)
		{
						
			// Passes the key as a parameter named FormatGUID to the procedure whose name comes
			// from es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("FormatGUID",formatGUID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
			
		}
	
		
		#region Properties	
			
		/// <summary>
		/// 
		/// Primary Key
		/// 
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.Guid? FormatGUID
		{
			get
			{
				return base.GetSystemGuid("FormatGUID");
			}
			
			set
			{
				// The change notification depends only on SetSystemGuid's result; when it returns
				// false, no event is raised.
				if(base.SetSystemGuid("FormatGUID", value))
				{
					OnPropertyChanged("FormatGUID");
				}
			}
		}		
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public string FormatName
		{
			get
			{
				return base.GetSystemString("FormatName");
			}
			
			set
			{
				// The limit is read from the column metadata on every set. If the column allows 50
				// characters, a 51-character value throws before anything is stored, while null or
				// a 50-character value goes on to SetSystemString.
				if( value != null && value.Length > Meta.Columns["FormatName"].CharacterMaxLength)
				{
                    throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FormatName", Meta.Columns["FormatName"].CharacterMaxLength));
				}
			
				if(base.SetSystemString("FormatName", value))
				{
					OnPropertyChanged("FormatName");
				}
			}
		}		
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public string FormatDescription
		{
			get
			{
				return base.GetSystemString("FormatDescription");
			}
			
			set
			{
				if( value != null && value.Length > Meta.Columns["FormatDescription"].CharacterMaxLength)
				{
                    throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FormatDescription", Meta.Columns["FormatDescription"].CharacterMaxLength));
				}
			
				if(base.SetSystemString("FormatDescription", value))
				{
					OnPropertyChanged("FormatDescription");
				}
			}
		}		
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public string FormatMaskSimple
		{
			get
			{
				return base.GetSystemString("FormatMaskSimple");
			}
			
			set
			{
				if( value != null && value.Length > Meta.Columns["FormatMaskSimple"].CharacterMaxLength)
				{
                    throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FormatMaskSimple", Meta.Columns["FormatMaskSimple"].CharacterMaxLength));
				}
			
				if(base.SetSystemString("FormatMaskSimple", value))
				{
					OnPropertyChanged("FormatMaskSimple");
				}
			}
		}		
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public string FormatMaskComplex
		{
			get
			{
				return base.GetSystemString("FormatMaskComplex");
			}
			
			set
			{
				if( value != null && value.Length > Meta.Columns["FormatMaskComplex"].CharacterMaxLength)
				{
                    throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FormatMaskComplex", Meta.Columns["FormatMaskComplex"].CharacterMaxLength));
				}
			
				if(base.SetSystemString("FormatMaskComplex", value))
				{
					OnPropertyChanged("FormatMaskComplex");
				}
			}
		}		
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public bool? SelectedFormat
		{
			get
			{
				return base.GetSystemBoolean("SelectedFormat");
			}
			
			set
			{
				if(base.SetSystemBoolean("SelectedFormat", value))
				{
					OnPropertyChanged("SelectedFormat");
				}
			}
		}		
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					OnPropertyChanged("CreatedOn");
				}
			}
		}		
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
				{
					OnPropertyChanged("ModifiedOn");
				}
			}
		}		
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
				{
					OnPropertyChanged("RepGUID");
				}
			}
		}		
		
	
		#endregion	

		#region String Properties	

		/// <summary>
		/// Applies each key through SetProperty in enumeration order. A key that matches no
		/// property or column throws, and the pairs applied before it stay set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Looks up name first among the properties declared in metadata, then among the row's
		/// other columns, and throws if neither has it.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and text values go through the esStrings converters. For example, "true"
				// for SelectedFormat becomes true and an empty string becomes null; text that
				// cannot be parsed, such as a malformed GUID, makes the converter throw.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "FormatGUID": this.str().FormatGUID = (string)value; break; 
						case "FormatName": this.str().FormatName = (string)value; break; 
						case "FormatDescription": this.str().FormatDescription = (string)value; break; 
						case "FormatMaskSimple": this.str().FormatMaskSimple = (string)value; break; 
						case "FormatMaskComplex": this.str().FormatMaskComplex = (string)value; break; 
						case "SelectedFormat": this.str().SelectedFormat = (string)value; break; 
						case "CreatedOn": this.str().CreatedOn = (string)value; break; 
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break; 
						case "RepGUID": this.str().RepGUID = (string)value; break; 
					}
				}
				else
				{
					// Only the non-string columns are handled here, so a non-string value for a
					// text column such as FormatName falls to default and is ignored. When the
					// value's type differs from the column's, nothing is assigned and only
					// OnPropertyChanged is raised.
					switch (name)
					{
						case "FormatGUID":
							
							if (value == null || value is System.Guid)
								this.FormatGUID = (System.Guid?)value;
							this.OnPropertyChanged("FormatGUID");
							break;
						
						case "SelectedFormat":
							
							if (value == null || value is System.Boolean)
								this.SelectedFormat = (System.Boolean?)value;
							this.OnPropertyChanged("SelectedFormat");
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
						
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Names that exist in the row but are not declared as properties here are stored
				// as-is through SetColumn, with no type conversion.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		

		/// <summary>
		/// Provides a strongly typed version OfEntity.Column.String properties.
		/// </summary>
		public esStrings str()
		{ 
			// Built on the first call and returned on every later call, always bound to this
			// entity.
			if (esstrings == null) 
			{ 
				esstrings = new esStrings(this); 
			} 

			return esstrings;
		}
				

		/// <summary>
		/// Left out of binary serialization, so a deserialized entity starts with this field null
		/// and str() builds a new wrapper on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;		
	
		/// <summary>
		/// Used internally by EntitySpaces.
		/// </summary>
		public sealed class esStrings
		{
			#region Private Methods 
			/// <summary>
			/// The wrapper stores no values of its own; every get and set goes straight to the
			/// typed property on this entity.
			/// </summary>
			private esCableNoFormatMaster entity;
			public esStrings(esCableNoFormatMaster entity)
			{
				this.entity = entity;
			}
			#endregion
						
   			#region FormatGUID
			
			public System.String FormatGUID
			{
				get
				{
					System.Guid? data = entity.FormatGUID;
                    // A null GUID reads as an empty string; any other GUID reads in the standard
                    // Guid string form.
                    return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
				    // Null and empty text both clear the column. Any other text must parse as a
				    // Guid, or the Guid constructor throws FormatException.
				    if (value == null || value.Length == 0) 
				        entity.FormatGUID = null;
					else							
						entity.FormatGUID = new System.Guid(value);
				}
			}
			#endregion
		
   			#region FormatName
			
			public System.String FormatName
			{
				get
				{
					System.String data = entity.FormatName;
                    return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
				    // Empty text is stored as null. Setting "" here and reading it back through
				    // this wrapper gives "", while the typed FormatName property returns null. The
				    // entity setter's length check still applies.
				    if (value == null || value.Length == 0) 
				        entity.FormatName = null;
					else							
						entity.FormatName = Convert.ToString(value);
				}
			}
			#endregion
		
   			#region FormatDescription
			
			public System.String FormatDescription
			{
				get
				{
					System.String data = entity.FormatDescription;
                    return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
				    if (value == null || value.Length == 0) 
				        entity.FormatDescription = null;
					else							
						entity.FormatDescription = Convert.ToString(value);
				}
			}
			#endregion
		
   			#region FormatMaskSimple
			
			public System.String FormatMaskSimple
			{
				get
				{
					System.String data = entity.FormatMaskSimple;
                    return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
				    if (value == null || value.Length == 0) 
				        entity.FormatMaskSimple = null;
					else							
						entity.FormatMaskSimple = Convert.ToString(value);
				}
			}
			#endregion
		
   			#region FormatMaskComplex
			
			public System.String FormatMaskComplex
			{
				get
				{
					System.String data = entity.FormatMaskComplex;
                    return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
				    if (value == null || value.Length == 0) 
				        entity.FormatMaskComplex = null;
					else							
						entity.FormatMaskComplex = Convert.ToString(value);
				}
			}
			#endregion
		
   			#region SelectedFormat
			
			public System.String SelectedFormat
			{
				get
				{
					System.Boolean? data = entity.SelectedFormat;
                    // Reads as "True" or "False", or as an empty string when the value is null.
                    return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
				    // Convert.ToBoolean accepts only "True" or "False", in any letter case and
				    // with surrounding spaces; other text such as "1" throws FormatException.
				    if (value == null || value.Length == 0) 
				        entity.SelectedFormat = null;
					else							
						entity.SelectedFormat = Convert.ToBoolean(value);
				}
			}
			#endregion
		
   			#region CreatedOn
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
                    // Convert.ToString formats the date with the current culture.
                    return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
				    // Convert.ToDateTime parses with the current culture, so text written under a
				    // different culture setting may fail to parse or may parse to a different
				    // date.
				    if (value == null || value.Length == 0) 
				        entity.CreatedOn = null;
					else							
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			#endregion
		
   			#region ModifiedOn
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
                    return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
				    if (value == null || value.Length == 0) 
				        entity.ModifiedOn = null;
					else							
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			#endregion
		
   			#region RepGUID
			
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
                    return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
				    // Uses the same rules as FormatGUID: null or empty text clears the value, and
				    // malformed text throws.
				    if (value == null || value.Length == 0) 
				        entity.RepGUID = null;
					else							
						entity.RepGUID = new System.Guid(value);
				}
			}
			#endregion
		
			
		}
		#endregion

		/// <summary>
		/// Supplies the column metadata that the length checks and the SetProperty lookups read.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return CableNoFormatMasterMetadata.Meta();
			}
		}	

		#region Query Logic		
		/// <summary>
		/// Kept out of data-contract serialization; the Query property recreates it on demand.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private CableNoFormatMasterQuery query;	

		/// <summary>
		/// Returned by reference so some care should be taken if you set the query to null to force a reload
		/// or pass to a dataSource.
		/// </summary>
		public CableNoFormatMasterQuery Query
		{
			get
			{
				// Created and initialised on first access. Later accesses return the same object,
				// including any conditions already added to it.
				if(this.query == null)
				{
					this.query = new CableNoFormatMasterQuery();
					InitQuery(this.query);				
				}
				return this.query;
			}		
		}
		
		/// <summary>
		/// Replaces the cached query with the caller's query, links it to this entity, then loads
		/// it. Query returns that same object because the field is no longer null. The method
		/// returns the query's Load result.
		/// </summary>
		public bool Load(CableNoFormatMasterQuery query)	
		{
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}

		protected void InitQuery(CableNoFormatMasterQuery query)
		{
			// The delegate routes the query's load back to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection already set on the query is kept; only a query without one takes this
			// entity's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		#endregion	

		
	}
}
