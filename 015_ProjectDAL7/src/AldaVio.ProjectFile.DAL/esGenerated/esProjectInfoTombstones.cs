/*
 * Base entity and base collection for the ProjectInfoTombstones table, which has three columns:
 * Id, DeletedPK and DeletedDate. The entity loads by primary key through either a dynamic query or
 * a stored procedure and exposes typed nullable column properties. It also accepts values by
 * property name through SetProperty, routing string input through the esStrings parser. Both
 * classes create a ProjectInfoTombstonesQuery on demand and wire it through InitQuery to their own
 * load callback and connection before it runs.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using System.ComponentModel;
using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	abstract public class esProjectInfoTombstones : EntityBase
	{
		#region Methods

		/// <summary>
		/// Takes the access type from the entity's connection; any value other than DynamicSQL
		/// falls through to the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
            var query = new ProjectInfoTombstonesQuery();
            query.Where(query.Id == id);

            return Load(query);
		}
	
		/// <summary>
		/// Passes the key as parameter "Id" to the stored procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
		    esParameters parms = new esParameters();
		    parms.Add("Id", id);
		    return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties
	
		#region Id

        /// <summary>
        /// The property is named Id but the underlying column is "ID"; change notification is
        /// raised only when SetSystemGuid reports that the value changed.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		virtual public System.Guid? Id
		{
			get
			{
				return this.GetSystemGuid("ID");
			}
			
			set
			{
				if(this.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}
		#endregion
		
		#region DeletedPK

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return this.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(this.SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		#endregion
		
		#region DeletedDate

        [DataMember(EmitDefaultValue = false)]
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return this.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(this.SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		#endregion
		
		#endregion

		#region String Properties

		/// <summary>
		/// Applies the keys one at a time, so an unknown name throws and leaves the keys before it
		/// already applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Names are first matched against metadata property names. Null or string values go
		/// through str(), which parses them; for example, "" sets Id to null. A typed value is
		/// assigned only if its type matches the column; otherwise the column keeps its value,
		/// though OnPropertyChanged still fires, and after a successful assignment it fires a
		/// second time. A name that is not a property but is a column of the entity goes to
		/// SetColumn; anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
		    if (this.Meta.Columns.FindByPropertyName(name) != null)
		    {
                if (value == null || value is string)
                {
                    switch (name)
                    {
                        case "Id": this.str().Id = (string)value; break;
                        case "DeletedPK": this.str().DeletedPK = (string)value; break;
                        case "DeletedDate": this.str().DeletedDate = (string)value; break;
                    }
                }
                else
                {
                    switch (name)
                    {
                        case "Id":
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
                    }
                }
		    }
            else if (this.ContainsColumn(name))
            {
                base.SetColumn(name, value);
            }
            else
            {
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
		}

		#endregion
		
		#region String Properties (Public)

        /// <summary>
        /// Use esStrings to set or get a string value
        /// equivalent to the class properties. When a column
        /// has a typed value being null the value will be 
        /// returned as an emtpy string("").
        /// </summary>
        public esStrings str()
        {
            // Created on first use and then kept; the field is NonSerialized, so a deserialized
            // entity builds a new one.
            if (esstrings == null)
                esstrings = new esStrings(this);

            return esstrings;
        }

        [NonSerialized]
        private esStrings esstrings;

        public sealed class esStrings
        {
            public esStrings(esProjectInfoTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null column gives ""; a Guid gives its standard hyphenated text.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty or null text clears the column; any other text must be a valid Guid or
					// the Guid constructor throws FormatException.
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
					return data == null ? string.Empty : System.Convert.ToString(data);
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
					// Converting DeletedDate to text and back uses the current culture, so the
					// text round-trips only under the same culture.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime throws FormatException for text it cannot parse.
					if(value == null || value.Length == 0)
					    entity.DeletedDate = null;
					else
						entity.DeletedDate = System.Convert.ToDateTime(value);
				}
			}
			

			private esProjectInfoTombstones entity;
		}


        #endregion

        #region IMetadataProperties Members

        protected override EntitySpaces.Interfaces.IMetadata Meta
        {
            get { return ProjectInfoTombstonesMetadata.Meta(); }
        }

        #endregion
		
		#region Query Logic
		
		[IgnoreDataMember]
		private ProjectInfoTombstonesQuery query;

        /// <summary>
        /// Created once per entity and wired by InitQuery before first use.
        /// </summary>
        public ProjectInfoTombstonesQuery Query
        {
            get 
            {
                if (query == null)
                {
                    query = new ProjectInfoTombstonesQuery();
                    InitQuery(query);
                }
                return this.query; 
            }
        }
        
        /// <summary>
        /// Replaces the stored query with the caller's, wires it and then loads; later reads of
        /// Query return this same object.
        /// </summary>
        public bool Load(ProjectInfoTombstonesQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }
        
        /// <summary>
        /// Routes load results to OnQueryLoaded and uses the entity's connection only when the
        /// query has none, so a connection set on the query beforehand is kept.
        /// </summary>
        protected void InitQuery(ProjectInfoTombstonesQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }        
        }
        #endregion
	}
	
	[Serializable]
	abstract public class esProjectInfoTombstonesCollection : CollectionBase<ProjectInfoTombstones>
	{
		#region Query Logic
		
        private ProjectInfoTombstonesQuery query;

        #region IMetadataProperties Members

        /// <summary>
        /// Uses the same metadata object as the entity class.
        /// </summary>
        protected override EntitySpaces.Interfaces.IMetadata Meta
        {
            get { return ProjectInfoTombstonesMetadata.Meta(); }
        }

        protected override string GetCollectionName()
        {
            return "ProjectInfoTombstonesCollection";
        }

        #endregion

        [BrowsableAttribute( false )]
        public ProjectInfoTombstonesQuery Query
        {
            get
            {
                if (query == null)
                {
                    query = new ProjectInfoTombstonesQuery();
                    this.InitQuery(query);
                }
                
                return query; 
            }
        }
        
        public bool Load(ProjectInfoTombstonesQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }

        /// <summary>
        /// Supplies the typed query to the base collection on demand, wired the same way as the
        /// Query property.
        /// </summary>
        protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new ProjectInfoTombstonesQuery();
                this.InitQuery(query);
            }

            return this.query;
        }        

        protected void InitQuery(ProjectInfoTombstonesQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }        
        }

        /// <summary>
        /// Casts to the typed query, so a query of any other type throws InvalidCastException.
        /// </summary>
        protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
        {
            this.InitQuery((ProjectInfoTombstonesQuery)query);
        }
		#endregion
	}
}
