/*
 * Wraps ProjectOutputsTombstones rows for XML and binary serialization. Id, DeletedPK and
 * DeletedDate read through to the entity, filtered by IncludeColumn, and their setters write
 * straight into it. The row state crosses as a string via esRowState and is reapplied by
 * TheRowState; extra columns cross as a DictionaryEntry array.
 * ProjectOutputsTombstonesCollectionProxyStub picks rows by state from an entity collection,
 * appends its deleted entities, and rebuilds a cached collection through GetCollection.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;


namespace AldaVio.ProjectFile.DAL
{
	[XmlType("ProjectOutputsTombstonesProxyStub")]
	[Serializable]
	public class ProjectOutputsTombstonesProxyStub
	{
		/// <summary>
		/// Only the public properties are serialized. entity and theEntity always refer to the same
		/// row, and dirtyColumnsOnly resets to false on the receiving side.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
	    public ProjectOutputsTombstones entity;
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity = null;
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;

		public ProjectOutputsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new ProjectOutputsTombstones();
		}

		public ProjectOutputsTombstonesProxyStub(ProjectOutputsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public ProjectOutputsTombstonesProxyStub(ProjectOutputsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator ProjectOutputsTombstones(ProjectOutputsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

		public System.Type GetEntityType()
        {
            return typeof(ProjectOutputsTombstones);
        }

		/// <summary>
		/// Bypasses IncludeColumn, so the key is always returned. A deleted row supplies its
		/// original Id, looked up under the metadata column name, and a null original unboxes to
		/// null.
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get
			{
				if (this.Entity.es.IsDeleted)
                {
                    return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(ProjectOutputsTombstonesMetadata.ColumnNames.Id);
                }  
				else
				{
				    return this.Entity.Id;
				}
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
				// The name checked is the metadata constant, not a literal. An excluded column
				// returns default(Guid?), which is null.
				if (this.IncludeColumn(ProjectOutputsTombstonesMetadata.ColumnNames.DeletedPK))
					 return this.Entity.DeletedPK;
				else
					 return default(System.Nullable<System.Guid>);
			}
			
			set { this.Entity.DeletedPK = value; }
		}
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if (this.IncludeColumn(ProjectOutputsTombstonesMetadata.ColumnNames.DeletedDate))
					 return this.Entity.DeletedDate;
				else
					 return default(System.Nullable<System.DateTime>);
			}
			
			set { this.Entity.DeletedDate = value; }
		}
		

		
		#region Helpers
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			// Appends to the entity's list instead of replacing it, so existing names remain.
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

		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				DictionaryEntry[] dictionaryEntry = new DictionaryEntry[extraColumns.Count];
				int i = 0;
				foreach(KeyValuePair<string, object> extraColumn in extraColumns)
				{
					DictionaryEntry de = new DictionaryEntry();
					de.Key = extraColumn.Key;
					de.Value = extraColumn.Value;
					dictionaryEntry[i] = de;
					i++;
				}
				
				return dictionaryEntry;
			}
			set
			{
				// A non-string key throws InvalidCastException, a repeated key throws
				// ArgumentException, and an empty array yields an empty dictionary.
				Dictionary<string, object> extraColumns = new Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{
					extraColumns.Add((string)value[i].Key, value[i].Value);
				}
				this.Entity.SetExtraColumns(extraColumns);
			}
		}

		[XmlIgnore]
		public ProjectOutputsTombstones Entity
		{
			// Creates an empty row when the field is null and updates theEntity too, so
			// IncludeColumn and TheRowState see the same object.
			get
			{
				if (this.entity == null)
				{
				    this.theEntity = this.entity = new ProjectOutputsTombstones();
				}
				
				return this.entity;
			}
			
			set { this.theEntity = this.entity = value; }
		}
		
		/// <summary>
		/// The case order differs from the drawing stub, but each state has the same effect:
		/// AcceptChanges first, then the requested state. Unrecognised strings change nothing.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				string state = this.theEntity.es.RowState.ToString();
				return state;
			}
			
			set
			{
				switch (value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
						
					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Modified;
						break;
						
					case "Deleted":
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;
					
					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Added;
						break;
				}
			}
		}

		/// <summary>
		/// With dirtyColumnsOnly, only names found in a non-null ModifiedColumns count, whether or
		/// not the row is deleted. Otherwise every column of a non-deleted row counts.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool result = false;

			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if (this.theEntity.es.ModifiedColumns.Contains(columnName))
						result = true;
				}
			}
			else
			{
				if (this.theEntity.es.IsDeleted == false)
					result = true;
			}

			return result;
		}
		#endregion
	}
}

namespace AldaVio.ProjectFile.DAL
{
	[XmlType("ProjectOutputsTombstonesCollectionProxyStub")]
	[Serializable]
	public class ProjectOutputsTombstonesCollectionProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		private ProjectOutputsTombstonesCollection _coll;
		public List<ProjectOutputsTombstonesProxyStub> Collection = new List<ProjectOutputsTombstonesProxyStub>();
		protected ProjectOutputsTombstonesCollectionProxyStub() { }
		public ProjectOutputsTombstonesCollectionProxyStub(esEntityCollection<ProjectOutputsTombstones> coll) : this(coll, false, false) { }
		public ProjectOutputsTombstonesCollectionProxyStub(esEntityCollection<ProjectOutputsTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

		public static implicit operator ProjectOutputsTombstonesCollection(ProjectOutputsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public System.Type GetEntityType()
        {
            return typeof(ProjectOutputsTombstones);
        }

		/// <summary>
		/// Keeps Added and Modified rows always and Unchanged rows only when dirtyRowsOnly is
		/// false, then appends deleted entities after the live rows.
		/// </summary>
		public ProjectOutputsTombstonesCollectionProxyStub(esEntityCollection<ProjectOutputsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (ProjectOutputsTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new ProjectOutputsTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
						
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						    this.Collection.Add(new ProjectOutputsTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}
			
			if (coll.es.DeletedEntities != null)
			{
				foreach (ProjectOutputsTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new ProjectOutputsTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		/// <summary>
		/// Builds and caches the collection on the first call by attaching each stub's Entity.
		/// Later additions to Collection are not attached.
		/// </summary>
		public ProjectOutputsTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new ProjectOutputsTombstonesCollection();
				foreach (ProjectOutputsTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}
			return this._coll;
		}
	}
}
