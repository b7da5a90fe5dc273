/*
 * Base entity for one Projects row, with three typed properties: ProjectName, ProjectPath and the
 * nullable ProjectGUID. Each property reads and writes through the EntityBase column store.
 * SetProperty sends string or null input through the nested esStrings wrapper, which converts text
 * to typed values, and passes raw Guid values straight to ProjectGUID. Loading goes through a
 * ProjectsQuery wired up by InitQuery, or through a stored-procedure call, chosen by SQL access
 * type. Column definitions come from the shared ProjectsMetadata instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.Permissions.DAL
{

	[Serializable]
	[DataContract]
	abstract public class esProjects : EntityBase 	{
		
		public esProjects()
		{
		}
	
		/// <summary>
		/// Picks dynamic SQL or the stored procedure from the access type set on the entity's
		/// connection. The overload below takes the type from the caller instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey() 
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic();
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure();
			}
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType) 
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic();
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure();
			}
		}

		private bool LoadByPrimaryKeyDynamic()
		{
            ProjectsQuery query = new ProjectsQuery();
			query.Where();

			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure()
		{
			esParameters parms = new esParameters();
			return this.Load(esQueryType.ByPrimaryKey, this.es.spLoadByPrimaryKey, parms);
		}

		#region ProjectName
		
		[DataMember(EmitDefaultValue = false)]
		public virtual string ProjectName
		{
			get
			{
				return base.GetSystemString("ProjectName");
			}
			
			set
			{
				// OnPropertyChanged is raised only when the base setter returns true.
				if(base.SetSystemString("ProjectName", value))
					OnPropertyChanged("ProjectName");
			}
		}
		
		#endregion
		
		#region ProjectPath
		
		[DataMember(EmitDefaultValue = false)]
		public virtual string ProjectPath
		{
			get
			{
				return base.GetSystemString("ProjectPath");
			}
			
			set
			{
				if(base.SetSystemString("ProjectPath", value))
					OnPropertyChanged("ProjectPath");
			}
		}
		
		#endregion
		
		#region ProjectGUID
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? ProjectGUID
		{
			get
			{
				return base.GetSystemGuid("ProjectGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("ProjectGUID", value))
					OnPropertyChanged("ProjectGUID");
			}
		}
		
		#endregion
		
		#region GetPropertyValues
		/// <summary>
		/// Applies each entry through SetProperty, in the dictionary's key order. A key that is not
		/// a string throws InvalidCastException in the foreach.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Resolves name against the metadata property names first. Names that are not properties
		/// but are columns of the entity are set raw, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
            if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and text values go through the string wrapper. For example, "" for
				// ProjectGUID becomes null, and well-formed Guid text is parsed.
				if(value == null || value is string)
				{
					switch(name)
					{
						case "ProjectName": this.str().ProjectName = (string)value; break;
						case "ProjectPath": this.str().ProjectPath = (string)value; break;
						case "ProjectGUID": this.str().ProjectGUID = (string)value; break;
					}
				}
				else
				{
					#region Try to set property using raw type

					// Only ProjectGUID is handled here. A non-string value for ProjectName or
					// ProjectPath reaches the default branch and changes nothing.
					switch (name)
					{
							
						case "ProjectGUID":

							if (value == null || value is System.Guid)
								this.ProjectGUID = (System.Guid?)value;
							OnPropertyChanged("ProjectGUID");
							break; 
							
							
			
					
					
						default:
							break;
					}
					#endregion
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}	
		}

		/// <summary>
		/// Creates the wrapper on first use and reuses it afterwards. Because the field is
		/// NonSerialized, the wrapper is null again after deserialization and is simply recreated
		/// here.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}

			return esstrings;
		}
		#endregion
	
		#region Query Logic

		protected override IMetadata Meta
		{
			get { return ProjectsMetadata.Meta(); }		
		}

		[NonSerialized]
		private esStrings esstrings = null;

		#endregion

		#region Query Logic
		/// <summary>
		/// Left out of the data contract, so a serialized entity does not carry its query.
		/// </summary>
		[IgnoreDataMember]
		ProjectsQuery query = null;
		public ProjectsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
				
		/// <summary>
		/// Replaces any earlier query with the caller's, wires its callback and connection, and
		/// loads through it.
		/// </summary>
		public bool Load(ProjectsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected void InitQuery(ProjectsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}

		}
		
		#endregion
			
		
		/// <summary>
		/// Exposes each property as text. Getters return String.Empty for null, and setters treat
		/// null or "" as null.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esProjects entity)
			{
				this.entity = entity;
			}
				
			public string ProjectName
			{
				get
				{
					System.String data = entity.ProjectName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ProjectName = null;
					else entity.ProjectName = System.Convert.ToString(value);
				}
			}
				
			public string ProjectPath
			{
				get
				{
					System.String data = entity.ProjectPath;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ProjectPath = null;
					else entity.ProjectPath = System.Convert.ToString(value);
				}
			}
				
			public string ProjectGUID
			{
				get
				{
					System.Guid? data = entity.ProjectGUID;
					// A present Guid is formatted with Guid.ToString(), which gives the hyphenated
					// 36-character form.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Text that is not a valid Guid makes the Guid constructor throw
					// FormatException.
					if (value == null || value.Length == 0) entity.ProjectGUID = null;
					else entity.ProjectGUID = new Guid(value);
				}
			}
			

			private esProjects entity;
		}
	}
}
