/*
 * Defines the abstract base entity for one RelatedProjects row. Typed properties read and write
 * columns through base getters and setters keyed by RelatedProjectsMetadata column names, and the
 * string setters reject values longer than the column's metadata limit. LoadByPrimaryKey picks a
 * dynamic query or a stored procedure. The dynamic path goes through Load(query), which stores the
 * query, wires it with InitQuery and runs it. SetProperty sends a name either to the nested
 * esStrings view, which parses text into the typed properties, or to the typed setters, or to
 * extra columns held by the base. The query and the string view are both created lazily and kept
 * in fields.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	
	[System.Runtime.Serialization.DataContract]
	
	abstract public class esRelatedProjects : EntityBase
	{		
		public esRelatedProjects()
		{		
		}

		/// <summary>
		/// Takes the load path from the connection's configured access type. DynamicSQL builds a
		/// query, and any other value calls the stored procedure. The result is whatever the chosen
		/// Load returns.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Guid relatedProjGUID)
		{
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(relatedProjGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(relatedProjGUID);
		}
	
		/// <summary>
		/// Makes the same choice as the other overload, but the caller supplies the access type
		/// instead of it being read from es.Connection.
		/// </summary>
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid relatedProjGUID)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(relatedProjGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(relatedProjGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid relatedProjGUID)
		{
			RelatedProjectsQuery query = new RelatedProjectsQuery();
			// Filters with a single equality test on the key column.
			query.Where(query.RelatedProjGUID == relatedProjGUID);
			// Going through Load(query) makes this the entity's stored Query, so a later
			// Query.Load() repeats the same key filter.
			return Load(query);			
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid relatedProjGUID)
		{
			esParameters parms = new esParameters();
			// Passes the key as one named parameter, RelatedProjGUID, to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("RelatedProjGUID", relatedProjGUID);
			return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}

		#region Properties
	
			
		/// <summary>
		/// Maps to RelatedProjects.RelatedProjGUID
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? RelatedProjGUID
		{
			get
			{
				// Nullable because the column may hold no value. The value is read from the base
				// by this column's metadata name.
				return base.GetSystemGuid(RelatedProjectsMetadata.ColumnNames.RelatedProjGUID);
			}
			
			set
			{
				// OnPropertyChanged fires only when the base setter returns true; a false return
				// notifies no listeners.
				if(base.SetSystemGuid(RelatedProjectsMetadata.ColumnNames.RelatedProjGUID, value))
					OnPropertyChanged("RelatedProjGUID");
			}
		}
		
		
		/// <summary>
		/// Maps to RelatedProjects.ProjectName
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String ProjectName
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.ProjectName);
			}
			
			set
			{
				// The length is checked before the value is stored, against the column's
				// CharacterMaxLength from metadata, and null skips the check. Example: with a
				// limit of 50, a 50-character name is stored, while a 51-character one throws
				// ArgumentOutOfRangeException with a message naming the column and the limit.
				if (value != null && value.Length > Meta.Columns[RelatedProjectsMetadata.ColumnNames.ProjectName].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", RelatedProjectsMetadata.ColumnNames.ProjectName, Meta.Columns[RelatedProjectsMetadata.ColumnNames.ProjectName].CharacterMaxLength));
					
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.ProjectName, value))
					OnPropertyChanged("ProjectName");
			}
		}
		
		
		/// <summary>
		/// Maps to RelatedProjects.ProjectDescription
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String ProjectDescription
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.ProjectDescription);
			}
			
			set
			{
				// Same length rule as ProjectName, checked against this column's own limit.
				if (value != null && value.Length > Meta.Columns[RelatedProjectsMetadata.ColumnNames.ProjectDescription].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", RelatedProjectsMetadata.ColumnNames.ProjectDescription, Meta.Columns[RelatedProjectsMetadata.ColumnNames.ProjectDescription].CharacterMaxLength));
					
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.ProjectDescription, value))
					OnPropertyChanged("ProjectDescription");
			}
		}
		
		
		/// <summary>
		/// Maps to RelatedProjects.ProjectConnectionMode
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? ProjectConnectionMode
		{
			get
			{
				return base.GetSystemBoolean(RelatedProjectsMetadata.ColumnNames.ProjectConnectionMode);
			}
			
			set
			{
				// Boolean columns have no length rule, and null is accepted through the nullable
				// type.
				if(base.SetSystemBoolean(RelatedProjectsMetadata.ColumnNames.ProjectConnectionMode, value))
					OnPropertyChanged("ProjectConnectionMode");
			}
		}
		
		
		/// <summary>
		/// Maps to RelatedProjects.Path
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String Path
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.Path);
			}
			
			set
			{
				// Same length rule, checked against the Path column's limit.
				if (value != null && value.Length > Meta.Columns[RelatedProjectsMetadata.ColumnNames.Path].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", RelatedProjectsMetadata.ColumnNames.Path, Meta.Columns[RelatedProjectsMetadata.ColumnNames.Path].CharacterMaxLength));
					
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.Path, value))
					OnPropertyChanged("Path");
			}
		}
		
		
		/// <summary>
		/// Maps to RelatedProjects.ConnectionString
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String ConnectionString
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.ConnectionString);
			}
			
			set
			{
				// Same length rule; a value over the limit throws rather than being cut down to
				// fit.
				if (value != null && value.Length > Meta.Columns[RelatedProjectsMetadata.ColumnNames.ConnectionString].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", RelatedProjectsMetadata.ColumnNames.ConnectionString, Meta.Columns[RelatedProjectsMetadata.ColumnNames.ConnectionString].CharacterMaxLength));
					
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.ConnectionString, value))
					OnPropertyChanged("ConnectionString");
			}
		}
		
		
		/// <summary>
		/// Maps to RelatedProjects.Host
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String Host
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.Host);
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns[RelatedProjectsMetadata.ColumnNames.Host].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", RelatedProjectsMetadata.ColumnNames.Host, Meta.Columns[RelatedProjectsMetadata.ColumnNames.Host].CharacterMaxLength));
					
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.Host, value))
					OnPropertyChanged("Host");
			}
		}
		
		
		/// <summary>
		/// Maps to RelatedProjects.User
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.User);
			}
			
			set
			{
				// Same length rule, checked against the User column's limit.
				if (value != null && value.Length > Meta.Columns[RelatedProjectsMetadata.ColumnNames.User].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", RelatedProjectsMetadata.ColumnNames.User, Meta.Columns[RelatedProjectsMetadata.ColumnNames.User].CharacterMaxLength));
					
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.User, value))
					OnPropertyChanged("User");
			}
		}
		
		
		/// <summary>
		/// Maps to RelatedProjects.Password
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String Password
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.Password);
			}
			
			set
			{
				// Same length rule, checked against the Password column's limit.
				if (value != null && value.Length > Meta.Columns[RelatedProjectsMetadata.ColumnNames.Password].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", RelatedProjectsMetadata.ColumnNames.Password, Meta.Columns[RelatedProjectsMetadata.ColumnNames.Password].CharacterMaxLength));
					
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.Password, value))
					OnPropertyChanged("Password");
			}
		}
		
		
		/// <summary>
		/// Maps to RelatedProjects.ProjectLocatorFileXML
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String ProjectLocatorFileXML
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.ProjectLocatorFileXML);
			}
			
			set
			{
				// Same length rule; XML text longer than the column's limit is rejected here
				// before anything is stored.
				if (value != null && value.Length > Meta.Columns[RelatedProjectsMetadata.ColumnNames.ProjectLocatorFileXML].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", RelatedProjectsMetadata.ColumnNames.ProjectLocatorFileXML, Meta.Columns[RelatedProjectsMetadata.ColumnNames.ProjectLocatorFileXML].CharacterMaxLength));
					
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.ProjectLocatorFileXML, value))
					OnPropertyChanged("ProjectLocatorFileXML");
			}
		}
		
		
		/// <summary>
		/// Maps to RelatedProjects.CreatedOn
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(RelatedProjectsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				// DateTime columns have no length rule, and the value is handed to the base setter
				// as given.
				if(base.SetSystemDateTime(RelatedProjectsMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		
		/// <summary>
		/// Maps to RelatedProjects.ModifiedOn
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(RelatedProjectsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(RelatedProjectsMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		
		/// <summary>
		/// Maps to RelatedProjects.RepGUID
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(RelatedProjectsMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				// Same pattern as RelatedProjGUID: the change is notified only when the base
				// setter returns true.
				if(base.SetSystemGuid(RelatedProjectsMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged("RepGUID");
			}
		}
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Applies each key through SetProperty in the dictionary's enumeration order. The first
		/// unknown name throws, and the keys applied before it keep their new values.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Routing example: SetProperty("RepGUID", "") goes to str().RepGUID and clears the value
		/// to null. SetProperty("RepGUID", aGuid) takes the typed branch. A name with no metadata
		/// property throws unless the base holds a column of that name.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null value always takes this string branch, where each esStrings setter turns
				// null into a null property.
				if (value == null || value is string)
				{
					// Every metadata property has a case here, so string input is parsed by the
					// esStrings setter that matches the property's type.
					switch (name)
					{
						#region RelatedProjGUID
						case "RelatedProjGUID": str().RelatedProjGUID = (string)value; break;
						#endregion
					
						#region ProjectName
						case "ProjectName": str().ProjectName = (string)value; break;
						#endregion
					
						#region ProjectDescription
						case "ProjectDescription": str().ProjectDescription = (string)value; break;
						#endregion
					
						#region ProjectConnectionMode
						case "ProjectConnectionMode": str().ProjectConnectionMode = (string)value; break;
						#endregion
					
						#region Path
						case "Path": str().Path = (string)value; break;
						#endregion
					
						#region ConnectionString
						case "ConnectionString": str().ConnectionString = (string)value; break;
						#endregion
					
						#region Host
						case "Host": str().Host = (string)value; break;
						#endregion
					
						#region User
						case "User": str().User = (string)value; break;
						#endregion
					
						#region Password
						case "Password": str().Password = (string)value; break;
						#endregion
					
						#region ProjectLocatorFileXML
						case "ProjectLocatorFileXML": str().ProjectLocatorFileXML = (string)value; break;
						#endregion
					
						#region CreatedOn
						case "CreatedOn": str().CreatedOn = (string)value; break;
						#endregion
					
						#region ModifiedOn
						case "ModifiedOn": str().ModifiedOn = (string)value; break;
						#endregion
					
						#region RepGUID
						case "RepGUID": str().RepGUID = (string)value; break;
						#endregion
					
						default: break;
					}
				}
				else
				{
					// Only the Guid, Boolean and DateTime properties have cases in this branch.
					switch (name)
					{
						#region RelatedProjGUID
						case "RelatedProjGUID":
							
							// The type test guards the cast, so a value of another type does not
							// raise InvalidCastException.
							if (value == null || value is System.Guid)
								RelatedProjGUID = (System.Guid?)value;
							OnPropertyChanged("RelatedProjGUID");
							break;
						#endregion
						
						#region ProjectConnectionMode
						case "ProjectConnectionMode":
							
							if (value == null || value is System.Boolean)
								ProjectConnectionMode = (System.Boolean?)value;
							OnPropertyChanged("ProjectConnectionMode");
							break;
						#endregion
						
						#region CreatedOn
						case "CreatedOn":
							
							if (value == null || value is System.DateTime)
								CreatedOn = (System.DateTime?)value;
							OnPropertyChanged("CreatedOn");
							break;
						#endregion
						
						#region ModifiedOn
						case "ModifiedOn":
							
							if (value == null || value is System.DateTime)
								ModifiedOn = (System.DateTime?)value;
							OnPropertyChanged("ModifiedOn");
							break;
						#endregion
						
						#region RepGUID
						case "RepGUID":
							
							if (value == null || value is System.Guid)
								RepGUID = (System.Guid?)value;
							OnPropertyChanged("RepGUID");
							break;
						#endregion
						
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// A name without a metadata property can still be set if the base reports a column
				// of that name.
				base.SetColumn(name, value);
			}
			else
			{
				// Raises a plain Exception, not an argument exception, that carries the requested
				// name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		/// <summary>
		/// Provides access to the strongly typed properties as string 
		/// The string functions let you read/write string values and if 
		/// the web service returns strings they will be automatically
		/// converted to the correct type when the entity is saved back.
		/// </summary>
		public esStrings str()
		{
			// Created on the first call and reused afterwards, so every caller shares one
			// esStrings bound to this entity.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}

		/// <summary>
		/// NonSerialized, so a deserialized entity starts with null here and str() rebuilds the
		/// view on its next call.
		/// </summary>
		[System.NonSerialized]
	
		private esRelatedProjects.esStrings esstrings = null;
		/// <summary>
		/// String-typed mirror of each entity property. Getters format the typed value with
		/// ToString and return an empty string for null. Setters treat null or empty text as
		/// clearing the property and otherwise convert it. They assign through the entity's own
		/// setters, so the length checks and change notifications still apply.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esRelatedProjects entity)
			{
				this.entity = entity;
			}
			
			
			public System.String RelatedProjGUID
			{
				get
				{
					System.Guid? data = entity.RelatedProjGUID;
					// A null GUID reads as an empty string, so callers of this view cannot tell a
					// null value from an empty one.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// new Guid(value) throws FormatException when the text is not in a recognised
					// GUID format.
					if (value == null || value.Length == 0)
						entity.RelatedProjGUID = null;
					else
						entity.RelatedProjGUID = new Guid(value);
				}
			}
			
			public System.String ProjectName
			{
				get
				{
					System.String data = entity.ProjectName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is stored as null, so an empty string never reaches the column.
					// Text over the limit still throws from the entity setter.
					if (value == null || value.Length == 0)
						entity.ProjectName = null;
					else
						entity.ProjectName = Convert.ToString(value);
				}
			}
			
			public System.String ProjectDescription
			{
				get
				{
					System.String data = entity.ProjectDescription;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ProjectDescription = null;
					else
						entity.ProjectDescription = Convert.ToString(value);
				}
			}
			
			public System.String ProjectConnectionMode
			{
				get
				{
					System.Boolean? data = entity.ProjectConnectionMode;
					// Boolean ToString yields "True" or "False", which the setter below accepts,
					// so a value read here can be written back.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToBoolean accepts only "True" or "False", ignoring case and
					// surrounding whitespace. Text such as "1" or "yes" throws FormatException.
					if (value == null || value.Length == 0)
						entity.ProjectConnectionMode = null;
					else
						entity.ProjectConnectionMode = Convert.ToBoolean(value);
				}
			}
			
			public System.String Path
			{
				get
				{
					System.String data = entity.Path;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Path = null;
					else
						entity.Path = Convert.ToString(value);
				}
			}
			
			public System.String ConnectionString
			{
				get
				{
					System.String data = entity.ConnectionString;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ConnectionString = null;
					else
						entity.ConnectionString = Convert.ToString(value);
				}
			}
			
			public System.String Host
			{
				get
				{
					System.String data = entity.Host;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Host = null;
					else
						entity.Host = Convert.ToString(value);
				}
			}
			
			public System.String User
			{
				get
				{
					System.String data = entity.User;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User = null;
					else
						entity.User = Convert.ToString(value);
				}
			}
			
			public System.String Password
			{
				get
				{
					System.String data = entity.Password;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Password = null;
					else
						entity.Password = Convert.ToString(value);
				}
			}
			
			public System.String ProjectLocatorFileXML
			{
				get
				{
					System.String data = entity.ProjectLocatorFileXML;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ProjectLocatorFileXML = null;
					else
						entity.ProjectLocatorFileXML = Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// DateTime ToString formats with the current culture.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture. Text produced by the
					// getter parses back under the same culture but may fail or change meaning
					// under another.
					if (value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Same rule as RelatedProjGUID: empty text clears the value, and malformed
					// text throws FormatException.
					if (value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new Guid(value);
				}
			}
			

			/// <summary>
			/// Back reference to the owning entity, set once in the constructor; every property
			/// reads and writes through it.
			/// </summary>
			private esRelatedProjects entity;
		}
		#endregion
		
		
		#region IEntityMetadataValue

		/// <summary>
		/// The metadata supplies the column names and character limits that the setters and
		/// SetProperty rely on.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return RelatedProjectsMetadata.Meta(); }
		}

		#endregion
		
		#region Query Logic
		protected void InitQuery(RelatedProjectsQuery query)
		{
			// The load callback lets rows fetched by the query flow back into this entity through
			// OnQueryLoaded.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// The entity's connection is borrowed only when the query has none, so a connection
			// the caller set on the query is kept.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		/// <summary>
		/// IgnoreDataMember keeps the query out of data-contract serialization.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private RelatedProjectsQuery query;
		
		/// <summary>
		/// Used to dynamically requery an associated query object.
		/// </summary>
		public RelatedProjectsQuery Query
		{
			get
			{
				// Created and wired on first access; later reads return the same query with any
				// filters added to it.
				if(query == null)
				{
					query = new RelatedProjectsQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		
		/// <summary>
		/// Loads a query on this entity so you can re-query it.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public bool Load(RelatedProjectsQuery query)
		{
			// Replacing the stored query before running it means Query now returns this object, so
			// a later Query.Load() repeats the same request. InitQuery runs even for a query built
			// elsewhere, so that query also gets the load callback and a connection.
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
	}
}
