/*
 * Wraps a GroupsTombstones entity so it can be sent through XML or binary serialization as plain
 * properties. The constructors and the Entity property always set both entity and theEntity to the
 * same object: property accessors read through entity, while IncludeColumn and TheRowState read
 * theEntity. The getters for DeletedPK and DeletedDate pass through IncludeColumn, which either
 * keeps only modified columns or drops every value of a deleted entity. Extra columns are
 * flattened to a DictionaryEntry array, since XmlSerializer cannot handle a Dictionary. The
 * esRowState string carries the row state and turns it back into the entity's state when set.
 */
namespace AldaVio.ProjectFile.DAL
{
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;

    using System;
    using System.Collections.Generic;
    using System.Collections;

    using System.Xml.Serialization;

	/// <summary>
    /// Serializable ProxyStub Class
    /// Entity class <see cref="GroupsTombstones"/>.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "GroupsTombstonesProxyStub")]
    public class GroupsTombstonesProxyStub
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public GroupsTombstonesProxyStub()
		{
			// Both fields must point to the same object, because IncludeColumn and TheRowState use
			// only theEntity.
			this.theEntity = this.entity = new GroupsTombstones();
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public GroupsTombstonesProxyStub(GroupsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public GroupsTombstonesProxyStub(GroupsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			// When true, DeletedPK and DeletedDate are emitted only if they appear in the entity's
			// ModifiedColumns.
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		/// <summary>
		/// Returns a Entity from this ProxyStub Object.
        /// </summary>
        /// <returns></returns>
		public static implicit operator GroupsTombstones(GroupsTombstonesProxyStub entity)
		{
			// Goes through Entity, so a stub holding no entity yields a new GroupsTombstones
			// rather than null.
			return entity.Entity;
		}

		/// <summary>
		/// Returns the type of Entity within this collection ( used for Reflection ).
        /// </summary>
        /// <returns></returns>
		public Type GetEntityType()
		{
			return typeof(GroupsTombstones);
		}

    	
		#region Entity Properties

        /// <summary>
		/// Maps to GroupsTombstones.Id
		/// </summary>
		public System.Guid? Id
		{
			get
			{
				// A deleted entity reports Id from its original column value. Id is never filtered
				// by IncludeColumn, so it is emitted even in dirty-only mode.
				if (this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue(GroupsTombstonesMetadata.ColumnNames.Id);

				return this.Entity.Id;
			}

			set
			{
                this.Entity.Id = value;
			}
		}

        /// <summary>
		/// Maps to GroupsTombstones.DeletedPK
		/// </summary>
		public System.Guid? DeletedPK
		{
			get
			{
				// For example, with dirtyColumnsOnly set and ModifiedColumns holding only
				// "DeletedDate", this getter returns null while DeletedDate returns the entity's
				// value.
				if (this.IncludeColumn(GroupsTombstonesMetadata.ColumnNames.DeletedPK) == true)
					return this.Entity.DeletedPK;

				return null;
			}

			set
			{
                this.Entity.DeletedPK = value;
			}
		}

        /// <summary>
		/// Maps to GroupsTombstones.DeletedDate
		/// </summary>
		public System.DateTime? DeletedDate
		{
			get
			{
				if (this.IncludeColumn(GroupsTombstonesMetadata.ColumnNames.DeletedDate) == true)
					return this.Entity.DeletedDate;

				return null;
			}

			set
			{
                this.Entity.DeletedDate = value;
			}
		}

        /// <summary>
        /// Kept out of XML; serialization uses the array form in _x_ExtraColumns instead.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, object> esExtraColumns
        {
            get { return this.Entity.GetExtraColumns(); }
            set { this.Entity.SetExtraColumns(value); }
        }

        [XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
        public DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
                Dictionary<string, object> items = this.Entity.GetExtraColumns();

                // One slot per pair, so an empty dictionary yields an empty array.
                DictionaryEntry[] entries = new DictionaryEntry[items.Count];

                int index = 0;
                foreach (KeyValuePair<string, object> entry in items)
                {
                    DictionaryEntry entryLocal = new DictionaryEntry();

                    entryLocal.Key = entry.Key;
                    entryLocal.Value = entry.Value;

                    entries[index] = entryLocal;

                    ++index;
                }

                return entries;
            }

            set
            {
                Dictionary<string, object> extra = new Dictionary<string, object>();

                for (int i = 0; i < value.Length; i++)
                {
                    // Keys are cast to string, so a non-string key throws InvalidCastException,
                    // and a repeated key makes Add throw ArgumentException.
                    extra.Add((string)value[i].Key, value[i].Value);
                }

                this.Entity.SetExtraColumns(extra);
            }
        }
        #endregion

        #region esRowState
        /// <summary>
        /// Serialized name for the row state; the work is done in TheRowState.
        /// </summary>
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
        #endregion

        #region ModifiedColumns

        public List<string> ModifiedColumns
        {
            get { return this.Entity.es.ModifiedColumns; }

            // Appends to the entity's existing list instead of replacing it, so earlier entries
            // remain and repeats can build up.
            set { this.Entity.es.ModifiedColumns.AddRange(value); }

        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Returns the public access variable string to set esRowState.
        /// </summary>
        protected string TheRowState
		{
			get
			{
				// Yields the enum member name, such as "Modified", which the setter below maps
				// back.
				return this.theEntity.es.RowState.ToString();
            	
			}
			set
			{
				// Each known state first calls AcceptChanges and then reapplies the state; any
				// other string is ignored and leaves the row state as it was.
				switch(value)
				{
					case "Unchanged": this.theEntity.AcceptChanges(); break;
					case "Added": this.theEntity.AcceptChanges(); this.theEntity.es.RowState = esDataRowState.Added; break;					
					case "Modified": this.theEntity.AcceptChanges(); this.theEntity.es.RowState = esDataRowState.Modified; break;
                    case "Deleted": this.theEntity.AcceptChanges(); this.theEntity.MarkAsDeleted(); break;
				}
			}
		}

		/// <summary>
		/// Determines whether the given column is included in the serialized values.
		/// </summary>
        protected bool IncludeColumn(string columnName)
        {
            bool include = false;
            
            // In dirty-only mode a column counts only if ModifiedColumns lists it; a null list
            // includes nothing.
            if (this.dirtyColumnsOnly)
            {
                if (theEntity.es.ModifiedColumns != null && 
                    theEntity.es.ModifiedColumns.Contains(columnName))
                {
                    include = true;
                }
            }
            else
            {
                // Otherwise every column is included unless the entity is deleted, in which case
                // DeletedPK and DeletedDate read as null.
                if (!theEntity.es.IsDeleted)
                {
    	            include = true;
                }
            }

            return include;
        }

        #endregion

        #region Entity Property
        /// <summary>
		/// Gets the parent type entity object.
        /// </summary>
        [XmlIgnore]
		public GroupsTombstones Entity
		{
			get
			{
				// Lazily creates an entity so this getter never returns null, and realigns
				// theEntity with it.
				if(this.entity == null)
				{
					this.theEntity = this.entity = new GroupsTombstones();
				}
				return this.entity;
			}

            set
            {
                // Keeps both references aligned. Assigning null leaves both null until the next
                // read of this getter creates a fresh entity.
                this.theEntity = this.entity = value;
            }
		}

        #endregion

        #region Member Variables
        /// <summary>
		/// Internal implementation variable.
		/// </summary>
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
		public GroupsTombstones entity;

        /// <summary>
        /// Internal implementation variable.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
        protected esEntity theEntity = null;

        /// <summary>
		/// When set, only modified columns are included in the serialized values.
		/// </summary>
        [NonSerialized]
        [XmlIgnore]
		protected bool dirtyColumnsOnly;
        #endregion

    }
}
