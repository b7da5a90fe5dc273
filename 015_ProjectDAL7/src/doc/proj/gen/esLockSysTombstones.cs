using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Generated base for the LockSys_tombstones entity. Its columns and provider maps come from
	/// LockSysTombstonesMetadata.
	/// </summary>
	[Serializable, DataContract]
	public abstract class esLockSysTombstones : EntityBase
	{
		public esLockSysTombstones()
		{
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <remarks>
		/// If the <see cref="T:.esAllProperties" /> value = <see langword="true" />
		/// then all columns (<see cref="T:.esColumnInfo" />) also get back filled in.
		/// </remarks>
		/// <returns>
		/// Returns true upon success, false if no row available or an error occured.
		/// After calling LoadByPrimaryKey, always check the EOF property to determine if
		/// a record was found or not.
		/// </returns> 
		/// <param name="id"> PK</param>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// The connection's SqlAccessType chooses between a dynamic query and the
			// spLoadByPrimaryKey procedure.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <remarks>
		/// If the <see cref="T:.esAllProperties" /> value = <see langword="true" />
		/// then all columns (<see cref="T:.esColumnInfo" />) also get back filled in.
		/// </remarks>
		/// <returns>
		/// Returns true upon success, false if no row available or an error occured.
		/// After calling LoadByPrimaryKey, always check the EOF property to determine if
		/// a record was found or not.
		/// </returns> 
		/// <param name="sqlAccessType">An enum designating the access method to use, DynamicSQL or StoredProcedures</param>
		/// <param name="id"> PK</param>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// A new query is built on every call, and Load replaces the entity's cached Query with it.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
            LockSysTombstonesQuery query = new LockSysTombstonesQuery();
            query.Where(query.Id == id);
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
            esParameters parms = new esParameters();
            // The parameter is named "Id", matching the property name rather than the column name
            // "ID".
            parms.Add("Id", id);
            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

        #region Properties

        [DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(LockSysTombstonesMetadata.ColumnNames.Id);
			}
			// PropertyChanged is raised only when SetSystemGuid returns true.
			set
			{ if(base.SetSystemGuid(LockSysTombstonesMetadata.ColumnNames.Id, value))this.OnPropertyChanged("Id"); }
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(LockSysTombstonesMetadata.ColumnNames.DeletedPK);
			}
			set
			{ if(base.SetSystemGuid(LockSysTombstonesMetadata.ColumnNames.DeletedPK, value))this.OnPropertyChanged("DeletedPK"); }
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(LockSysTombstonesMetadata.ColumnNames.DeletedDate);
			}
			set
			{ if(base.SetSystemDateTime(LockSysTombstonesMetadata.ColumnNames.DeletedDate, value))this.OnPropertyChanged("DeletedDate"); }
		}

        #endregion
		
		#region String Properties
		
		/// <summary>
		/// Sets the properties of the esLockSysTombstones by name.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty( propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Maps a property on the business entity to a specific column in the LockSys_tombstones table.
		/// </summary>
		/// <remarks>
		/// Useful in cases where you've defined additional properties and you just need it to
		/// pass through to the SetProperty(string colName, object value) method. This is strictly
		/// for use with additional defined properties and should not be used as an
		/// override for the actual database columns.
		/// </remarks>
		public override void SetProperty(string name, object value)
		{
			// A name that is not a metadata property goes to an existing column such as an extra
			// column. If no such column exists, this throws.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if(this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
                	throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			else if (value == null || value is System.String)
			{
				// Null and string values are parsed through str(). Null or an empty string clears
				// the column.
				switch (name)
				{
					case "Id":
						this.str().Id = (string)value;
						break;
					case "DeletedPK":
						this.str().DeletedPK = (string)value;
						break;
					case "DeletedDate":
						this.str().DeletedDate = (string)value;
						break;
				}
			}
			else
			{
				switch (name)
				{
					case "Id":

						// A value of the wrong type is ignored without an error, but
						// PropertyChanged is still raised.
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
		
		
		/// <summary>
		/// Used internally for retrieving AbstractEntity objects.
		/// </summary>
		[NonSerialized]
		private esLockSysTombstones.esStrings esstrings;
		
		/// <summary>
		/// Access strongly typed string properties.
		/// </summary>
		public esLockSysTombstones.esStrings str()
		{
			// Created on first use and cached. The field is not serialized, so it is recreated
			// after deserialization.
			if (esstrings == null)
			{
				esstrings = new esLockSysTombstones.esStrings(this);
			}
			return esstrings;
		}
		

		/// <summary>
		/// Used internally to get and set properties in the collection by string.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esLockSysTombstones entity)
			{
				this.entity = entity;
			}
		
	
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// A non-null Guid is written in the default hyphenated form of 36 characters,
					// and a null one as an empty string.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new Guid(value);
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
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// Both directions use the current culture, so a string round-trips only under
					// the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esLockSysTombstones entity;
		}
		#endregion
		
		#region IMetadata Members

		protected override IMetadata Meta
		{
			get
			{
				return LockSysTombstonesMetadata.Meta();
			}
		}

		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Excluded from data contracts, so a deserialized entity starts with no query.
		/// </summary>
		[IgnoreDataMember]
		private LockSysTombstonesQuery query;

		/// <summary>
		/// Returns an esLockSysTombstonesQuery instance that can be used to
		/// pass into the this.Load(query) method.
		/// </summary>
		public LockSysTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new LockSysTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
        /// <summary>
        /// Loads this esLockSysTombstones with the outter join LockSysTombstonesQuery instance.
        /// </summary>
        /// <example>
        /// <code>
        /// LockSysTombstonesQuery query = new LockSysTombstonesQuery();
        /// query.OuterJoin(....)
        /// query.OuterJoin(....)
        /// query.Where(query.XXXX == <em>something</em>)
        /// 
        /// // Load is overloaded, by passing in an esQuery "query" parameter the collection
        /// // will be loaded per the specs defined in the query object.  This affords the
        /// // developer great flexibility in that filters can be added in order to return
        /// // DISTINCT sets, sums avgs, etc.
        /// 
        /// entity.Load(query);
        /// </code>
        /// </example>
        /// <param name="query">An esQuery instance to be used as the query.</param>
        public bool Load(LockSysTombstonesQuery query)
        {
            // The given query becomes this entity's Query, and later uses of Query return it.
            this.query = query;
            this.InitQuery(query);
            return this.Query.Load();
        }
		
		/// <summary>
		/// Used internally by the entity's Query property.
		/// </summary>
		/// <param name="query"></param>
		protected void InitQuery(LockSysTombstonesQuery query)
		{
			// The load callback is always rebound to this entity. The connection is set only when
			// the query has none, so an explicitly set connection is kept.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		#endregion
	}
}
