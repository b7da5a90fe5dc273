/*
 * Provides the collection type for tombstone rows, plus two serializable wrappers that carry rows
 * and their change state across a service boundary. The collection builds a ChasesTombstonesQuery
 * on demand and wires it to its own load callback and connection, as the entity does.
 * ChasesTombstonesProxyStub wraps one entity and exposes its columns and row state as plain
 * properties, which can be limited to modified columns. ChasesTombstonesCollectionProxyStub turns
 * a collection into a list of such stubs, choosing rows by state. GetCollection rebuilds a
 * collection by attaching each stub's entity, and implicit conversions link each type to its
 * wrapper.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;
	
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("ChasesTombstonesCollection")]
	public class ChasesTombstonesCollection : esChasesTombstonesCollection, IEnumerable<ChasesTombstones>
	{
		/// <summary>
		/// Returns null when no row has the key and throws InvalidOperationException when more than
		/// one does, since SingleOrDefault allows at most one match. Rows whose Id is null never
		/// match.
		/// </summary>
		public ChasesTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

		
		public static implicit operator ChasesTombstonesCollectionProxyStub(ChasesTombstonesCollection coll)
		{
            return new ChasesTombstonesCollectionProxyStub(coll);
		}

		/// <summary>
		/// Wraps the collection for WCF transfer. The two implicit conversions let a packet and a
		/// collection be used in place of each other.
		/// </summary>
		[DataContract]
		[KnownType(typeof(ChasesTombstones))]
		public class ChasesTombstonesCollectionWCFPacket : esCollectionWCFPacket<ChasesTombstonesCollection>
		{
			public static implicit operator ChasesTombstonesCollection(ChasesTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
	
			public static implicit operator ChasesTombstonesCollectionWCFPacket(ChasesTombstonesCollection collection)
			{
				return new ChasesTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
	}


	[Serializable]
	public abstract class esChasesTombstonesCollection : CollectionBase<ChasesTombstones>
	{
		override protected IMetadata Meta
		{
			get
			{
				return ChasesTombstonesMetadata.Meta();
			}
		}
		
		override protected string GetCollectionName()
		{
            return "ChasesTombstonesCollection";
		}
	
		#region Query Logic
		[BrowsableAttribute( false )]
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
		
		public bool Load(ChasesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		#region Dynamic Query Logic
		/// <summary>
		/// Shares the lazily made query with the Query property, so both return the same wired
		/// instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ChasesTombstonesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(ChasesTombstonesQuery query)
		{
			esDynamicQuery.QueryLoadedDelegate d = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			query.OnLoadDelegate = d;

			if (!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}

		/// <summary>
		/// Casts to ChasesTombstonesQuery, so any other query type throws InvalidCastException.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ChasesTombstonesQuery)query);
		}
		#endregion
		

		ChasesTombstonesQuery query;		
	}

	[Serializable]
	[XmlType("ChasesTombstonesProxyStub")]
	public class ChasesTombstonesProxyStub
	{
		#region Constructors

		public ChasesTombstonesProxyStub()
		{
			this.entity = new ChasesTombstones();
			this.theEntity = entity;
		}

		public ChasesTombstonesProxyStub(ChasesTombstones obj)
		{
			this.entity = obj;
			this.theEntity = entity;
		}

		public ChasesTombstonesProxyStub(ChasesTombstones obj, bool dirtyColumnsOnly)
		{
			this.entity = obj;
			this.theEntity = entity;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		#endregion

		public static implicit operator ChasesTombstones(ChasesTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(ChasesTombstones);
		}

		#region Columns
		#region Id

		/// <summary>
		/// A deleted row is read from its original "ID" value, so the key still travels with a
		/// delete. This uses the database column name "ID", not the property name.
		/// </summary>
		public System.Guid? Id
		{
			get
			{
                if (this.Entity.es.IsDeleted)
                    return (System.Guid?)this.Entity.GetOriginalColumnValue("ID");
                else
                    return this.Entity.Id;
			}
			
			set
			{
				this.Entity.Id = value;
			}
		}
		#endregion


		#region DeletedPK

		/// <summary>
		/// Returns null instead of the value when IncludeColumn leaves the column out. For example,
		/// a deleted row with dirtyColumnsOnly false sends its Id but null here.
		/// </summary>
		public System.Guid? DeletedPK
		{
			get
			{
				if(this.IncludeColumn("DeletedPK")) 
					return this.Entity.DeletedPK;
				else
					return null;
			}
			
			set
			{
				this.Entity.DeletedPK = value;
			}
		}
		#endregion


		#region DeletedDate

		public System.DateTime? DeletedDate
		{
			get
			{
				if(this.IncludeColumn("DeletedDate")) 
					return this.Entity.DeletedDate;
				else
					return null;
			}
			
			set
			{
				this.Entity.DeletedDate = value;
			}
		}
		#endregion

		#endregion

		public string esRowState
		{
			get
			{
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}

		#region Protected Properties

		/// <summary>
		/// Reading gives the name of the row state. Writing first calls AcceptChanges to reset the
		/// row and then applies the named state, and unrecognised strings are ignored.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			
			set
			{
                switch (value)
                {
                    case "Unchanged":
                        this.theEntity.AcceptChanges();
                        break;
                    case "Added":
                        this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        break;
                    case "Modified":
                        this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
                        break;
                    case "Deleted":
                        this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
                        break;
                }
			}
		}

		#endregion
		
		#region Private Members

		/// <summary>
		/// With dirtyColumnsOnly set, a column is included only if it appears in ModifiedColumns.
		/// Otherwise every column is included unless the row is deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
            bool includeColumn = false;

            if (this.dirtyColumnsOnly)
            {
                if (this.theEntity.es.ModifiedColumns != null && 
                    this.theEntity.es.ModifiedColumns.Contains(columnName))
                {
                    includeColumn = true;
                }
            }
            else
            {
                if (!this.theEntity.es.IsDeleted)
                {
                    includeColumn = true;
                }
            }

            return includeColumn;
		}

		#endregion

		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;
			}
			set
			{
				// Appends to the entity's list rather than replacing it, so existing entries
				// remain.
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}


		[XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
		{
			get
			{
				return this.Entity.GetExtraColumns();
			}
			set
			{
				this.Entity.SetExtraColumns(value);
			}
		}


		/// <summary>
		/// Exposes the extra columns as a DictionaryEntry array because XmlSerializer cannot
		/// serialize a Dictionary. The setter rebuilds the dictionary and throws on a duplicate key
		/// or a key that is not a string.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				System.Collections.Generic.Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				DictionaryEntry[] de = new DictionaryEntry[extraColumns.Count];
				int i = 0;

				foreach (KeyValuePair<string, object> kvp in extraColumns)
				{
					DictionaryEntry d = new DictionaryEntry();
					d.Key = kvp.Key;
					d.Value = kvp.Value;
					de[i] = d;
					i++;
				}
				
				return de;
			}
			set
			{
				System.Collections.Generic.Dictionary<string, object> extraColumns = new System.Collections.Generic.Dictionary<string, object>();
				
				for(int i = 0; i < value.Length; i++)
				{
					extraColumns.Add((string)value[i].Key, value[i].Value);
				}
			
				this.Entity.SetExtraColumns(extraColumns);
			}
		}

		/// <summary>
		/// Creates an entity on first read if none is set. Here and in the constructors, entity and
		/// theEntity are assigned together so they refer to the same object.
		/// </summary>
		[XmlIgnore]
		public ChasesTombstones Entity
		{
			get
			{
				if(this.entity == null)
				{
					this.entity = new ChasesTombstones();
					this.theEntity = entity;
				}
				return this.entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}

		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public ChasesTombstones entity;

		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
	}

	[Serializable]
	[XmlType("ChasesTombstonesCollectionProxyStub")]
	public class ChasesTombstonesCollectionProxyStub
	{
		#region Constructor

		/// <summary>
		/// Parameterless constructor for serializers, which leaves Collection empty.
		/// </summary>
		protected ChasesTombstonesCollectionProxyStub()
		{
		}

		public ChasesTombstonesCollectionProxyStub(esEntityCollection<ChasesTombstones> coll) : this(coll, false, false)
		{
		}
		
		public ChasesTombstonesCollectionProxyStub(esEntityCollection<ChasesTombstones> coll, bool dirtyRowsOnly) : this (coll, dirtyRowsOnly, false)
		{
		}
		#endregion
		
		public static implicit operator ChasesTombstonesCollection(ChasesTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		public Type GetEntityType()
		{
			return typeof(ChasesTombstones);
		}

		/// <summary>
		/// Unchanged rows are kept only when dirtyRowsOnly is false, Added and Modified rows are
		/// always kept, and rows in other states in the enumeration are skipped. Deleted rows are
		/// then taken from es.DeletedEntities. So with dirtyRowsOnly true, a collection of two
		/// unchanged rows and one removed row yields one stub.
		/// </summary>
		public ChasesTombstonesCollectionProxyStub(esEntityCollection<ChasesTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (ChasesTombstones entity in coll)
			{
				esDataRowState rowState = (entity).RowState;
				
				switch (rowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if ((!dirtyRowsOnly))
						{
							this.Collection.Add(new ChasesTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;

					case EntitySpaces.Interfaces.esDataRowState.Added:
						this.Collection.Add(new ChasesTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						this.Collection.Add(new ChasesTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					
				}
			}
			
			if ((coll.es.DeletedEntities != null))
			{
				foreach (ChasesTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new ChasesTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		/// <summary>
		/// Builds the collection once and caches it, so stubs added to Collection afterwards do not
		/// show up in later calls.
		/// </summary>
		public ChasesTombstonesCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new ChasesTombstonesCollection();
				
				foreach(ChasesTombstonesProxyStub stubEntity in Collection)
				{
					this._coll.AttachEntity(stubEntity.Entity);
				}
			}
			
			return this._coll;
		}

		[NonSerialized]
		[XmlIgnore]
		private ChasesTombstonesCollection _coll;

		public System.Collections.Generic.List<ChasesTombstonesProxyStub> Collection = new System.Collections.Generic.List<ChasesTombstonesProxyStub>();
	}
}
