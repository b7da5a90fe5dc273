/*
 * Maps the Groups table's PK, GroupName and Description columns onto a serializable entity and
 * loads single rows into it. LoadByPrimaryKey chooses between dynamic SQL and a stored procedure.
 * Typed properties read and write column values and raise change notices, while SetProperty and
 * the str() view accept values as text. A lazily built GroupsQuery, which InitQuery ties to this
 * entity's connection and load callback, carries every load.
 */
using System;

namespace AldaVio.Permissions.DAL
{
	/// <summary>
	/// Encapsulates the 'Groups' table
	/// </summary>

	[System.Serializable]
	[System.Runtime.Serialization.DataContract]
	public abstract class esGroups : EntityBase
	{
		public esGroups()
		{
		}
		
		
		#region LoadByPrimaryKey

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>Loads using a combination of adhoc SQL and/or pre-compiled SQL Server Stored Procedures.</remarks> 
		/// <remarks>Will be consistent with the Entities runtime property 'esSqlAccessType'.</remarks>
		/// <param name="pk">PK value for Groups</param>
		/// <returns>True if the entity is found</returns>
		public virtual bool LoadByPrimaryKey(System.Int32 pk)
		{
			// Any access type other than DynamicSQL, read here from the connection, takes the
			// stored procedure path.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pk);
			else
				return LoadByPrimaryKeyStoredProcedure(pk);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="pk">PK value for Groups</param>
		/// <returns>True if the entity is found</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int32 pk)
		{
			// Same choice, but driven by the caller's access type instead of the connection's.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pk);
			else
				return LoadByPrimaryKeyStoredProcedure(pk);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int32 pk)
		{		
			// The new query, filtered on PK, is loaded through Load(GroupsQuery), which makes it
			// this entity's current query.
			AldaVio.Permissions.DAL.GroupsQuery query = new AldaVio.Permissions.DAL.GroupsQuery();
			query.Where(query.Pk == pk);
			return Load(query);
		}	
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 pk)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The stored procedure named by es.spLoadByPrimaryKey receives the key in a parameter
			// named Pk.
			parms.Add("Pk",pk);

			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey , parms); 
		}
		
		#endregion
		
		

		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Int32? Pk
		{
			get
			{
				// The property is Pk, but the stored column name is PK.
				return base.GetSystemInt32("PK");
			}
			
			set
			{
				// The change notice is raised only when SetSystemInt32 reports a change.
				if(base.SetSystemInt32("PK", value))
					OnPropertyChanged("Pk");
			}
		}		
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String GroupName
		{
			get
			{
				return base.GetSystemString("GroupName");
			}
			
			set
			{
				if(base.SetSystemString("GroupName", value))
					OnPropertyChanged("GroupName");
			}
		}		
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				if(base.SetSystemString("Description", value))
					OnPropertyChanged("Description");
			}
		}		
		
		#region String Properties
		
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Names unknown to the metadata may still be extra columns on the row, which are set
			// directly; any other name throws.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if(this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			else if (value == null || value is System.String)
			{
				// Text or null goes through str(), which parses it: "42" sets Pk to 42, and ""
				// sets it to null.
				switch (name)
				{
					case "Pk":				 this.str().Pk = (string)value; break;                         
					case "GroupName":				 this.str().GroupName = (string)value; break;                         
					case "Description":				 this.str().Description = (string)value; break;                         
				}
			}
			else
			{
				// Non-string values are applied only to Pk, and only when they are Int32;
				// non-string GroupName or Description values fall to default and are ignored.
				switch (name)
				{
					case "Pk":	if (value == null || value is System.Int32) this.Pk = (System.Int32?)value; OnPropertyChanged("Pk"); break;
					default: break;
				}		
			}
		}
		
		public esStrings str()
		{
			// Created on first use. The field is not serialized, so after deserialization it is
			// null and is rebuilt here.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}

		[System.NonSerialized]
		private esStrings esstrings = null;
		
		/// <summary>
		/// Text view of the entity. Getters turn null into an empty string, and setters turn null
		/// or empty text into null before writing the typed property.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esGroups entity)
			{
				this.entity = entity;
			}
			
			
			public System.String Pk
			{
				get
				{			
					System.Int32? data = entity.Pk;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					// Convert.ToInt32 throws for text that is not an integer, such as "abc", or
					// that lies outside the Int32 range.
					if(value == null || value.Length == 0)
						entity.Pk = null;
					else
						entity.Pk = System.Convert.ToInt32(value);
				}
			}
						
			public System.String GroupName
			{
				get
				{			
					System.String data = entity.GroupName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					if(value == null || value.Length == 0)
						entity.GroupName = null;
					else
						entity.GroupName = System.Convert.ToString(value);
				}
			}
						
			public System.String Description
			{
				get
				{			
					System.String data = entity.Description;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					if(value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = System.Convert.ToString(value);
				}
			}			


			private esGroups entity;
		}

		#endregion
		
		#region Query Logic
						
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{				
				return GroupsMetadata.Meta();
			}
		}
		
		public GroupsQuery Query
		{
			get
			{
				// Created on first use and wired by InitQuery, so Query.Where(...).Load() fills
				// this entity.
				if (query == null)
				{
					query = new GroupsQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}

		/// <summary>
		/// Loads the entity via the GroupsQuery
		/// </summary>
		/// <param name = "query">A GroupsQuery instance</param>
		/// <returns>True if the entity is found</returns>
		public bool Load(GroupsQuery query)
		{
			// The passed query replaces the stored one, so later reads of Query return it.
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}

		protected void InitQuery(GroupsQuery query)
		{
			// OnQueryLoaded routes the load results into the entity.
			query.OnLoadDelegate = base.OnQueryLoaded;
			
			// A connection already set on the query is kept; only a query without one takes the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection =((EntitySpaces.Core.IEntity)this).Connection;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		private GroupsQuery query;
	
		#endregion

	}
}
