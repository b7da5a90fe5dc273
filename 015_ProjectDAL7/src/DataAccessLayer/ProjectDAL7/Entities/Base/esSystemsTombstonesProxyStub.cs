/*
 * Serialization wrapper around one tombstone entity that exposes its columns as plain properties,
 * together with its row state, modified column names and extra columns, so the entity can be
 * rebuilt when deserialized. The fields entity and theEntity are always assigned together and
 * point at the same object. Getters emit column values according to IncludeColumn and
 * dirtyColumnsOnly, while setters always write straight through to the entity.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("SystemsTombstonesProxyStub")]
	public class SystemsTombstonesProxyStub
	{
		[NonSerialized, XmlIgnore]
		[CLSCompliant(false)]
		public SystemsTombstones entity;
		[NonSerialized, XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly;
		/// <summary>
		/// The parameterless constructor starts with a new, empty entity for deserializers to fill.
		/// </summary>
		public SystemsTombstonesProxyStub() { theEntity = entity = new SystemsTombstones(); }
		public SystemsTombstonesProxyStub(SystemsTombstones obj) { theEntity = entity = obj; }
		public SystemsTombstonesProxyStub(SystemsTombstones obj, bool dirtyColumnsOnly) 
	    { 
			theEntity = entity = obj; 
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator SystemsTombstones(SystemsTombstonesProxyStub entity) 
		{
			return entity.Entity;
		}

		public Type GetEntityType() 
		{ 
			return typeof(SystemsTombstones); 
		}

		
		public System.Guid? Id
		{
			get
			{
				// For a deleted entity the original ID is returned, so the key is always emitted,
				// unlike the other columns.
				if (Entity.es.IsDeleted) return (System.Guid?)Entity.GetOriginalColumnValue("ID");
				return Entity.Id;
			}
			set
			{
				Entity.Id = value;				
			}	
		}
			
		public System.Guid? DeletedPK
		{
			get
			{
				// Returns null when IncludeColumn excludes the column, so a null here does not
				// necessarily mean the stored value is null.
				if (IncludeColumn("DeletedPK"))
				{
					return Entity.DeletedPK;
				}
				return null;
			}
			set
			{
				Entity.DeletedPK = value;				
			}	
		}
			
		public System.DateTime? DeletedDate
		{
			get
			{
				if (IncludeColumn("DeletedDate"))
				{
					return Entity.DeletedDate;
				}
				return null;
			}
			set
			{
				Entity.DeletedDate = value;				
			}	
		}
	
		/// <summary>
		/// Exposes the row state as the name of the enum value.
		/// </summary>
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
			get
			{ 
				return this.Entity.es.ModifiedColumns;
			}
			set
			{ 
				// The setter appends rather than replaces, so names already listed stay and
				// repeated names are added again.
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}

		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get
			{
				return Entity.GetExtraColumns();
			}
			set
			{
				Entity.SetExtraColumns(value);
			}
		}
        
		/// <summary>
		/// Used internally by the EntitySpaces framework for XML Serialization.
		/// </summary>
		/// <value>The _x_ extra columns.</value>
		[XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> dict = Entity.GetExtraColumns();

				// The array is sized to the dictionary's count and filled in its enumeration
				// order.
				System.Collections.DictionaryEntry[] coll = new System.Collections.DictionaryEntry[dict.Count];

				int i = 0;

				foreach (KeyValuePair<string, object> kvp in dict)
				{
					System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
					de.Key = kvp.Key;
					de.Value = kvp.Value;
					coll[i] = de;
					i++;
				}

				return coll;
			}
			set
			{
				Dictionary<string, object> dict = new Dictionary<string, object>();

				for (int i = 0; i < value.Length; i++)
				{
					// Keys must be strings and distinct: a non-string key fails the cast, and a
					// duplicate key makes Dictionary.Add throw ArgumentException.
					dict.Add((string)value[i].Key, value[i].Value);
				}

				Entity.SetExtraColumns(dict);
			}
		}

		[XmlIgnore]
		public SystemsTombstones Entity
		{
		    
			get
		    {
			    // Creates an empty entity on demand and keeps both fields pointing at it.
			    if (entity == null) { theEntity = entity = new SystemsTombstones(); }
				return entity;	
			}

			set
			{
				theEntity = entity = value;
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
				// Each known state first calls AcceptChanges to reset the entity, then forces the
				// target state; for example "Deleted" accepts changes and then marks the entity
				// deleted. Unrecognized text leaves the entity untouched.
				switch(value)
				{
					case "Unchanged":	theEntity.AcceptChanges(); break;
					case "Added":		theEntity.AcceptChanges(); theEntity.es.RowState = esDataRowState.Added; break;
					case "Modified":	theEntity.AcceptChanges(); theEntity.es.RowState = esDataRowState.Modified; break;
					case "Deleted":		theEntity.AcceptChanges(); theEntity.MarkAsDeleted(); break;
				}
			}
		}

		/// <summary>
		/// With dirtyColumnsOnly set, only the names in ModifiedColumns are included. Otherwise
		/// every column is included unless the entity is deleted. Example: for a deleted entity
		/// with dirtyColumnsOnly false, DeletedDate returns null.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;

			if (this.dirtyColumnsOnly)
			{
				if (theEntity.es.ModifiedColumns != null)
				{
					if (theEntity.es.ModifiedColumns.Contains(columnName))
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
