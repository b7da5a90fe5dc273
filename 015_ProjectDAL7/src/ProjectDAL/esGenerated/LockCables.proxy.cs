/*
 * Carries LockCables entities, and collections of them, through XML serialization as stubs whose
 * public properties mirror the six columns, the row state, the modified-column list and any extra
 * columns. When a stub is read, each column except LockID passes through IncludeColumn, which
 * drops unmodified values or values of a deleted row depending on dirtyColumnsOnly. When a stub is
 * written, setters push values into the wrapped entity, and esRowState sets its state. The
 * collection stub chooses which rows to wrap by state, and GetCollection reassembles a
 * LockCablesCollection from the stubs.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	[XmlType(TypeName="LockCablesProxyStub")]
	public class LockCablesProxyStub
	{
        /// <summary>
        /// Kept equal to theEntity. The typed field serves the column properties, and the
        /// base-typed field serves row state and IncludeColumn.
        /// </summary>
        [XmlIgnore, NonSerialized, CLSCompliant(false)]
        public AldaVio.ProjectFile.DAL.LockCables entity;

        [XmlIgnore, NonSerialized, CLSCompliant(false)]
        protected EntitySpaces.Core.esEntity theEntity;
        /// <summary>
        /// Stays false unless the two-argument constructor sets it, so a stub built by the XML
        /// serializer reports every column of a row that is not deleted.
        /// </summary>
        [XmlIgnore, NonSerialized]
        protected bool dirtyColumnsOnly;

        /// <summary>
        /// Gives the serializer an empty LockCables to fill as it sets each property.
        /// </summary>
        public LockCablesProxyStub()
        {
            theEntity = entity = new AldaVio.ProjectFile.DAL.LockCables();
        }

        public LockCablesProxyStub(AldaVio.ProjectFile.DAL.LockCables obj)
        {
            theEntity = entity = obj;
        }

        public LockCablesProxyStub(AldaVio.ProjectFile.DAL.LockCables obj, bool dirtyColumnsOnly)
        {
            theEntity = entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

		public static implicit operator AldaVio.ProjectFile.DAL.LockCables(AldaVio.ProjectFile.DAL.LockCablesProxyStub entity)
		{
			return entity.Entity;
		}

        public Type GetEntityType()
        {
            return typeof(AldaVio.ProjectFile.DAL.LockCables);
        }

		/// <summary>
		/// LockID is the key and bypasses IncludeColumn, so a deleted or heavily filtered row still
		/// identifies itself.
		/// </summary>
		public System.Nullable<System.Int32> LockID
		{
			get
			{
                // For a deleted entity, the key comes from GetOriginalColumnValue, the value it
                // had when loaded, cast back to int?.
                if (this.Entity.es.IsDeleted)
                return (System.Nullable<System.Int32>)this.Entity.GetOriginalColumnValue(LockCablesMetadata.ColumnNames.LockID);
            else
                return this.Entity.LockID;
			}
			
			set
			{
                this.Entity.LockID = value;
			}
		}
	
		public System.Nullable<System.Boolean> LockCables
		{
			get
			{
                // Example: with dirtyColumnsOnly false, a row that is not deleted returns its
                // stored value. The same row after MarkAsDeleted returns null.
                if (this.IncludeColumn(LockCablesMetadata.ColumnNames.LockCables))
                    return this.Entity.LockCables;
                else
                    return null;
			}
			
			set
			{
                this.Entity.LockCables = value;
			}
		}
	
		public System.String LockedBy
		{
			get
			{
                if (this.IncludeColumn(LockCablesMetadata.ColumnNames.LockedBy))
                    return this.Entity.LockedBy;
                else
                    return null;
			}
			
			set
			{
                this.Entity.LockedBy = value;
			}
		}
	
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
                if (this.IncludeColumn(LockCablesMetadata.ColumnNames.CreatedOn))
                    return this.Entity.CreatedOn;
                else
                    return null;
			}
			
			set
			{
                this.Entity.CreatedOn = value;
			}
		}
	
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
                if (this.IncludeColumn(LockCablesMetadata.ColumnNames.ModifiedOn))
                    return this.Entity.ModifiedOn;
                else
                    return null;
			}
			
			set
			{
                this.Entity.ModifiedOn = value;
			}
		}
	
		public System.Nullable<System.Guid> RepGUID
		{
			get
			{
                if (this.IncludeColumn(LockCablesMetadata.ColumnNames.RepGUID))
                    return this.Entity.RepGUID;
                else
                    return null;
			}
			
			set
			{
                this.Entity.RepGUID = value;
			}
		}
	
        /// <summary>
        /// Exposes the row state as the enum value's name, such as "Modified". The setter
        /// understands only "Unchanged", "Added", "Modified" and "Deleted".
        /// </summary>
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
                // Adds to the list the entity already holds, so setting it twice adds the names
                // twice.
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
        /// The serializer cannot handle a Dictionary, so the extra columns are written as an array
        /// of key/value entries under the _x_ExtraColumns element. The getter copies entries in the
        /// dictionary's enumeration order.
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
                    // Each Key must be a string or the cast throws. A key repeated in the array
                    // makes Dictionary.Add throw ArgumentException before SetExtraColumns is
                    // reached.
                    dc.Add((string)value[i].Key, value[i].Value);
                }
                this.Entity.SetExtraColumns(dc);
            }
        }

        [XmlIgnore]
		public AldaVio.ProjectFile.DAL.LockCables Entity
		{
			get
			{
                // Covers a null field, as after binary deserialization, where NonSerialized fields
                // come back null and no constructor runs.
                if (entity == null)
                {
                    theEntity = entity = new AldaVio.ProjectFile.DAL.LockCables();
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
                // AcceptChanges runs first in every case, so the resulting state comes only from
                // this value. "Added" and "Modified" then set RowState directly, and "Deleted"
                // calls MarkAsDeleted. Unlisted values change nothing.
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
        /// Returns true only when dirtyColumnsOnly is true and the name is in ModifiedColumns, or
        /// when dirtyColumnsOnly is false and the entity is not deleted. A null ModifiedColumns
        /// counts as the name being absent.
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
	[XmlType(TypeName="LockCablesCollectionProxyStub")]
	public class LockCablesCollectionProxyStub
	{
        public System.Collections.Generic.List<AldaVio.ProjectFile.DAL.LockCablesProxyStub> Collection = new System.Collections.Generic.List<AldaVio.ProjectFile.DAL.LockCablesProxyStub>();

		[XmlIgnore, NonSerialized]
		private AldaVio.ProjectFile.DAL.LockCablesCollection _coll;
		
        /// <summary>
        /// Left for the serializer, which then fills Collection with one stub per serialized item.
        /// </summary>
        protected LockCablesCollectionProxyStub()
		{		}

        public LockCablesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<AldaVio.ProjectFile.DAL.LockCables> coll)
            : this(coll, false, false)
		{}

        public LockCablesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<AldaVio.ProjectFile.DAL.LockCables> coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
		{}

		public static implicit operator AldaVio.ProjectFile.DAL.LockCablesCollection(AldaVio.ProjectFile.DAL.LockCablesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
        public Type GetEntityType()
        {
            return typeof(AldaVio.ProjectFile.DAL.LockCables);
        }
		
        /// <summary>
        /// Unchanged rows are wrapped only when dirtyRowsOnly is false, Added and Modified rows
        /// always, and rows in other states never. Every stub receives dirtyColumnsOnly. Example:
        /// two Unchanged rows and one Added row with dirtyRowsOnly true give one stub.
        /// </summary>
        public LockCablesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<AldaVio.ProjectFile.DAL.LockCables> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            foreach (AldaVio.ProjectFile.DAL.LockCables entity in coll)
            {
                switch (entity.RowState)
                {
                    case EntitySpaces.Interfaces.esDataRowState.Unchanged:
                        if (!dirtyRowsOnly)
                        {
                            Collection.Add(new LockCablesProxyStub(entity, dirtyColumnsOnly));
                        }
                        break;

                    case EntitySpaces.Interfaces.esDataRowState.Modified:
                    case EntitySpaces.Interfaces.esDataRowState.Added:
                        Collection.Add(new LockCablesProxyStub(entity, dirtyColumnsOnly));
                        break;
                }
            }

            // Deleted rows are read from DeletedEntities rather than from the main enumeration,
            // and are always appended after the live rows.
            if (coll.es.DeletedEntities != null)
            {
                foreach (AldaVio.ProjectFile.DAL.LockCables entity in coll.es.DeletedEntities)
                {
                    Collection.Add(new LockCablesProxyStub(entity, dirtyColumnsOnly));
                }
            }
        }

		/// <summary>
		/// The first call attaches every stub's entity to a new LockCablesCollection and caches it.
		/// Later calls, including the implicit conversion, return that same instance.
		/// </summary>
		public AldaVio.ProjectFile.DAL.LockCablesCollection GetCollection()
		{
            if (_coll == null)
            {
                _coll = new AldaVio.ProjectFile.DAL.LockCablesCollection();

                foreach (AldaVio.ProjectFile.DAL.LockCablesProxyStub entity in this.Collection)
                {
                    _coll.AttachEntity(entity.Entity);
                }
            }

            return _coll;
		}
	}
}
