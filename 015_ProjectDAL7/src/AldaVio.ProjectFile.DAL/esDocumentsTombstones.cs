/*
 * Abstract EntitySpaces base types for the DocumentsTombstones table: an entity with three
 * nullable columns (ID, DeletedPK, DeletedDate), a collection of DocumentsTombstones, and a query
 * type exposing those columns. The entity loads by primary key either through a dynamic query or
 * through the stored procedure named in its metadata, chosen by the connection's SqlAccessType or
 * by an explicit argument. A nested esStrings wrapper converts between strings and the typed Guid
 * and DateTime values, and SetProperty uses it for string or null input. The entity and the
 * collection each keep one query, which InitQuery wires to their load callback and connection. All
 * three types read their metadata from DocumentsTombstonesMetadata.Meta().
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	abstract public class esDocumentsTombstones : EntityBase
	{
		/// <summary>
		/// Not serialized; str() recreates the wrapper lazily after deserialization.
		/// </summary>
		[System.NonSerialized]
		private esDocumentsTombstones.esStrings esstrings;
		
		[System.Runtime.Serialization.IgnoreDataMember]
		private DocumentsTombstonesQuery query;
		
		public esDocumentsTombstones()
		{
		}

		/// <summary>
		/// Any access type other than DynamicSQL falls through to the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if(((IEntity)this).Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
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
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
			{

				return LoadByPrimaryKeyDynamic(id);
			}
			else
			{

				return LoadByPrimaryKeyStoredProcedure(id);
			}
		}

		/// <summary>
		/// Load replaces this.query with this new query, so afterwards the Query property returns
		/// the filter on Id.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			DocumentsTombstonesQuery query = new DocumentsTombstonesQuery();
			query.Where(query.Id == id);
			return this.Load(query);
		}		
		
		/// <summary>
		/// Passes a single parameter named "Id" to the procedure name taken from
		/// this.es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id",id);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				// The property is named Id, but the underlying column is "ID"; the query item uses
				// "ID" as well.
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// OnPropertyChanged is raised only when SetSystemGuid returns true.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
					OnPropertyChanged("DeletedPK");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
					OnPropertyChanged("DeletedDate");
			}
		}
		#endregion
		
		#region String Properties

		/// <summary>
		/// Each key goes through SetProperty in turn, so an unknown name throws partway through and
		/// leaves the keys already applied in place.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Names found as metadata property names are set through the typed or string path. Other
		/// names that the entity holds as columns go to SetColumn. Anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes the string path, and the esStrings setters turn it into a null Guid
				// or DateTime.
				if(value == null || value is System.String)
				{
					switch(name)
					{
						case "Id":			this.str().Id = (string)value; break;							
						case "DeletedPK":	this.str().DeletedPK = (string)value; break;							
						case "DeletedDate":	this.str().DeletedDate = (string)value; break;							
					}
				}
				else
				{
					switch(name)
					{
						case "Id":
							// A value of another type, such as an int for Id, is not assigned, but
							// OnPropertyChanged("Id") is still raised.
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
		/// Creates one wrapper per entity on first use and returns that same wrapper afterwards.
		/// </summary>
		public esDocumentsTombstones.esStrings str()
		{
			if(esstrings == null)
			{
				esstrings = new esDocumentsTombstones.esStrings(this);
			}
			return esstrings;
		}		
		
		public sealed class esStrings
		{
			public esStrings(esDocumentsTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// Returns an empty string for null; otherwise Convert.ToString formats the
					// Guid.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					System.Guid? data = null;
					
					// Null or empty text clears the value. Any other text goes to the Guid
					// constructor, which throws FormatException for malformed input.
					if (value == null || value.Length == 0) 
						data = null;
					else
						data = new System.Guid(value);
						
					entity.Id = data;
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					System.Guid? data = null;
					
					if (value == null || value.Length == 0) 
						data = null;
					else
						data = new System.Guid(value);
						
					entity.DeletedPK = data;
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					System.DateTime? data = null;
					
					if (value == null || value.Length == 0) 
						data = null;
					else
						data = Convert.ToDateTime(value);
						
					entity.DeletedDate = data;
				}
			}
			
			private esDocumentsTombstones entity;
		}		
		#endregion
		
		#region Metadata

		protected override IMetadata Meta
		{
			get
			{
				return DocumentsTombstonesMetadata.Meta();
			}
		}	
		#endregion

		#region Query Logic

		public DocumentsTombstonesQuery Query
		{
			get
			{
				// Created lazily, and InitQuery runs once when the query is created.
				if(this.query == null)
				{
					this.query = new DocumentsTombstonesQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		public bool Load(DocumentsTombstonesQuery query)
		{
			// The passed query replaces any query already stored, so Query returns it from then
			// on.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Sets the load callback every time, but assigns the entity's connection only when the
		/// query has none, so a connection set by the caller is kept.
		/// </summary>
		protected void InitQuery(DocumentsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
	}
	[Serializable]
	abstract public class esDocumentsTombstonesCollection : CollectionBase<DocumentsTombstones>
	{
		#region Query Logic

		[System.ComponentModel.Browsable(false)]
		public DocumentsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DocumentsTombstonesQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		public bool Load(DocumentsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Uses the same lazy creation as Query, so both return one shared query object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new DocumentsTombstonesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(DocumentsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// The cast throws InvalidCastException for any query that is not a
		/// DocumentsTombstonesQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DocumentsTombstonesQuery)query);
		}
		#endregion

		#region Metadata

		protected override IMetadata Meta
		{
			get
			{
				return DocumentsTombstonesMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "DocumentsTombstonesCollection";
		}
		#endregion
		#region Members

		private DocumentsTombstonesQuery query;
		#endregion
	}
	
	[Serializable]
	abstract public class esDocumentsTombstonesQuery : QueryBase
	{
		#region QueryItem

		/// <summary>
		/// Matches property names case-sensitively ("Id", not the column name "ID") and returns
		/// null for any other name.
		/// </summary>
		protected override EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}
		#endregion
		
		#region esQueryItems

		/// <summary>
		/// Each read builds a new esQueryItem over column "ID"; this is the item that query.Id ==
		/// id compares against.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", EntitySpaces.DynamicQuery.esSystemType.Guid); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, "DeletedPK", EntitySpaces.DynamicQuery.esSystemType.Guid); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, "DeletedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		#endregion



		#region Metadata

		protected override IMetadata Meta
		{
			get
			{
				return DocumentsTombstonesMetadata.Meta();
			}
		}
		#endregion
	}
}
