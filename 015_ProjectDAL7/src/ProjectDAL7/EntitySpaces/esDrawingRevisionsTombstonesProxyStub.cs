/*
 * Data transfer objects for the DrawingRevisionsTombstones entity and its collection, used for XML
 * or binary serialization. Each entity stub wraps a live entity and forwards its column properties
 * to it. Its esRowState, ModifiedColumns and extra-column members carry the change-tracking state,
 * which the receiving side replays onto a new entity. The collection stub flattens a collection
 * into a list of entity stubs, choosing rows by their state. GetCollection rebuilds a
 * DrawingRevisionsTombstonesCollection from that list once and caches it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;

using System.Data.SqlClient;
using System.Data.OleDb;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
    /// This Proxy Data Transfer Object encapsulates the 'DrawingRevisionsTombstones' table
	/// </summary>
	[Serializable]
    [XmlType(TypeName = "DrawingRevisionsTombstonesProxyStub")]
    public class DrawingRevisionsTombstonesProxyStub
     {
		#region Constructors
		
        /// <summary>
        /// The wrapped entity; each constructor and the Entity property assign this field and
        /// theEntity together. Both are excluded from serialization, so only the stub's public
        /// properties carry the data.
        /// </summary>
        [CLSCompliant(false)]
        [NonSerialized]
        [XmlIgnore]
		public DrawingRevisionsTombstones entity;

        [CLSCompliant(false)]
        [NonSerialized]
        [XmlIgnore]
        protected esEntity theEntity;

        /// <summary>
        /// When true, the DeletedPK and DeletedDate getters return only columns the entity lists as
        /// modified and give null for the others.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        protected bool dirtyColumnsOnly = false;

		/// <summary>
        /// Default Constructor
		/// </summary>
		public DrawingRevisionsTombstonesProxyStub()
		{
            // XmlSerializer needs this parameterless constructor; it starts with a new empty
            // entity that the property setters then fill during deserialization.
            entity = new DrawingRevisionsTombstones();
            this.theEntity = entity;
		}

        public DrawingRevisionsTombstonesProxyStub(DrawingRevisionsTombstones obj)
		{
            this.theEntity = entity = obj;
		}

        public DrawingRevisionsTombstonesProxyStub(DrawingRevisionsTombstones obj, bool dirtyColumnsOnly)
        {
            this.theEntity = entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }
		
		#endregion		

		#region Implicit Conversion Operator
		
        public static implicit operator DrawingRevisionsTombstones(DrawingRevisionsTombstonesProxyStub entity)
		{
			// Goes through Entity, so a stub without an entity yields a new empty one instead of
			// null.
			return entity.Entity;
		}
		
		#endregion

        public Type GetEntityType()
        {
            return typeof(DrawingRevisionsTombstones);
        }

        public System.Nullable<System.Guid> Id
        {
            // Unlike the other columns, Id ignores IncludeColumn, so the key is serialized even in
            // dirty-columns mode and even for deleted rows.
            get 
            {
                // After Delete we lose our PK
                if (this.Entity.es.IsDeleted)
                    return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
                else
                    return this.Entity.Id; 
            }
            set
            { 
                this.Entity.Id = value; 
            }
        }

        public System.Nullable<System.Guid> DeletedPK
        {
            get
            {
                // Example: with dirtyColumnsOnly true and ModifiedColumns holding only
                // DeletedDate, this returns null; with dirtyColumnsOnly false it returns null only
                // when the entity is deleted.
                if (this.IncludeColumn("DeletedPK"))
                {
                    return this.Entity.DeletedPK; 
                }
                else
                {
                    return null;
                }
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
                if (this.IncludeColumn("DeletedDate"))
                {
                    return this.Entity.DeletedDate; 
                }
                else
                {
                    return null;
                }
            }
            set
            { 
                this.Entity.DeletedDate = value; 
            }
        }

        /// <summary> Used internally by the .NET XmlSerializer </summary>
        public string esRowState
        {
            // Serialized as the row-state name, such as Modified; on read, TheRowState applies
            // that state to the entity.
            get { return this.TheRowState; }
            set { this.TheRowState = value; }
        }

        public List<string> ModifiedColumns
        {
            get { return this.Entity.es.ModifiedColumns; }
            // The setter appends to the entity's existing list rather than replacing it, so the
            // transmitted column names are added to any already recorded.
            set { this.Entity.es.ModifiedColumns.AddRange(value); }
        }
        
        /// <summary>
        /// XmlSerializer cannot serialize a Dictionary, so this member is skipped and
        /// _x_ExtraColumns carries the same data as an array.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, object> esExtraColumns
        {
            get { return this.Entity.GetExtraColumns(); }
            set { this.Entity.SetExtraColumns(value); }
        }
    
        [XmlArray("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
        public DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
                // Builds an array sized to the dictionary and fills it in enumeration order; an
                // empty dictionary gives an empty array rather than null.
                Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
                DictionaryEntry[] d = new DictionaryEntry[extraColumns.Count];
                int n = 0;
                foreach (KeyValuePair<string, object> ec in extraColumns)
                {
                    DictionaryEntry x = new DictionaryEntry();
                    x.Key = ec.Key;
                    x.Value = ec.Value;
                    d[n++] = x;
                }
                return d;
            }
            set
            {
                // Replaces the entity's extra columns with a new dictionary built from the
                // entries; a repeated key makes Dictionary.Add throw ArgumentException.
                Dictionary<string, object> extraColumns = new Dictionary<string, object>();

                foreach (DictionaryEntry d in value)
                    extraColumns.Add((string)d.Key, d.Value);

                this.Entity.SetExtraColumns(extraColumns);
            }
        }

        [XmlIgnore]
        public DrawingRevisionsTombstones Entity
        {
            get
            {
                // Binary deserialization leaves the non-serialized fields null, so a stub arriving
                // that way gets a new empty entity here on first access.
                if (this.entity == null)
				{
                    this.theEntity = entity = new DrawingRevisionsTombstones();
				}
				
                return (DrawingRevisionsTombstones)entity;
            }

            set
            {
				this.theEntity = this.entity = value;
            }
        }

        protected string TheRowState
        {
            get
            {
                return theEntity.es.RowState.ToString();
            }

            set
            {
				// Each case first calls AcceptChanges so the values set so far count as current,
				// then applies the transmitted state; Deleted goes through MarkAsDeleted rather
				// than assigning the state directly, and any other name is ignored.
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

        protected bool IncludeColumn(string columnName)
        {
            bool includeColumn = false;

            // In dirty-columns mode a column is included only if the entity lists it as modified;
            // otherwise every column is included unless the entity is deleted, in which case
            // DeletedPK and DeletedDate read as null.
            if (this.dirtyColumnsOnly)
            {
                if (theEntity.es.ModifiedColumns != null)
                {
                    if (theEntity.es.ModifiedColumns.Contains(columnName))
                        includeColumn = true;
                }
            }
            else
            {
                if( !this.theEntity.es.IsDeleted )
                    includeColumn = true;
            }

            return includeColumn;
        }

 	}

#region DrawingRevisionsTombstonesCollectionProxyStub
	
	/// <summary>
    /// This Proxy Data Transfer Object encapsulates the 'DrawingRevisionsTombstonesCollection' table using a List/Array
	/// </summary>
	[Serializable]
    [XmlType(TypeName = "DrawingRevisionsTombstonesCollectionProxyStub")]
     public class DrawingRevisionsTombstonesCollectionProxyStub
	{
		#region Constructors
		
		[NonSerialized]
        [XmlIgnore]
		private DrawingRevisionsTombstonesCollection _coll;
		
		/// <summary>
		/// The entity stubs that get serialized; GetCollection rebuilds the live collection from
		/// this list.
		/// </summary>
		public List<DrawingRevisionsTombstonesProxyStub> Collection = new List<DrawingRevisionsTombstonesProxyStub>();

		/// <summary>
		/// Default Constructor
		/// </summary>
		protected DrawingRevisionsTombstonesCollectionProxyStub()
		{
		}
		
		/// <summary>
		/// Constructor accepting an object with IEnumerable(DrawingRevisionsTombstones)
		/// </summary>
		public DrawingRevisionsTombstonesCollectionProxyStub(esEntityCollection<DrawingRevisionsTombstones> coll) : this(coll, false, false)
		{
		}
		
		/// <summary>
		/// Constructor accepting an object with IEnumerable(DrawingRevisionsTombstones)
		/// </summary>
		public DrawingRevisionsTombstonesCollectionProxyStub(esEntityCollection<DrawingRevisionsTombstones> coll, bool dirtyRowsOnly)
              : this(coll, dirtyRowsOnly, false)
		{
		}
		
		#endregion

		#region Implicit Conversion Operator
		
        public static implicit operator DrawingRevisionsTombstonesCollection(DrawingRevisionsTombstonesCollectionProxyStub proxyStubCollection)
		{
			// Converts through GetCollection, so converting the same stub repeatedly returns the
			// same cached collection.
			return proxyStubCollection.GetCollection();
		}

        public Type GetEntityType()
        {
            return typeof(DrawingRevisionsTombstones);
        }

        public DrawingRevisionsTombstonesCollectionProxyStub(esEntityCollection<DrawingRevisionsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            // Unchanged rows are kept only when dirtyRowsOnly is false, and added and modified
            // rows are always kept; deleted rows come from DeletedEntities below. For example, 2
            // unchanged, 1 modified and 1 deleted entity give 4 stubs, or 2 with dirtyRowsOnly.
            foreach (DrawingRevisionsTombstones obj in coll)
            {
                switch (obj.RowState)
                {
                    case esDataRowState.Unchanged:
                        {
                            if(!dirtyRowsOnly)
                                this.Collection.Add(new DrawingRevisionsTombstonesProxyStub(obj, dirtyColumnsOnly));
                            break;
                        }

                    case esDataRowState.Added:
                    case esDataRowState.Modified:
                        {
                            this.Collection.Add(new DrawingRevisionsTombstonesProxyStub(obj, dirtyColumnsOnly));
                            break;
                        }
                }
            }

            if (coll.es.DeletedEntities != null)
            {
                foreach (DrawingRevisionsTombstones obj in coll.es.DeletedEntities)
                {
                    this.Collection.Add(new DrawingRevisionsTombstonesProxyStub(obj, dirtyColumnsOnly));
                }
            }
        }
		#endregion

		#region  Collection Method

        public DrawingRevisionsTombstonesCollection GetCollection()
        {
            // The collection is built on the first call and cached, so stubs added to Collection
            // afterwards do not appear in later results.
            if (this._coll == null)
            {
                this._coll = new DrawingRevisionsTombstonesCollection();

                foreach (DrawingRevisionsTombstonesProxyStub entStub in this.Collection)
                {
                    // Reading Entity creates an empty entity for any stub that lacks one, so each
                    // stub contributes exactly one entity.
                    this._coll.AttachEntity(entStub.Entity);
                }
            }

            return this._coll;
        }

		#endregion		

 	}
	
#endregion

}
