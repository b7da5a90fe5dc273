/*
 * Holds the typed collection for the tombstone rows and the abstract entity base that reads and
 * writes the ID, DeletedPK and DeletedDate columns. A single entity loads by key through either a
 * dynamic query or a stored procedure. Named values are applied through SetProperty, which sends
 * strings to a lazily created esStrings helper for parsing and assigns typed values directly. The
 * entity creates its query on demand, and InitQuery wires each query to this entity's load
 * callback and connection before it runs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using esQueryType = EntitySpaces.DynamicQuery.esQueryType;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("CablesDrawingsCablesTombstonesCollection")]
	public class CablesDrawingsCablesTombstonesCollection : esCablesDrawingsCablesTombstonesCollection, IEnumerable<CablesDrawingsCablesTombstones>
	{
		/// <summary>
		/// Searches only the entities already loaded, using SingleOrDefault. It returns null when
		/// no entity matches, including entities whose Id is null. It throws
		/// InvalidOperationException if two loaded entities share the id.
		/// </summary>
		public CablesDrawingsCablesTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

        /// <summary>
        /// The stub's one-argument constructor copies every Unchanged, Added and Modified row plus
        /// the collection's deleted entities.
        /// </summary>
        public static implicit operator CablesDrawingsCablesTombstonesCollectionProxyStub(CablesDrawingsCablesTombstonesCollection coll)
        {
            return new CablesDrawingsCablesTombstonesCollectionProxyStub(coll);
        }

        /// <summary>
        /// A data-contract wrapper for the collection, with implicit conversions in both directions
        /// so callers can pass either form.
        /// </summary>
        [DataContract]
        [KnownType(typeof(CablesDrawingsCablesTombstones))]
        public class CablesDrawingsCablesTombstonesCollectionWCFPacket : esCollectionWCFPacket<CablesDrawingsCablesTombstonesCollection>
		{
			public static implicit operator CablesDrawingsCablesTombstonesCollection(CablesDrawingsCablesTombstonesCollection.CablesDrawingsCablesTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator CablesDrawingsCablesTombstonesCollection.CablesDrawingsCablesTombstonesCollectionWCFPacket(CablesDrawingsCablesTombstonesCollection collection)
			{
				return new CablesDrawingsCablesTombstonesCollection.CablesDrawingsCablesTombstonesCollectionWCFPacket { Collection = collection };
			}
		}
	}



	[Serializable]
	[DataContract]
	public abstract class esCablesDrawingsCablesTombstones : EntityBase
	{
		[NonSerialized]
		private esCablesDrawingsCablesTombstones.esStrings esstrings;

		[IgnoreDataMember]
		private CablesDrawingsCablesTombstonesQuery query;

		public esCablesDrawingsCablesTombstones()
		{
		}

		/// <summary>
		/// Any access type other than DynamicSQL takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);		
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			// A new query is built for each call, and Load then keeps it as this entity's current
			// query.
			CablesDrawingsCablesTombstonesQuery query = new CablesDrawingsCablesTombstonesQuery();
			query.Where(query.Id == id);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The key goes to the procedure named by es.spLoadByPrimaryKey as a parameter called
			// "Id".
			parms.Add("Id", id);
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}	
		
		#region Columns Properties

		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				// The property is named "Id" but the column is "ID". SetProperty matches on the
				// property name, while the proxy stub reads the original value under "ID".
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// PropertyChanged is raised only when the base setter returns true.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> DeletedPK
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
		public virtual System.Nullable<System.DateTime> DeletedDate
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

        public override void SetProperties(IDictionary values)
        {
            // Each key is cast to string and applied in order. An unknown name throws partway
            // through and leaves the earlier values already set.
            foreach (string propertyName in values.Keys)
                this.SetProperty(propertyName, values[propertyName]);
        }

		public override void SetProperty(string name, object value)
		{
			// A name is handled in one of three ways: as a mapped property, as an existing
			// non-mapped column, or otherwise by throwing.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through esStrings, where null or "" clears the column
				// and other text is parsed. For example, "" for DeletedDate sets it to null, and
				// text that is not a Guid makes the Guid constructor throw for Id.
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
					// In this branch the value is non-null and not a string. It is assigned only
					// when its runtime type matches the column, and PropertyChanged is raised
					// either way.
					switch (name)
					{
                        case "Id": 
						{
							if (value == null || value is System.Guid)
								this.Id = (System.Nullable<System.Guid>)value;
                            OnPropertyChanged("Id");
							break;
						}
                        case "DeletedPK": 
						{
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Nullable<System.Guid>)value;
                            OnPropertyChanged("DeletedPK");
							break;
						}
						case "DeletedDate": 
						{
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
                            OnPropertyChanged("DeletedDate");
							break;
						}
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// This path covers columns that have no mapped property, such as extra columns,
				// and writes them directly.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
			



		/// <summary>
		/// The helper is created once and reused. Because the field is NonSerialized, it is null
		/// after binary deserialization and is rebuilt on the next call.
		/// </summary>
		public esCablesDrawingsCablesTombstones.esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esCablesDrawingsCablesTombstones.esStrings(this);
			}
			
			return esstrings;
		}


		/// <summary>
		/// Gives string views of the three columns. Getters return "" for null, and setters treat
		/// null or "" as clearing the column.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esCablesDrawingsCablesTombstones entity)
			{
				this.entity = entity;
			}
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.Id = (value == null || value == string.Empty) ? 
					new System.Nullable<System.Guid>() : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.DeletedPK = (value == null || value == string.Empty) ? 
					new System.Nullable<System.Guid>() : new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses using the current culture, so only text in a
					// format that culture accepts will parse.
					entity.DeletedDate = (value == null || value == string.Empty) ? 
					new System.Nullable<System.DateTime>() : new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
			

			private esCablesDrawingsCablesTombstones entity;
		}


		#region Query Logic
		/// <summary>
		/// OnQueryLoaded is set so that the query's results fill this entity. The entity's
		/// connection is supplied only if the query has none, which keeps a connection the caller
		/// already set.
		/// </summary>
		protected void InitQuery(CablesDrawingsCablesTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		public CablesDrawingsCablesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablesDrawingsCablesTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		

		/// <summary>
		/// The caller's query replaces any stored one and is wired before loading. this.Query then
		/// returns that same query because the field is no longer null.
		/// </summary>
		public bool Load(CablesDrawingsCablesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion
		
			
		/// <summary>
		/// Shared metadata; SetProperty uses its column list to recognise property names.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return CablesDrawingsCablesTombstonesMetadata.Meta(); }
		}
		
	}
}
