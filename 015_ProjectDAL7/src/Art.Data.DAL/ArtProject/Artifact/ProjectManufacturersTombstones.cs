/*
 * Models rows of a tombstone table that record a deleted primary key (DeletedPK) and when it was
 * deleted (DeletedDate), keyed by Id. The concrete class adds instance creation, static
 * delete-by-key and conversion to a proxy stub. The abstract base loads by key, either through a
 * dynamic query or through the stored procedure named in the metadata. It also exposes the typed
 * columns, string views of them through str(), and setting values by property name. A query is
 * created lazily, or supplied to Load, and is wired to the entity's load callback and connection
 * before it runs.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[DataContract]
	[XmlType("ProjectManufacturersTombstones")]
	[KnownType(typeof(AldaVio.ProjectFile.DAL.ProjectManufacturersTombstones))]
	[DebuggerDisplay("Data = {Debug}")]
	[Serializable]
	public class ProjectManufacturersTombstones : esProjectManufacturersTombstones
	{
		public ProjectManufacturersTombstones()
		{}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

		/// <summary>
		/// Lets the framework create new instances of this concrete type, for example when it fills
		/// entities from loaded data.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ProjectManufacturersTombstones();
		}

		/// <summary>
		/// Deletes a ProjectManufacturersTombstones.
		/// </summary>
		public static void Delete(System.Guid id)
		{
			ProjectManufacturersTombstones entity = new ProjectManufacturersTombstones();
				
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		
		}
		
		/// <summary>
		/// Same as the overload above, but Save uses the given access type instead of the
		/// connection's default.
		/// </summary>
		public static void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ProjectManufacturersTombstones entity = new ProjectManufacturersTombstones();
				
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		
		}
		
		#region Static WCF Proxy Stub
		/// <summary>
		/// Each conversion wraps the entity in a new proxy stub.
		/// </summary>
		public static implicit operator AldaVio.ProjectFile.DAL.ProjectManufacturersTombstonesProxyStub(AldaVio.ProjectFile.DAL.ProjectManufacturersTombstones entity)
		{
			return new AldaVio.ProjectFile.DAL.ProjectManufacturersTombstonesProxyStub(entity);
		}

		#endregion
	}

	[DataContract]
	[Serializable]
	public abstract class esProjectManufacturersTombstones : EntityBase
	{
		public esProjectManufacturersTombstones()
		{}
	
		/// <summary>
		/// Uses dynamic SQL only when the connection's access type is DynamicSQL; every other
		/// access type goes to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		
		/// <summary>
		/// Builds a query filtered on Id and runs it through Load(query), which also makes it the
		/// entity's cached Query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			ProjectManufacturersTombstonesQuery query = new ProjectManufacturersTombstonesQuery();
			query.Where(query.Id == id);
			return this.Load(query);
		}

		/// <summary>
		/// Passes the key as a parameter named "Id" to the spLoadByPrimaryKey procedure named in
		/// the provider map.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("Id", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Columns Properties
		
		/// <summary>
		/// The property is Id, but it reads and writes the column "ID". OnPropertyChanged fires
		/// only when SetSystemGuid returns true.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}

		/// <summary>
		/// Maps to ProjectManufacturersTombstones.DeletedPK
		/// </summary>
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

		/// <summary>
		/// Maps to ProjectManufacturersTombstones.DeletedDate
		/// </summary>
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

		#region IDictionary & String Properties

	
		/// <summary>
		/// Applies keys one at a time, so an unknown name throws after the earlier keys have
		/// already been set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		/// <summary>
		/// Sets the value for the property with the given name. 
		/// If a business object does not have a name property, or value is of the wrong type, the method raises an error.
		/// </summary>
		/// <param name="name">name of the property that you wish to set</param>
		/// <param name="value">new value that you wish to assign to the property</param>
		public override void SetProperty(string name, object value)
		{
			// Names in the tombstone metadata are set through the typed properties. Any other name
			// that is still a loaded column is written raw, and anything else throws.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Use the strongly typed property
				if(value == null || value is System.String)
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
						default:
							break;
					}
				}
			}
			else if(this.ContainsColumn(name))
			{
				// Set the non-typed column directly
				base.SetColumn(name, value);
			}
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}

		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Holds the query the entity loads through; it is created by Query or replaced by Load.
		/// </summary>
		[IgnoreDataMember]
		ProjectManufacturersTombstonesQuery query;
		
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get	{ return ProjectManufacturersTombstonesMetadata.Meta(); }
		}

		/// <summary>
		/// Creates the string view on first use and caches it; the field is not serialized, so the
		/// view is recreated after deserialization.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}

		[NonSerialized]
		private esStrings esstrings;

		public sealed class esStrings
		{
		    #region Constructors
			public esStrings(esProjectManufacturersTombstones entity)
			{
				this.entity = entity;
			}	
			#endregion
			
			#region Properties	
            
            /// <summary>
            /// Reading gives an empty string for null, otherwise the Guid's text. Writing null or
            /// "" stores null, and other text goes to Guid.Parse, which throws FormatException if
            /// the text is not a Guid.
            /// </summary>
            public System.String Id
            {
                get
                {
                    System.Nullable<System.Guid> data = entity.Id;
				    return data == null ? string.Empty : data.ToString();
                }
                
                set
                {
                    if(value == null || value.Length == 0) 
                        entity.Id = null;
                    else
                        entity.Id = Guid.Parse(value);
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
                    if(value == null || value.Length == 0) 
                        entity.DeletedPK = null;
                    else
                        entity.DeletedPK = Guid.Parse(value);
                }
            }
            			
            /// <summary>
            /// Both the read (ToString) and the write (Convert.ToDateTime) use the current culture,
            /// so the text round-trips only under the same culture.
            /// </summary>
            public System.String DeletedDate
            {
                get
                {
                    System.Nullable<System.DateTime> data = entity.DeletedDate;
				    return data == null ? string.Empty : data.ToString();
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
			
			#region Private Members
			
			private esProjectManufacturersTombstones entity;
			#endregion
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Routes loaded rows back to this entity through OnQueryLoaded, and keeps any connection
		/// the query already has, using the entity's connection only when the query has none.
		/// </summary>
		protected void InitQuery(ProjectManufacturersTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion

		public ProjectManufacturersTombstonesQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new ProjectManufacturersTombstonesQuery();
					this.InitQuery(query);
				}
			
				return query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query with the one given, wires it to this entity, and returns the
		/// result of loading it.
		/// </summary>
		public bool Load(ProjectManufacturersTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
	}
}
