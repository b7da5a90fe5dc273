/*
 * Carries RulesTombstones entities and their collections through XML or binary serialization. A
 * collection stub picks entities by row state and wraps each one in an entity stub, and deleted
 * entities are wrapped too. The entity stub exposes the entity's values as plain properties, and
 * it also exposes the row state as a string and the modified column names. GetCollection attaches
 * the wrapped entities to a new RulesTombstonesCollection. The entity fields are marked
 * non-serialized, so values travel through the stub properties and IncludeColumn decides which of
 * them are sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	#region RulesTombstonesCollectionProxyStub

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="RulesTombstonesCollectionProxyStub")]
	public class RulesTombstonesCollectionProxyStub
	{
		#region Constructors

		/// <summary>
		/// Left for serializers, which fill Collection after construction.
		/// </summary>
		protected RulesTombstonesCollectionProxyStub()
		{
			
		}
		
		public RulesTombstonesCollectionProxyStub(esEntityCollection<RulesTombstones> coll) : this(coll, false, false)
		{
		}
		
		public RulesTombstonesCollectionProxyStub(esEntityCollection<RulesTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		#endregion

		#region Conversion Implicit Cast Operator
		
		/// <summary>
		/// Goes through GetCollection, so repeated casts return the same cached collection.
		/// </summary>
		public static implicit operator RulesTombstonesCollection(RulesTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		#endregion
		
		#region GetEntityType
		
		public Type GetEntityType()
		{
			return typeof(RulesTombstones);
		}
		#endregion		
		
		#region Constructor
		
        /// <summary>
        /// Added and Modified rows are always included, Unchanged rows only when dirtyRowsOnly is
        /// false, and other states are skipped. Deleted entities are then appended from the
        /// collection's deleted list. For example, one added, one unchanged and one deleted entity
        /// with dirtyRowsOnly true give two stubs: the added one and the deleted one.
        /// </summary>
        public RulesTombstonesCollectionProxyStub(esEntityCollection<RulesTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (RulesTombstones entity in coll)
			{
				esDataRowState es = entity.RowState;
				
				switch (entity.RowState)
				{
					case esDataRowState.Added:
						Collection.Add(new RulesTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							Collection.Add(new RulesTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;
					case esDataRowState.Modified:
						Collection.Add(new RulesTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					default:
						break;
				}
			}
			
			if (coll.es.DeletedEntities != null)
			{
				foreach (RulesTombstones entity in coll.es.DeletedEntities)
				{
					Collection.Add(new RulesTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		#endregion		
		
		#region GetCollection
		
		/// <summary>
		/// Built once and then cached, so stubs added to Collection after the first call are not
		/// reflected. Because _coll is not serialized, a deserialized stub rebuilds it from
		/// Collection.
		/// </summary>
		public RulesTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new RulesTombstonesCollection();
				foreach (RulesTombstonesProxyStub entityStub in this.Collection)
				{
					this._coll.AttachEntity(entityStub.Entity);
				}
			}
			
			return this._coll;
		}
		#endregion		
		
		#region Properties
		
		[NonSerialized]
        [System.Xml.Serialization.XmlIgnore]
		private RulesTombstonesCollection _coll;
		
		/// <summary>
		/// The serialized content of the stub; each entry wraps one entity.
		/// </summary>
		public List<RulesTombstonesProxyStub> Collection = new List<RulesTombstonesProxyStub>();
		#endregion		
	}
	#endregion

	#region RulesTombstonesProxyStub

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="RulesTombstonesProxyStub")]
	public class RulesTombstonesProxyStub
	{
		#region Constructors
		
		public RulesTombstonesProxyStub()
		{
			// entity and theEntity always point to the same object; every constructor and the
			// Entity setter assign both together.
			this.theEntity = this.entity = new RulesTombstones();
		}
		
		public RulesTombstonesProxyStub(RulesTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public RulesTombstonesProxyStub(RulesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

        #region Conversion Implicit Cast Operator
		
		public static implicit operator RulesTombstones(RulesTombstonesProxyStub entity)
		{
            return entity.Entity;
            
		}
		#endregion
		
		#endregion
		
		#region GetEntityType
		
		public Type GetEntityType()
		{
			return typeof(RulesTombstones);
		}
		#endregion		

		#region Entity

		[NonSerialized]
        [System.Xml.Serialization.XmlIgnore]
		[CLSCompliant(false)]
		public RulesTombstones entity;

		
		[NonSerialized]
        [System.Xml.Serialization.XmlIgnore]
		[CLSCompliant(false)]
        protected EntitySpaces.Core.esEntity theEntity;
		
		[NonSerialized]
        [System.Xml.Serialization.XmlIgnore]
        protected bool dirtyColumnsOnly = false;
		#endregion		
		

		#region Properties
		
		public System.Guid? Id
		{
			// A row marked deleted gives its key through the original column value, so the key is
			// still sent for deletes. Id never goes through IncludeColumn, so the key is always
			// present.
			get
			{
					if (this.Entity.es.IsDeleted)
						return (System.Guid?)this.Entity.GetOriginalColumnValue("ID");
					else
						return Entity.Id;
			}
			set { Entity.Id = value;}
		}
		
		public System.Guid? DeletedPK
		{
			get
			{
					// Null means either a null column value or a column left out by IncludeColumn;
					// the two cannot be told apart after serialization.
					if (IncludeColumn("DeletedPK"))
						return Entity.DeletedPK;
					else
						return null;
			}
			set { Entity.DeletedPK = value;}
		}
		
		public System.DateTime? DeletedDate
		{
			get
			{
					if (IncludeColumn("DeletedDate"))
						return Entity.DeletedDate;
					else
						return null;
			}
			set { Entity.DeletedDate = value;}
		}
		
		/// <summary>
		/// Carries the row state as text so that it survives serialization; see TheRowState.
		/// </summary>
		public string esRowState
		{
			get	{ return this.TheRowState;	}
			set	{ this.TheRowState = value;	}
		}

		#region private
		public List<string> ModifiedColumns
		{
			get	{ return this.Entity.es.ModifiedColumns;}
			// Appends to the entity's list rather than replacing it.
			set	{ this.Entity.es.ModifiedColumns.AddRange(value);}
		}
		#endregion
		#endregion

		#region ExtraColumns
		
		#region dictionary style
		
		/// <summary>
		/// Left out of XML; the array form below carries the same data.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get
			{
				return Entity.GetExtraColumns();
			}
			set
			{
				Entity.SetExtraColumns(value);
			}
		}
		#endregion
		
		#region array style
		
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
        [System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", Type=typeof(System.Collections.DictionaryEntry))]	
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object>  dict = Entity.GetExtraColumns();
				
				System.Collections.DictionaryEntry[] array = new System.Collections.DictionaryEntry[dict.Count];
				int i = 0;
				foreach (KeyValuePair<string, object> kp in dict)
				{
					System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
					de.Key = kp.Key;
					de.Value = kp.Value;
					array[i] = de;
					i++;
				}
				
				return array;
			}
			set
			{
				Dictionary<string, object> dict = new Dictionary<string, object>();
				
				for (int i = 0; i < value.Length; i++)
				{
					dict.Add((string)value[i].Key, value[i].Value);
				}
				
				Entity.SetExtraColumns(dict);
			}
		}
		#endregion
		#endregion
		
		
		#region Protected Properties
		
		[System.Xml.Serialization.XmlIgnore]
		public RulesTombstones Entity
		{
			get
			{
				// Creates an empty entity on demand, for example when serialization has left the
				// fields unset.
				if (this.entity == null)
					this.theEntity = this.entity = new RulesTombstones();
				
				return this.entity;
			}
			
			set {this.theEntity = this.entity = value;}
		}

		
        protected string TheRowState
		{
			get { return this.theEntity.es.RowState.ToString();	}

			// Each branch calls AcceptChanges first, so the entity starts Unchanged and only the
			// chosen state is applied. "Deleted" goes through MarkAsDeleted instead of setting
			// RowState directly. Any other string leaves the entity unchanged.
			set
			{
				switch (value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
						
					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Added;
						break;
						
					case  "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Modified;
						break;
						
					case "Deleted":
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;
				}
			}
		}
        /// <summary>
        /// With dirtyColumnsOnly, a column is included only if it is listed as modified. Otherwise
        /// every column is included unless the entity is deleted. So a deleted entity sent without
        /// dirtyColumnsOnly carries only its Id.
        /// </summary>
        protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;
			
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if (this.theEntity.es.ModifiedColumns.Contains(columnName))
					{
						includeColumn = true;
					}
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

	}
	#endregion

}
