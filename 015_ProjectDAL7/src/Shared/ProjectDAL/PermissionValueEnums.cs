/*
 * Carries PermissionValueEnums rows through XML or binary serialization by wrapping each entity in
 * a stub whose public properties read and write the wrapped entity. The collection stub picks
 * which rows of an entity collection to wrap by their row state and then appends the collection's
 * deleted entities. On the receiving side, GetCollection attaches every wrapped entity to a new
 * collection. Row state travels as a string through esRowState, and the dirtyColumnsOnly flag
 * makes a stub expose only modified columns, with the other columns read back as null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using AldaVio.ES.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	#region Collections

	[Serializable]
	[XmlType(TypeName="PermissionValueEnumsProxyStub")]
	public class PermissionValueEnumsProxyStub
	{
		/// <summary>
		/// entity and theEntity hold the same object, because every constructor and the Entity
		/// setter assign both together; theEntity is the one used for row-state and column checks.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public PermissionValueEnums entity;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		/// <summary>
		/// Only the two-argument constructor sets this; when it is true, IncludeColumn admits just
		/// the columns listed in ModifiedColumns.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		public PermissionValueEnumsProxyStub()
		{
			theEntity = entity = new PermissionValueEnums();
		}

		public PermissionValueEnumsProxyStub(PermissionValueEnums obj)
		{
			theEntity = entity = obj;
		}

		public PermissionValueEnumsProxyStub(PermissionValueEnums obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator PermissionValueEnums(PermissionValueEnumsProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType() {

			return typeof(PermissionValueEnums);

		}

		
		/// <summary>
		/// Id bypasses IncludeColumn, so the key is emitted in every mode; for a deleted row it is
		/// read from the original values under the column name ID.
		/// </summary>
		public Guid? Id
		{
			get
            {
				if(Entity.es.IsDeleted) 
                    return (Guid?)Entity.GetOriginalColumnValue("ID");
				else 
                    return Entity.Id;
			}
			
			set
			{
				Entity.Id = value;
			}
		}
		
		public String ValueEnum
		{
			get
            {
				// Example: with dirtyColumnsOnly true and ModifiedColumns holding only CreatedOn,
				// this getter returns null while CreatedOn returns its stored value.
				if (IncludeColumn("ValueEnum")) 
					return Entity.ValueEnum;
				else
					return null;
			}
			
			set
			{
				Entity.ValueEnum = value;
			}
		}
		
		public DateTime? CreatedOn
		{
			get
            {
				if (IncludeColumn("CreatedOn")) 
					return Entity.CreatedOn;
				else
					return null;
			}
			
			set
			{
				Entity.CreatedOn = value;
			}
		}
		
		public DateTime? ModifiedOn
		{
			get
            {
				if (IncludeColumn("ModifiedOn")) 
					return Entity.ModifiedOn;
				else
					return null;
			}
			
			set
			{
				Entity.ModifiedOn = value;
			}
		}
		
		public Guid? RepGUID
		{
			get
            {
				if (IncludeColumn("RepGUID")) 
					return Entity.RepGUID;
				else
					return null;
			}
			
			set
			{
				Entity.RepGUID = value;
			}
		}
		
        // a special helper property so XML can serialize the row's state
		public string esRowState 
		{ 
			get
			{
			    return TheRowState; 
			}

			set
			{
			    TheRowState = value;
			} 
		}		
		
		public List<string> ModifiedColumns
		{
		  get {	return Entity.es.ModifiedColumns; }
          // The setter appends to the entity's existing list instead of replacing it, so names
          // already in the list stay.
          set 
		  {
			Entity.es.ModifiedColumns.AddRange(value);
		  }
		}

		[XmlIgnore]public Dictionary<string, object> esExtraColumns
        {
			get { return Entity.GetExtraColumns(); }
            set { Entity.SetExtraColumns(value); }
        }

        /// <summary>
        /// Exposes the extra-column dictionary, whose own property is XmlIgnore, as a
        /// DictionaryEntry array the XML serializer can carry; the setter rebuilds a dictionary,
        /// and a duplicate key makes Dictionary.Add throw.
        /// </summary>
        [XmlArray("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
        public System.Collections.DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
                Dictionary<string, object> outColl = Entity.GetExtraColumns();
                int i = 0;
                DictionaryEntry[] coll = new DictionaryEntry[outColl.Count];
			    foreach(KeyValuePair<string, object> kp in outColl)
			    {
                    coll[i++] = new DictionaryEntry(kp.Key, kp.Value);
			    }
			    return coll;
            }

            set
            {
                Dictionary<string, object> coll = new Dictionary<string, object>();
                for(int i = 0; i < value.Length; i++)
                {
				    coll.Add((string)value[i].Key, value[i].Value);
                    
                }
                Entity.SetExtraColumns(coll);
            }
            
        }

		
		[XmlIgnore]
		public PermissionValueEnums Entity
		{
			get
			{
				// Creates an empty entity on demand when none was set, keeping theEntity in step.
				if(entity == null)
					theEntity = entity = new PermissionValueEnums();
					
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
				// AcceptChanges first resets the entity to Unchanged, so each branch starts from a
				// known state before it sets Added, Modified or Deleted; any other string leaves
				// the state as it is.
				switch ( value )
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
		/// Cases: full mode on a live row admits every column; full mode on a deleted row admits
		/// none, so only Id travels; dirty mode admits only names found in ModifiedColumns, and
		/// none when that list is null.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
		    bool include = false;
		    
		    if(dirtyColumnsOnly) {
		    
			    if(theEntity.es.ModifiedColumns != null) {
		    
				    if(theEntity.es.ModifiedColumns.Contains(columnName))
					    include = true;
			    }
			    
		    } else {
		    
			    if(!theEntity.es.IsDeleted)
				    include = true;
				    
		    }

		    return include;
		}       
	}

	[Serializable]
	[XmlType(TypeName="PermissionValueEnumsCollectionProxyStub")]
	public class PermissionValueEnumsCollectionProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		private PermissionValueEnumsCollection _coll;

		public List<PermissionValueEnumsProxyStub> Collection = new List<PermissionValueEnumsProxyStub>();

		protected PermissionValueEnumsCollectionProxyStub(){}

		public PermissionValueEnumsCollectionProxyStub(esEntityCollection<PermissionValueEnums> coll) : this(coll, false, false)
		{
		}

		public PermissionValueEnumsCollectionProxyStub(esEntityCollection<PermissionValueEnums> coll, bool dirtyRowsOnly) : this (coll, dirtyRowsOnly, false)
		{
		}

		public static implicit operator PermissionValueEnumsCollection(PermissionValueEnumsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType() {

			return typeof(PermissionValueEnums);

		}
		
		/// <summary>
		/// Example: one Added and two Unchanged rows plus one entry in DeletedEntities give four
		/// stubs, or two when dirtyRowsOnly is true. Row states not named in the switch are not
		/// wrapped by this loop.
		/// </summary>
		public PermissionValueEnumsCollectionProxyStub(esEntityCollection<PermissionValueEnums> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(PermissionValueEnums obj in coll) 
			{
				switch(obj.RowState)
				{
					case esDataRowState.Modified:
				    case esDataRowState.Added:
						Collection.Add(new PermissionValueEnumsProxyStub(obj, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						
						if(!dirtyRowsOnly)
							Collection.Add(new PermissionValueEnumsProxyStub(obj, dirtyColumnsOnly));
							
						break;							
				}
			}
			
			// Deleted entities come after the live rows.
			if(coll.es.DeletedEntities != null)
			{
				foreach(PermissionValueEnums obj in coll.es.DeletedEntities) 
				{
					Collection.Add(new PermissionValueEnumsProxyStub(obj, dirtyColumnsOnly));
				}
			}
		}

		public PermissionValueEnumsCollection GetCollection()
		{
			// The collection is built once and cached, so stubs added to Collection after the
			// first call are not attached.
			if(_coll == null)
			{
				_coll = new PermissionValueEnumsCollection();
				foreach(PermissionValueEnumsProxyStub es in Collection) 
				{
					_coll.AttachEntity(es.Entity);
				}
			}
			return _coll;
		}
	}
	#endregion
}
