/*
 * Base entity for one PermissionValueEnums row, exposing its five nullable columns as typed
 * properties over the framework's column storage. LoadByPrimaryKey chooses dynamic SQL or a stored
 * procedure. The dynamic path builds a query on Id and sends it through Load, which connects it to
 * this entity with InitQuery. Untyped writes enter through SetProperties and SetProperty. Strings
 * are parsed by the esStrings helper and typed values go through the property setters.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;		
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	
	/// <summary>
	/// Encapsulates the 'PermissionValueEnums' table
	/// </summary>

	[Serializable]
	[DataContract]
	public abstract class esPermissionValueEnums : EntityBase
	{
		[NonSerialized]
 		private esStrings esstrings;

		[IgnoreDataMember]
		private PermissionValueEnumsQuery query;

		public esPermissionValueEnums()
		{
		}

		/// <summary>
		/// Any access type other than DynamicSQL takes the stored-procedure branch, not just the
		/// stored-procedure type itself.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			PermissionValueEnumsQuery query = new PermissionValueEnumsQuery();
			// The query item Id targets column "ID", so this filters on the primary key column.
			query.Where(query.Id == id);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
            esParameters parms = new esParameters();
			parms.Add("Id", id);
			// Passes the key as a parameter named "Id" to the procedure named by
			// es.spLoadByPrimaryKey.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
		/// <summary>
		/// Maps to PermissionValueEnums.Id
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? Id
		{
			get
			{
				// The storage column is "ID", while the property and its change notification use
				// "Id".
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// A notification is raised only when SetSystemGuid returns true.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to PermissionValueEnums.ValueEnum
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String ValueEnum
		{
			get
			{
				return base.GetSystemString("ValueEnum");
			}
			
			set
			{
				// Rejects a string longer than the metadata's CharacterMaxLength before anything
				// is stored. A string one character over the limit throws
				// ArgumentOutOfRangeException and leaves the old value in place. Null skips the
				// check.
				if(value != null && value.Length > Meta.Columns["ValueEnum"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ValueEnum", Meta.Columns["ValueEnum"].CharacterMaxLength));
				}
				if(base.SetSystemString("ValueEnum", value))
					OnPropertyChanged("ValueEnum");
			}
		}
		
		/// <summary>
		/// Maps to PermissionValueEnums.CreatedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? CreatedOn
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
		/// Maps to PermissionValueEnums.ModifiedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? ModifiedOn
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
		/// Maps to PermissionValueEnums.RepGUID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? RepGUID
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

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time through SetProperty. An unknown name throws and stops
			// the loop, and the keys handled before it stay applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names are matched against the metadata's property names first. Names known only as
			// row columns fall through to SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Cross Type Assignment == OK, No need to go through conversion

				if (value == null || value is string)					// Assigning Nothing OR a String - No Casting Needed
				{
					switch (name)
					{
						case "Id": 				this.str().Id = (string)value; break;							
						case "ValueEnum": 				this.str().ValueEnum = (string)value; break;							
						case "CreatedOn": 				this.str().CreatedOn = (string)value; break;							
						case "ModifiedOn": 				this.str().ModifiedOn = (string)value; break;							
						case "RepGUID": 				this.str().RepGUID = (string)value; break;							
						default: break;
					}
				}
				else										// Assigning a Non String - Casting May Be Needed
				{
					// A typed value is stored only when its runtime type matches the column, but
					// the notification is raised in both cases. ValueEnum has no case here, so a
					// non-string value for it is ignored.
					switch (name)
					{
						case "Id":
							
							if (value == null || value is System.Guid)
								this.Id = (System.Guid?)value;
							this.OnPropertyChanged("Id");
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
			else if (this.ContainsColumn(name))
			{
				// Handles columns that the row holds but the metadata does not list.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
        
		/// <summary>
		/// Provides direct string assignment of columns
		/// </summary>
		public esStrings str()
		{
			// The helper is created once and reused. Because it is NonSerialized, it is rebuilt on
			// the first call after deserialization.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
		
		protected override IMetadata Meta
		{
			get { return PermissionValueEnumsMetadata.Meta(); }
		}	

		#region Query Logic
		public PermissionValueEnumsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PermissionValueEnumsQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		public bool Load(PermissionValueEnumsQuery query)
		{
			// The supplied query replaces any cached one and becomes what Query returns from then
			// on.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected void InitQuery(PermissionValueEnumsQuery query)
		{
			// Loaded rows are delivered to this entity's OnQueryLoaded, and a connection already
			// on the query is left in place.
			query.OnLoadDelegate = OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion

		/// <summary>
		/// Gives a string view of the entity. Reads turn null into string.Empty, and writes turn
		/// null or "" into null, so an unset column stays unset after a round trip.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esPermissionValueEnums entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Id = null;
					else
						entity.Id = new System.Guid(value);
				}
			}
				
			public System.String ValueEnum
			{
				get
				{
					System.String data = entity.ValueEnum;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ValueEnum = null;
					else
						entity.ValueEnum = Convert.ToString(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Formats with the current culture, which is also what Convert.ToDateTime uses
					// when the setter parses the text back.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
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
					return data == null ? string.Empty : System.Convert.ToString(data);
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
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			

			private esPermissionValueEnums entity;
		}
	}
}
