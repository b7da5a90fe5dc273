/*
 * Defines the abstract base for a discrepancy-report entity. Ten column properties read and write
 * through EntityBase's typed getters and setters. String columns are checked against the column
 * metadata's length limit before they are stored, and a change notification is raised only when
 * the base setter returns true. Loading by key runs either a dynamic query filtered on DiscrepGUID
 * or a stored procedure, chosen by the SQL access type. The nested esStrings view converts each
 * column to and from text, and SetProperty sends string input through that view.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, DataContract]
	abstract public class esDiscrepancyReport : EntityBase
	{	
		public esDiscrepancyReport()
		{
		}
	
		#region LoadByPrimaryKey Functions
		/// <summary>
		/// Picks the load path from the connection's configured access type: DynamicSQL builds a
		/// query, and any other value calls the stored procedure. The return value is whatever the
		/// chosen Load call reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid discrepGUID)
		{				
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(discrepGUID);
			else			
				return LoadByPrimaryKeyStoredProcedure(discrepGUID);
		}
		
		/// <summary>
		/// Same dispatch, but the caller's access type replaces the connection setting for this one
		/// call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid discrepGUID)
		{				
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(discrepGUID);
			else			
				return LoadByPrimaryKeyStoredProcedure(discrepGUID);
		}
		
		#endregion
		
		#region PrimaryKey Functions
        private bool LoadByPrimaryKeyDynamic(System.Guid discrepGUID)
		{
            // The query goes to Load(DiscrepancyReportQuery), which stores it as this entity's
            // query, so later reads of Query return this keyed query rather than a fresh one.
            DiscrepancyReportQuery query = new DiscrepancyReportQuery();
            query.Where(query.DiscrepGUID == discrepGUID);
            return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid discrepGUID)
		{						
			esParameters parms = new esParameters();
			// The parameter is named DiscrepGUID, so the stored procedure named by
			// es.spLoadByPrimaryKey has to accept a parameter of that name.
			parms.Add("DiscrepGUID", discrepGUID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion	
		
		#region Properties
		#region DiscrepGUID
        /// <summary>
        /// EmitDefaultValue=false omits a null key from data-contract output instead of writing it
        /// out.
        /// </summary>
        [DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> DiscrepGUID
		{
			get
			{
				return base.GetSystemGuid("DiscrepGUID");
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemGuid returns true, so an assignment
				// it does not report raises no notification.
				if(base.SetSystemGuid("DiscrepGUID", value))
				{
					OnPropertyChanged("DiscrepGUID");
				}
			}
		}
		#endregion
		
		#region Category
        [DataMember(EmitDefaultValue=false)]
		public virtual System.String Category
		{
			get
			{
				return base.GetSystemString("Category");
			}
			
			set
			{
				// The limit comes from the column metadata. For example, with a CharacterMaxLength
				// of 50, a 51-character value throws here before the base setter runs, so the
				// stored value stays as it was. Null skips the check.
				if(value != null && value.Length > Meta.Columns["Category"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Category", Meta.Columns["Category"].CharacterMaxLength));

				if(base.SetSystemString("Category", value))
				{
					OnPropertyChanged("Category");
				}
			}
		}
		#endregion
		
		#region SysName
        [DataMember(EmitDefaultValue=false)]
		public virtual System.String SysName
		{
			get
			{
				return base.GetSystemString("SysName");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["SysName"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SysName", Meta.Columns["SysName"].CharacterMaxLength));

				if(base.SetSystemString("SysName", value))
				{
					OnPropertyChanged("SysName");
				}
			}
		}
		#endregion
		
		#region Port
        [DataMember(EmitDefaultValue=false)]
		public virtual System.String Port
		{
			get
			{
				return base.GetSystemString("Port");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["Port"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Port", Meta.Columns["Port"].CharacterMaxLength));

				if(base.SetSystemString("Port", value))
				{
					OnPropertyChanged("Port");
				}
			}
		}
		#endregion
		
		#region PortType
        [DataMember(EmitDefaultValue=false)]
		public virtual System.String PortType
		{
			get
			{
				return base.GetSystemString("PortType");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["PortType"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "PortType", Meta.Columns["PortType"].CharacterMaxLength));

				if(base.SetSystemString("PortType", value))
				{
					OnPropertyChanged("PortType");
				}
			}
		}
		#endregion
		
		#region Description
        [DataMember(EmitDefaultValue=false)]
		public virtual System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["Description"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Description", Meta.Columns["Description"].CharacterMaxLength));

				if(base.SetSystemString("Description", value))
				{
					OnPropertyChanged("Description");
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
				if(value != null && value.Length > Meta.Columns["CableNo"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CableNo", Meta.Columns["CableNo"].CharacterMaxLength));

				if(base.SetSystemString("CableNo", value))
				{
					OnPropertyChanged("CableNo");
				}
			}
		}
		#endregion
		
		#region CreatedOn
        [DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				// There is no range check here: any DateTime, or null, goes straight to the base
				// setter.
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					OnPropertyChanged("CreatedOn");
				}
			}
		}
		#endregion
		
		#region ModifiedOn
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
				{
					OnPropertyChanged("ModifiedOn");
				}
			}
		}
		#endregion
		
		#region RepGUID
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
				{
					OnPropertyChanged("RepGUID");
				}
			}
		}
		#endregion
		
		#endregion
		
	    #region String Properties
	    /// <summary>
	    /// Lazily creates one esStrings per entity and reuses it. The cache field is not
	    /// serialized, so after deserialization it is null and is rebuilt on the first call.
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
		/// Text view of the entity. Getters turn null into an empty string. Setters turn null or
		/// empty text into null, parse anything else into the column's type, and assign through the
		/// entity's typed properties, so length checks and notifications still apply.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esDiscrepancyReport entity)
			{
				this.entity = entity;
			}
			
			
			public System.String DiscrepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DiscrepGUID;
					// Convert.ToString on a Guid gives the hyphenated 32-digit form; a null key
					// yields string.Empty, not null.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.DiscrepGUID = null;
                    }
                    else 
					{

						// new Guid(string) throws FormatException for text it cannot parse, so the
						// key keeps its previous value.
						entity.DiscrepGUID = new Guid(value);
                    }
				}
			}
				
			public System.String Category
			{
				get
				{
					System.String data = entity.Category;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.Category = null;
                    }
                    else 
					{

						// A non-empty string is passed on as is, so an over-long value still
						// throws from the entity's Category setter.
						entity.Category = System.Convert.ToString(value);
                    }
				}
			}
				
			public System.String SysName
			{
				get
				{
					System.String data = entity.SysName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.SysName = null;
                    }
                    else 
					{

						entity.SysName = System.Convert.ToString(value);
                    }
				}
			}
				
			public System.String Port
			{
				get
				{
					System.String data = entity.Port;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.Port = null;
                    }
                    else 
					{

						entity.Port = System.Convert.ToString(value);
                    }
				}
			}
				
			public System.String PortType
			{
				get
				{
					System.String data = entity.PortType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.PortType = null;
                    }
                    else 
					{

						entity.PortType = System.Convert.ToString(value);
                    }
				}
			}
				
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.Description = null;
                    }
                    else 
					{

						entity.Description = System.Convert.ToString(value);
                    }
				}
			}
				
			public System.String CableNo
			{
				get
				{
					System.String data = entity.CableNo;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableNo = null;
                    }
                    else 
					{

						entity.CableNo = System.Convert.ToString(value);
                    }
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					// Formatting uses the current culture, so the same value can give different
					// text on machines with different regional settings.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CreatedOn = null;
                    }
                    else 
					{

						// Convert.ToDateTime also parses with the current culture and throws
						// FormatException for text it cannot read.
						entity.CreatedOn = System.Convert.ToDateTime(value);
                    }
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ModifiedOn = null;
                    }
                    else 
					{

						entity.ModifiedOn = System.Convert.ToDateTime(value);
                    }
				}
			}
				
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.RepGUID = null;
                    }
                    else 
					{

						entity.RepGUID = new Guid(value);
                    }
				}
			}
			

			/// <summary>
			/// The entity this view reads and writes; it is set once, in the constructor.
			/// </summary>
			private esDiscrepancyReport entity;
		}
		#endregion
	
		#region Object Members
		/// <summary>
		/// Applies the entries one by one through SetProperty, in the dictionary's enumeration
		/// order. An unknown name throws at that point, and the entries before it stay applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Iterate through all the values
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
        public override void SetProperty(string name, object value)
        {
			// There are three routes. A name known to the column metadata is set through a typed
			// property. A name found only as an extra column goes to SetColumn. Anything else
			// throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the esStrings view so that text is parsed. For
				// example, SetProperty("CreatedOn", "") sets CreatedOn to null, and
				// SetProperty("Port", null) sets Port to null.
				if(value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{				
			            case "DiscrepGUID":  this.str().DiscrepGUID = (string)value; break;
			            case "Category":  this.str().Category = (string)value; break;
			            case "SysName":  this.str().SysName = (string)value; break;
			            case "Port":  this.str().Port = (string)value; break;
			            case "PortType":  this.str().PortType = (string)value; break;
			            case "Description":  this.str().Description = (string)value; break;
			            case "CableNo":  this.str().CableNo = (string)value; break;
			            case "CreatedOn":  this.str().CreatedOn = (string)value; break;
			            case "ModifiedOn":  this.str().ModifiedOn = (string)value; break;
			            case "RepGUID":  this.str().RepGUID = (string)value; break;
					}
				}
				else
				{
					// Non-string values are handled only for the Guid and DateTime columns. For
					// these, a value of another type skips the assignment but still raises the
					// change notification.
					switch (name)
					{				
			            case "DiscrepGUID":
							if (value == null || value is System.Guid)
								this.DiscrepGUID = (System.Guid?)value;
							OnPropertyChanged("DiscrepGUID");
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
				this.SetColumn(name, value);
			}
			else
			{
				// A name that matches neither the metadata nor an extra column ends here, with a
				// plain Exception naming the property.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
        }
		#endregion
		
		protected override IMetadata Meta
		{
			get 
			{
				 return DiscrepancyReportMetadata.Meta();
			}
		}
		
		public DiscrepancyReportQuery Query
		{
			get
			{
				if (this.query == null) 
				{
            		this.query = new DiscrepancyReportQuery();
					this.InitQuery(query);
				}
					
				return this.query;
			}
		}
		
		public bool Load(DiscrepancyReportQuery query)
		{
			// Stored before InitQuery so that Query returns this same instance and its
			// lazy-creation branch is skipped.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected void InitQuery(DiscrepancyReportQuery query)
		{
			// Query results are delivered to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query is kept; only a query without one borrows the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}		
	
    	/// <summary>
    	/// Left out of data-contract serialization, so a deserialized entity builds a new query the
    	/// first time Query is read.
    	/// </summary>
    	[IgnoreDataMember]
    	private DiscrepancyReportQuery query;
		[NonSerialized]
		private esStrings esstrings;
	}
}
