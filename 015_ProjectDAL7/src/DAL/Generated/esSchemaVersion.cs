#region Using directives

using System;

using System.Data;
using System.Collections;
using System.Collections.Generic;

using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;
#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'SchemaVersion' table
	/// </summary>	
	[Serializable, System.Runtime.Serialization.DataContractAttribute]
	abstract public class esSchemaVersion : EntityBase
	{
		#region Constructors
		
		public esSchemaVersion()
		{
					
		}
		
		#endregion
				
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key using the stored procedure 'spSchemaVersionLoadByPrimaryKey'.
		/// </summary>
		/// <param name="id">The ID column property of the entity.</param>
		/// <remarks>LoadByPrimaryKeyStoredProcedure</remarks>
		/// <returns>Returns true on success or false on failure.</returns>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
		    // Chosen by the connection's SqlAccessType. Any value other than DynamicSQL goes to
		    // the stored procedure.
		    if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByPrimaryKeyDynamic(id);
            else
			    return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <param name="sqlAccessType">An overriding <see cref="EntitySpaces.Interfaces.esSqlAccessType"/> that  
		/// returns a value indicating wether the object should execute SQL or a stored procedure</param>
		/// <param name="id">The ID column property of the entity.</param>
		/// <returns>Returns true on success or false on failure.</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
		    // The caller's access type overrides the connection setting.
		    if (sqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByPrimaryKeyDynamic(id);
            else
			    return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		#endregion
		
		#region LoadByPrimaryKey (DataTableSql)

		/// <summary>
		/// Loads an entity by primary key dynamically.
		/// </summary>
		/// <param name="id">The ID column property of the entity.</param>
		/// <returns>Returns true on success or false on failure.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			SchemaVersionQuery query = new SchemaVersionQuery();
			query.Where(query.Id == id);
			
           return Load(query);
		}
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		
		/// <summary>
		/// Loads an entity by primary key using the stored procedure 'spSchemaVersionLoadByPrimaryKey'.
		/// </summary>
		/// <param name="id">The ID column property of the entity.</param>
		/// <returns>Returns true on success or false on failure.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter name is what the stored procedure receives, so it has to match the
			// procedure's parameter.
			parms.Add("Id", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		#region Properties
	
		/// <summary>
		/// Represents the column 'ID' in the schema table.
		/// </summary>
		/// <value>This is a primary key column.</value>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(SchemaVersionMetadata.ColumnNames.Id);
			}
			
			set
			{
				// OnPropertyChanged is raised only when SetSystemGuid returns true.
				if(base.SetSystemGuid(SchemaVersionMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Represents the column 'Version' in the schema table.
		/// </summary>
		/// <value>This is a nullable column.</value>
		/// <value>This is a Unicode column.</value>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		virtual public string Version
		{
			get
			{
				return base.GetSystemString(SchemaVersionMetadata.ColumnNames.Version);
			}
			
			set
			{
				// Checked against the metadata's maximum length before storing. Null skips the
				// check.
				if(value != null && value.Length > Meta.Columns["Version"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Version", Meta.Columns["Version"].CharacterMaxLength));
				if(base.SetSystemString(SchemaVersionMetadata.ColumnNames.Version, value))
					this.OnPropertyChanged("Version");
			}
		}
		
		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Sets and gets string properties, not available in a typed collection.
		/// </summary>
		/// <n>Use these properties when you do not know the type before hand.</n>
		/// <remarks>All values are returned as strings and should be able to be parsed or cast to the appropriate types.</remarks>
		/// <param name="name">The name of the column.</param>
		/// <value>The string value to set for the property.</value>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Known properties with null or string values are parsed through str(). Of the typed
		/// values, only Id is handled, so a non-string Version is not set. Names not in the
		/// metadata but present as extra columns go to SetColumn. Anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if(value == null || value is string)
				{
							if(name == SchemaVersionMetadata.PropertyNames.Id)
						this.str().Id = (string)value;
							else if(name == SchemaVersionMetadata.PropertyNames.Version)
						this.str().Version = (string)value;
			
				}
				else
				{
							if(name == SchemaVersionMetadata.PropertyNames.Id)
							{
						if (value == null || value is System.Guid)
							this.Id = (System.Guid?)value;
						OnPropertyChanged(SchemaVersionMetadata.PropertyNames.Id);
							}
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
		/// Created on first use. It is not serialized, so it is rebuilt after deserialization.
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
		
		#region esStrings Class
		
		public sealed class esStrings
		{
			public esStrings(esSchemaVersion entity)
			{
				this.entity = entity;
			}
			
	
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// Null becomes an empty string, and the setter turns empty back into null.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					Guid? data = null;

					// Null or empty text clears Id. Other text is parsed by the Guid constructor,
					// which throws FormatException if it is not a valid Guid.
					if (value == null || value.Length == 0) 
						data = null;
					else	
						data = new System.Guid(value);
					
					entity.Id = data;
				}
			}
		
			public System.String Version
			{
				get
				{
					string data = entity.Version;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					string data = null;

					// An empty string is stored as null, so "" reads back as "" but is saved as
					// null.
					if (value == null || value.Length == 0) 
						data = null;
					else	
						data = System.Convert.ToString(value);
					
					entity.Version = data;
				}
			}
			
			private esSchemaVersion entity;
		}
		#endregion
		
		[NonSerialized]
		private esSchemaVersion.esStrings esstrings;
		
		
		#region Query Logic
		
		[System.Runtime.Serialization.IgnoreDataMember]
		private SchemaVersionQuery query;
		
		protected override IMetadata Meta
		{
			get { return SchemaVersionMetadata.Meta(); }
		}
		
		/// <summary>
		/// Created lazily and wired to this entity on first access.
		/// </summary>
		public SchemaVersionQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SchemaVersionQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
			
		}
		
		/// <summary>
		/// Replaces any cached query, so later Query reads return this one.
		/// </summary>
		public bool Load(SchemaVersionQuery query)
		{
			this.query = query;
			
			this.InitQuery(this.query);
			
			return this.Query.Load();
		}
		
		/// <summary>
		/// Routes load results back to this entity. The entity's connection is used only when the
		/// query has none, so a query's own connection takes precedence.
		/// </summary>
		protected void InitQuery(SchemaVersionQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
	}
}
