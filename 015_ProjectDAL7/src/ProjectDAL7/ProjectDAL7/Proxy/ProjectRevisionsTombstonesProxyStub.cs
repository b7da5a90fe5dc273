/*
 * Wraps one tombstone entity for XML and binary transfer, exposing its columns, row state,
 * modified-column list and extra columns as public serializable members. Column getters ask
 * IncludeColumn whether a value is sent, so excluded values come out null, while setters always
 * write through to the entity. On the receiving side, setting esRowState replays the sender's row
 * state onto the entity. The entity and theEntity references are assigned together by every
 * constructor and by the Entity setter.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("ProjectRevisionsTombstonesProxyStub")]
	public class ProjectRevisionsTombstonesProxyStub
	{
		/// <summary>
		/// Assigning this public field directly does not update theEntity, which is the reference
		/// that TheRowState and IncludeColumn read.
		/// </summary>
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		public ProjectRevisionsTombstones entity;
		
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		protected esEntity theEntity;

		/// <summary>
		/// Not serialized, so a deserialized stub holds false, and IncludeColumn then decides by
		/// the deleted check alone.
		/// </summary>
		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		public ProjectRevisionsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new ProjectRevisionsTombstones();
		}
		
		public ProjectRevisionsTombstonesProxyStub(ProjectRevisionsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public ProjectRevisionsTombstonesProxyStub(ProjectRevisionsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public static implicit operator ProjectRevisionsTombstones(ProjectRevisionsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		
		public Type GetEntityType()
		{
			return typeof(ProjectRevisionsTombstones);
		}
		
		//---------------------------------
		// Column Magic
		//---------------------------------
		
		public System.Guid? Id
		{
			get
			{
				// For a deleted entity the key is read from the original ID value. Id bypasses
				// IncludeColumn, so the key is sent for every row even when the other columns come
				// out null.
				if (this.Entity.es.IsDeleted)
				{
					return (System.Guid?)this.Entity.GetOriginalColumnValue("ID");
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

		public System.Guid? DeletedPK
		{
			get
			{
				// Example: with dirtyColumnsOnly true and only DeletedDate in ModifiedColumns,
				// this returns null; with dirtyColumnsOnly false, it returns the value unless the
				// entity is deleted.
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

		public System.DateTime? DeletedDate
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
		
		//---------------------------------
		// Entity Magic
		//---------------------------------
		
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

		//---------------------------------
		// Helper Properties
		//---------------------------------
		
		public List<string> ModifiedColumns
		{
			set
			{
				// Appends the incoming names to the entity's existing list instead of replacing
				// that list.
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
			
			get
			{
				return this.Entity.es.ModifiedColumns;
			}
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
		/// XmlSerializer cannot serialize a Dictionary, so extra columns travel as an array of
		/// DictionaryEntry pairs, filled in the dictionary's enumeration order.
		/// </summary>
		[XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> cols = this.Entity.GetExtraColumns();
				
				DictionaryEntry[] array = new DictionaryEntry[cols.Count];
				int i = 0;
				foreach (KeyValuePair<string,object> kvp in cols)
				{
					DictionaryEntry de = new DictionaryEntry();
					de.Key = kvp.Key;
					de.Value = kvp.Value;
					array[i] = de;
					i++;
				}
				return array;
			}
			
			set
			{
				Dictionary<string, object> cols = new Dictionary<string, object>();
				
				// A null array throws on value.Length, a non-string key fails the cast, and a
				// duplicate or null key makes Dictionary.Add throw.
				for (int i = 0; i < value.Length; i++)
				{
					cols.Add((string)value[i].Key, value[i].Value);
				}
				
				this.Entity.SetExtraColumns(cols);
			}
		}
		
		[XmlIgnore]
		public ProjectRevisionsTombstones Entity
		{
			get
			{
				// Creates an empty entity when the field is null and sets both references to it,
				// so callers never receive null.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new ProjectRevisionsTombstones();
				}
				
				return this.entity;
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
                return this.theEntity.es.RowState.ToString();
            }
            
		    set
		    {
				// Every known state first calls AcceptChanges to clear pending changes and then
				// applies the target state, with Deleted applied through MarkAsDeleted. Any other
				// text matches no case and leaves the row state unchanged.
				switch( value )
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
				}
		    }
		}
		
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			// With dirtyColumnsOnly, a column is included only when it is listed in
			// ModifiedColumns, even on a deleted entity. Without it, every column is included
			// unless the entity is deleted.
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if (this.theEntity.es.ModifiedColumns.Contains(columnName))
					{
						include = true;
					}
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
}
