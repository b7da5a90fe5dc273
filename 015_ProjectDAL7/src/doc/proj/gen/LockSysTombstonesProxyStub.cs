/*
 * Wraps one LockSysTombstones entity so it can cross a serialization boundary together with its
 * row state, modified column list and extra columns. The public properties read and write the
 * wrapped entity. On the way out, IncludeColumn blanks non-key columns that are not wanted; on the
 * way in, esRowState replays the sender's state onto the receiving entity. The entity and
 * theEntity fields always point at the same object, set together by every constructor and by the
 * Entity property.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[XmlType("LockSysTombstonesProxyStub")]
	[Serializable]	
	public class LockSysTombstonesProxyStub 
    {
		#region Private Variables
        [NonSerialized]
        [CLSCompliant(false)]
        [XmlIgnore]
        public LockSysTombstones entity;

        [NonSerialized]
        [CLSCompliant(false)]
        [XmlIgnore]
        protected esEntity theEntity;

        /// <summary>
        /// When true, only columns listed in ModifiedColumns are emitted by the DeletedPK and
        /// DeletedDate getters.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        protected bool dirtyColumnsOnly;

        #endregion

        #region Constructors
        public LockSysTombstonesProxyStub()
        {
            theEntity = this.entity = new LockSysTombstones();
        }

        public LockSysTombstonesProxyStub(LockSysTombstones obj)
        {
            theEntity = this.entity = obj;
        }

        public LockSysTombstonesProxyStub(LockSysTombstones obj, bool dirtyColumnsOnly)
        {
            theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

        #endregion

        #region Implicit Operators
        public static implicit operator LockSysTombstones(LockSysTombstonesProxyStub entity)
        {
            return entity.Entity;
        }
        #endregion

        #region GetEntityType
        public System.Type GetEntityType()
        {
            return typeof(LockSysTombstones);
        }
        #endregion 
		
		#region Public Properties	
		

		public System.Nullable<System.Guid> Id
		{
			// Id bypasses IncludeColumn, so the key is sent whatever dirtyColumnsOnly says; for a
			// deleted entity the original value is read, so a deletion still carries the key of
			// the row to remove.
			get
			{
                if (this.Entity.es.IsDeleted)
                    return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue(LockSysTombstonesMetadata.ColumnNames.Id);
                else
                    return Entity.Id;

			}
			
			set
			{
				Entity.Id = value;
			}
		}		
		
						

		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
                // Returns null instead of the value when IncludeColumn rejects the column, for
                // example for a deleted entity with dirtyColumnsOnly false.
                if (IncludeColumn(LockSysTombstonesMetadata.ColumnNames.DeletedPK))
                    return Entity.DeletedPK;
                else
                    return default(System.Nullable<System.Guid>);

			}
			
			set
			{
				Entity.DeletedPK = value;
			}
		}		
		
						

		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
                if (IncludeColumn(LockSysTombstonesMetadata.ColumnNames.DeletedDate))
                    return Entity.DeletedDate;
                else
                    return default(System.Nullable<System.DateTime>);

			}
			
			set
			{
				Entity.DeletedDate = value;
			}
		}				
					
		#endregion

		#region esDataRowState Property

		/// <summary>
		/// The real esDataRowState that's wrapped by Entity.RowState.
		/// This property supports the Business Layer serialization implementation.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		#endregion

        #region ModifiedColumns property for ProxyStubs supporting Silverlight and other Serialization

        public List<string> ModifiedColumns
        {
            get
            {
                return Entity.es.ModifiedColumns;
            }
            set
            {
                // Appends to the entity's list rather than replacing it, so a received list is
                // added to whatever columns are already marked.
                Entity.es.ModifiedColumns.AddRange(value);
            }
        }

        #endregion

        #region ExtraColumn Indexer Property

        /// <summary>
        /// Just like with the Virtual Properties, there may exist a situation when
        /// a custom object has a property called esExtraColumns that conflicts with the
        /// dynamically injected property of the same name.  If so, the custom object's property
        /// wins, is exposed to to esExtraColumns, and it should obey YourBusinessEntity.esExtraColumns
        /// in order for the caller to get access to the extra columns that come back from the
        /// esDefault Provider.
        /// 
        /// The underscore versions handles all situations.  Sigh :)
        /// 
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, object> esExtraColumns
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
        /// XmlSerializer cannot write a Dictionary, so the extra columns travel as a
        /// DictionaryEntry array under this element name.
        /// </summary>
        [XmlArray("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
        public DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
                Dictionary<string, object> dictionary = this.Entity.GetExtraColumns();
                DictionaryEntry[] array = new DictionaryEntry[dictionary.Count];

                int i = 0;
                // Copies each pair in dictionary enumeration order; an empty dictionary yields an
                // empty array.
                foreach (KeyValuePair<string, object> pair in dictionary)
                {
                    DictionaryEntry entry = new DictionaryEntry();

                    entry.Key = pair.Key;
                    entry.Value = pair.Value;

                    array[i] = entry;
                    i++;
                }

                return array;

            }
            set
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();

                // Keys are cast to string, and a repeated key makes Dictionary.Add throw; the
                // finished dictionary replaces the entity's extra columns in one call.
                for (int i = 0; i < value.Length; i++)
                {
                    dictionary.Add((string)value[i].Key, value[i].Value);
                }

                this.Entity.SetExtraColumns(dictionary);
            }
        }

        #endregion

        #region Public Methods
        [XmlIgnore]
        public LockSysTombstones Entity
        {
            // A stub whose entity field is null, such as one rebuilt by a serializer that skips
            // the non-serialized fields, gets a fresh entity here, and both fields are set so
            // TheRowState and IncludeColumn see the same object.
            get
            {
                if (this.entity == null)
                    theEntity = this.entity = new LockSysTombstones();

                return entity;
            }
            set { this.theEntity = this.entity = value; }
                    
        }
        #endregion

        #region Protected Methods
        protected string TheRowState
        {
            // The enum name, such as Added or Modified, is what the setter below matches on.
            get { return this.theEntity.es.RowState.ToString(); }
            // Each case first calls AcceptChanges so the values already set become the unchanged
            // baseline, then applies the wanted state; Deleted marks the entity after that, so its
            // original values equal the received ones. A string matching none of the four cases
            // leaves the state as it is.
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

        #region Protected Methods

        /// <summary>
        /// With dirtyColumnsOnly true, a column is included only if it is in ModifiedColumns, even
        /// for deleted entities; otherwise every column is included unless the entity is deleted.
        /// Example: a modified entity whose ModifiedColumns holds only DeletedDate, sent with
        /// dirtyColumnsOnly true, yields a null DeletedPK and the real DeletedDate.
        /// </summary>
        protected bool IncludeColumn(string columnName)
        {
            bool include = false;

            if (this.dirtyColumnsOnly)
            {
                if ((theEntity.es.ModifiedColumns != null) && (theEntity.es.ModifiedColumns.Contains(columnName)))
                    include = true;
            }
            else if (!theEntity.es.IsDeleted)
            {
               include = true;
            }

            return include;
        }

        #endregion
        
        
	}
}
