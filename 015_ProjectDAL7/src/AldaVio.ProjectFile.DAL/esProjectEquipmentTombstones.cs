/*
 * Abstract bases for the tombstone entity, its collection and its query, all described by
 * ProjectEquipmentTombstonesMetadata. The entity exposes typed Id, DeletedPK and DeletedDate
 * properties over named columns, a string view through esStrings, name-based setters, and key
 * loads through either a dynamic query or a stored procedure. The entity and the collection each
 * keep one lazily created query. InitQuery must run on a query before it loads, so that results
 * reach the owner's OnQueryLoaded and the query gets the owner's connection when it has none.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public abstract class esProjectEquipmentTombstones : EntityBase
	{
		public esProjectEquipmentTombstones()
		{

		}	
	
		#region LoadBy Primary Key Functions
		
		/// <summary>
		/// Picks the load path from the connection's access type: DynamicSQL builds a WHERE on ID,
		/// and any other value calls the stored procedure. Returns Load's result.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByPrimaryKeyDynamic(id);
			else
			    return LoadByPrimaryKeyStoredProcedure(id);
		}
		/// <summary>
		/// Same choice, but driven by the caller's sqlAccessType instead of the connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType,System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByPrimaryKeyDynamic(id);
			else
			    return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			ProjectEquipmentTombstonesQuery query = new ProjectEquipmentTombstonesQuery();
			// Goes through Load(query), which makes this query the entity's stored query and wires
			// it to the entity before executing.
			query.Where(query.Id == id);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is named after the property "Id", not the column "ID". The procedure
			// name comes from es.spLoadByPrimaryKey.
			parms.Add("Id",id);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		/// <summary>
		/// Reads and writes the ID column by column name. The setter raises OnPropertyChanged only
		/// when SetSystemGuid returns true. EmitDefaultValue=false leaves a null value out of
		/// DataContract output.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(ProjectEquipmentTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(ProjectEquipmentTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged("Id");
			}
		}
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(ProjectEquipmentTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(ProjectEquipmentTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged("DeletedPK");
			}
		}
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(ProjectEquipmentTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(ProjectEquipmentTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged("DeletedDate");
			}
		}
		
		/// <summary>
		/// Applies each key through SetProperty, so an unknown key throws partway through and
		/// leaves the earlier keys already set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
         	foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Resolves the name to a column by property name first. Strings and null are parsed
		/// through str(); for example, SetProperty("Id", "") leaves Id null. A typed value is
		/// assigned only when it matches the column type, so an int for DeletedDate changes nothing
		/// yet still raises OnPropertyChanged. A name that is not a property but is a column of the
		/// entity goes to SetColumn, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{	
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{				
				if (value == null || value is System.String)
				{
				    // Use the strongly typed property
				    switch (name)
					{
						case "Id": this.str().Id = (string)value; break;
						case "DeletedPK": this.str().DeletedPK = (string)value; break;
						case "DeletedDate": this.str().DeletedDate = (string)value; break;
						default: break;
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
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
				this.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}
		
		/// <summary>
		/// Used internally, you should have no use for this method
		/// </summary>
		public esProjectEquipmentTombstones.esStrings str()
		{
			// Created on first use and then kept. The field is NonSerialized, so after
			// deserialization it is null and gets rebuilt here.
			if (esstrings == null)
			{
				esstrings = new esProjectEquipmentTombstones.esStrings(this);
			}
			
			return esstrings;
		}
		
		#region esStrings Struct
		/// <summary>
		/// String view of the entity. Getters return String.Empty for null and Convert.ToString
		/// otherwise. Setters turn null or "" into null and parse anything else, so malformed text
		/// throws FormatException from the Guid constructor or Convert.ToDateTime.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esProjectEquipmentTombstones entity)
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
					System.Guid? data = null;
				    
					if (value == null || value.Length == 0)
					{
						data = null;
					}
					else
					{
						data = new System.Guid(value);
					}

					entity.Id = data;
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
					System.Guid? data = null;
				    
					if (value == null || value.Length == 0)
					{
						data = null;
					}
					else
					{
						data = new System.Guid(value);
					}

					entity.DeletedPK = data;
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
					System.DateTime? data = null;
				    
					if (value == null || value.Length == 0)
					{
						data = null;
					}
					else
					{
						// Convert.ToDateTime parses with the current culture, so the same text
						// such as "01/02/2000" gives different dates under different cultures.
						data = System.Convert.ToDateTime(value);
					}

					entity.DeletedDate = data;
				}
			}
			

			private esProjectEquipmentTombstones entity;
		}
		#endregion

		[System.NonSerialized]
		private esProjectEquipmentTombstones.esStrings esstrings;
		
		/// <summary>
		/// Excluded from DataContract serialization, so a deserialized entity gets a fresh query
		/// from the Query getter.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private ProjectEquipmentTombstonesQuery query;

		protected override IMetadata Meta
		{
			get { return ProjectEquipmentTombstonesMetadata.Meta(); }
		}	
		
		/// <summary>
		/// Query Factory for the <c>ProjectEquipmentTombstonesQuery</c> class.
		/// </summary>
		/// <returns></returns>
		public ProjectEquipmentTombstonesQuery Query
		{
			// Created and wired on first access, so later calls return the same object and any
			// conditions set on it persist.
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectEquipmentTombstonesQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}
	    
		/// <summary>
		/// Replaces the stored query with the caller's and wires it. Loading then goes through the
		/// Query property, which now returns that same object.
		/// </summary>
		public bool Load(ProjectEquipmentTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected void InitQuery(ProjectEquipmentTombstonesQuery query)
		{
			// Hands the query's results to this object's OnQueryLoaded. A connection already set
			// on the query is kept rather than replaced.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}	
	}
	
	
	
	/// <summary>
	/// Collection counterpart to the entity base, with the same lazy query and InitQuery wiring.
	/// GetDynamicQuery and HookupQuery give the base class a way to obtain or attach that query.
	/// </summary>
	[Serializable]
	public abstract class esProjectEquipmentTombstonesCollection : CollectionBase<ProjectEquipmentTombstones>
	{
		protected override IMetadata Meta
		{
			get { return ProjectEquipmentTombstonesMetadata.Meta(); }
		}	

		protected override string GetCollectionName()
		{
			return "ProjectEquipmentTombstonesCollection";
		}
		
		/// <summary>
		/// Query Factory for the ProjectEquipmentTombstonesQuery class.
		/// </summary>
		/// <returns></returns>
		[System.ComponentModel.Browsable(false)]		
		public ProjectEquipmentTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectEquipmentTombstonesQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}

		private ProjectEquipmentTombstonesQuery query;

		public bool Load(ProjectEquipmentTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Returns the stored query, creating and wiring one first if none exists, just as the
		/// Query getter does.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ProjectEquipmentTombstonesQuery();
				this.InitQuery(query);
			}

			return query;
		}
		
		protected void InitQuery(ProjectEquipmentTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// The cast means a query for another entity type throws InvalidCastException here.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ProjectEquipmentTombstonesQuery)query);
		}
	}
	
	
	
	[Serializable]
	public abstract class esProjectEquipmentTombstonesQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get { return ProjectEquipmentTombstonesMetadata.Meta(); }
		}

		/// <summary>
		/// Maps a property name to its query column; an unknown name returns null.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}
		
		/// <summary>
		/// Each access builds a new esQueryItem bound to this query, the ID column and the Guid
		/// type. For example, query.Id == id in LoadByPrimaryKeyDynamic produces the key condition.
		/// </summary>
		public esQueryItem Id
		{
			get { return new esQueryItem(this, ProjectEquipmentTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, ProjectEquipmentTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, ProjectEquipmentTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		} 
		

	}
}
