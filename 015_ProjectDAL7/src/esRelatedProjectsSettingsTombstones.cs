/*
 * Abstract base for the tombstone entity that defines its three columns, loads a row by key, and
 * maps property names and string values onto those columns. LoadByPrimaryKey chooses dynamic SQL
 * or a stored procedure. The dynamic path goes through Load(query), which stores the query, hooks
 * its load callback and connection through InitQuery, and then runs it. SetProperty lets callers
 * set columns by name with typed values or with strings, which are parsed through the nested
 * esStrings helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	abstract public class esRelatedProjectsSettingsTombstones : EntityBase
	{
		public esRelatedProjectsSettingsTombstones()
		{
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadByPrimaryKey(System.Guid id)
		{
			// The access type comes from the entity's connection; the overload below lets the
			// caller choose it per call.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Loads an entity by primary key, accepts an esSqlAccessType Parameter
		///  to override the connections globally set esSqlAccessType to allow for
		///  a per instantiation based choice of Dynamic SQL or Stored Procedures
		/// </summary>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			RelatedProjectsSettingsTombstonesQuery query = new RelatedProjectsSettingsTombstonesQuery();
			// The Id query item targets the "ID" column.
			query.Where(query.Id == id);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The stored procedure receives the key as parameter "Id", and its name comes from
			// es.spLoadByPrimaryKey.
			parms.Add("Id",id);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#region Columns Struct

		[DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// OnPropertyChanged is raised only when SetSystemGuid returns true.
				if(SetSystemGuid("ID", value)) 
					OnPropertyChanged("Id");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(SetSystemGuid("DeletedPK", value)) 
					OnPropertyChanged("DeletedPK");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(SetSystemDateTime("DeletedDate", value)) 
					OnPropertyChanged("DeletedDate");
			}
		}
		
		#endregion

		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Names are matched against metadata property names; a name known only as a column
			// goes to SetColumn, and any other name throws.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// first validate the user supplied value type and allow nulls.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "Id":
							this.str().Id = (string)value; break;
						case "DeletedPK":
							this.str().DeletedPK = (string)value; break;
						case "DeletedDate":
							this.str().DeletedDate = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "Id":
							// A typed value is assigned only when its runtime type matches the
							// column's type.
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

		/// <summary>
		/// Used internally and to support Intellisense and the esDataSource.
		/// </summary>
		public esStrings str()
		{
			// Created on first use; it is NonSerialized, so a deserialized entity builds a fresh
			// one.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		
		protected override IMetadata Meta
		{
			get { return RelatedProjectsSettingsTombstonesMetadata.Meta(); }
		}

		#region Query Logic
		[System.Runtime.Serialization.IgnoreDataMember]
		private RelatedProjectsSettingsTombstonesQuery query;

		public RelatedProjectsSettingsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RelatedProjectsSettingsTombstonesQuery();
					// Hooking the new query sends its results to this entity's OnQueryLoaded and
					// gives the query this entity's connection.
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(RelatedProjectsSettingsTombstonesQuery query)
		{
			// Replaces any earlier query, so Query afterwards returns the one passed in.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected void InitQuery(RelatedProjectsSettingsTombstonesQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);

			// A connection already set on the query is kept.
			if(!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		#endregion
		
		#region String Functions

		public sealed class esStrings
		{
		    private esRelatedProjectsSettingsTombstones entity;
			public esStrings(esRelatedProjectsSettingsTombstones entity)
			{
				this.entity = entity;
			}
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// Null becomes an empty string, which the setter turns back into null.
					return data == null ? string.Empty : data.ToString();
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
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? string.Empty : data.ToString();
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
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// ToString here and Convert.ToDateTime in the setter both use the current
					// culture, so a round trip through these strings assumes the same culture at
					// both ends.
					return data == null ? string.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = System.Convert.ToDateTime(value);
				}
			}
			
		}
		#endregion
		
	}
}
