/*
 * Defines the abstract entity, collection and query bases for a table with a Guid ID, a Guid
 * DeletedPK and a DeletedDate column. The entity loads one row by key through either a dynamic
 * query or a stored procedure, reads and writes columns through the base class's typed accessors,
 * and offers esStrings, a string view that parses and formats those values. Entity and collection
 * each create a query on demand, and InitQuery wires its load callback and connection before it
 * runs. The query class maps property names to column query items, and all three read the same
 * BOMMasterTombstonesMetadata.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	abstract public class esBOMMasterTombstones : EntityBase
	{
		public esBOMMasterTombstones()
		{
		}

		#region LoadByPrimaryKey  
		/// <summary>
		/// The entity's connection picks the path: DynamicSQL builds a query, anything else calls
		/// the stored procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Loads a single row via SQL.
		/// </summary>
		/// <param name="id">The primary key value.</param>
		/// <param name="sqlAccessType">An instance of esSqlAccessType enum.</param>
		/// <returns>True if the row is successfully loaded; otherwise, false.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}


		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			BOMMasterTombstonesQuery query = new BOMMasterTombstonesQuery();
			// WHERE ID = id is run through Load, so this query becomes the entity's cached Query.
			query.Where(query.Id == id);
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
		    esParameters parms = new esParameters();
			parms.Add("Id", id);
			// The key is passed as parameter "Id".
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Guid> Id
		{
			get { return base.GetSystemGuid("ID"); }
			// OnPropertyChanged fires only when SetSystemGuid reports a change; the property is
			// "Id" while the column is "ID".
			set { if(base.SetSystemGuid("ID", value)) OnPropertyChanged("Id"); }
		}
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get { return base.GetSystemGuid("DeletedPK"); }
			set { if(base.SetSystemGuid("DeletedPK", value)) OnPropertyChanged("DeletedPK"); }
		}
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get { return base.GetSystemDateTime("DeletedDate"); }
			set { if(base.SetSystemDateTime("DeletedDate", value)) OnPropertyChanged("DeletedDate"); }
		}

		#region IDictionary<String,Object> Members

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in turn, so an unknown name throws partway and leaves earlier
			// assignments in place.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Assigns a value to the specified property by name.
		/// </summary>
		/// <remarks>Used for assigning <see cref="Object">Object</see> values. Useful for dynamically setting a property.</remarks>
		/// <param name="name">Name of property.</param>
		/// <param name="value">Value to assign.</param>
		public override void SetProperty(string name, object value)
		{
			// Known property names go to typed or string setters, other columns the entity holds
			// go to SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values are parsed through esStrings, e.g. "" for "DeletedDate"
				// sets it to null.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "Id": this.str().Id = (string)value; break;
						case "DeletedPK": this.str().DeletedPK = (string)value; break;
						case "DeletedDate": this.str().DeletedDate = (string)value; break;

						default:
							break;
					}
				}
				else
				{
					// A value of the wrong type, such as an int for "Id", is not assigned.
					switch (name)
					{
						case "Id":
							
							if (value == null || value is System.Guid)
								this.Id = (System.Nullable<System.Guid>)value;
								OnPropertyChanged("Id");
							break;
						case "DeletedPK":
							
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Nullable<System.Guid>)value;
								OnPropertyChanged("DeletedPK");
							break;
						case "DeletedDate":
							
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
								OnPropertyChanged("DeletedDate");
							break;
						default:
							break;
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
		#endregion		

		/// <summary>
		/// One esStrings per entity, created on first use; the field is NonSerialized, so it is
		/// recreated after binary deserialization.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}

		#region String Properties

		sealed public class esStrings
		{
			public esStrings(esBOMMasterTombstones entity)
			{
				this.entity = entity;
			}

			/// <summary>
			/// Maps to BOMMasterTombstones.ID
			/// </summary> 
			public string Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// Null becomes an empty string; otherwise the Guid's standard text form.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty clears the column; other text goes to the Guid constructor,
					// which throws FormatException on a malformed string.
					if (value == null || value.Length == 0)
					    entity.Id = null;
					else            
					    entity.Id = new System.Guid(value);
				}
			}
			
			/// <summary>
			/// Maps to BOMMasterTombstones.DeletedPK
			/// </summary> 
			public string DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					    entity.DeletedPK = null;
					else            
					    entity.DeletedPK = new System.Guid(value);
				}
			}
			
			/// <summary>
			/// Maps to BOMMasterTombstones.DeletedDate
			/// </summary> 
			public string DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// Formatting uses the current culture, matching the setter's
					// Convert.ToDateTime parse.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, so a string written
					// under another culture may not read back.
					if (value == null || value.Length == 0)
					    entity.DeletedDate = null;
					else            
					    entity.DeletedDate = Convert.ToDateTime(value);
				}
			}

			private esBOMMasterTombstones entity;
		}

		#endregion		
		
		#region Overrides
		
		protected override IMetadata Meta
		{
			get { return BOMMasterTombstonesMetadata.Meta(); }
		}
		
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Created and initialized once, then reused for every later access.
		/// </summary>
		public BOMMasterTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new BOMMasterTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query and initializes it; Query then returns that same instance to
		/// load.
		/// </summary>
		public bool Load(BOMMasterTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected void InitQuery(BOMMasterTombstonesQuery query)
		{
			// The load delegate routes results back to this entity; a connection already set on
			// the query is kept.
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;
		
		[IgnoreDataMember]
		private BOMMasterTombstonesQuery query;	
	}
	

	[Serializable]
	abstract public class esBOMMasterTombstonesCollection : CollectionBase<BOMMasterTombstones>
	{
		#region Protected Query - Internal override
		private BOMMasterTombstonesQuery query;
		#endregion
		#region Query Logic
		protected        void InitQuery(BOMMasterTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		#endregion

		#region Overrides
		
		protected override IMetadata Meta
		{
			get{ return BOMMasterTombstonesMetadata.Meta();}
		}		
		
		
		protected override string GetCollectionName()
		{
			return "BOMMasterTombstonesCollection";
		}
		#endregion
		
		#region GetDynamicQuery
		/// <summary>
		/// INTERNAL USE ONLY!!!
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Same lazy pattern as Query, so both hand out one shared instance.
			if(this.query == null)
			{
				this.query = new BOMMasterTombstonesQuery();
				this.InitQuery(query);
			}
            return this.query;
		}
		
		/// <summary>
		/// INTERNAL USE ONLY!!!
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query) 
		{
			// Casting means a query of another type throws InvalidCastException.
			this.InitQuery((BOMMasterTombstonesQuery)query);
		}		
		#endregion
		
		[BrowsableAttribute( false )]	
		public BOMMasterTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new BOMMasterTombstonesQuery();
					this.InitQuery(query);
				}
                return this.query;			
			}
		}
		
		public bool Load(BOMMasterTombstonesQuery query)
		{
			// Same flow as the entity's Load: cache, initialize, then load through Query.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	}
	

	[Serializable]
	abstract public class esBOMMasterTombstonesQuery : QueryBase
	{
		override protected IMetadata Meta
		{
			get{ return BOMMasterTombstonesMetadata.Meta();}
		}	
		
		
		/// <summary>
		/// Maps property names, not column names, to query items; an unknown name gives null.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
			   	case "Id": return this.Id;
		    	case "DeletedPK": return this.DeletedPK;
		    	case "DeletedDate": return this.DeletedDate;

    			default: return null;  
    		}
		}
		
        public esQueryItem Id
        {
			// A new item is built on every access, bound to column "ID".
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		} 
		
        public esQueryItem DeletedPK
        {
			get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); }
		} 
		
        public esQueryItem DeletedDate
        {
			get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
		} 

	}
	
}
