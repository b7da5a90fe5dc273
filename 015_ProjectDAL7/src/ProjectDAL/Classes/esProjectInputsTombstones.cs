/*
 * Gives one tombstone row nullable typed properties over its columns, a string view of them, and
 * loading by key. LoadByPrimaryKey either builds a dynamic query on Id or calls a stored
 * procedure. The dynamic path loads through a query prepared by InitQuery, which sets
 * OnQueryLoaded as its callback and supplies a connection. SetProperty routes name/value pairs to
 * the typed properties, to the string view, or to extra columns.
 */
using System;
using AldaVio.ES.Common;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL {
	[Serializable]
	[DataContract]
	public abstract class esProjectInputsTombstones : EntityBase {

		[NonSerialized]
		esProjectInputsTombstones.esStrings esstrings;
		[IgnoreDataMember]
		ProjectInputsTombstonesQuery query;

		public esProjectInputsTombstones() { }


		/// <summary>
		/// Picks the path from the connection's SqlAccessType. DynamicSQL builds a WHERE on Id; any
		/// other value calls the spLoadByPrimaryKey procedure with parameter "Id". The overload
		/// below lets the caller choose the path instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id) {
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) {
				return LoadByPrimaryKeyDynamic(id);
			} else {
				return LoadByPrimaryKeyStoredProcedure(id);
			}
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id) {
			if(sqlAccessType == esSqlAccessType.DynamicSQL) {
				return LoadByPrimaryKeyDynamic(id);
			} else {
				return LoadByPrimaryKeyStoredProcedure(id);
			}
		}

		bool LoadByPrimaryKeyDynamic(System.Guid id) {

			ProjectInputsTombstonesQuery query = new ProjectInputsTombstonesQuery();
			query.Where(query.Id == id);
			return Load(query);
		}

		bool LoadByPrimaryKeyStoredProcedure(System.Guid id) {
			esParameters parms = new esParameters();
			parms.Add("Id", id);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Properties
	
		/// <summary>
		/// Stored in the column "ID". OnPropertyChanged is raised only when the setter reports a
		/// change.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? Id {
			get {
				return GetSystemGuid(ProjectInputsTombstonesMetadata.ColumnNames.Id);
			}			
			set {
				if(SetSystemGuid(ProjectInputsTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged("Id");
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? DeletedPK {
			get {
				return GetSystemGuid(ProjectInputsTombstonesMetadata.ColumnNames.DeletedPK);
			}			
			set {
				if(SetSystemGuid(ProjectInputsTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged("DeletedPK");
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public virtual DateTime? DeletedDate {
			get {
				return GetSystemDateTime(ProjectInputsTombstonesMetadata.ColumnNames.DeletedDate);
			}			
			set {
				if(SetSystemDateTime(ProjectInputsTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged("DeletedDate");
			}
		}
		
		#endregion	
		
		#region String Properties

		/// <summary>
		/// Applies the keys one at a time, so an unknown name throws after earlier keys have
		/// already been set.
		/// </summary>
		public override void SetProperties(IDictionary values) {
			foreach (string propertyName in values.Keys) {
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// A name missing from the metadata falls back to an extra column of that name, or throws.
		/// For known names, null and strings go through str() and are parsed; for example,
		/// SetProperty("Id", "") sets Id to null. Other values are assigned only when they have the
		/// column's exact type, and OnPropertyChanged is raised either way.
		/// </summary>
		public override void SetProperty(string name, object value) {
			if(this.Meta.Columns.FindByPropertyName(name) == null) {
				if(this.ContainsColumn(name)) {
					this.SetColumn(name, value);
				} else {
					throw new Exception("SetProperty Error: '" + name +  "' not found");
				} 
			}
			else if(value == null || value is System.String) {
				switch(name) {
				case "Id": this.str().Id = (string)value;
					break;
				case "DeletedPK": this.str().DeletedPK = (string)value;
					break;
				case "DeletedDate": this.str().DeletedDate = (string)value;
					break;
				}
			}
			else 
				switch(name) {
				case "Id":
					if(value == null || value is System.Guid)
						this.Id = (System.Guid?)value;
					OnPropertyChanged("Id");
					break;
				case "DeletedPK":
					if(value == null || value is System.Guid)
						this.DeletedPK = (System.Guid?)value;
					OnPropertyChanged("DeletedPK");
					break;
				case "DeletedDate":
					if(value == null || value is System.DateTime)
						this.DeletedDate = (System.DateTime?)value;
					OnPropertyChanged("DeletedDate");
					break;
				}
		}

		/// <summary>
		/// Created on first use and cached. The field is NonSerialized, so a deserialized entity
		/// builds a new one.
		/// </summary>
		public esProjectInputsTombstones.esStrings str() {
			if (esstrings == null) {
				esstrings = new esProjectInputsTombstones.esStrings(this);
			}
			return esstrings;
		}
		#endregion
		
		#region Source Table
		protected override IMetadata Meta {
			get {
				return ProjectInputsTombstonesMetadata.Meta();
			}
		}

		#endregion	
	
		#region Query Logic

		/// <summary>
		/// Created lazily and wired by InitQuery, so conditions set through this property load into
		/// this entity.
		/// </summary>
		public ProjectInputsTombstonesQuery Query {
			get {
				if (query == null) {
					query = new ProjectInputsTombstonesQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Replaces the stored query before loading, so afterwards the Query property returns the
		/// caller's query.
		/// </summary>
		public bool Load(ProjectInputsTombstonesQuery query) {
			this.query = query;
			InitQuery(query);
			return Query.Load();
		}

		/// <summary>
		/// A query that already has a connection keeps it; otherwise it borrows this entity's
		/// connection.
		/// </summary>
		protected void InitQuery(ProjectInputsTombstonesQuery query) {
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection) {
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		#region esStrings

		public sealed class esStrings {
			public esStrings(esProjectInputsTombstones entity) {
				this.entity = entity;
			}
	
			public System.String Id {
				get {
					System.Guid? data = entity.Id;
					// Null reads as an empty string; any other value becomes the Guid's standard
					// text form.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set {
					// Null or empty text clears the column. Any other text must parse as a Guid,
					// or the constructor throws FormatException.
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Guid(value);
				}
			}
				
			public System.String DeletedPK {
				get {
					System.Guid? data = entity.DeletedPK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set {
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Guid(value);
				}
			}
				
			public System.String DeletedDate {
				get {
					System.DateTime? data = entity.DeletedDate;
					// Convert.ToString and Convert.ToDateTime use the current culture, so the text
					// round-trips only under the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set {
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = System.Convert.ToDateTime(value);
				}
			}
			
			private esProjectInputsTombstones entity;
		}
		#endregion
	}
}
