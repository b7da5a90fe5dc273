/*
 * Defines the NamedPathsTombstones entity, which has three columns: Id, DeletedPK and DeletedDate.
 * The concrete class adds static Delete helpers and an implicit conversion to its proxy stub. Each
 * Delete helper sets only Id, accepts changes, marks the entity deleted and saves it. The abstract
 * base loads a row by primary key, through either a dynamic query or a stored procedure. It
 * exposes typed column properties over the base getters and setters. SetProperty sends string and
 * null values through esStrings parsing and other values to the typed setters. A query is created
 * lazily and wired to this entity's load callback and connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("NamedPathsTombstones")]
	[DataContractAttribute]
	[KnownType(typeof(NamedPathsTombstones))]
	public class NamedPathsTombstones : esNamedPathsTombstones
	{
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new NamedPathsTombstones();
		}

		/// <summary>
		/// Deletes by key without loading the row. Only Id is set, and AcceptChanges runs before
		/// MarkAsDeleted, so the deletion starts from an unchanged state and Save works from the
		/// key alone.
		/// </summary>
		public static void Delete(System.Guid id)
		{
			NamedPathsTombstones obj = new NamedPathsTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same as the single-argument Delete, but the save uses the given access type instead of
		/// the connection's default.
		/// </summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			NamedPathsTombstones obj = new NamedPathsTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		public static implicit operator NamedPathsTombstonesProxyStub(NamedPathsTombstones entity)
		{
			return new NamedPathsTombstonesProxyStub(entity);
		}

		public NamedPathsTombstones()
		{
		}
	}
	
	[Serializable]
	[DataContractAttribute]
	public abstract class esNamedPathsTombstones : EntityBase
	{
		[NonSerialized]
		private esStrings esstrings;

		[IgnoreDataMember]
		private NamedPathsTombstonesQuery query;

		public esNamedPathsTombstones()
		{
			
		}

		/// <summary>
		/// Uses the connection's configured access type. Any value other than DynamicSQL takes the
		/// stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Builds a query filtered on Id equal to the given key. The result is whatever Load
		/// reports.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			NamedPathsTombstonesQuery query = new NamedPathsTombstonesQuery();
			query.Where(query.Id == id);
			
			return this.Load(query);
		}
 
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
            // The parameter name "Id" is the name passed to the stored procedure named by
            // spLoadByPrimaryKey.
            parms.Add("Id", id);
 
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Columns
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? Id
		{
			get
			{
				// The Id property maps to the column named "ID".
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// The change notification fires only when SetSystemGuid reports that the value
				// changed.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? DeletedPK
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
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? DeletedDate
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
		
		#region Common Extended/Modified Properties
		
		/// <summary>
		/// Applies the entries in the dictionary's key order. An unknown name throws partway
		/// through, and properties set before it keep their new values.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// There are three routes. For a mapped property, a string or null value is parsed by
		/// esStrings, and any other value goes to the typed setter. A name that is only present as
		/// a column goes to SetColumn. Any other name throws. Example: SetProperty("DeletedDate",
		/// "") goes through str().DeletedDate and sets DeletedDate to null.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if(value == null || value is string)
				{
					switch(name)
					{
						case "Id": this.str().Id = (string)value; break;						
						case "DeletedPK": this.str().DeletedPK = (string)value; break;						
						case "DeletedDate": this.str().DeletedDate = (string)value; break;						
						default: break;
					}
				}
				else
				{
					switch(name)
					{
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
						default: break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		
		///<summary>
		/// Access strongly typed string properties.
		///</summary>
		public esStrings str()
		{
			// Created on first use and reused afterwards. The field is NonSerialized, so it is
			// recreated after deserialization.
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
			get { return NamedPathsTombstonesMetadata.Meta(); }
		}

		/// <summary>
		/// Created lazily and wired through InitQuery so that the results load into this entity.
		/// </summary>
		public NamedPathsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new NamedPathsTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Replaces any stored query with the given one and wires it. The Query getter then returns
		/// that same query, and its Load runs.
		/// </summary>
		public bool Load(NamedPathsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}

		protected void InitQuery(NamedPathsTombstonesQuery query)
		{
			// The load callback makes returned rows populate this entity. The connection is
			// assigned only when the query has none, so a query that already has its own
			// connection keeps it.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		#endregion

		#region esStrings
        
		public sealed class esStrings
		{
			#region Constructors
			public esStrings(esNamedPathsTombstones entity)
			{
				this.entity = entity;
			}
			#endregion
		
			#region Properties
		
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null Guid becomes an empty string, and any other Guid becomes its string
					// form.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// A null or empty string clears Id. Any other text is parsed by the Guid
					// constructor, which throws on a malformed value.
					entity.Id = (value == null || value.Length == 0) ? default(System.Guid?) : new System.Guid(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.DeletedPK = (value == null || value.Length == 0) ? default(System.Guid?) : new System.Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Convert.ToString and Convert.ToDateTime both use the current culture, so the
					// text round-trips only under the same culture settings.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.DeletedDate = (value == null || value.Length == 0) ? default(System.DateTime?) : Convert.ToDateTime(value);
				}
			}

			#endregion

			private esNamedPathsTombstones entity;
		}
		#endregion
	}
}
