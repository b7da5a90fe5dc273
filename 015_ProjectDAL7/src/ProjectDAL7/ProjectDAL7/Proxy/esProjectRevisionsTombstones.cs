/*
 * Generated base for the tombstone entity and its collection, mapping the ID, DeletedPK and
 * DeletedDate columns to typed properties and loading rows by key. LoadByPrimaryKey picks dynamic
 * SQL or a stored procedure; the dynamic path builds a query, wires it to the entity through
 * InitQuery and runs it. SetProperty routes values by property name either through the string
 * converters in esStrings or through the typed setters, and falls back to extra columns. The
 * collection base uses the same lazily created query, wired to the collection's connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	public abstract class esProjectRevisionsTombstones : EntityBase
	{
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// The entity's connection setting decides the path, and any access type other than
			// DynamicSQL uses the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			// Same choice as above, but it is driven by the caller's access type.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			var query = new ProjectRevisionsTombstonesQuery();
			// Load stores this query on the entity, so Query afterwards returns this key lookup.
			query.Where(query.Id == id);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter name Id and the procedure name from es.spLoadByPrimaryKey have to
			// match the stored procedure's definition.
			parms.Add("Id",id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? Id
		{
			get
			{
				// The property is named Id but the column is named ID; the name-based members
				// below switch on property names.
				return base.GetSystemGuid("ID");
			}

			set
			{	
				// OnPropertyChanged is raised only when SetSystemGuid returns true.
				if(base.SetSystemGuid("ID", value))
				{
					this.OnPropertyChanged("Id");
				}
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}

			set
			{	
				if(base.SetSystemGuid("DeletedPK", value))
				{
					this.OnPropertyChanged("DeletedPK");
				}
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}

			set
			{	
				if(base.SetSystemDateTime("DeletedDate", value))
				{
					this.OnPropertyChanged("DeletedDate");
				}
			}
		}
		
		#endregion
		
		#region SetProperties
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Names are checked against metadata property names first. A name known only as an
			// extra column goes to SetColumn, and an unknown name throws.
			if (ProjectRevisionsTombstonesMetadata.Meta().Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through esStrings, where null or an empty string
				// clears the column and any other text is parsed; for example, SetProperty("Id",
				// "") sets Id to null.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "Id":					
							this.str().Id = (string)value;
							break;
							
						case "DeletedPK":					
							this.str().DeletedPK = (string)value;
							break;
							
						case "DeletedDate":					
							this.str().DeletedDate = (string)value;
							break;
							
						default:
							break;
					}
				}
				else
				{
					switch (name)
					{
						// A typed value of the wrong type, such as an int for Id, skips the
						// assignment but still raises OnPropertyChanged.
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
							
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion	
		

		#region esStrings Class

		/// <summary>
		/// String view of the columns, used by SetProperty. Getters return an empty string for
		/// null, and setters treat null or empty text as null and otherwise parse it, so malformed
		/// text throws a FormatException.
		/// </summary>
		public sealed class esStrings
		{
			private esProjectRevisionsTombstones entity;

			public esStrings(esProjectRevisionsTombstones entity)
			{
				this.entity = entity; 	
			}

			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
                    {
						entity.Id = null;
                    }
					else
					{
						entity.Id = new System.Guid(value);
					}
				}
			}

			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
                    {
						entity.DeletedPK = null;
                    }
					else
					{
						entity.DeletedPK = new System.Guid(value);
					}
				}
			}

			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Both Convert.ToString and Convert.ToDateTime use the current culture, so the
					// text format of the date follows that culture when it is read and when it is
					// written.
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
                    {
						entity.DeletedDate = null;
                    }
					else
					{
						entity.DeletedDate = Convert.ToDateTime(value);
					}
				}
			}
		}
		
		#endregion
		
		/// <summary>
		/// Created once per entity and then reused. The field is not serialized, so a deserialized
		/// entity builds a new one on first use.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}
			
		protected override IMetadata Meta
		{
			get { return ProjectRevisionsTombstonesMetadata.Meta(); }
		}
		
		public ProjectRevisionsTombstonesQuery Query
		{
			get
			{
				// Created on first access and wired to this entity's load callback and connection.
				if (this.query == null)
				{
					this.query = new ProjectRevisionsTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
        
		public bool Load(ProjectRevisionsTombstonesQuery query)
		{
			// Replaces any stored query before wiring it, so Query.Load runs exactly the query
			// that was passed in.
			this.query = query;
			this.InitQuery(this.query);
			
			return Query.Load();				
		}

		protected void InitQuery(ProjectRevisionsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query is kept; only a query without one receives the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}	
		
		#region Private Properties
		[NonSerialized]
		private esProjectRevisionsTombstones.esStrings esstrings;
		[IgnoreDataMember]
		private ProjectRevisionsTombstonesQuery query;
		#endregion			
	}



	/// <summary>
	/// Encapsulates the 'ProjectRevisionsTombstones' table
	/// </summary>
	[Serializable]
	public abstract class esProjectRevisionsTombstonesCollection : CollectionBase<ProjectRevisionsTombstones>
	{			
		protected override IMetadata Meta
		{
			get
			{
				return ProjectRevisionsTombstonesMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "ProjectRevisionsTombstonesCollection";
		}   
		
		#region Query Logic
		[global::System.ComponentModel.Browsable(false)]
		public ProjectRevisionsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectRevisionsTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}	
		}
		
		public bool Load(ProjectRevisionsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
        
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Created and wired on demand in the same way as Query, so both members return the
			// same instance.
			if (this.query == null)
			{
				this.query = new ProjectRevisionsTombstonesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
        
		protected void InitQuery(ProjectRevisionsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;			
			
			if (!query.es2.HasConnection)
			{
				// As in the entity, a connection already on the query is kept.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast needs a ProjectRevisionsTombstonesQuery; any other query type throws
			// InvalidCastException.
			this.InitQuery((ProjectRevisionsTombstonesQuery)query);
		}
		#endregion
		
		private ProjectRevisionsTombstonesQuery query;
	}
}
