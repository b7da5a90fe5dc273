/*
 * Entity for one row with the ID, DeletedPK and DeletedDate columns, built on the EntitySpaces
 * EntityBase. The static Delete helpers build a stub that has only Id set, then delete it.
 * LoadByPrimaryKey picks either a dynamic query or a stored procedure from the SQL access type.
 * The dynamic path goes through Load(query), which caches the query, wires OnQueryLoaded and the
 * entity's connection, then loads. SetProperty sends null and string values through esStrings,
 * which parses text into Guid or DateTime, and sends typed values straight to the typed
 * properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(SalesRowDataTombstones))]
	[XmlType("SalesRowDataTombstones")]
	public class SalesRowDataTombstones : esSalesRowDataTombstones
	{
		public SalesRowDataTombstones()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Lets the framework create new instances of this concrete type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new SalesRowDataTombstones();
		}

		#region Static Delete Methods

		public static void Delete(System.Guid id)
		{
			SalesRowDataTombstones obj = new SalesRowDataTombstones();
			obj.Id = id;
			// Makes the stub count as an already-stored, unchanged row, so that MarkAsDeleted and
			// Save delete the row with this Id rather than treating it as a new, unsaved row.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same as Delete(id), but saves with the given access type instead of the connection's
		/// default.
		/// </summary>
		public static void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			SalesRowDataTombstones obj = new SalesRowDataTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		#endregion

		#region Implicit Casts

		/// <summary>
		/// Wraps the entity in a proxy stub, so an entity can be passed wherever a
		/// SalesRowDataTombstonesProxyStub is expected.
		/// </summary>
		public static implicit operator SalesRowDataTombstonesProxyStub(SalesRowDataTombstones entity)
		{
			return new SalesRowDataTombstonesProxyStub(entity);
		}

		#endregion
	}

	[Serializable]
	[DataContract]
	public abstract class esSalesRowDataTombstones : EntityBase
	{		
		/// <summary>
		/// Not serialized; str() creates it on first use and reuses it after that.
		/// </summary>
		[NonSerialized]
		private esSalesRowDataTombstones.esStrings esstrings;	
		
		#region Static Quick Access Methods
		
		[IgnoreDataMember()]
		private SalesRowDataTombstonesQuery query;
		#endregion
		
		#region Constructor
		public esSalesRowDataTombstones()
		{
		
		}
		#endregion
	
		#region LoadBy Methods

		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Uses the access type configured on the entity's connection; any value other than
			// DynamicSQL takes the stored-procedure path.
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)		
				return LoadByPrimaryKeyDynamic(id);
			else 
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else 
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			SalesRowDataTombstonesQuery query = new SalesRowDataTombstonesQuery();
			query.Where(query.Id == id);
			// Load replaces the entity's cached Query with this one, so later reads of Query
			// return this filter.
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("Id",id);
			// The parameter is named "Id", and the procedure name comes from
			// es.spLoadByPrimaryKey.
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
        #endregion
        
		#endregion
		
		#region Properties
	
		#region Id
		
		/// <summary>
		/// Maps to SalesRowDataTombstones.ID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// Change notification fires only when SetSystemGuid reports that the stored value
				// actually changed.
				if(base.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}
		#endregion
		
		#region DeletedPK
		
		/// <summary>
		/// Maps to SalesRowDataTombstones.DeletedPK
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		#endregion
		
		#region DeletedDate
		
		/// <summary>
		/// Maps to SalesRowDataTombstones.DeletedDate
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		#endregion
		
		#endregion
		
		#region String Properties
        
        #region esDefault
        
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Known property names are handled here, other existing columns are set raw below, and
			// anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null or string values go through esStrings, so "" or null clears the property
				// and text is parsed; for example, SetProperty("DeletedDate", "") sets DeletedDate
				// to null.
				if (value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{				
						case "Id":
							this.str().Id = (string)value; break;							
						case "DeletedPK":
							this.str().DeletedPK = (string)value; break;							
						case "DeletedDate":
							this.str().DeletedDate = (string)value; break;							
						default:
							break;
					}
				}
				else
				{
					switch (name)
					{
						case "Id":
						
						// A value that is not a Guid leaves Id unchanged, but
						// OnPropertyChanged("Id") is still raised.
						if (value == null || value is System.Guid)
							this.Id = (System.Guid?)value;
						this.OnPropertyChanged("Id");							
							break;
						case "DeletedPK":
						
						if (value == null || value is System.Guid)
							this.DeletedPK = (System.Guid?)value;
						this.OnPropertyChanged("DeletedPK");							
							break;
						case "DeletedDate":
						
						if (value == null || value is System.DateTime)
							this.DeletedDate = (System.DateTime?)value;
						this.OnPropertyChanged("DeletedDate");							
							break;
				        default:
					        break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				 base.SetColumn(name, value);
			}
			else
			{
				// Reached only when the name matches neither a mapped property nor a column in the
				// entity.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
    
        #endregion
        
		/// <summary>
		/// Provides strongly typed access to all String properties in the 
		/// SalesRowDataTombstones object.
		/// </summary>
		public esSalesRowDataTombstones.esStrings str()
		{
			// Created once per entity; the wrapper holds no state of its own and reads and writes
			// the entity directly.
			if (esstrings == null)
			{
				esstrings = new esSalesRowDataTombstones.esStrings(this);
			}

			return esstrings;
		}
		
		override protected IMetadata Meta
		{
			get
			{
				return SalesRowDataTombstonesMetadata.Meta();
			}
		}
        #endregion
        #region Dynamic Query Query
        
        public SalesRowDataTombstonesQuery Query
		{
			get
			{
				// Created lazily, and InitQuery wires it to this entity before first use.
				if(this.query == null)
				{
					this.query = new SalesRowDataTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}		
		}

		/// <summary>
		/// Loads the entity using the given query.
		/// </summary>
		/// <returns>True if successful.</returns>
		/// <param name="query">Your load query you are passing to the Load Method.</param>
		public bool Load(SalesRowDataTombstonesQuery query)
		{
			// Stores the caller's query so that Query, and the load callback, use it.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected void InitQuery(SalesRowDataTombstonesQuery query)
		{
			// Load results are delivered to this entity through OnQueryLoaded; the connection is
			// copied only if the query has none, so a connection set on the query by the caller is
			// kept.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion

		#region esStrings Class (Partial)
		
		/// <summary>
		/// Used to provide the user with String only Properties for all 
		/// the non-String columns of the SalesRowDataTombstones object.
		/// </summary>
		public sealed class esStrings
		{
		
			#region Constructors
			
			/// <summary>
			/// Used internally
			/// </summary>
			/// <param name="entity">Your Entity Object.</param>
			public esStrings(esSalesRowDataTombstones entity)
			{
				this.entity =  entity;
			}
			#endregion
        
			#region Properties

			public string Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// Null gives an empty string rather than null, so callers always receive a
					// string.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears Id; any other text must be a valid Guid format, or
					// the Guid constructor throws FormatException.
					entity.Id = value == null || value.Length == 0 || value.Equals(string.Empty) ? 
						(System.Guid?)null : new System.Guid(value);
				}
			}
			
			public string DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.DeletedPK = value == null || value.Length == 0 || value.Equals(string.Empty) ? 
						(System.Guid?)null : new System.Guid(value);
				}
			}
			
			public string DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Formatted with the current culture, the same culture the setter's
					// Convert.ToDateTime parses with, so a round trip works within one culture.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the date; otherwise Convert.ToDateTime parses it and
					// throws FormatException on unreadable input.
					entity.DeletedDate = value == null || value.Length == 0 || value.Equals(string.Empty) ? 
						(System.DateTime?)null : System.Convert.ToDateTime(value);
				}
			}
			

			#endregion	
			
			#region Private Methods, Members, and Constructor
			private esSalesRowDataTombstones entity;			
			#endregion
		}
		
		#endregion
		
	}
}
