/*
 * XML-serializable wrapper around one tombstone entity whose properties read and write straight
 * through to it. The entity and theEntity fields always hold the same object, since every
 * constructor and setter assigns both. Column getters consult IncludeColumn to decide whether to
 * emit a value, while Id is always emitted. The row state and extra columns travel as a string and
 * as a key/value array, and setting them back restores the entity's state.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Versioning;

namespace AldaVio.ProjectFile.DAL
{
	[XmlType("CircuitsTombstonesProxyStub")]
	[Serializable()]
	public class CircuitsTombstonesProxyStub 
	{
		/// <summary>
		/// Both fields are assigned together; theEntity is used for the row-state and column
		/// checks.
		/// </summary>
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		public CircuitsTombstones entity;
		
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		protected esEntity theEntity;
		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		/// <summary>
		/// Used by the serializer; the blank entity then receives values through the property
		/// setters.
		/// </summary>
		public CircuitsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new CircuitsTombstones();
		}
		
		public CircuitsTombstonesProxyStub(CircuitsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}	
		
		public CircuitsTombstonesProxyStub(CircuitsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}		
		
		public static implicit operator CircuitsTombstones(CircuitsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		
		public Type GetEntityType()
		{
			return typeof(CircuitsTombstones);
		}
		
		#region Ghost Properties
		#region Id
		/// <summary>
		/// Id ignores IncludeColumn, so the key is emitted even when dirtyColumnsOnly is set. For a
		/// deleted row it reads the original "ID" column value instead of the property.
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get
			{
				if (Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("ID");
				else	
					return Entity.Id;
			}
			set { Entity.Id = value; }
		}
		#endregion

		#region DeletedPK
		/// <summary>
		/// Returns null when IncludeColumn excludes the column. With dirtyColumnsOnly set, it is
		/// emitted only if "DeletedPK" is in ModifiedColumns.
		/// </summary>
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				if (IncludeColumn("DeletedPK"))
					return Entity.DeletedPK;
				else
					return null;	
			}
			set { Entity.DeletedPK = value; }
		}
		#endregion

		#region DeletedDate
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if (IncludeColumn("DeletedDate"))
					return Entity.DeletedDate;
				else
					return null;	
			}
			set { Entity.DeletedDate = value; }
		}
		#endregion

		/// <summary>
		/// XmlSerializer fills elements in declaration order, so on deserialization the column
		/// setters run before this one, and its AcceptChanges turns those values into the baseline
		/// before the row state is applied.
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
		
		/// <summary>
		/// The setter appends to the entity's existing list rather than replacing it.
		/// </summary>
		public System.Collections.Generic.List<string> ModifiedColumns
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
		#endregion
	
		#region esRowState UI Programming Helper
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
		/// Array form of the extra columns, since a Dictionary cannot be XML-serialized. On set,
		/// keys are cast to string, and a repeated key makes Dictionary.Add throw
		/// ArgumentException.
		/// </summary>
		[XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))] 	
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				var query = this.Entity.GetExtraColumns();
				DictionaryEntry[] result = new DictionaryEntry[query.Count];
				int index = 0;
				foreach (var item in query)
				{
					DictionaryEntry de = new DictionaryEntry();
					de.Key = item.Key;
					de.Value = item.Value;
					result[index] = de;
					index += 1;
				}
				return result;
			}
			set
			{
				Dictionary<string, object> query = new Dictionary<string, object>();
                for(int i = 0; i < value.Length; i++)
				    query.Add((string)value[i].Key, value[i].Value);
				this.Entity.SetExtraColumns(query);
			}
		}
		#endregion 
		
		
		#region Entity/TheEntity
		
		/// <summary>
		/// Reading never yields null, because a blank entity is created when none is held.
		/// </summary>
		[XmlIgnore]
		public CircuitsTombstones Entity
		{
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new CircuitsTombstones();
				
				return this.entity;
			}
			set { this.theEntity = this.entity = value; }
		}
		
		/// <summary>
		/// The getter returns the row state's enum name. Every handled value first calls
		/// AcceptChanges, then applies Added, Modified or MarkAsDeleted; "Unchanged" stops after
		/// AcceptChanges, and unknown strings are ignored.
		/// </summary>
		protected string TheRowState
		{
			get 
			{
				return this.theEntity.es.RowState.ToString();
			}
			set 
			{
				switch(value)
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
		
		#endregion
		
		/// <summary>
		/// With dirtyColumnsOnly set, only columns listed in ModifiedColumns are included, even on
		/// deleted rows. Otherwise every column is included unless the row is deleted. Example:
		/// dirtyColumnsOnly false on a deleted row gives null DeletedPK and DeletedDate, leaving
		/// only Id.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;
			
			if (dirtyColumnsOnly)
			{
				if ((this.theEntity.es.ModifiedColumns != null) && (this.theEntity.es.ModifiedColumns.Contains(columnName)))
				{
					includeColumn = true;
				}
			}
			else if (!this.theEntity.es.IsDeleted)
			{
				includeColumn = true;
			}
			
			return includeColumn;
		}
	}
}
