/*
 * Wraps a ProjectSignalTypes entity in an XML-serializable stub and wraps a collection of them in
 * a list of such stubs, so entities can cross a serialization boundary. Every property reads and
 * writes through Entity, which creates a blank entity when none is set. IncludeColumn decides per
 * column whether a getter gives the real value or null, so a stub built with dirtyColumnsOnly
 * carries only modified columns and a deleted row carries only its key. On the way back in,
 * esRowState rebuilds the entity's row state from its string name. The collection stub filters
 * rows by state on the way out, and GetCollection reattaches the stubs' entities to one
 * collection.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable()]
	[System.Xml.Serialization.XmlType(TypeName = "ProjectSignalTypesProxyStub")]
	public class ProjectSignalTypesProxyStub
	{
		[NonSerialized, System.Xml.Serialization.XmlIgnore, CLSCompliant(false)]
		public ProjectSignalTypes entity;
        
		/// <summary>
		/// theEntity holds the same object as entity, typed as esEntity for the row-state and
		/// column checks; each assignment in this class sets both together so the two stay in step.
		/// </summary>
		[NonSerialized, System.Xml.Serialization.XmlIgnore, CLSCompliant(false)]
		protected esEntity theEntity;

		/// <summary>
		/// Left false by the parameterless and single-argument constructors, so those stubs include
		/// every column of a row that is not deleted.
		/// </summary>
		[NonSerialized, System.Xml.Serialization.XmlIgnore]
		protected bool dirtyColumnsOnly;
        
		public ProjectSignalTypesProxyStub()
		{
			this.theEntity = this.entity = new ProjectSignalTypes();		}

		public ProjectSignalTypesProxyStub(ProjectSignalTypes obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public ProjectSignalTypesProxyStub(ProjectSignalTypes obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;		
		}
		
		/// <summary>
		/// Goes through Entity rather than the field, so a stub whose entity is null converts to a
		/// fresh blank entity instead of null.
		/// </summary>
		public static implicit operator ProjectSignalTypes(ProjectSignalTypesProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(ProjectSignalTypes);
		}

		#region Entity Properties
	
		public System.Nullable<System.Guid> SignalTypeGUID
		
		{
			get
			{
				// The key getter skips IncludeColumn, so the key is emitted even with
				// dirtyColumnsOnly; for a deleted row it returns the value as originally loaded,
				// which keeps the key of the row to remove.
				if(this.Entity.es.IsDeleted)
				{
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("SignalTypeGUID");
				}
				else
				{
					return this.Entity.SignalTypeGUID;
				}
			}
			
			set
			{
				this.Entity.SignalTypeGUID = value;
			}
		}
		
		public string  Type
		
		{
			get
			{
				// This pattern repeats for each non-key column: with dirtyColumnsOnly and
				// ModifiedColumns holding only "Color", Type returns null while Color returns its
				// value, so unchanged columns serialize as empty.
				if(this.IncludeColumn("Type"))
				{
					return this.Entity.Type;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.Type = value;
			}
		}
		
		public string  Color
		
		{
			get
			{
				if(this.IncludeColumn("Color"))
				{
					return this.Entity.Color;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.Color = value;
			}
		}
		
		public string  SignalType
		
		{
			get
			{
				if(this.IncludeColumn("SignalType"))
				{
					return this.Entity.SignalType;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.SignalType = value;
			}
		}
		
		public string  CableManu
		
		{
			get
			{
				if(this.IncludeColumn("CableManu"))
				{
					return this.Entity.CableManu;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.CableManu = value;
			}
		}
		
		public string  CableRange
		
		{
			get
			{
				if(this.IncludeColumn("CableRange"))
				{
					return this.Entity.CableRange;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.CableRange = value;
			}
		}
		
		public string  CableType
		
		{
			get
			{
				if(this.IncludeColumn("CableType"))
				{
					return this.Entity.CableType;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.CableType = value;
			}
		}
		
		public string  CableNoPrefix
		
		{
			get
			{
				if(this.IncludeColumn("CableNoPrefix"))
				{
					return this.Entity.CableNoPrefix;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.CableNoPrefix = value;
			}
		}
		
		public string  LineType
		
		{
			get
			{
				if(this.IncludeColumn("LineType"))
				{
					return this.Entity.LineType;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.LineType = value;
			}
		}
		
		public string  LineTypeScale
		
		{
			get
			{
				if(this.IncludeColumn("LineTypeScale"))
				{
					return this.Entity.LineTypeScale;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.LineTypeScale = value;
			}
		}

		/// <summary>
		/// Nullable dates follow the same rule; an excluded column reads as null, just as a column
		/// with no value does.
		/// </summary>
		public System.Nullable<System.DateTime> CreatedOn
		
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
				{
					return this.Entity.CreatedOn;
				}
				else
				{
					return null;
				}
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
				if(this.IncludeColumn("ModifiedOn"))
				{
					return this.Entity.ModifiedOn;
				}
				else
				{
					return null;
				}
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
				if(this.IncludeColumn("RepGUID"))
				{
					return this.Entity.RepGUID;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.RepGUID = value;
			}
		}
		
		public string  OnLayer
		
		{
			get
			{
				if(this.IncludeColumn("OnLayer"))
				{
					return this.Entity.OnLayer;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.OnLayer = value;
			}
		}		
		
		/// <summary>
		/// Carries the row state through serialization as its enum name, for example "Modified";
		/// setting it goes through TheRowState to restore that state on the entity.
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
	
		#region Private Methods
		
		/// <summary>
		/// The setter appends to the entity's existing list instead of replacing it, so
		/// deserialized names are added to any columns already marked modified.
		/// </summary>
		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;
			}
			set
			{
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		#endregion
    
		#region private properties
						
		/// <summary>
		/// Gets or sets the extra columns.
		/// </summary>
		/// <remarks>Used for accessing dynamic query columns</remarks>
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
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
		/// XmlSerializer cannot write a Dictionary, so the extra columns travel as an array of
		/// DictionaryEntry pairs and are rebuilt into a dictionary on the way back in.
		/// </summary>
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				// The array is sized to the dictionary's count and filled in the dictionary's
				// enumeration order; an empty dictionary gives an empty array.
				System.Collections.DictionaryEntry[] array = new System.Collections.DictionaryEntry[extraColumns.Count];
				int index = 0;

				foreach(KeyValuePair<string, object> entry in extraColumns)
				{
					System.Collections.DictionaryEntry d = new System.Collections.DictionaryEntry();
					d.Key = entry.Key;
					d.Value = entry.Value;
					array[index++] = d;					
				}
					
				return array;
			}

			set
			{
				// A new dictionary replaces the entity's extra columns outright; each key is cast
				// to string, and a repeated key makes Dictionary.Add throw ArgumentException.
				Dictionary<string, object> extraColumns = new Dictionary<string, object>();
				
				for(int i = 0; i < value.Length; i++)
				{
					extraColumns.Add((string)value[i].Key, value[i].Value);
				}
				
				this.Entity.SetExtraColumns(extraColumns);			
			}
		}
								
		#endregion	
		
		[System.Xml.Serialization.XmlIgnore]
		public ProjectSignalTypes Entity
		{
			get
			{
				// Lazily creates a blank entity so that getters and the implicit conversion always
				// have an object to work on.
				if(this.entity == null)
				{
					this.theEntity = this.entity = new ProjectSignalTypes();
				}

				return this.entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}

		// Tracks the RowState of the Entity obj during serialization	
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			
			set
			{
				// Each branch first resets the entity with AcceptChanges and then applies the
				// requested state, so the result does not depend on what the entity held before;
				// any string other than the four names leaves the entity untouched.
				switch(value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
					
					case "Added":
						this.theEntity.AcceptChanges(); // put back to unchanged
						this.theEntity.es.RowState = esDataRowState.Added; // mark as added
						break;

					case "Modified":
						this.theEntity.AcceptChanges(); // put back to unchanged
						this.theEntity.es.RowState = esDataRowState.Modified; // mark as modified						
						break;

					case "Deleted":
						this.theEntity.AcceptChanges();	// put back to unchanged
						this.theEntity.MarkAsDeleted(); // mark as deleted
						break;
				}					
				
			}
		}
				
		// Determines if only dirty columns should be included
		protected bool IncludeColumn(string columnName)
		{
			// With dirtyColumnsOnly, a column is included only if ModifiedColumns lists it,
			// whether or not the row is deleted; otherwise every column is included unless the row
			// is deleted. For a deleted row with dirtyColumnsOnly false, every non-key getter
			// therefore returns null.
			bool include = false;
			
			if (this.dirtyColumnsOnly)
			{
				if ((this.theEntity.es.ModifiedColumns != null) && (this.theEntity.es.ModifiedColumns.Contains(columnName)))
				{
					include = true;
				}
			}
			else if (!this.theEntity.es.IsDeleted)
			{
				include = true;
			}
			
			return include;
		}		
	}
	
	[Serializable()]
	[System.Xml.Serialization.XmlType(TypeName = "ProjectSignalTypesCollectionProxyStub")]
    public class ProjectSignalTypesCollectionProxyStub
	{
		/// <summary>
		/// The collection GetCollection built, cached on first call and excluded from
		/// serialization.
		/// </summary>
		[NonSerialized, System.Xml.Serialization.XmlIgnore]
		private AldaVio.ProjectFile.DAL.ProjectSignalTypesCollection _coll;

		/// <summary>
		/// The serialized payload: one stub per row chosen by the constructor.
		/// </summary>
		public List<AldaVio.ProjectFile.DAL.ProjectSignalTypesProxyStub> Collection = new List<AldaVio.ProjectFile.DAL.ProjectSignalTypesProxyStub>();

		protected ProjectSignalTypesCollectionProxyStub() {}

		public ProjectSignalTypesCollectionProxyStub(esEntityCollection<AldaVio.ProjectFile.DAL.ProjectSignalTypes> coll)
			: this(coll, false, false)
		{ 
		}
		
		public ProjectSignalTypesCollectionProxyStub(esEntityCollection<AldaVio.ProjectFile.DAL.ProjectSignalTypes> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{ 
		}		
		
		public static implicit operator ProjectSignalTypesCollection(ProjectSignalTypesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(ProjectSignalTypes);
		}
		
		
		/// <summary>
		/// Unchanged rows are kept only when dirtyRowsOnly is false, Added and Modified rows are
		/// always kept, and any other state is skipped. The collection's DeletedEntities are then
		/// appended whatever dirtyRowsOnly is. For three unchanged rows, one modified row and one
		/// deleted row with dirtyRowsOnly true, Collection ends with two stubs: the modified row,
		/// then the deleted one.
		/// </summary>
		public ProjectSignalTypesCollectionProxyStub(esEntityCollection<AldaVio.ProjectFile.DAL.ProjectSignalTypes> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (AldaVio.ProjectFile.DAL.ProjectSignalTypes entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new AldaVio.ProjectFile.DAL.ProjectSignalTypesProxyStub(entity, dirtyColumnsOnly));
						}
						break;
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						this.Collection.Add(new AldaVio.ProjectFile.DAL.ProjectSignalTypesProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}
			
			if (coll.es.DeletedEntities != null)
			{
				foreach (AldaVio.ProjectFile.DAL.ProjectSignalTypes entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new AldaVio.ProjectFile.DAL.ProjectSignalTypesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		
		/// <summary>
		/// Builds the collection once by attaching each stub's entity in list order, then returns
		/// the cached instance, so stubs added to Collection afterwards are not reflected.
		/// </summary>
		public AldaVio.ProjectFile.DAL.ProjectSignalTypesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new ProjectSignalTypesCollection();
				
				foreach (ProjectSignalTypesProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}
			
			return this._coll;
		}	
	}  

}
