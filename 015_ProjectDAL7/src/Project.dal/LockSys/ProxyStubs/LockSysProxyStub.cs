/*
 * Serializable wrapper around one LockSys entity. It exposes each column as a property that reads
 * from or writes to that entity, along with the row state, the modified-column list and any extra
 * columns. Column reads are filtered by IncludeColumn, while LockID is always emitted and comes
 * from the original value when the row is deleted. Setting esRowState first calls AcceptChanges
 * and then reapplies Added, Modified or Deleted. Extra columns are written to XML as a
 * DictionaryEntry array and rebuilt into a dictionary when read back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "LockSysProxyStub")]
    public class LockSysProxyStub
	{
		/// <summary>
		/// entity and theEntity always point to the same object, because each constructor and the
		/// Entity accessors assign both together.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public LockSys entity;		
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		/// <summary>
		/// When true, column getters return values only for columns listed in the entity's
		/// ModifiedColumns.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		public LockSysProxyStub()
		{
			this.theEntity = this.entity = new LockSys();
		}

		public LockSysProxyStub(LockSys obj)
		{
			this.theEntity = this.entity = obj;		
		}

		public LockSysProxyStub(LockSys obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;		
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator LockSys(LockSysProxyStub entity)
		{
			return entity.Entity;
		}
		
		public System.Type GetEntityType()
		{
			return typeof(LockSys);
		}

		public System.Int32? LockID
		{
			get 
			{ 
				// For a deleted row the key is read from the original column value instead of the
				// property. LockID does not go through IncludeColumn, so it is emitted in every
				// mode.
				if(this.Entity.es.IsDeleted)
					return (System.Int32?)this.Entity.GetOriginalColumnValue(LockSysMetadata.ColumnNames.LockID);
				else
					return this.Entity.LockID; 
			}
			set 
			{ 
				this.Entity.LockID = value; 
			}
		}

		public System.Boolean? LockSystems
		{
			get 
			{
				// An excluded column reads as null, the same as a stored null.
				if (IncludeColumn(LockSysMetadata.PropertyNames.LockSystems))
					return this.Entity.LockSystems; 
				else
					return null;
			}
			set 
			{
				this.Entity.LockSystems = value; 
			}
		}

		public System.String LockedBy
		{
			get 
			{
				if (IncludeColumn(LockSysMetadata.PropertyNames.LockedBy))
					return this.Entity.LockedBy; 
				else
					return null;
			}
			set 
			{
				this.Entity.LockedBy = value; 
			}
		}

		public System.DateTime? CreatedOn
		{
			get 
			{
				if (IncludeColumn(LockSysMetadata.PropertyNames.CreatedOn))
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
				if (IncludeColumn(LockSysMetadata.PropertyNames.ModifiedOn))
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
				if (IncludeColumn(LockSysMetadata.PropertyNames.RepGUID))
					return this.Entity.RepGUID; 
				else
					return null;
			}
			set 
			{
				this.Entity.RepGUID = value; 
			}
		}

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

		/// <summary>
		/// The setter appends to the entity's existing list instead of replacing it.
		/// </summary>
		public List<string> ModifiedColumns 
		{
			get
			{
				return Entity.es.ModifiedColumns;
			}	
			
			set
			{
				Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		
		/// <summary>
		/// Hidden from XML because XmlSerializer cannot handle a Dictionary; _x_ExtraColumns
		/// carries the same data in XML.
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
		
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns 
		{
			get
			{
				Dictionary<string, object> dict = this.Entity.GetExtraColumns();
				DictionaryEntry[] list = new DictionaryEntry[dict.Count];
				int index = 0;
				
				foreach (KeyValuePair<string, object> col in dict)
				{
					DictionaryEntry extraCol = new DictionaryEntry();
					extraCol.Key = col.Key;
					extraCol.Value = col.Value;
					list[index] = extraCol;
					index++;
				}

				return list;
			}	
			
			set
			{
				Dictionary<string, object> dict = new Dictionary<string, object>();
				
				// A duplicate key in the array makes Dictionary.Add throw ArgumentException, and a
				// key that is not a string fails the cast.
				for (int i = 0; i < value.Length; i++)
				{
					dict.Add
					(
						(string)value[i].Key, value[i].Value
					);
				}
				
				this.Entity.SetExtraColumns(dict);
			}
		}

		/// <summary>
		/// A new entity is created on read whenever none is held, even after null was assigned, so
		/// this property never returns null.
		/// </summary>
		[XmlIgnore]
		public LockSys Entity
		{
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new LockSys();

				return this.entity;
			}
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		
		/// <summary>
		/// Any text other than the four state names changes nothing. AcceptChanges runs first, so
		/// the state forced afterwards starts from Unchanged.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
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

		/// <summary>
		/// With dirtyColumnsOnly set, a column is included only when ModifiedColumns exists and
		/// lists it, even for a deleted row. Otherwise every column is included unless the row is
		/// deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if(this.dirtyColumnsOnly)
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
				if(this.theEntity.es.IsDeleted == false)
				{
					include = true;
				}
			}
			
			return include;
		}

	}
}
