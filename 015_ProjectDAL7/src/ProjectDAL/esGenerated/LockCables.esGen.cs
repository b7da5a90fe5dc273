/*
 * Provides the abstract base for a LockCables row entity: typed nullable properties over six
 * columns, loading by the LockID key, and text-based access to the same columns. Loading runs
 * either a dynamic LockCablesQuery filtered on LockID or the stored procedure named by
 * es.spLoadByPrimaryKey. The connection's SqlAccessType picks between them unless the caller names
 * one. Loaded rows reach the entity because InitQuery hooks the query's OnLoadDelegate to
 * OnQueryLoaded. SetProperty and SetProperties take names and values from dictionaries, sending
 * text through the nested esStrings converter and typed values to the properties.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	abstract public class esLockCables : EntityBase
	{
        /// <summary>
        /// Created on the first call to str(). Being NonSerialized, it is created again after
        /// deserialization.
        /// </summary>
        [NonSerialized]
		private esStrings esstrings;

        /// <summary>
        /// Holds the last query passed to Load or created by Query, and is reused on later
        /// accesses.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        private LockCablesQuery query;

		public esLockCables()
		{}

		/// <summary>
		/// Example: with a connection set to DynamicSQL, LoadByPrimaryKey(7) runs a query filtered
		/// on LockID = 7. Any other access type calls the stored procedure with parameter "LockID"
		/// = 7. The result is whatever Load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Int32 lockID)
		{
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(lockID);
            else
                return LoadByPrimaryKeyStoredProcedure(lockID);


		}

		/// <summary>
		/// Behaves like the one-argument overload, except the caller's sqlAccessType overrides the
		/// connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int32 lockID)
		{
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(lockID);
            else
                return LoadByPrimaryKeyStoredProcedure(lockID);
        }
        
        private bool LoadByPrimaryKeyDynamic(Int32 lockID)
        {
            // Uses a new query instead of Query, so the filter is not added to a query already
            // stored on the entity. Load then stores this one in its place.
            LockCablesQuery query = new LockCablesQuery();
            query.Where(query.LockID == lockID);
            return this.Load(query);
        }

		private bool LoadByPrimaryKeyStoredProcedure(Int32 lockID)
		{
            esParameters parms = new esParameters();
            // This name must match the stored procedure's parameter name.
            parms.Add("LockID", lockID);

            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Each column property reads and writes through the base class's typed column storage. It
		/// raises OnPropertyChanged only when the Set call returns true.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<Int32> LockID
		{
			get
			{
				return base.GetSystemInt32(LockCablesMetadata.ColumnNames.LockID);
			}
			
			set
			{
				if(base.SetSystemInt32(LockCablesMetadata.ColumnNames.LockID, value))
					OnPropertyChanged(LockCablesMetadata.PropertyNames.LockID);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<Boolean> LockCables
		{
			get
			{
				return base.GetSystemBoolean(LockCablesMetadata.ColumnNames.LockCables);
			}
			
			set
			{
				if(base.SetSystemBoolean(LockCablesMetadata.ColumnNames.LockCables, value))
					OnPropertyChanged(LockCablesMetadata.PropertyNames.LockCables);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String LockedBy
		{
			get
			{
				return base.GetSystemString(LockCablesMetadata.ColumnNames.LockedBy);
			}
			
			set
			{
                // A null value skips the length check and clears the column. Example: if the
                // metadata gives the column a CharacterMaxLength of N, a string of N+1 characters
                // throws ArgumentOutOfRangeException and nothing is stored.
                if (value != null)
				if(value.Length > LockCablesMetadata.Meta().Columns[LockCablesMetadata.ColumnNames.LockedBy].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "LockedBy", LockCablesMetadata.Meta().Columns[LockCablesMetadata.ColumnNames.LockedBy].CharacterMaxLength));
					
				if(base.SetSystemString(LockCablesMetadata.ColumnNames.LockedBy, value))
					OnPropertyChanged(LockCablesMetadata.PropertyNames.LockedBy);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(LockCablesMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(LockCablesMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged(LockCablesMetadata.PropertyNames.CreatedOn);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(LockCablesMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(LockCablesMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged(LockCablesMetadata.PropertyNames.ModifiedOn);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid(LockCablesMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(LockCablesMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged(LockCablesMetadata.PropertyNames.RepGUID);
			}
		}

		/// <summary>
		/// Each key must be a string. Values are applied one at a time in the dictionary's order,
		/// so an unknown name throws partway through, after the earlier names have already been
		/// set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Names known to LockCablesMetadata are handled here. Null or string values go through
		/// str() and are parsed: "42" for LockID becomes 42, and "" becomes null. Other names found
		/// by ContainsColumn are written with SetColumn, and any remaining name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
            if (LockCablesMetadata.Meta().Columns.FindByPropertyName(name) != null)
            {
                if (value == null || value is string)
                {
                    switch (name)
                    {
                        case "LockID":

                            this.str().LockID = (string)value; break;

                        case "LockCables":

                            this.str().LockCables = (string)value; break;

                        case "LockedBy":

                            this.str().LockedBy = (string)value; break;

                        case "CreatedOn":

                            this.str().CreatedOn = (string)value; break;

                        case "ModifiedOn":

                            this.str().ModifiedOn = (string)value; break;

                        case "RepGUID":

                            this.str().RepGUID = (string)value; break;

                        default:
                            break;
                    }
                }
                else
                {
                    switch (name)
                    {
                        // A typed value is assigned only when its runtime type matches the column
                        // type exactly, so an Int64 given for LockID leaves the column as it was.
                        case "LockID":

                            if (value == null || value is Int32)
                                this.LockID = (Int32?)value;
                            this.OnPropertyChanged("LockID");
                            break;

                        case "LockCables":

                            if (value == null || value is Boolean)
                                this.LockCables = (Boolean?)value;
                            this.OnPropertyChanged("LockCables");
                            break;

                        case "CreatedOn":

                            if (value == null || value is DateTime)
                                this.CreatedOn = (DateTime?)value;
                            this.OnPropertyChanged("CreatedOn");
                            break;

                        case "ModifiedOn":

                            if (value == null || value is DateTime)
                                this.ModifiedOn = (DateTime?)value;
                            this.OnPropertyChanged("ModifiedOn");
                            break;

                        case "RepGUID":

                            if (value == null || value is Guid)
                                this.RepGUID = (Guid?)value;
                            this.OnPropertyChanged("RepGUID");
                            break;

                        default:
                            break;
                    }
                }
            }
            else if (this.ContainsColumn(name))
            {
                // Stores the value as given, with no type conversion or check.
                SetColumn(name, value);
            }
            else
            {
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
		}

		/// <summary>
		/// Creates one esStrings per entity on first use and returns that same instance on each
		/// later call.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}

		#region esStrings
		/// <summary>
		/// Each property reads its typed column as text, giving String.Empty for null, and writes
		/// text back, treating null or empty as null. Text that does not parse throws from Convert
		/// or from the Guid constructor.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esLockCables entity)
			{
				this.entity = entity;
			}
			
	
			public System.String LockID
			{
				get
				{
					System.Nullable<Int32> data = entity.LockID;
					// Example: a LockID of 42 reads as "42", and an unset LockID reads as
					// String.Empty.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LockID = null;
					else
						entity.LockID = Convert.ToInt32(value);
				}
			}
			
	
			public System.String LockCables
			{
				get
				{
					System.Nullable<Boolean> data = entity.LockCables;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LockCables = null;
					else
						entity.LockCables = Convert.ToBoolean(value);
				}
			}
			
	
			public System.String LockedBy
			{
				get
				{
					System.String data = entity.LockedBy;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LockedBy = null;
					else
						entity.LockedBy = Convert.ToString(value);
				}
			}
			
	
			/// <summary>
			/// Convert.ToString and Convert.ToDateTime both use the current culture, so a date
			/// written as text under one culture may not parse back under another.
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return data == null ? System.String.Empty : Convert.ToString(data);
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
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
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
			
	
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				// The Guid constructor accepts the standard Guid string formats and throws
				// FormatException for anything else.
				set
				{
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			

			private esLockCables entity;
		}
		#endregion
		
		#region IEntity override
		/// <summary>
		/// Returns the same metadata that LockedBy and SetProperty read directly for column lookups
		/// and length limits.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return LockCablesMetadata.Meta();
			}
		}

		/// <summary>
		/// Created and initialised on first access, so a caller can add conditions and load without
		/// further setup.
		/// </summary>
		public LockCablesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new LockCablesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces any stored query, so a later Query access returns this one. The result is the
		/// query's own Load result.
		/// </summary>
		public bool Load(LockCablesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// OnLoadDelegate routes loaded data into this entity. The entity's connection is assigned
		/// only when the query has none, so a connection set on the query beforehand is kept.
		/// </summary>
		protected void InitQuery(LockCablesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
	}
}
