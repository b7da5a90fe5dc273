/*
 * Represents one row of a tombstone table, holding a key, the key of a deleted record and a
 * deletion date, on top of the EntitySpaces entity base. Each typed property reads and writes its
 * column through the base getters and setters, using the column names in ChasesTombstonesMetadata.
 * A property change is raised only when the setter reports a new value. Loading by key uses either
 * a dynamic query or a stored procedure, chosen by the access type. The lazily made Query is wired
 * to this entity's load callback and connection before it runs, and string input is converted
 * through the nested esStrings helper.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(ChasesTombstones))]
	[XmlType("ChasesTombstones")]
	public class ChasesTombstones : esChasesTombstones
	{
		public ChasesTombstones()
		{

		}

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance()
		{
			return new ChasesTombstones();
		}

		/// <summary>
		/// Deletes by key without loading the row first. AcceptChanges makes the new entity an
		/// unchanged row holding only Id, MarkAsDeleted then flags that row, and Save sends the
		/// delete using the connection's configured access type.
		/// </summary>
		public static void Delete(System.Guid id) 
		{
            ChasesTombstones entity = new ChasesTombstones();
            entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Works like the one-argument Delete, except that Save is told which access type to use,
		/// dynamic SQL or stored procedure.
		/// </summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType) 
		{
            ChasesTombstones entity = new ChasesTombstones();
            entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		public static implicit operator ChasesTombstonesProxyStub(ChasesTombstones entity)
		{
			return new ChasesTombstonesProxyStub(entity);
		}
	}

	[Serializable]
	[DataContract]
	public abstract class esChasesTombstones : EntityBase
	{
		public esChasesTombstones()
		{

		}
	
		/// <summary>
		/// Returns the result of Load. The connection's SqlAccessType picks the route, and any
		/// value other than DynamicSQL goes to the stored procedure.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Guid id)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
            ChasesTombstonesQuery query = new ChasesTombstonesQuery();
            query.Where(query.Id == id);
			return this.Load(query);
		}

		/// <summary>
		/// The parameter name "Id" and the procedure name in es.spLoadByPrimaryKey must match the
		/// database procedure, which the metadata names proc_Chases_tombstonesLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id",id);

			return base.Load(esQueryType.StoredProcedure, 
                        this.es.spLoadByPrimaryKey, parms);
		}

		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(ChasesTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(ChasesTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged(ChasesTombstonesMetadata.PropertyNames.Id);
			}
		}		
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(ChasesTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(ChasesTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged(ChasesTombstonesMetadata.PropertyNames.DeletedPK);
			}
		}		
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(ChasesTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(ChasesTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged(ChasesTombstonesMetadata.PropertyNames.DeletedDate);
			}
		}		

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);					
			}
		}

		/// <summary>
		/// Takes property names, not column names. Null or string values go through str(), so ""
		/// clears the key and a string that is not a guid throws from the Guid constructor. Other
		/// values are assigned only when they have the column's type, yet the change event is
		/// raised either way. A name that is not a property but is an extra column is set through
		/// SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
                if (value == null || value is string)
                {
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
                            OnPropertyChanged(ChasesTombstonesMetadata.PropertyNames.Id);
                            break;							
                        case "DeletedPK":
                            if (value == null || value is System.Guid)
                                this.DeletedPK = (System.Guid?)value;
                            OnPropertyChanged(ChasesTombstonesMetadata.PropertyNames.DeletedPK);
                            break;							
                        case "DeletedDate":
                            if (value == null || value is System.DateTime)
                                this.DeletedDate = (System.DateTime?)value;
                            OnPropertyChanged(ChasesTombstonesMetadata.PropertyNames.DeletedDate);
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

		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Creates the string view on first use and then reuses it. The field is NonSerialized, so
		/// after deserialization the view is rebuilt on the next call.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}

		protected override IMetadata Meta
        {
            get
            {
                return ChasesTombstonesMetadata.Meta();
            }
        }

					
		[IgnoreDataMember]
		private ChasesTombstonesQuery query;		

		public ChasesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ChasesTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces any earlier query before wiring and running this one, so Query afterwards
		/// returns this query rather than a default one.
		/// </summary>
		public bool Load(ChasesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Attaches OnQueryLoaded so the query reports its results back to this entity. The
		/// entity's connection is given to the query only when it has none, so a connection set on
		/// the query beforehand is kept.
		/// </summary>
		protected void InitQuery(ChasesTombstonesQuery query)
		{
			esDynamicQuery.QueryLoadedDelegate d = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			query.OnLoadDelegate = d;

			if (!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}

		#region String Properties

		/// <summary>
		/// Gives a text view of the columns. Getters return String.Empty for null, and setters turn
		/// null or "" into null.
		/// </summary>
		public sealed class esStrings
		{
            public esStrings(esChasesTombstones entity)
			{
				this.entity = entity;
			}
			
			public string Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Id = null;
					else
						entity.Id = new System.Guid(value);
                }
			}
			
			public string DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? String.Empty : Convert.ToString(data);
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
			/// Both directions use Convert with the current culture, so a date written as text
			/// under one culture may not read back under another.
			/// </summary>
			public string DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
                }
			}

			private esChasesTombstones entity;
		}
		#endregion
	}
}
