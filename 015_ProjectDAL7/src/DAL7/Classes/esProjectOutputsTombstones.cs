/*
 * Gives one row of the ProjectOutputs_tombstones table a typed entity. Id, DeletedPK and
 * DeletedDate are read and written through the base entity's column store, using the column names
 * in ProjectOutputsTombstonesMetadata, and a property-change notice is raised only when the base
 * setter returns true. LoadByPrimaryKey fetches a row either by a dynamic query or by the stored
 * procedure named in the metadata, chosen by the SQL access type. SetProperty takes string or
 * typed values by property name and sends text through the nested esStrings converter. The Query
 * property lazily builds a query bound to this entity's connection and load callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract base that the partial ProjectOutputsTombstones class derives from; it is
	/// serializable both by the runtime serializer and as a data contract.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	abstract public class esProjectOutputsTombstones : EntityBase
	{
		#region LoadByPrimaryKey

		/// <summary>
		/// Picks the load path from the access type on the entity's own connection, while the
		/// overload below lets the caller choose it. Either way the result is whatever the chosen
		/// path returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(id);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(id);
			}
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Builds a filter on the ID column and goes through Load(query), so this query becomes the
		/// entity's cached Query and is wired to OnQueryLoaded before it runs.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			ProjectOutputsTombstonesQuery query = new ProjectOutputsTombstonesQuery();
			query.Where(query.Id == id);
			return Load(query);
		}
		
		/// <summary>
		/// Passes the key as a parameter named Id to the procedure named by es.spLoadByPrimaryKey,
		/// which both metadata maps set to proc_ProjectOutputs_tombstonesLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id", id);
       		return base.Load(esQueryType.ByPrimaryKey, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		/// <summary>
		/// The base store keys this value by the column name ID, while the change notice uses the
		/// property name Id; the two differ only for this property.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(ProjectOutputsTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(ProjectOutputsTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged(ProjectOutputsTombstonesMetadata.PropertyNames.Id);
			}
		}		
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(ProjectOutputsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(ProjectOutputsTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged(ProjectOutputsTombstonesMetadata.PropertyNames.DeletedPK);
			}
		}		
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(ProjectOutputsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(ProjectOutputsTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged(ProjectOutputsTombstonesMetadata.PropertyNames.DeletedDate);
			}
		}		
		
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string key in values.Keys)
			{
				SetProperty(key, values[key]);
			}
		}
		
		/// <summary>
		/// The name must be a property name known to the metadata.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null also takes this branch, so SetProperty("Id", "") or a null value clears Id
				// through str(), and a string that is not a valid Guid throws from the Guid
				// constructor.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "Id" : this.str().Id = (string)value; break;
						case "DeletedPK" : this.str().DeletedPK = (string)value; break;
						case "DeletedDate" : this.str().DeletedDate = (string)value; break;
					}
				}
				else
				{
					// A value is assigned only when its runtime type matches the property;
					// otherwise the property keeps its value, but the change notice below is still
					// raised.
					switch (name)
					{
						case "Id" : 
							if (value == null || value is System.Guid)
								this.Id = (System.Guid?)value;
							OnPropertyChanged(ProjectOutputsTombstonesMetadata.PropertyNames.Id);
							break;
						case "DeletedPK" : 
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Guid?)value;
							OnPropertyChanged(ProjectOutputsTombstonesMetadata.PropertyNames.DeletedPK);
							break;
						case "DeletedDate" : 
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.DateTime?)value;
							OnPropertyChanged(ProjectOutputsTombstonesMetadata.PropertyNames.DeletedDate);
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name that is not a mapped property but is a column on the entity is written
				// straight to that column.
				this.SetColumn(name, value);
			}
			else
			{
				// Any other name fails here.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Built on the first str() call and not serialized, so a deserialized entity creates a
		/// fresh converter on demand.
		/// </summary>
		[System.NonSerialized]
		private esProjectOutputsTombstones.esStrings esstrings;
		public esProjectOutputsTombstones.esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esProjectOutputsTombstones.esStrings(this);
			}

			return esstrings;
		}

		/// <summary>
		/// Text view of the three properties. Getters return an empty string for null. Setters
		/// treat null or empty text as null and otherwise parse it: Guids go through the Guid
		/// constructor, and dates go through Convert.ToDateTime, which uses the current culture.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esProjectOutputsTombstones entity)
			{
				this.entity = entity;
			}
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			private esProjectOutputsTombstones entity;
		}
		

		
		override protected IMetadata Meta
		{
			get { return ProjectOutputsTombstonesMetadata.Meta(); }
		}
		
				
		#region Query Logic
		/// <summary>
		/// Keeps any connection the query already has and fills in this entity's connection only
		/// when the query has none.
		/// </summary>
		protected void InitQuery(ProjectOutputsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		[System.Runtime.Serialization.IgnoreDataMember]		
		private ProjectOutputsTombstonesQuery query;		
		/// <summary>
		/// Created and wired on first access. Load(query) replaces it.
		/// </summary>
		public ProjectOutputsTombstonesQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ProjectOutputsTombstonesQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query with the one given and wires it, then loads through the Query
		/// property, which now returns that same object.
		/// </summary>
		public bool Load(ProjectOutputsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
				
		#endregion
		
	}
}
