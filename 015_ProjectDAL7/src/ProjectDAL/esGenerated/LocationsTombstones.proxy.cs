/*
 * Wraps a LocationsTombstones entity, and collections of them, in stubs that expose its columns,
 * row state, modified-column list and extra columns as plain properties for XML. When a stub is
 * read, the collection stub picks rows by state and each column except Id is filtered through
 * IncludeColumn. When a stub is written, property setters go straight into the wrapped entity. The
 * entity fields are excluded from both XML and binary serialization, so all data crosses through
 * the public properties, and GetCollection or the implicit conversion rebuilds a
 * LocationsTombstonesCollection from the stubs.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	[XmlType(TypeName="LocationsTombstonesProxyStub")]
	public class LocationsTombstonesProxyStub
	{
        /// <summary>
        /// Same object as theEntity. Every constructor and the Entity setter assign both together,
        /// so the typed view and the base view never diverge.
        /// </summary>
        [XmlIgnore, NonSerialized, CLSCompliant(false)]
        public AldaVio.ProjectFile.DAL.LocationsTombstones entity;

        [XmlIgnore, NonSerialized, CLSCompliant(false)]
        protected EntitySpaces.Core.esEntity theEntity;
        /// <summary>
        /// When true, column getters return only values named in the entity's ModifiedColumns. Only
        /// the two-argument constructor sets it.
        /// </summary>
        [XmlIgnore, NonSerialized]
        protected bool dirtyColumnsOnly;

        /// <summary>
        /// The XML serializer needs this parameterless constructor. It starts with a fresh empty
        /// entity that the property setters then fill.
        /// </summary>
        public LocationsTombstonesProxyStub()
        {
            theEntity = entity = new AldaVio.ProjectFile.DAL.LocationsTombstones();
        }

        public LocationsTombstonesProxyStub(AldaVio.ProjectFile.DAL.LocationsTombstones obj)
        {
            theEntity = entity = obj;
        }

        public LocationsTombstonesProxyStub(AldaVio.ProjectFile.DAL.LocationsTombstones obj, bool dirtyColumnsOnly)
        {
            theEntity = entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

		/// <summary>
		/// Goes through Entity rather than the field, so a stub whose field is null yields a new
		/// empty entity instead of null.
		/// </summary>
		public static implicit operator AldaVio.ProjectFile.DAL.LocationsTombstones(AldaVio.ProjectFile.DAL.LocationsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

        public Type GetEntityType()
        {
            return typeof(AldaVio.ProjectFile.DAL.LocationsTombstones);
        }

		/// <summary>
		/// Unlike the other columns, Id is not passed through IncludeColumn. It carries a value
		/// even for deleted rows and when dirtyColumnsOnly hides every other column.
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get
			{
                // A deleted entity's key is read with GetOriginalColumnValue, the value it had
                // before the delete, and cast back to Guid?.
                if (this.Entity.es.IsDeleted)
                return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(LocationsTombstonesMetadata.ColumnNames.Id);
            else
                return this.Entity.Id;
			}
			
			set
			{
                this.Entity.Id = value;
			}
		}
	
		/// <summary>
		/// Example: with dirtyColumnsOnly true and ModifiedColumns holding only "DeletedDate", this
		/// returns null while DeletedDate returns its stored value.
		/// </summary>
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
                if (this.IncludeColumn(LocationsTombstonesMetadata.ColumnNames.DeletedPK))
                    return this.Entity.DeletedPK;
                else
                    return null;
			}
			
			set
			{
                this.Entity.DeletedPK = value;
			}
		}
	
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
                if (this.IncludeColumn(LocationsTombstonesMetadata.ColumnNames.DeletedDate))
                    return this.Entity.DeletedDate;
                else
                    return null;
			}
			
			set
			{
                this.Entity.DeletedDate = value;
			}
		}
	
        public string esRowState
        {
            get { return this.TheRowState; }
            set { this.TheRowState = value; }
        }

        public System.Collections.Generic.List<string> ModifiedColumns
        {
            get
            {
                return this.Entity.es.ModifiedColumns;
            }

            set
            {
                // Appends to the list the entity already holds rather than replacing it, so names
                // already present stay and can appear twice.
                this.Entity.es.ModifiedColumns.AddRange(value);
            }
        }

        [XmlIgnore]
        public System.Collections.Generic.Dictionary<string, object> esExtraColumns
        {
            get { return this.Entity.GetExtraColumns(); }
            set { this.Entity.SetExtraColumns(value); }
        }

        /// <summary>
        /// A Dictionary cannot be XML-serialized, so the extra columns travel as a DictionaryEntry
        /// array under this element name. The getter copies them in the dictionary's enumeration
        /// order.
        /// </summary>
        [XmlArray("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
        public DictionaryEntry[] _x_ExtraColumns
        {
            get 
            {
                System.Collections.Generic.Dictionary<string, object> dc = this.Entity.GetExtraColumns();
                DictionaryEntry[] de = new DictionaryEntry[dc.Count];
                int cnt = 0;
                foreach (System.Collections.Generic.KeyValuePair<string, object> kvp in dc)
                {
                    DictionaryEntry d = new DictionaryEntry();
                    d.Key = kvp.Key;
                    d.Value = kvp.Value;
                    de[cnt] = d;
                    cnt++;
                }
                return de;
            }

            set
            {
                System.Collections.Generic.Dictionary<string, object> dc = new System.Collections.Generic.Dictionary<string, object>();
                for (int i = 0; i < value.Length; i++)
                {
                    // Each Key is cast to string. A repeated key makes Dictionary.Add throw
                    // ArgumentException, so the entity's extra columns are replaced only after
                    // every entry has been added.
                    dc.Add((string)value[i].Key, value[i].Value);
                }
                this.Entity.SetExtraColumns(dc);
            }
        }

        [XmlIgnore]
		public AldaVio.ProjectFile.DAL.LocationsTombstones Entity
		{
			get
			{
                // The field can be null after binary deserialization, because NonSerialized fields
                // are not restored and no constructor runs. A new empty entity is created in that
                // case.
                if (entity == null)
                {
                    theEntity = entity = new AldaVio.ProjectFile.DAL.LocationsTombstones();
                }
			
				return entity;
			}
			
			set { theEntity = entity = value; }
		}

        protected string TheRowState
        {
            get
            {
                return theEntity.es.RowState.ToString();
            }
            set
            {
                // Every case calls AcceptChanges first, so the state left by earlier property sets
                // is replaced by the one named here. "Deleted" goes through MarkAsDeleted, and a
                // string matching no case leaves the entity as it is.
                switch (value)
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
                        theEntity.MarkAsDeleted();
                        break;
                }
            }
        }

        /// <summary>
        /// Example: with dirtyColumnsOnly false and the entity deleted, every column gives false,
        /// so a deleted row carries only its Id. With dirtyColumnsOnly true, the deleted flag is
        /// ignored and only ModifiedColumns counts; a null list counts as no match.
        /// </summary>
        protected bool IncludeColumn(string columnName)
        {
            bool include = false;
            if (dirtyColumnsOnly)
            {
                if (theEntity.es.ModifiedColumns != null &&
                    theEntity.es.ModifiedColumns.Contains(columnName))
                {
                    include = true;
                }
            }
            else
            {
                if (!theEntity.es.IsDeleted)
                {
                    include = true;
                }
            }
            return include;
        }		

	}

	[Serializable]
	[XmlType(TypeName="LocationsTombstonesCollectionProxyStub")]
	public class LocationsTombstonesCollectionProxyStub
	{
        /// <summary>
        /// Public so the XML serializer writes and reads each stub as an item of this list.
        /// </summary>
        public System.Collections.Generic.List<AldaVio.ProjectFile.DAL.LocationsTombstonesProxyStub> Collection = new System.Collections.Generic.List<AldaVio.ProjectFile.DAL.LocationsTombstonesProxyStub>();

		[XmlIgnore, NonSerialized]
		private AldaVio.ProjectFile.DAL.LocationsTombstonesCollection _coll;
		
        /// <summary>
        /// Left for the XML serializer. Collection starts empty and is filled from the serialized
        /// items.
        /// </summary>
        protected LocationsTombstonesCollectionProxyStub()
		{		}

        /// <summary>
        /// Both shorter constructors delegate to the three-argument one, passing false for any flag
        /// not given.
        /// </summary>
        public LocationsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<AldaVio.ProjectFile.DAL.LocationsTombstones> coll)
            : this(coll, false, false)
		{}

        public LocationsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<AldaVio.ProjectFile.DAL.LocationsTombstones> coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
		{}

		/// <summary>
		/// Uses GetCollection, so converting the same stub twice yields the same cached collection.
		/// </summary>
		public static implicit operator AldaVio.ProjectFile.DAL.LocationsTombstonesCollection(AldaVio.ProjectFile.DAL.LocationsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
        public Type GetEntityType()
        {
            return typeof(AldaVio.ProjectFile.DAL.LocationsTombstones);
        }
		
        /// <summary>
        /// Example: one Unchanged row, one Modified row and one entry in DeletedEntities give three
        /// stubs when dirtyRowsOnly is false and two when it is true. The deleted stub comes last
        /// either way, and rows in any state other than Unchanged, Modified or Added are skipped.
        /// </summary>
        public LocationsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<AldaVio.ProjectFile.DAL.LocationsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            foreach (AldaVio.ProjectFile.DAL.LocationsTombstones entity in coll)
            {
                switch (entity.RowState)
                {
                    case EntitySpaces.Interfaces.esDataRowState.Unchanged:
                        if (!dirtyRowsOnly)
                        {
                            Collection.Add(new LocationsTombstonesProxyStub(entity, dirtyColumnsOnly));
                        }
                        break;

                    case EntitySpaces.Interfaces.esDataRowState.Modified:
                    case EntitySpaces.Interfaces.esDataRowState.Added:
                        Collection.Add(new LocationsTombstonesProxyStub(entity, dirtyColumnsOnly));
                        break;
                }
            }

            // Deleted entities are held apart from the enumerated rows, so they are appended here
            // regardless of dirtyRowsOnly.
            if (coll.es.DeletedEntities != null)
            {
                foreach (AldaVio.ProjectFile.DAL.LocationsTombstones entity in coll.es.DeletedEntities)
                {
                    Collection.Add(new LocationsTombstonesProxyStub(entity, dirtyColumnsOnly));
                }
            }
        }

		public AldaVio.ProjectFile.DAL.LocationsTombstonesCollection GetCollection()
		{
            // Built once and cached in _coll, so stubs added to Collection after the first call do
            // not appear in later results.
            if (_coll == null)
            {
                _coll = new AldaVio.ProjectFile.DAL.LocationsTombstonesCollection();

                foreach (AldaVio.ProjectFile.DAL.LocationsTombstonesProxyStub entity in this.Collection)
                {
                    _coll.AttachEntity(entity.Entity);
                }
            }

            return _coll;
		}
	}
}
