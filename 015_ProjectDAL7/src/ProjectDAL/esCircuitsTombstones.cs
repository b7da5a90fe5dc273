/*
 * Abstract entity base for a table with the columns ID, DeletedPK and DeletedDate, stored in the
 * base class's column store. Typed properties raise change notification only when the store
 * reports a real change. The esStrings view exposes the same columns as text. SetProperty routes a
 * name and value through the typed path, the text path or a raw column. Loading by key picks
 * dynamic SQL or a stored procedure; the dynamic path goes through Load(query), which makes the
 * given query this entity's Query and hooks its callback and connection before running it.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Versioning;

namespace AldaVio.ProjectFile.DAL
{
	[DataContract]
	[Serializable]
	abstract public class esCircuitsTombstones : EntityBase
	{
		/// <summary>
		/// Created lazily by str() and not serialized, so a deserialized entity builds a fresh one
		/// on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		/// <summary>
		/// Holds the last query run through Load or created by Query; it is not part of the data
		/// contract.
		/// </summary>
		[IgnoreDataMember]
		private CircuitsTombstonesQuery query;		
		public esCircuitsTombstones()
		{
		}
		
		/// <summary>
		/// Any access type other than DynamicSQL, taken from the entity's connection, falls to the
		/// stored procedure path; the result is whatever Load reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// Filters on the ID column and loads through Load(query), so this query replaces any
		/// earlier one held in the query field.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			CircuitsTombstonesQuery query = new CircuitsTombstonesQuery();
			query.Where(query.Id == id);
			return this.Load(query);
		}

		/// <summary>
		/// The key is passed as parameter "Id" to the stored procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id",id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Properties

		#region Id
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? Id
		{
			get
			{
				// The property is named Id but the stored column is "ID"; raw column lookups such
				// as GetOriginalColumnValue must use "ID".
				return base.GetSystemGuid("ID");
			}
			set
			{
				// Notification fires only when SetSystemGuid returns true, so assigning the same
				// value raises nothing.
				if (base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		#endregion

		#region DeletedPK
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			set
			{
				if (base.SetSystemGuid("DeletedPK", value))
					OnPropertyChanged("DeletedPK");
			}
		}
		#endregion

		#region DeletedDate
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			set
			{
				if (base.SetSystemDateTime("DeletedDate", value))
					OnPropertyChanged("DeletedDate");
			}
		}
		#endregion
		
		#endregion

		#region Set Properties

		/// <summary>
		/// Every key must be a string, or the foreach cast throws. If one name fails, the
		/// properties already applied stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Three routes: a mapped property name, a column with no property (SetColumn), or an
		/// exception for anything else.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null also takes this text path, so null and "" both clear the value through the
				// esStrings setters, while other text is parsed.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "Id": this.str().Id = (string)value; break;
						case "DeletedPK": this.str().DeletedPK = (string)value; break;
						case "DeletedDate": this.str().DeletedDate = (string)value; break;
					}
				}
				else
				{
					// Only a Guid or DateTime is assigned; a value of any other type leaves the
					// property as it was, yet the notification below still fires.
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
				
		#region String Properties
		
		#region esStrings
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
	
		#region esStrings Class (Public)
		public sealed class esStrings
		{
			public esStrings(esCircuitsTombstones entity)
			{
				this.entity = entity;
			}
			
			#region Id
			
			/// <summary>
			/// Null reads as "". Any non-empty text goes to new Guid(value), which throws
			/// FormatException when the text is malformed.
			/// </summary>
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Guid(value);
				}
			}
			#endregion
			
			#region DeletedPK
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Guid(value);
				}
			}
			#endregion
			
			#region DeletedDate
			
			/// <summary>
			/// Convert.ToString and Convert.ToDateTime both use the current culture, so text
			/// written under one culture may not parse under another.
			/// </summary>
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			#endregion
			
			private esCircuitsTombstones entity;
		}
		#endregion
		#endregion
		
		#endregion
		
		protected override IMetadata Meta
		{
			get
			{
				return CircuitsTombstonesMetadata.Meta();
			}
		}
		
		#region Query Logic

		/// <summary>
		/// Created and hooked on first read; later reads return the same instance until Load
		/// replaces it.
		/// </summary>
		public CircuitsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CircuitsTombstonesQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		public bool Load(CircuitsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// The load callback sends results into this entity. A connection is assigned only when the
		/// query has none, so a query that brings its own connection keeps it.
		/// </summary>
		protected void InitQuery(CircuitsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}		
		#endregion
	}



}
