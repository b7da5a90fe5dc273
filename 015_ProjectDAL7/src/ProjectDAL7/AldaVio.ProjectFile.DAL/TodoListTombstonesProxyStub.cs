using System;
using System.Data.Common;
using System.Data.Linq;

using System.Linq;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "TodoListTombstonesProxyStub")]
	public class TodoListTombstonesProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public TodoListTombstones entity;

		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;

		/// <summary>
		/// Not serialized, so a deserialized stub reads false here and emits every column of a row
		/// that is not deleted.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		public TodoListTombstonesProxyStub()
		{
			this.theEntity = this.entity = new TodoListTombstones();
		}
		public TodoListTombstonesProxyStub(TodoListTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		public TodoListTombstonesProxyStub(TodoListTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		public static implicit operator TodoListTombstones(TodoListTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		public Type GetEntityType()
		{
			return typeof(TodoListTombstones);
		}

		public Guid? Id
		{
		    get
		    {
		        // A deleted entity reports the stored original value of the ID column rather than
		        // its current value.
		        if (this.Entity.es.IsDeleted)
		        {
		            return (Guid?)this.Entity.GetOriginalColumnValue("ID");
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
		 
		public Guid? DeletedPK
		{
			get
			{
				// Example: with dirtyColumnsOnly true and ModifiedColumns holding only
				// "DeletedDate", this returns null while DeletedDate returns its value; for a
				// deleted row with dirtyColumnsOnly false, both return null.
				if(this.IncludeColumn("DeletedPK"))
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

		public DateTime? DeletedDate
		{
			get
			{
				if(this.IncludeColumn("DeletedDate"))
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
	
		public List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;
			}
			set
			{
				// Appends to the entity's existing list rather than replacing it.
				this.Entity.es.ModifiedColumns.AddRange(value);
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
		/// XmlSerializer cannot serialize a Dictionary, so the extra columns are carried as a
		/// DictionaryEntry array and rebuilt on set.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string,object> dict = this.Entity.GetExtraColumns();				
				DictionaryEntry[] entries = new DictionaryEntry[dict.Count];
				
				int i = 0;
				foreach (KeyValuePair<string, object> key in dict)
				{
					DictionaryEntry entry = new DictionaryEntry();
					entry.Key = key.Key;
					entry.Value = key.Value;
					entries[i] = entry;
					i++;
				}
				
				return entries;
			}
			set
			{
				// A repeated key in the array makes Dictionary.Add throw; each key is cast to
				// string.
				Dictionary<string,object> temp = new Dictionary<string,object>();
							
				for (int i = 0; i < value.Length; i++)
				{
					temp.Add((string)value[i].Key, value[i].Value);
				}			

				this.Entity.SetExtraColumns(temp);
			}
		}
		
		[XmlIgnore]
		public TodoListTombstones Entity 
		{ 
			get
			{
				// Creates an empty entity when none is set, keeping theEntity in step.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new TodoListTombstones();
				}
				
				return this.entity;
			} 
			
			set{ this.theEntity = this.entity = value; }
		}
		
		protected string TheRowState
		{
			get	{ return this.theEntity.es.RowState.ToString(); }
			set
			{ 
				// Each case first calls AcceptChanges and only then sets the target state on top
				// of it. Unknown strings leave the entity unchanged.
				switch(value)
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
		/// In dirty-columns mode a column counts only if it is listed in ModifiedColumns; otherwise
		/// every column counts unless the row is deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if (this.dirtyColumnsOnly)
			{
				if (theEntity.es.ModifiedColumns != null && theEntity.es.ModifiedColumns.Contains(columnName))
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
}
