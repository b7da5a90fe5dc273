/*
 * Generated base for the tombstone entity: it exposes the ID, DeletedPK and DeletedDate columns as
 * nullable properties, loads one row by key, and accepts values by property name from dictionaries
 * or strings. LoadByPrimaryKey uses either a dynamic query or the stored procedure named in the
 * metadata. The dynamic path goes through Load, which installs the query on the entity.
 * SetProperty sends null and string inputs through the str() string view and other values to the
 * typed properties, with all metadata coming from the CableNoFormatMasterTombstonesMetadata
 * singleton.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	abstract public class esCableNoFormatMasterTombstones : EntityBase
	{		
	    public esCableNoFormatMasterTombstones()
		{
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity instance.
		/// </summary>	
		/// <param name="id"></param>
		/// <returns>Returns false if the pk values do not exist in the database.</returns>		
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
		    // Any access type other than DynamicSQL takes the stored-procedure path. The overload
		    // below does the same with an explicit access type instead of the connection's.
		    if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);				
		}
		
		/// <summary>
		/// Loads an entity instance.
		/// </summary>	
		/// <param name="sqlAccessType">An EntitySpaces.DynamicQuery.esSqlAccessType enum, valid values are: StoredProcedure, DynamicSQL</param>
		/// <param name="id"></param>
		/// <returns>Returns false if the pk values do not exist in the database.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else		
				return LoadByPrimaryKeyStoredProcedure(id);			
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			// Builds a new query filtered on the ID column and loads through Load, which replaces
			// this entity's stored query with it.
			CableNoFormatMasterTombstonesQuery query = new CableNoFormatMasterTombstonesQuery();
			query.Where(query.Id == id);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			// The parameter is named Id, and the procedure name is read from the metadata's
			// spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("Id",id);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);			
		}
		
		#endregion
		
				
		#region Properties
	
		#region Id
		/// <summary>
		/// Maps to CableNoFormatMasterTombstones.ID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? Id
		{
			get
			{
				// The Id property reads and writes the column named ID, the same column name the
				// query class uses.
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// Change notification fires only when the base setter returns true; the other two
				// properties follow the same rule.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		#endregion
		
		#region DeletedPK
		/// <summary>
		/// Maps to CableNoFormatMasterTombstones.DeletedPK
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
					OnPropertyChanged("DeletedPK");
			}
		}
		#endregion
		
		#region DeletedDate
		/// <summary>
		/// Maps to CableNoFormatMasterTombstones.DeletedDate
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
					OnPropertyChanged("DeletedDate");
			}
		}
		#endregion
		
		#endregion

		#region String Properties

		#region esStrings
		
		/// <summary>
		/// Created on the first call and reused after that. The field is NonSerialized, so after
		/// deserialization it is null and the next call creates a new view bound to this entity.
		/// </summary>
		public esStrings str()
		{
			if(esstrings == null)
			{
				esstrings = new esStrings(this);
			}

			return esstrings;
		}
		
		[NonSerialized]
		private esStrings esstrings;

		public sealed class esStrings
		{
			public esStrings(esCableNoFormatMasterTombstones entity)
			{
				this.entity = entity;
			}
			
					
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// Null reads as an empty string, so reading the value and writing it back
					// clears a null property without error.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the property. Any other text must parse as a GUID,
					// otherwise the Guid constructor throws FormatException.
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Guid(value);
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
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Guid(value);
				}
			}
			

			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Both directions use System.Convert, which formats and parses with the
					// current culture, so text written under one culture may not read back under
					// another.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = System.Convert.ToDateTime(value);
				}
			}
			

			private esCableNoFormatMasterTombstones entity;
		}
		#endregion
		
		#endregion
		
		#region IEsEntity Members

		#region SetProperties
	
		/// <summary>
		/// Each key must be a string naming a property or column, and each one goes through
		/// SetProperty. An unknown name throws partway through, leaving the earlier values already
		/// set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Names of metadata properties are handled here. Names that are only extra columns on
			// the row go to SetColumn, and any other name throws.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the str() view, so a GUID or date in text form
				// is parsed before it is stored.
				if(value == null || value is string)
				{
					switch (name)
					{	
						case "Id"	: this.str().Id	=	(string)value; break;							
						case "DeletedPK"	: this.str().DeletedPK	=	(string)value; break;							
						case "DeletedDate"	: this.str().DeletedDate	=	(string)value; break;							
						default: break;
					}
				}
				else
				{
					// In this branch the value is never null. A value of the matching CLR type is
					// assigned, and a value of any other type leaves the property as it was.
					switch (name)
					{	
						case "Id"  : 			 
							if (value == null || value is System.Guid)
								this.Id = (System.Guid?)value;
							OnPropertyChanged("Id");
							break;
						case "DeletedPK"  : 			 
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Guid?)value;
							OnPropertyChanged("DeletedPK");
							break;
						case "DeletedDate"  : 			 
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.DateTime?)value;
							OnPropertyChanged("DeletedDate");
							break;
						default: break;
					}
				}
			} 
			else if(this.ContainsColumn(name)) 
			{
				this.SetColumn(name, value);
			}
			else
			{
				// The exception message includes the name that could not be found.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		#endregion

		#region MyRegion
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			// All instances share the metadata singleton.
			get { return CableNoFormatMasterTombstonesMetadata.Meta(); }
		}
		#endregion

		
		#region Query Logic
								
		#region Query
		
		public CableNoFormatMasterTombstonesQuery Query
		{
			get
			{
				// Created on first access and set up by InitQuery, so it reports its loads to this
				// entity and has a connection.
				if(this.query == null)
				{
					this.query = new CableNoFormatMasterTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(CableNoFormatMasterTombstonesQuery query)
		{
			// Replaces any earlier query, so later reads of Query return this one.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected void InitQuery(CableNoFormatMasterTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already set on the query is kept; only a query without one takes the
			// entity's connection.
			if (query.es2.HasConnection == false)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Excluded from data-contract serialization.
		/// </summary>
		[IgnoreDataMember]
		CableNoFormatMasterTombstonesQuery query;
		#endregion

		#endregion
	}
}
