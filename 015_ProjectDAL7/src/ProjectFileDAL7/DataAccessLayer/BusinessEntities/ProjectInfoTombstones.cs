/*
 * Defines the query columns for a tombstone table and XML-serializable proxy stubs that carry
 * ProjectInfoTombstones entities and collections. The query class maps property names to typed
 * query items over the columns ID, DeletedPK and DeletedDate. A proxy stub wraps one entity: the
 * DeletedPK and DeletedDate getters ask IncludeColumn whether to emit a value, while Id is always
 * emitted. Row state travels as a string and is replayed onto the entity when it is set. The
 * collection stub picks entities by row state, appends deleted ones, and GetCollection turns the
 * stubs back into one cached collection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;


#pragma warning disable 1591

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectInfoTombstonesQuery : QueryBase
	{		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return ProjectInfoTombstonesMetadata.Meta(); }
		}	
		
		/// <summary>
		/// Resolves a property name to its query item, so "Id" yields the item for column "ID". Any
		/// name not listed here returns null rather than throwing.
		/// </summary>
		override protected EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{			
				case "Id": return this.Id;			
				case "DeletedPK": return this.DeletedPK;			
				case "DeletedDate": return this.DeletedDate;			
				default: return null;
			}
		}
	
		/// <summary>
		/// Every access builds a new item bound to this query. The property is named Id, but the
		/// column name passed here is "ID".
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem Id	
		{
			get	
			{ 
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ID", EntitySpaces.DynamicQuery.esSystemType.Guid); 
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DeletedPK	
		{
			get	
			{ 
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeletedPK", EntitySpaces.DynamicQuery.esSystemType.Guid); 
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DeletedDate	
		{
			get	
			{ 
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeletedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); 
			}
		}
		
	}



    [XmlType(TypeName = "ProjectInfoTombstonesProxyStub")]
    [System.Serializable]
    public class ProjectInfoTombstonesProxyStub
    {
        /// <summary>
        /// entity and theEntity always point to the same object, because every constructor and the
        /// Entity setter assign both in one statement.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
        public ProjectInfoTombstones entity;

        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
        protected esEntity theEntity;

        /// <summary>
        /// When true, getters that go through IncludeColumn return null for any column that is not
        /// in the entity's ModifiedColumns.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        protected bool dirtyColumnsOnly;

        /// <summary>
        /// The parameterless constructor starts with a fresh entity. Property setters then fill it
        /// during deserialization.
        /// </summary>
        public ProjectInfoTombstonesProxyStub()
        {
            theEntity = entity = new ProjectInfoTombstones();
        }

        public ProjectInfoTombstonesProxyStub(ProjectInfoTombstones obj)
        {
            theEntity = entity = obj;
        }

        public ProjectInfoTombstonesProxyStub(ProjectInfoTombstones obj, bool dirtyColumnsOnly)
        {
            theEntity = entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

        /// <summary>
        /// The conversion reads Entity, so a stub whose entity field is null yields a new empty
        /// entity rather than null.
        /// </summary>
        public static implicit operator ProjectInfoTombstones(ProjectInfoTombstonesProxyStub entity)
        {
            return entity.Entity;
        }

        public Type GetEntityType()
        {
            return typeof(ProjectInfoTombstones);
        }



        /// <summary>
        /// Id does not go through IncludeColumn, so the key is always emitted. For a deleted entity
        /// it returns the column's original value instead of the current one.
        /// </summary>
        public System.Guid? Id
        {
            get
            {
                if (this.Entity.es.IsDeleted)
                    return (System.Guid?)this.Entity.GetOriginalColumnValue(ProjectInfoTombstonesMetadata.ColumnNames.Id);
                return this.Entity.Id;
            }
            set { this.Entity.Id = value; }
        }



        public System.Guid? DeletedPK
        {
            get
            {
				// Null is returned both when the column is excluded and when its value really is
				// null, so a reader cannot tell these two cases apart.
				if (this.IncludeColumn(ProjectInfoTombstonesMetadata.ColumnNames.DeletedPK))
		            return this.Entity.DeletedPK;
				
				return null;
            }
            set { this.Entity.DeletedPK = value; }
        }



        public System.DateTime? DeletedDate
        {
            get
            {
				if (this.IncludeColumn(ProjectInfoTombstonesMetadata.ColumnNames.DeletedDate))
		            return this.Entity.DeletedDate;
				
				return null;
            }
            set { this.Entity.DeletedDate = value; }
        }


        /// <summary>
        /// The row state is carried as its enum name, for example "Modified", and setting it
        /// replays that state through TheRowState.
        /// </summary>
        public System.String esRowState
        {
            get { return this.TheRowState; }
            set { this.TheRowState = value; }
        }

        public List<string> ModifiedColumns
        {
            get { return this.Entity.es.ModifiedColumns; }
            // The setter appends to the entity's existing list rather than replacing it.
            set { this.Entity.es.ModifiedColumns.AddRange(value); }
        }
		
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
        /// The extra columns dictionary is marked XmlIgnore on esExtraColumns, so XML carries it
        /// through this array of key/value entries instead.
        /// </summary>
        [XmlArray("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
        public System.Collections.DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
                Dictionary<string, object> dictionary = this.Entity.GetExtraColumns();

                System.Collections.DictionaryEntry[] list =
                        new System.Collections.DictionaryEntry[dictionary.Count];

                int i = 0;
                // Copies the pairs in the dictionary's enumeration order. An empty dictionary
                // gives an empty array.
                foreach (System.Collections.Generic.KeyValuePair<string, object> kvp in dictionary)
                {
                    System.Collections.DictionaryEntry d = new System.Collections.DictionaryEntry();

                    d.Key = kvp.Key;
                    d.Value = kvp.Value;

                    list[i] = d;

                    i++;
                }

                return list;
            }
            set
            {
                Dictionary<string, object> target = new Dictionary<string, object>();

                // Each key is cast to string. A repeated key makes Dictionary.Add throw
                // ArgumentException before SetExtraColumns is reached.
                for(int i = 0; i < value.Length; i++)
                {
                    target.Add( (string)value[i].Key,
                        value[i].Value );
                }

                this.Entity.SetExtraColumns(target);
            }
        }
	
        [XmlIgnore]
        public ProjectInfoTombstones Entity
        {
            get
            {
                // Creating the entity lazily lets every member use Entity without a null check.
                if (this.entity == null)
                {
                    theEntity = entity = new ProjectInfoTombstones();
                }

                return entity;
            }
            set{ theEntity = entity = value;}
        }

        protected string TheRowState
        {
            get
            {
                return this.theEntity.es.RowState.ToString();
            }
            set
            {
                // Each known state first calls AcceptChanges and then forces the target state, so
                // the state set afterwards is the one that remains. For example, "Deleted" ends
                // with MarkAsDeleted. Any string not listed leaves the entity untouched.
                switch (value)
                {
                    case "Unchanged":
                        {
                            this.theEntity.AcceptChanges();
                            break;
                        }
                    case "Added":
                        {
                            this.theEntity.AcceptChanges();
                            this.theEntity.es.RowState = esDataRowState.Added;
                            break;
                        }
                    case "Modified":
                        {
	                        this.theEntity.AcceptChanges();
	                        this.theEntity.es.RowState = esDataRowState.Modified;
                            break;
                        }
                    case "Deleted":
                        {
	                        this.theEntity.AcceptChanges();
							this.theEntity.MarkAsDeleted();
                            break;
                        }
                }
            }
        }

		/// <summary>
		/// With dirtyColumnsOnly the column is included only if ModifiedColumns contains it; a null
		/// list excludes it. Without the flag every column is included unless the entity is
		/// deleted. For example, a deleted entity with the flag false emits null for DeletedPK and
		/// DeletedDate.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;
			
			if(this.dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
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
    }

    [XmlType(TypeName = "ProjectInfoTombstonesCollectionProxyStub")]
    [System.Serializable]
    public class ProjectInfoTombstonesCollectionProxyStub
    {

        /// <summary>
        /// This is a public list so the serializer writes one stub element per carried entity.
        /// </summary>
        public System.Collections.Generic.List<ProjectInfoTombstonesProxyStub> Collection =
             new System.Collections.Generic.List<ProjectInfoTombstonesProxyStub>();

        [NonSerialized]
        [XmlIgnore]
        private ProjectInfoTombstonesCollection _coll;

        /// <summary>
        /// Leaves Collection empty; deserialization fills it.
        /// </summary>
        protected ProjectInfoTombstonesCollectionProxyStub()
        {
        }

        public ProjectInfoTombstonesCollectionProxyStub(esEntityCollection<ProjectInfoTombstones> coll)
            : this(coll, false, false)
        {
        }

        public ProjectInfoTombstonesCollectionProxyStub(esEntityCollection<ProjectInfoTombstones> coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }

        /// <summary>
        /// Goes through GetCollection, so repeated conversions return the same cached collection.
        /// </summary>
        public static implicit operator ProjectInfoTombstonesCollection(ProjectInfoTombstonesCollectionProxyStub proxyStubCollection)
        {
            return proxyStubCollection.GetCollection();
        }

        public Type GetEntityType()
        {
            return typeof(ProjectInfoTombstones);
        }

        /// <summary>
        /// Unchanged entities are kept only when dirtyRowsOnly is false. Added and Modified
        /// entities are always kept, and any other state is skipped in this loop. Deleted entities
        /// are then appended from DeletedEntities. For example, 3 unchanged, 1 added and 1 deleted
        /// entity with dirtyRowsOnly true give 2 stubs.
        /// </summary>
        public ProjectInfoTombstonesCollectionProxyStub(esEntityCollection<ProjectInfoTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            foreach (ProjectInfoTombstones entity in coll)
            {
                switch (entity.RowState)
                {
                    case esDataRowState.Unchanged:
                        if (!dirtyRowsOnly)
                        {
                            Collection.Add(new ProjectInfoTombstonesProxyStub(entity, dirtyColumnsOnly));
                        }
                        break;
                    case esDataRowState.Added:
                    case esDataRowState.Modified:
                        Collection.Add(new ProjectInfoTombstonesProxyStub(entity, dirtyColumnsOnly));
                        break;
                }
            }

            if (coll.es.DeletedEntities != null)
            {
                foreach (ProjectInfoTombstones s in coll.es.DeletedEntities)
                {
                    Collection.Add(new ProjectInfoTombstonesProxyStub(s, dirtyColumnsOnly));
                }
            }
        }

        /// <summary>
        /// The collection is built on the first call and then cached, so stubs added to Collection
        /// afterwards are not attached. Each stub's entity is attached with the row state it
        /// already carries.
        /// </summary>
        public ProjectInfoTombstonesCollection GetCollection()
        {
            if (_coll == null)
            {
                _coll = new ProjectInfoTombstonesCollection();

                foreach (ProjectInfoTombstonesProxyStub proxy in this.Collection)
                {
                    _coll.AttachEntity(proxy.Entity);
                }
            }

            return _coll;
        }
    }
}

#pragma warning restore 1591
