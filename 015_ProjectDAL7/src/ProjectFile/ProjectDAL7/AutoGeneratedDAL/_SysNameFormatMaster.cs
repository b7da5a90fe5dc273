/*
 * Base entity for the name format master table. It loads one row by its GUID key, exposes each
 * column as a nullable typed property, and checks string lengths against the table metadata before
 * storing them. SetProperty sends text values through the esStrings view, which parses them into
 * the column's type, sends typed values straight to the properties, and falls back to extra
 * columns for names outside the schema. The Query property and Load share one cached query, which
 * InitQuery wires to this entity's load callback and connection.
 */
using System;

using System.Data;
using System.Collections;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public abstract class esSysNameFormatMaster : EntityBase
	{
		public esSysNameFormatMaster()
		{
		}

		/// <summary>
		/// Picks the load path from the connection's SqlAccessType: DynamicSQL builds a where
		/// clause on FormatGUID, and any other value calls the stored procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid formatGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(formatGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(formatGUID);
		}

		/// <summary>
		/// Same as the other overload, except that the caller's access type decides the path
		/// instead of the connection setting.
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
			SysNameFormatMasterQuery query = new SysNameFormatMasterQuery();
			// Load stores this query as the entity's cached query, so Query returns it afterwards.
			query.Where(query.FormatGUID == formatGUID);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid formatGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name has to match the stored procedure's parameter, "FormatGUID".
			parms.Add("FormatGUID",formatGUID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Guid? FormatGUID
		{
			get
			{
				return base.GetSystemGuid("FormatGUID");
			}
			
			set
			{
				// The change event is raised only when SetSystemGuid returns true.
				if(base.SetSystemGuid("FormatGUID", value))
					OnPropertyChanged("FormatGUID");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String FormatName
		{
			get
			{
				return base.GetSystemString("FormatName");
			}
			
			set
			{
				// The limit comes from the column metadata: with a 50 character limit, a 51
				// character name throws ArgumentOutOfRangeException and nothing is stored, while
				// null skips the check.
				if(value != null && value.Length > this.Meta.Columns["FormatName"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FormatName", SysNameFormatMasterMetadata.Meta().Columns["FormatName"].CharacterMaxLength));
			
				if(base.SetSystemString("FormatName", value))
					OnPropertyChanged("FormatName");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String FormatDescription
		{
			get
			{
				return base.GetSystemString("FormatDescription");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["FormatDescription"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FormatDescription", SysNameFormatMasterMetadata.Meta().Columns["FormatDescription"].CharacterMaxLength));
			
				if(base.SetSystemString("FormatDescription", value))
					OnPropertyChanged("FormatDescription");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String FormatMaskSimple
		{
			get
			{
				return base.GetSystemString("FormatMaskSimple");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["FormatMaskSimple"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FormatMaskSimple", SysNameFormatMasterMetadata.Meta().Columns["FormatMaskSimple"].CharacterMaxLength));
			
				if(base.SetSystemString("FormatMaskSimple", value))
					OnPropertyChanged("FormatMaskSimple");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String FormatMaskComplex
		{
			get
			{
				return base.GetSystemString("FormatMaskComplex");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["FormatMaskComplex"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FormatMaskComplex", SysNameFormatMasterMetadata.Meta().Columns["FormatMaskComplex"].CharacterMaxLength));
			
				if(base.SetSystemString("FormatMaskComplex", value))
					OnPropertyChanged("FormatMaskComplex");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Boolean? SelectedFormat
		{
			get
			{
				return base.GetSystemBoolean("SelectedFormat");
			}
			
			set
			{
				if(base.SetSystemBoolean("SelectedFormat", value))
					OnPropertyChanged("SelectedFormat");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.DateTime? CreatedOn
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
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

		public override void SetProperties(IDictionary values)
		{
			// Every key is cast to string by the foreach, so a key of another type throws
			// InvalidCastException. Pairs are applied one by one, so an unknown name throws and
			// leaves the earlier properties already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Three routes are tried in order: a schema property name, then an extra column
			// already on the entity, then an exception.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values are parsed through esStrings, so "true" sets
				// SelectedFormat to true, while "" or null sets the column to null. A string that
				// fails to parse throws from the esStrings setter.
				if (value == null || value is string)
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
					}
				}
				else
				{
					// Only these four columns take non-string values here, and a value whose type
					// does not match the column is not assigned.
					switch (name)
					{						
						case "FormatGUID":
							
							if (value == null || value is System.Guid)
								this.FormatGUID = (System.Guid?)value;
							OnPropertyChanged("FormatGUID");
							break;

						case "SelectedFormat":
							
							if (value == null || value is System.Boolean)
								this.SelectedFormat = (System.Boolean?)value;
							OnPropertyChanged("SelectedFormat");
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
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#region esStrings
		/// <summary>
		/// Created on first use and then reused; it holds no data of its own and reads and writes
		/// through the entity.
		/// </summary>
		public esStrings str()
		{
			if (this.esstrings == null)
			{
				this.esstrings = new esStrings(this);
			}
			return this.esstrings;
		}
			
		/// <summary>
		/// Text view of the entity's columns. Getters return an empty string for null and the
		/// Convert.ToString text otherwise; setters turn null or empty into null and otherwise
		/// parse into the column's type.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esSysNameFormatMaster entity)
			{
				this.entity = entity;
			}
		
			public System.String FormatGUID
			{
				get	
				{
					System.Guid? data = entity.FormatGUID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// new Guid(string) throws FormatException for text that is not a GUID.
					if(value == null || value.Length == 0)
						entity.FormatGUID = null;
					else
						entity.FormatGUID = new System.Guid(value);
				}
			}
		
			public System.String FormatName
			{
				get	
				{
					System.String data = entity.FormatName;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormatName = null;
					else
						entity.FormatName = Convert.ToString(value);
				}
			}
		
			public System.String FormatDescription
			{
				get	
				{
					System.String data = entity.FormatDescription;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormatDescription = null;
					else
						entity.FormatDescription = Convert.ToString(value);
				}
			}
		
			public System.String FormatMaskSimple
			{
				get	
				{
					System.String data = entity.FormatMaskSimple;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormatMaskSimple = null;
					else
						entity.FormatMaskSimple = Convert.ToString(value);
				}
			}
		
			public System.String FormatMaskComplex
			{
				get	
				{
					System.String data = entity.FormatMaskComplex;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FormatMaskComplex = null;
					else
						entity.FormatMaskComplex = Convert.ToString(value);
				}
			}
		
			public System.String SelectedFormat
			{
				get	
				{
					System.Boolean? data = entity.SelectedFormat;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case, so "1"
					// throws FormatException.
					if(value == null || value.Length == 0)
						entity.SelectedFormat = null;
					else
						entity.SelectedFormat = Convert.ToBoolean(value);
				}
			}
		
			public System.String CreatedOn
			{
				get	
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, so the same text can
					// give different dates on machines with different regional settings; the
					// getter formats with the current culture as well.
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			private esSysNameFormatMaster entity;
		}
		#endregion

		/// <summary>
		/// Not serialized, so str() recreates it after deserialization.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings;

		#region IMetadataAccess

		protected override IMetadata Meta
		{
			get { return SysNameFormatMasterMetadata.Meta(); }
		}

		#endregion

		/// <summary>
		/// Excluded from data contract serialization; the Query property and Load share this field.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private SysNameFormatMasterQuery query;

		#region Query Logic
		public SysNameFormatMasterQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysNameFormatMasterQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(SysNameFormatMasterQuery query)
		{
			// The passed query replaces any cached one, so later reads of Query return it.
			this.query = query;
			InitQuery(this.query);

			return this.Query.Load();
		}

		protected void InitQuery(SysNameFormatMasterQuery query)
		{
			// Both callers store the query in this field before calling, so the field and the
			// argument are the same object.
			this.query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection already set on the query is kept; otherwise the entity's own connection
			// is used.
			if (!this.query.es2.HasConnection)
			{
				this.query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
	}
}
