/*
 * Wraps a DrawingStatesEnum entity, and a collection of them, in XML-serializable proxy classes so
 * that column values, row state, modified-column names and extra columns travel as plain
 * properties. The single-entity stub forwards each property to the wrapped entity. Its column
 * getters return null when the row is deleted or, in dirty-columns mode, when the column is not
 * listed as modified. The collection stub turns an entity collection, including its deleted
 * entities, into a list of stubs. On first request it rebuilds a collection by attaching each
 * stub's entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	#region DrawingStatesEnumProxyStub
	
	[Serializable]
	[XmlType("DrawingStatesEnumProxyStub")]
	public class DrawingStatesEnumProxyStub
	{
		#region Properties

		/// <summary>
		/// Each constructor and the Entity property assign entity and theEntity together; theEntity
		/// is the esEntity-typed reference used by the row-state and column-filter helpers.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public DrawingStatesEnum entity;

		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;

		/// <summary>
		/// When true, column getters return only columns listed in ModifiedColumns. When false,
		/// they return every column unless the row is deleted.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;

		public System.Guid? Id
		{
			get
			{
			    // For a deleted row, Id comes from the original column value. Unlike the other
			    // columns it skips IncludeColumn, so a deleted row still carries its key.
			    if(this.Entity.es.IsDeleted)
                    return (System.Guid?)this.Entity.GetOriginalColumnValue("ID");
			    else
                return this.Entity.Id;
			}
			set
			{
				this.Entity.Id = value;
			}
		}

		public System.String Value
		{
			get
            {
                // For example, reading Value on a deleted entity with dirtyColumnsOnly false
                // returns null.
                if (IncludeColumn("Value"))
				    return this.Entity.Value;
                else
                    return null;
			}
			set
			{
				this.Entity.Value = value;
			}
		}

		public System.DateTime? CreatedOn
		{
			get
            {
                if (IncludeColumn("CreatedOn"))
				    return this.Entity.CreatedOn;
                else
                    return null;
			}
			set
			{
				this.Entity.CreatedOn = value;
			}
		}

		public System.DateTime? ModifiedOn
		{
			get
            {
                if (IncludeColumn("ModifiedOn"))
				    return this.Entity.ModifiedOn;
                else
                    return null;
			}
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}

		public System.Guid? RepGUID
		{
			get
            {
                if (IncludeColumn("RepGUID"))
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
		/// Row state serializes as the enum name, for example "Modified", and is reapplied through
		/// TheRowState on the way back.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		#endregion

		#region SetModifiedColumns
		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			set
			{
				// The setter appends the given names to the entity's existing list instead of
				// replacing it.
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		#endregion

		#region ExtraColumns
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}
		#endregion

		#region Extra Column Arrays
		/// <summary>
		/// XmlSerializer cannot write a Dictionary, so the extra columns are also exposed as an
		/// array of key/value entries.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] array = new System.Collections.DictionaryEntry[extraColumns.Count];
				int i = 0;
				foreach (var key in extraColumns)
				{
                    var de = new System.Collections.DictionaryEntry();
					de.Key = key.Key;
                    de.Value = key.Value;
					array[i] = de;
                    i += 1;
				}
				return array;
			}
			set
			{
				Dictionary<string, object> dict = new Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{	
					// Keys are cast to string. A duplicate key makes Dictionary.Add throw before
					// any extra columns are set.
					dict.Add((string)value[i].Key, value[i].Value);
				}
				this.Entity.SetExtraColumns(dict);
			}
		}
		#endregion			
		
		#region Private Methods

		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}	

			set
			{
				// Each recognised state calls AcceptChanges before applying the target state; for
				// example, "Deleted" accepts changes and then calls MarkAsDeleted. Any other
				// string leaves the entity untouched.
				switch (value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Added;
						break;
					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Modified;
						break;
					case "Deleted":
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;
					default:
						break;
				}				
			}
		}

		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if(dirtyColumnsOnly) 
			{
				// In dirty mode a null ModifiedColumns list excludes every filtered column.
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if (this.theEntity.es.ModifiedColumns.Contains(columnName))
						include = true;
				}
			} 
			else
			{
				if (!this.theEntity.es.IsDeleted)
					include = true;
			}
			
			return include;
		}

		#endregion
		
		#region Constructors
		
		public DrawingStatesEnumProxyStub()
		{
			// A fresh entity is created so that a stub built by deserialization has something to
			// receive its property values.
			this.theEntity = entity = new DrawingStatesEnum();
		}
		
		public DrawingStatesEnumProxyStub(DrawingStatesEnum obj)
		{
			this.theEntity = entity = obj;
		}
		public DrawingStatesEnumProxyStub(DrawingStatesEnum obj, bool dirtyColumnsOnly)
		{
			this.theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		/// <summary>
		/// Converting a stub yields the object returned by Entity, which creates a new entity if
		/// none is set.
		/// </summary>
		public static implicit operator DrawingStatesEnum(DrawingStatesEnumProxyStub entity)
		{
			
			return entity.Entity;
		}
		
		#endregion

		#region Entity

		[XmlIgnore]
		public DrawingStatesEnum Entity
		{
			get
			{
				// Creates the entity lazily and keeps both references in step.
				if (entity == null)
					this.theEntity = entity = new DrawingStatesEnum();
			
				return entity;
			}
			set { theEntity = entity = value; }
		}

		#endregion

        public Type GetEntityType()
        {
            return typeof(DrawingStatesEnum);
        }
	}
	#endregion

	#region DrawingStatesEnumCollectionProxyStub

	[Serializable]
	[XmlType("DrawingStatesEnumCollectionProxyStub")]
	public class DrawingStatesEnumCollectionProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		DrawingStatesEnumCollection _coll;

        /// <summary>
        /// Serialized list of stubs; it is filled by the constructors and read by GetCollection.
        /// </summary>
        public List<DrawingStatesEnumProxyStub> Collection = new List<DrawingStatesEnumProxyStub>();

        protected DrawingStatesEnumCollectionProxyStub()
        {
        }

        public DrawingStatesEnumCollectionProxyStub(esEntityCollection<DrawingStatesEnum> coll)
            : this(coll, false, false)
        {
        }

        public DrawingStatesEnumCollectionProxyStub(esEntityCollection<DrawingStatesEnum> coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }
		
		public static implicit operator DrawingStatesEnumCollection(DrawingStatesEnumCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

        public Type GetEntityType()
        {
            return typeof(DrawingStatesEnum);
        }
		
        public DrawingStatesEnumCollectionProxyStub(esEntityCollection<DrawingStatesEnum> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
            // Iterate through the entities in the collection
            foreach (DrawingStatesEnum entity in coll)
            {
                // Unchanged rows are kept only when dirtyRowsOnly is false, while Added and
                // Modified rows are always kept. Other states add nothing here. For example, two
                // unchanged rows and one modified row with dirtyRowsOnly true give one stub, plus
                // any deleted entities.
                switch (entity.RowState)
                {
                    case EntitySpaces.Interfaces.esDataRowState.Unchanged:
                        if(!dirtyRowsOnly)
                            this.Collection.Add(new DrawingStatesEnumProxyStub(entity, dirtyColumnsOnly));
                        break;
                    case EntitySpaces.Interfaces.esDataRowState.Added:
                    case EntitySpaces.Interfaces.esDataRowState.Modified:
                        this.Collection.Add(new DrawingStatesEnumProxyStub(entity, dirtyColumnsOnly));
                        break;
                }

            }

            // Deleted entities sit outside the main enumeration, so they are appended from
            // DeletedEntities, which is skipped when null.
            if (((esEntityCollectionBase)coll).es.DeletedEntities != null)
            {
                foreach (DrawingStatesEnum entity in ((esEntityCollectionBase)coll).es.DeletedEntities)
                {
                        this.Collection.Add(new DrawingStatesEnumProxyStub(entity, dirtyColumnsOnly));
                }
            }

		}

        public DrawingStatesEnumCollection GetCollection()
        {
            // The collection is built once and cached in _coll. Stubs added to Collection after
            // the first call are not reflected.
            if (_coll == null)
            {
                _coll = new DrawingStatesEnumCollection();

                foreach (DrawingStatesEnumProxyStub stub in this.Collection)
                {
                    _coll.AttachEntity(stub.Entity);
                }
            }

            return _coll;
        }
	}
	#endregion
}
