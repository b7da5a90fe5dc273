/*
 * Generated base entity for one DiscrepancyReportTombstones row with three nullable values: an id,
 * a DeletedPK guid and a DeletedDate. LoadByPrimaryKey picks a path from the access type: either a
 * dynamic DiscrepancyReportTombstonesQuery or the stored procedure named in the metadata. Typed
 * properties read and write column values through the base class. The nested esStrings wrapper,
 * reached through str(), converts those values to and from text. SetProperty routes each incoming
 * value to the typed path or the text path, and InitQuery gives every query this entity's load
 * callback and connection before it runs.
 */
using System;
using System.Data;
using System.Collections;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public abstract class esDiscrepancyReportTombstones : EntityBase
	{
		/// <summary>
		/// Marked NonSerialized, so it is null after binary deserialization and str() recreates it
		/// on demand.
		/// </summary>
		[NonSerialized]
		private esDiscrepancyReportTombstones.esStrings _esstrings = null;

		/// <summary>
		/// The last query used to load this entity; the Query getter creates it and Load(query)
		/// replaces it.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private DiscrepancyReportTombstonesQuery query;

		#region Constructors
		
		public esDiscrepancyReportTombstones()
		{
		}
		#endregion

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="id">Guid:  A System.Guid type used to match via the table's primary
		/// key(s) for a unique row and load its data.</param>
		/// <returns>true if the entity loads successfully, false if the entity fails to load.</returns>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
		    // Any access type other than DynamicSQL, including stored procedures, takes the stored
		    // procedure path.
		    if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
		        return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <param name="sqlAccessType">An enum designating the access method to use, either DynamicSQL or StoredProcedures</param>
		/// <param name="id">Guid:  A System.Guid type used to match via the table's primary
		/// key(s) for a unique row and load its data.</param>
		/// <returns>true if the entity loads successfully, false if the entity fails to load.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			// A new query is built on every call; Load stores it as this entity's query, replacing
			// any earlier one.
			DiscrepancyReportTombstonesQuery query = new DiscrepancyReportTombstonesQuery();
			query.Where(query.Id == id);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is named "Id", after the property, although the column itself is "ID".
			parms.Add("Id",id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties


		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				// The property is Id but the underlying column is "ID"; the query class uses the
				// same column name.
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// The change event fires only when the base setter returns true.
				if(base.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}	
					
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}	
					
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}	
		
		#endregion


		#region String Properties

        /// <summary>
        /// Applies each key through SetProperty, so an unknown name throws partway through, after
        /// the earlier keys have already been applied.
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
            // There are three outcomes. A property listed in the metadata goes through the text or
            // typed path. A column the entity has but the metadata lacks is written directly. Any
            // other name throws.
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null and strings go through esStrings, which parses text. For example,
                // SetProperty("Id", "") sets Id to null, and a malformed guid string makes new
                // Guid throw FormatException.
                if (value == null || value is string)
                {
                    switch (name)
                    {
                            case "Id": this.str().Id = (string)value; break;							
                            case "DeletedPK": this.str().DeletedPK = (string)value; break;							
                            case "DeletedDate": this.str().DeletedDate = (string)value; break;							
						// A metadata property not named in this switch is ignored without error.
						default: break;
                    }
                }
                else
                {
                    // A non-string value is assigned only when its runtime type matches exactly.
                    // For example, SetProperty("DeletedDate", 5) leaves DeletedDate unchanged but
                    // still raises the change event below.
                    switch (name)
                    {
						case "Id":
						
							if (value == null || value is System.Guid)
								this.Id = (System.Nullable<System.Guid>)value;
							
							// Raised in addition to any event from the property setter, so a
							// successful assignment notifies twice.
							this.OnPropertyChanged("Id");
							break;						
						case "DeletedPK":
						
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Nullable<System.Guid>)value;
							
							this.OnPropertyChanged("DeletedPK");
							break;						
						case "DeletedDate":
						
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
							
							this.OnPropertyChanged("DeletedDate");
							break;
						default:
		                    break;

                    }
                }
            }
            else if (this.ContainsColumn(name))
            {
                // Handles a name the entity holds as a column even though the metadata does not
                // list it as a property.
                this.SetColumn(name, value);
            }
            else
            {
                // Rejects names found neither in the metadata nor among the entity's columns.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }

		/// <summary>
		/// Creates the string wrapper on first use and then reuses it. The wrapper holds this
		/// entity, so its reads and writes go straight to the entity's values.
		/// </summary>
		public esDiscrepancyReportTombstones.esStrings str()
		{
			if (_esstrings == null)
			{
				_esstrings = new esDiscrepancyReportTombstones.esStrings(this);
			}
			
			return _esstrings;
		}		
		
		#endregion		

		#region Query Logic
		
		/// <summary>
		/// Ties the entity to the tombstones metadata singleton, which supplies the property names
		/// checked by FindByPropertyName.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return DiscrepancyReportTombstonesMetadata.Meta(); }
		}
		
		
		/// <summary>
		/// Created and initialized on first access; Load(query) can later replace it.
		/// </summary>
		public DiscrepancyReportTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
    				this.query = new DiscrepancyReportTombstonesQuery();
    				this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		/// <summary>
		/// The query is stored before the Query getter is read, so the getter returns this instance
		/// instead of building a new one and Load runs the caller's filter.
		/// </summary>
		public bool Load(DiscrepancyReportTombstonesQuery query)
		{			
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected void InitQuery(DiscrepancyReportTombstonesQuery query)
		{
			// Routes loaded rows back into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// For Many To Many
			if (!query.es2.HasConnection)
			    query.es2.Connection = this.es.Connection;			
		}
		
		#endregion	    
	
		/// <summary>
		/// Text view of the entity, in which the empty string stands for null in both directions.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esDiscrepancyReportTombstones entity)
			{
				this.entity = entity;
			}
		
			private esDiscrepancyReportTombstones entity;		
				
			public System.String Id
			{
				get
				{
					// Convert.ToString gives the guid in its standard hyphenated form.
					System.Nullable<System.Guid> data = entity.Id;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty clears the value; otherwise new Guid parses the text and
					// throws FormatException if it is not a valid guid.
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
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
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
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// Formatting here and parsing in the setter both use the current culture, so a
					// returned string parses back only under the same culture settings.
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty clears the date; text that Convert.ToDateTime cannot parse
					// throws FormatException.
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = System.Convert.ToDateTime(value);
				}				
			}
		}
	}
}
