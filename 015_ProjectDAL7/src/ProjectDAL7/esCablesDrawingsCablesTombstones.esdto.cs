using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
    #region CablesDrawingsCablesTombstonesProxyStub
	[Serializable, XmlType("CablesDrawingsCablesTombstonesProxyStub")]
	public class CablesDrawingsCablesTombstonesProxyStub
	{
		public CablesDrawingsCablesTombstonesProxyStub()
		{
			// entity and theEntity always point at the same object, and both are excluded from
			// serialization.
			this.theEntity = this.entity = new CablesDrawingsCablesTombstones();		
		}

		public CablesDrawingsCablesTombstonesProxyStub(CablesDrawingsCablesTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		/// <summary>
		/// With dirtyColumnsOnly set, the DeletedPK and DeletedDate getters return values only for
		/// columns listed in ModifiedColumns.
		/// </summary>
		public CablesDrawingsCablesTombstonesProxyStub(CablesDrawingsCablesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		

		/// <summary>
		/// Goes through Entity, which creates an empty entity if none is set.
		/// </summary>
		public static implicit operator CablesDrawingsCablesTombstones(CablesDrawingsCablesTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

        public Type GetEntityType()
	    {
		    return typeof(CablesDrawingsCablesTombstones);
	    }
	
	
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		public CablesDrawingsCablesTombstones entity;

		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		protected esEntity theEntity;	


		///<summary>
		/// Maps to CablesDrawingsCablesTombstones.Id
		/// </summary>
        public System.Nullable<System.Guid> Id
        {
            get
            {
                // For a deleted entity the original ID value is returned, so the key still
                // travels. Id is not filtered by IncludeColumn.
                if (this.Entity.es.IsDeleted)
                    return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("ID");
                return Entity.Id;
            }
            set
            {
                Entity.Id = value;
            }
        }
        public System.Nullable<System.Guid> DeletedPK
        {		
	       // Returns null when IncludeColumn excludes the column.
	       get { return IncludeColumn("DeletedPK") ? Entity.DeletedPK : null; }
           set { Entity.DeletedPK = value; }
		}	
        public System.Nullable<System.DateTime> DeletedDate
        {		
	       get { return IncludeColumn("DeletedDate") ? Entity.DeletedDate : null; }
           set { Entity.DeletedDate = value; }
		}	
		
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			// The setter appends to the entity's existing list instead of replacing it, so names
			// already present stay and duplicates can build up.
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}

		[XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
	    {
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}	

		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem(typeof(System.Collections.DictionaryEntry), ElementName="_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
	    {
			get
			{
				// Entries are copied in the dictionary's enumeration order, one DictionaryEntry
				// each.
				System.Collections.Generic.Dictionary<string, object> tmp = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] coll = new System.Collections.DictionaryEntry[tmp.Count];
				int i = 0;
				
				foreach (KeyValuePair<string,object> item in tmp)
				{
					System.Collections.DictionaryEntry e = new System.Collections.DictionaryEntry();
					e.Key = item.Key;
					e.Value = item.Value;
					coll[i] = e;
					i++;
				}			
				return coll;
			}
			set
			{
				System.Collections.Generic.Dictionary<string, object> coll = new System.Collections.Generic.Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{
					// Each key is cast to string, and Dictionary.Add throws if a key appears
					// twice.
					coll.Add((string)value[i].Key, value[i].Value);
				}
				this.Entity.SetExtraColumns(coll);
			}
		}

		[XmlIgnore]
		public CablesDrawingsCablesTombstones Entity
		{
			get
			{			
				// Binary deserialization runs no constructor, so this is where an entity is first
				// created in that case.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new CablesDrawingsCablesTombstones();
				}
				return this.entity; 
			}
			set{this.theEntity = this.entity = value;}
		}

		/// <summary>
		/// The getter gives the row-state enum name. The setter first calls AcceptChanges, which
		/// clears whatever changes were recorded before it, then applies the named state. A string
		/// it does not recognise changes nothing.
		/// </summary>
		protected string TheRowState
		{
			get { return this.theEntity.es.RowState.ToString(); }
			set
			{
				switch(value)
				{
					case "Unchanged":
						theEntity.AcceptChanges();
						break;
					
					case "Added":
						theEntity.AcceptChanges();
						theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						break;
					
					case "Modified":
						theEntity.AcceptChanges();
						theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
						break;
					
					case "Deleted":
						theEntity.AcceptChanges();
						// The Deleted state is set through MarkAsDeleted rather than by assigning
						// RowState.
						theEntity.MarkAsDeleted();
						break;
					
				}
			}
		}


		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly;
		/// <summary>
		/// With dirtyColumnsOnly, a column is included only if ModifiedColumns contains its name.
		/// Otherwise every column is included unless the entity is deleted. For example, a deleted
		/// entity with dirtyColumnsOnly false sends only Id, and DeletedPK comes out null.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if (dirtyColumnsOnly)
			{
				if (theEntity.es.ModifiedColumns != null)
				{
					if (theEntity.es.ModifiedColumns.Contains(columnName))
					{
						include = true;
					}
				}
			}
			else
			{
				if(!theEntity.es.IsDeleted)
				{
					include = true;
				}
			}

			return include;
		}
	};
	#endregion

	#region CablesDrawingsCablesTombstonesCollectionProxyStub
	[Serializable, XmlType("CablesDrawingsCablesTombstonesCollectionProxyStub")]
	public class CablesDrawingsCablesTombstonesCollectionProxyStub
	{
		[NonSerialized, XmlIgnore]
		private CablesDrawingsCablesTombstonesCollection _coll = null;
		
		/// <summary>
		/// Public list of entity stubs; this is the serialized payload.
		/// </summary>
		public List<CablesDrawingsCablesTombstonesProxyStub> Collection = new List<CablesDrawingsCablesTombstonesProxyStub>();

		protected CablesDrawingsCablesTombstonesCollectionProxyStub()
		{
		}

		public CablesDrawingsCablesTombstonesCollectionProxyStub(esEntityCollection<CablesDrawingsCablesTombstones> coll)
			: this(coll, false, false)
		{
		}

		public CablesDrawingsCablesTombstonesCollectionProxyStub(esEntityCollection<CablesDrawingsCablesTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

        // NOTE: implicit operators cannot be inherited
        public static implicit operator CablesDrawingsCablesTombstonesCollection(CablesDrawingsCablesTombstonesCollectionProxyStub proxyStubCollection)
        {
            return proxyStubCollection.GetCollection();
        }
	
		public Type GetEntityType()
	    {
		    return typeof(CablesDrawingsCablesTombstones);
	    }
	
		/// <summary>
		/// Unchanged rows are added unless dirtyRowsOnly is set, and Added and Modified rows are
		/// always added. Entities from DeletedEntities are appended last. For example, with
		/// dirtyRowsOnly set, two unchanged rows, one modified row and one deleted entity produce
		/// two stubs: the modified one, then the deleted one.
		/// </summary>
		public CablesDrawingsCablesTombstonesCollectionProxyStub(esEntityCollection<CablesDrawingsCablesTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(CablesDrawingsCablesTombstones entity in coll)
			{
				switch(entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new CablesDrawingsCablesTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;
    					
            		case EntitySpaces.Interfaces.esDataRowState.Added:
            		case EntitySpaces.Interfaces.esDataRowState.Modified:
						this.Collection.Add(new CablesDrawingsCablesTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}
			
			if (coll.es.DeletedEntities != null)
			{
				foreach (CablesDrawingsCablesTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new CablesDrawingsCablesTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		
		/// <summary>
		/// The collection is built on the first call and cached, so stubs added to Collection
		/// afterwards do not appear in it.
		/// </summary>
		public CablesDrawingsCablesTombstonesCollection GetCollection()
		{
			if(_coll == null)
            {
				_coll = new AldaVio.ProjectFile.DAL.CablesDrawingsCablesTombstonesCollection();
			
				foreach (CablesDrawingsCablesTombstonesProxyStub entityStub in this.Collection)
				{
					_coll.AttachEntity(entityStub.Entity);
				}
			}
			
			return _coll;
		}
	}
	#endregion
}
