using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
	/// Encapsulates the 'DrawingRevisionsTombstones' table
	/// </summary>
	[Serializable]
    [System.Runtime.Serialization.DataContractAttribute]	
	public abstract class esDrawingRevisionsTombstones : EntityBase
	{
		/// <summary>
		/// Not serialized; str() recreates the wrapper on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esDrawingRevisionsTombstones.esStrings esstrings;

		#region Load By Primary Key Methods

		/// <summary>
		/// Loads a single row of the table, if found, into this business object.
		/// </summary>
        /// <param name="id">System.Guid.</param> 
		/// <returns>True, if the row is found in the database.</returns>
        public virtual bool LoadByPrimaryKey(System.Guid id)
        {
			// Only DynamicSQL uses a generated query. Any other access type calls the stored
			// procedure.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
        }

		/// <summary>
		/// Loads a single row of the table, if found, into this business object.
		/// </summary>
		/// <param name="sqlAccessType">EntitySpaces.Interfaces.esSqlAccessType <see cref="EntitySpaces.Interfaces.esSqlAccessType"/></param>
        /// <param name="id">System.Guid.</param> 
		/// <returns>True, if the row is found in the database.</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
	
		/// <summary>
		/// Loads a single row of the table, if found, into this business object.
		/// </summary>
        /// <param name="id">System.Guid.</param> 
		/// <returns>True, if the row is found in the database.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{

			// A fresh query filtered on ID. Load replaces any query this entity held before.
			DrawingRevisionsTombstonesQuery query = new DrawingRevisionsTombstonesQuery();
			query.Where(query.Id == id);
			return this.Load(query);
			
		}

		/// <summary>
		/// LoadByPrimaryKeyStoredProcedure.
		/// </summary>
		/// <param name="id">System.Guid.</param> 
		/// <returns>True, if the row is successfully loaded, false if the row can't be found.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The name "Id" must match the stored procedure's parameter name.
			parms.Add("Id", id);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
		#endregion

        #region Properties

		
		/// <summary>
		/// This property corresponds to the 'ID' column of the database
		/// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		public virtual System.Guid? Id
		{
			// The column is named "ID" while the property is "Id". Both spellings appear in this
			// class.
			get { return base.GetSystemGuid("ID"); }

			// The change event fires only when SetSystemGuid reports that the value changed.
			set { if(base.SetSystemGuid("ID", value)) OnPropertyChanged("Id"); }
		}

		/// <summary>
		/// This property corresponds to the 'DeletedPK' column of the database
		/// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		public virtual System.Guid? DeletedPK
		{
			get { return base.GetSystemGuid("DeletedPK"); }

			set { if(base.SetSystemGuid("DeletedPK", value)) OnPropertyChanged("DeletedPK"); }
		}

		/// <summary>
		/// This property corresponds to the 'DeletedDate' column of the database
		/// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
		public virtual System.DateTime? DeletedDate
		{
			get { return base.GetSystemDateTime("DeletedDate"); }

			set { if(base.SetSystemDateTime("DeletedDate", value)) OnPropertyChanged("DeletedDate"); }
		}

		#endregion
	
		#region String Properties

        /// <summary>
        /// Keys are applied one at a time. An unknown key throws part way, and the keys applied
        /// before it stay set.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys)
                this.SetProperty(propertyName, values[propertyName]);
        }

        public override void SetProperty(string name, object value)
        {

            // The lookup is by property name ("Id"), not column name ("ID").
            if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the string wrapper, which parses them. Null or empty
				// clears the column.
				if (value == null || value is string)
				{
					switch (name)
					{

						case "Id":
							// A non-empty string that is not a valid Guid throws FormatException.
							this.str().Id = (string)value;
                            
                            break;

						case "DeletedPK":
							this.str().DeletedPK = (string)value;
                            
                            break;

						case "DeletedDate":
							this.str().DeletedDate = (string)value;
                            
                            break;

					}
				}
				else
				{
					switch (name)
					{
						case "Id":
							// A value of any other type leaves the column unchanged.
							if (value == null || value is System.Guid)
								this.Id = (System.Guid?)value;
                            OnPropertyChanged("Id");
                            break;

						case "DeletedPK":
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Guid?)value;
                            OnPropertyChanged("DeletedPK");
                            break;

						case "DeletedDate":
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.DateTime?)value;
                            OnPropertyChanged("DeletedDate");
                            break;

						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns outside the metadata, such as extra columns brought in by a
				// query. They are set by their raw name.
				this.SetColumn(name, value);
			}
			else
			{
                // Names that are neither mapped properties nor loaded columns are rejected.
                throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
	
		/// <summary>
		/// Lazily creates one wrapper per entity and reuses it afterwards.
		/// </summary>
		public esDrawingRevisionsTombstones.esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esDrawingRevisionsTombstones.esStrings(this);
			}

			return esstrings;
		}

		
		/// <summary>
		/// Gets and sets the column values of the entity as strings,
		/// returning String.Empty for NULL values.
		/// </summary>
		public sealed class esStrings
		{
			#region Private Constructor

			private esDrawingRevisionsTombstones entity;
			public esStrings(esDrawingRevisionsTombstones entity)
			{
				this.entity = entity;
			}

			#endregion

			#region System.Guid Properties

            /// <summary>
            /// Wraps the straight value of this.entity.Id converting
            /// Nulls to String.Empty.
            /// </summary>
            public System.String Id
            {
                get
                {
                    System.Guid? data = entity.Id;
                    // A Guid renders in the hyphenated 36-character form, which new Guid(string)
                    // parses back.
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    // Null or empty clears the column. Any other text must parse as a Guid or it
                    // throws.
                    if (System.String.IsNullOrEmpty(value)) 
                        entity.Id = null;
                    else 
                        entity.Id = new System.Guid(value);
                }
            }
            
            /// <summary>
            /// Wraps the straight value of this.entity.DeletedPK converting
            /// Nulls to String.Empty.
            /// </summary>
            public System.String DeletedPK
            {
                get
                {
                    System.Guid? data = entity.DeletedPK;
                    return data == null ? System.String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (System.String.IsNullOrEmpty(value)) 
                        entity.DeletedPK = null;
                    else 
                        entity.DeletedPK = new System.Guid(value);
                }
            }
            			
			#endregion
			
			#region System.DateTime Properties

			/// <summary>
			/// Wraps the straight value of this.entity.DeletedDate converting
			/// Nulls to String.Empty.
			/// </summary>
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Conversion uses the current culture. A string written under one culture may
					// not parse back under another.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
                    // Empty clears the column. Other text is parsed with the current culture and
                    // throws FormatException if it cannot be read.
                    if (System.String.IsNullOrEmpty(value)) 
                        entity.DeletedDate = null;
                    else 
                        entity.DeletedDate = System.Convert.ToDateTime(value);
				}
			}

			#endregion
		}

		#endregion


		#region IEsEntity Members

        protected override IMetadata Meta
        {
		    get { return DrawingRevisionsTombstonesMetadata.Meta(); }
        }
		
		#endregion
		
		#region Query Logic
	    /// <summary>
	    /// Created on first access and wired to this entity's load callback and connection.
	    /// </summary>
	    public DrawingRevisionsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DrawingRevisionsTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		private DrawingRevisionsTombstonesQuery query;

        /// <summary>
        /// The given query replaces any earlier one and is wired to this entity before loading.
        /// </summary>
        public bool Load(DrawingRevisionsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
			
		protected void InitQuery(DrawingRevisionsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already set on the query is kept. Only a missing one is filled from
			// this entity.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
	}
}
