/*
 * Defines the base tombstone entity with three columns, ID, DeletedPK and DeletedDate, and the
 * ways to load it: by primary key through dynamic SQL or a stored procedure, or through a query
 * object. SetProperty sets columns by name, sending string values through the esStrings wrapper
 * for parsing and typed values straight to the properties. The query object is created lazily, and
 * InitQuery binds it to the entity's connection and load callback before any load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, DataContract]
	public abstract class esSalesMasterDataTombstones : EntityBase
	{
		public esSalesMasterDataTombstones()
		{
		}
		
		/// <summary>
		/// Picks the load path from the connection's SqlAccessType. DynamicSQL builds a query, and
		/// any other value runs the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Guid id)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		#region Column
		[DataMember(EmitDefaultValue = false)]
		 public virtual Guid? Id
        {
            get
            {
                    // The Id property reads and writes the column named "ID", the same column name
                    // the query class uses.
                    return base.GetSystemGuid("ID");
			}

            set
            {
				// The change notification is raised only when SetSystemGuid returns true.
				if(base.SetSystemGuid("ID", value))
				{
				    OnPropertyChanged("Id");
				}
            }
        }
		[DataMember(EmitDefaultValue = false)]
		 public virtual Guid? DeletedPK
        {
            get
            {
                    return base.GetSystemGuid("DeletedPK");
			}

            set
            {
				if(base.SetSystemGuid("DeletedPK", value))
				{
				    OnPropertyChanged("DeletedPK");
				}
            }
        }
		[DataMember(EmitDefaultValue = false)]
		 public virtual DateTime? DeletedDate
        {
            get
            {
                    return base.GetSystemDateTime("DeletedDate");
			}

            set
            {
				if(base.SetSystemDateTime("DeletedDate", value))
				{
				    OnPropertyChanged("DeletedDate");
				}
            }
        }
		#endregion		

		#region Common Methods
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Known property names with a null or string value go through str(), so null or "" clears
		/// the column and other text is parsed. A typed value is assigned only when its type
		/// matches, but OnPropertyChanged is raised for the name either way. Names that are not
		/// properties but are columns go to SetColumn, and any other name throws.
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

						default:
							break;
					}
				}
				else
				{
					switch (name)
					{
						case "Id": 
							
							if(value == null || value is Guid)
								this.Id = (Guid?)value;
							OnPropertyChanged("Id");
							break;
						case "DeletedPK": 
							
							if(value == null || value is Guid)
								this.DeletedPK = (Guid?)value;
							OnPropertyChanged("DeletedPK");
							break;
						case "DeletedDate": 
							
							if(value == null || value is DateTime)
								this.DeletedDate = (DateTime?)value;
							OnPropertyChanged("DeletedDate");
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
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Creates the string wrapper on first use and then reuses it. The field is not serialized,
		/// so the wrapper is recreated after deserialization.
		/// </summary>
		public esSalesMasterDataTombstones.esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esSalesMasterDataTombstones.esStrings(this);
			}
			
			return esstrings;	
		}
		
		
		public sealed class esStrings
		{
			public esStrings(esSalesMasterDataTombstones entity)
			{
				this.entity = entity;
			}
			
		
				public System.String Id
				{
					get
					{
						System.Guid? data = entity.Id;
						// Null becomes an empty string, and the setter turns an empty string back
						// into null.
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value == null || value.Length == 0)
						{
							entity.Id = null;
						}
						else
						{
							// new Guid throws FormatException on text that is not a GUID.
							entity.Id = new System.Guid(value);
						}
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
						{
							entity.DeletedPK = null;
						}
						else
						{
							entity.DeletedPK = new System.Guid(value);
						}
					}
				}
			
				public System.String DeletedDate
				{
					get
					{
						System.DateTime? data = entity.DeletedDate;
						// Both Convert.ToString here and DateTime.Parse in the setter use the
						// current culture, so the text format depends on it.
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value == null || value.Length == 0)
						{
							entity.DeletedDate = null;
						}
						else
						{
							entity.DeletedDate = DateTime.Parse(value);
						}
					}
				}
			
			
			private esSalesMasterDataTombstones entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Sets OnQueryLoaded as the load callback and gives the query the entity's connection only
		/// if it has none, so a connection set on the query beforehand is kept.
		/// </summary>
		protected void InitQuery(SalesMasterDataTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		[IgnoreDataMember]
		private SalesMasterDataTombstonesQuery query;		
		#endregion

		#region Metadata

		protected override IMetadata Meta
		{
			get
			{
				return SalesMasterDataTombstonesMetadata.Meta();
			}
		}
		#endregion
		
        #region Query Logic
		public SalesMasterDataTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SalesMasterDataTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Replaces the cached query with the one passed in, so later reads of Query return it.
		/// </summary>
		public bool Load(SalesMasterDataTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return (this.Query.Load());
		}
		#endregion
		
		#region Dynamic Query Methods
		private bool LoadByPrimaryKeyDynamic(Guid id)
		{
			SalesMasterDataTombstonesQuery query = new SalesMasterDataTombstonesQuery();
			// Filters on Id equal to the key and loads through Load, which also binds the query.
			query.Where(query.Id == id);
			return this.Load(query);
		}
		#endregion
		#region Stored Procedure Methods
		private bool LoadByPrimaryKeyStoredProcedure(Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id", id);
			// Passes the key as parameter "Id" to the stored procedure named by
			// es.spLoadByPrimaryKey.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
	}
}
