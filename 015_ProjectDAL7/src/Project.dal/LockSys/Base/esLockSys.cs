/*
 * Maps one row of the LockSys table onto typed, nullable properties that read and write column
 * values through the EntityBase getters and setters. A setter raises a property-change
 * notification only when the base setter returns true. Loading by key goes either through a
 * dynamic LockSysQuery filtered on LockID or through the load-by-key stored procedure, chosen by
 * the connection's access type unless the caller passes one. Every query the entity loads through
 * is first wired by InitQuery, and an esStrings companion exposes each column as text for
 * dictionary-driven updates.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'LockSys' table
	/// </summary>

	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public abstract class esLockSys : EntityBase
	{
		/// <summary>
		/// Built on the first call to str() and left out of binary serialization, so a deserialized
		/// entity builds a new one when str() is next called.
		/// </summary>
		[NonSerialized] private esLockSys.esStrings esstrings;
		/// <summary>
		/// Cached query behind the Query property; Load(LockSysQuery) replaces it with the query it
		/// is given.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
        private LockSysQuery query;
		
		public esLockSys()
		{
		}

		
		/// <summary>
		/// Any access type other than DynamicSQL takes the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int32 lockID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(lockID);
			else
				return LoadByPrimaryKeyStoredProcedure(lockID);
		}

		/// <summary>
		/// Override this method to use an alternate SqlAccessType for this class. 
		/// </summary>
		/// <param name="sqlAccessType">SqlAcessType.DynamicSQL or SqlAccessType.StoredProcedure</param>		
		/// <param name="lockID">System.Int32</param>
		/// <returns>Success</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 lockID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)			
				return LoadByPrimaryKeyDynamic(lockID);			
			else				
				return LoadByPrimaryKeyStoredProcedure(lockID);
		}

		/// <summary>
		/// A fresh query with one equality filter on LockID goes through Load, which also makes it
		/// the entity's cached Query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int32 lockID)
		{
			LockSysQuery query = new LockSysQuery();
			query.Where(query.LockID == lockID);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 lockID)
		{
			esParameters parms = new esParameters();
			parms.Add("LockID",lockID);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey,parms);
		}
		
		
		#region Properties


		/// <summary>
		/// LockID is nullable here even though LoadByPrimaryKey takes a plain Int32, so an entity
		/// that is new or not yet loaded reads null.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? LockID
		{
			get
			{
				return base.GetSystemInt32(LockSysMetadata.ColumnNames.LockID);
			}
			
			set
			{
				if(base.SetSystemInt32(LockSysMetadata.ColumnNames.LockID, value))
					this.OnPropertyChanged("LockID");
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? LockSystems
		{
			get
			{
				return base.GetSystemBoolean(LockSysMetadata.ColumnNames.LockSystems);
			}
			
			set
			{
				if(base.SetSystemBoolean(LockSysMetadata.ColumnNames.LockSystems, value))
					this.OnPropertyChanged("LockSystems");
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String LockedBy
		{
			get
			{
				return base.GetSystemString(LockSysMetadata.ColumnNames.LockedBy);
			}
			
			set
			{
				// The limit comes from the column's CharacterMaxLength in metadata and is checked
				// before anything is stored. With a limit of 50, a 51-character string throws
				// ArgumentOutOfRangeException and leaves the column unchanged; null skips the
				// check.
				if (value != null && value.Length > LockSysMetadata.Meta().Columns[LockSysMetadata.PropertyNames.LockedBy].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException("[LockedBy] data exceeds "+LockSysMetadata.Meta().Columns[LockSysMetadata.PropertyNames.LockedBy].CharacterMaxLength+" characters");
                
				if(base.SetSystemString(LockSysMetadata.ColumnNames.LockedBy, value))
					this.OnPropertyChanged("LockedBy");
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(LockSysMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
		      	if(base.SetSystemDateTime(LockSysMetadata.ColumnNames.CreatedOn, value))
			      	this.OnPropertyChanged("CreatedOn");				
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(LockSysMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
		      	if(base.SetSystemDateTime(LockSysMetadata.ColumnNames.ModifiedOn, value))
			      	this.OnPropertyChanged("ModifiedOn");				
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(LockSysMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(LockSysMetadata.ColumnNames.RepGUID, value))
					this.OnPropertyChanged("RepGUID");
			}
		}
		#endregion		

		#region String Properties


		/// <summary>
		/// Keys are applied one at a time, so an unknown key throws partway through and the keys
		/// already applied stay set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// A mapped property name is handled first, then a column the entity already contains,
			// and any other name throws.
			if (this.Meta.Columns.FindByPropertyName(name) !=null)
			{
				// Null and string values go through esStrings, which parses the text: "42" for
				// LockID becomes 42, and an empty string or null becomes null.
				if(value == null || value is System.String)
				{
					switch (name)
					{
						case "LockID": this.str().LockID = (string)value; break;							
						case "LockSystems": this.str().LockSystems = (string)value; break;							
						case "LockedBy": this.str().LockedBy = (string)value; break;							
						case "CreatedOn": this.str().CreatedOn = (string)value; break;							
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;							
						case "RepGUID": this.str().RepGUID = (string)value; break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches the column. A
					// mismatched value, or a name without a case here, assigns nothing.
					switch (name)
					{
						case "LockID":
						
							if (value == null || value is System.Int32)
								this.LockID = (System.Int32?)value;
							OnPropertyChanged("LockID");
							break;
						case "LockSystems":
						
							if (value == null || value is System.Boolean)
								this.LockSystems = (System.Boolean?)value;
							OnPropertyChanged("LockSystems");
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
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// The value is stored as given, with no type check or length check.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		
		public esLockSys.esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esLockSys.esStrings(this);
			}
			return esstrings;
		}
		#endregion		
		
		protected override IMetadata Meta
		{
			get
			{
				return LockSysMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Built on first access and passed through InitQuery before it is returned.
		/// </summary>
		public LockSysQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new LockSysQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// The query passed in becomes the cached Query, and InitQuery runs on it before loading so
		/// the load callback and connection are in place.
		/// </summary>
		public bool Load(LockSysQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected void InitQuery(LockSysQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query is kept; only a query without one takes the
			// entity's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// Getters return an empty string for null. Setters treat null or empty text as null and
		/// otherwise parse it with Convert or the Guid constructor, so malformed text makes those
		/// calls throw FormatException.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esLockSys entity)
			{
				this.entity = entity;
			}		
		
	
			public System.String LockID
			{
				get
				{
					System.Int32? data = entity.LockID;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.LockID = System.Convert.ToInt32(value);
					else
						entity.LockID = null;
				}
			}
			
	
			public System.String LockSystems
			{
				get
				{
					System.Boolean? data = entity.LockSystems;
					// Boolean.ToString yields "True" or "False", and Convert.ToBoolean accepts
					// either back.
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.LockSystems = System.Convert.ToBoolean(value);
					else
						entity.LockSystems = null;
				}
			}
			
	
			public System.String LockedBy
			{
				get
				{
					System.String data = entity.LockedBy;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.LockedBy = System.Convert.ToString(value);
					else
						entity.LockedBy = null;
				}
			}
			
	
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// DateTime.ToString and Convert.ToDateTime both use the current culture, so
					// the text reads back correctly only under the same culture.
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.CreatedOn = System.Convert.ToDateTime(value);
					else
						entity.CreatedOn = null;
				}
			}
			
	
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.ModifiedOn = System.Convert.ToDateTime(value);
					else
						entity.ModifiedOn = null;
				}
			}
			
	
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.RepGUID = new System.Guid(value);
					else
						entity.RepGUID = null;
				}
			}
			
	
			private esLockSys entity;
		}
	}
}
