namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data.SqlTypes;
	using System.Runtime.Serialization;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
    using EntitySpaces.Core;
	using System.Data;

    using System.Data.Linq;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Generic;

	/// <summary>
	/// This class has been marked as Serializable. This means that any
	/// Container holding this Entity that must preserve state between
	/// usages of the container must be Serializable as well. An example 
	/// of a container is a Web Farm that utilizes ASP.Net Session.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class esGroupsTombstones : EntityBase
	{
		public esGroupsTombstones() {}
		
		#region LoadByPrimaryKey
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <returns>True if the entity is successfully loaded from the database.</returns>
        public virtual bool LoadByPrimaryKey(System.Guid id)
        {
	        // Every access type other than DynamicSQL takes the stored procedure path.
	        if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id);
	        else
                return LoadByPrimaryKeyStoredProcedure(id);
        }
		
        /// <summary>
        /// Loads an entity by primary key.
        /// </summary>
        /// <param name="sqlAccessType">An instance of <see cref="esSqlAccessType"/>.</param>
        /// <returns>True if the entity is successfully loaded from the database.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
		    // Uses the given access type and ignores the setting on the connection.
		    if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id);
			else
                return LoadByPrimaryKeyStoredProcedure(id);
		}
		#endregion
        
		#region LoadByPrimaryKeyDynamic
        /// <summary>
        /// Loads an entity by primary key using dynamic SQL.
        /// </summary>
        /// <returns>True if the entity is successfully loaded from the database.</returns>
        private bool LoadByPrimaryKeyDynamic(System.Guid id)
        {
			// Load stores this query as the entity's Query, replacing any earlier one.
			GroupsTombstonesQuery query = new GroupsTombstonesQuery();
			query.Where(query.Id == id);
			return Load(query);
        }
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		/// <summary>
		/// Loads an entity by primary key using a stored procedure.
		/// </summary>
		/// <returns>True if the entity is successfully loaded from the database.</returns>
        private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
        {
			esParameters parms = new esParameters();
			// The parameter name has to match the one declared by the es.spLoadByPrimaryKey
			// procedure.
			parms.Add("Id", id);
            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion
		
		#region Properties
			
		/// <summary>
		/// Maps to GroupsTombstones.Id
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? Id
		{
			get
			{
				// Null when the column holds no value. With EmitDefaultValue set to false, a null
				// value is left out of the data contract.
				return base.GetSystemGuid(GroupsTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// The change notification fires only when the base setter reports a change.
				if(base.SetSystemGuid(GroupsTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged(GroupsTombstonesMetadata.PropertyNames.Id);
			}
		}		
			
		/// <summary>
		/// Maps to GroupsTombstones.DeletedPK
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(GroupsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(GroupsTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged(GroupsTombstonesMetadata.PropertyNames.DeletedPK);
			}
		}		
			
		/// <summary>
		/// Maps to GroupsTombstones.DeletedDate
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(GroupsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(GroupsTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged(GroupsTombstonesMetadata.PropertyNames.DeletedDate);
			}
		}		
		#endregion

        #region Persistence Overrides
		
		/// <summary>
		/// When called, populates the properties of this instance from a dictionary. This method
        /// does not save any values to the database.
        /// </summary>
        /// <param name="values">A fully populated dictionary. No error checking is performed.</param>
		/// <remarks>Generally used internally, but made public for advanced scenarios.</remarks>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

        /// <summary>
        /// Sets a value for a property - fully supports "dot" notation for setting properties on 
        /// any connected classes - cannot create new instances.
        /// </summary>
		public override void SetProperty(string name, object value)
		{		   
			// Names are matched first against mapped property names, then against any other column
			// on the row. Otherwise the method throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Do the appropriate type check before attempting to set the value
				if(value == null || value is string)
					switch(name)
					{
						// Null and string values go through str(), which parses the text. Null or
						// an empty string clears the value, and text that is not a valid Guid
						// makes the Guid constructor throw FormatException.
						case "Id":				
							this.str().Id = (string)value;
							break;							
						case "DeletedPK":				
							this.str().DeletedPK = (string)value;
							break;							
						case "DeletedDate":				
							this.str().DeletedDate = (string)value;
							break;																					
					}						
				else
					switch(name)
					{
						// A non-string value is assigned only when its type matches the column.
						// For example, a boxed Guid sets Id, while a DateTime passed for Id leaves
						// it unchanged.
						case "Id":				
							if (value == null || value is System.Guid)
								this.Id = (System.Guid?)value;
							OnPropertyChanged(GroupsTombstonesMetadata.PropertyNames.Id);
							break;							
						case "DeletedPK":				
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Guid?)value;
							OnPropertyChanged(GroupsTombstonesMetadata.PropertyNames.DeletedPK);
							break;							
						case "DeletedDate":				
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.DateTime?)value;
							OnPropertyChanged(GroupsTombstonesMetadata.PropertyNames.DeletedDate);
							break;			
						default:
							break;
					}
			}
            else if (base.ContainsColumn(name))
            {
                base.SetColumn(name, value);
            }
            else
            {
			    // Thrown as a plain Exception, so callers cannot catch it by a narrower type.
			    throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		#endregion
		
		#region String Property Getters/Setters
		/// <summary>
		/// Use this object to convert data into a string, or set data using a string.
		/// This object is typically used during databinding.
		/// </summary>
		public esStrings str()
		{
			// Created on first use. The field is not serialized, so a deserialized entity makes a
			// new one.
			if(esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}

        [NonSerialized]
        private esStrings esstrings;
		
		public sealed class esStrings
		{
			public esStrings(esGroupsTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{				
					System.Guid? data = entity.Id;
					// A null Guid reads as an empty string, and the setter maps an empty string
					// back to null, so null round-trips.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.Id = null;
					else			
					    entity.Id = new System.Guid(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{				
					System.Guid? data = entity.DeletedPK;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedPK = null;
					else			
					    entity.DeletedPK = new System.Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{				
					System.DateTime? data = entity.DeletedDate;
					// Convert.ToString and Convert.ToDateTime both use the current culture. Text
					// written under one culture may fail to parse, or parse to another date, under
					// a different culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else			
					    entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esGroupsTombstones entity;	
		}
		#endregion

		#region Meta
		protected override IMetadata Meta
		{
			get
			{
				return GroupsTombstonesMetadata.Meta();
			}
		}
		#endregion

		#region Query Logic

		public GroupsTombstonesQuery Query
		{
			get
			{
				// Created lazily and wired to this entity on first access.
				if (this.query == null)
				{
					this.query = new GroupsTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(GroupsTombstonesQuery query)
		{
			// Replaces the cached query, so later reads of Query return the one passed in here.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected void InitQuery(GroupsTombstonesQuery query)
		{
			// Routes the rows the query loads back into this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query is kept. Only a query without one inherits the
			// entity's connection.
			if(!query.es2.HasConnection )
			   query.es2.Connection = base.Connection;
		}

		[IgnoreDataMember]
		private GroupsTombstonesQuery query;
		#endregion
    }
}
