/*
 * Wraps a tombstone entity so it can be serialized as XML together with its row state, modified
 * columns and extra columns. entity and theEntity point to the same object, because the
 * constructors and the Entity setter assign both. When dirtyColumnsOnly is set, property getters
 * return values only for columns listed as modified. Otherwise a deleted entity exposes only its
 * key. Setting esRowState on the receiving side rebuilds the row state.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "CablesTombstonesProxyStub")]
	public class CablesTombstonesProxyStub
	{
		#region Private Members
		[NonSerialized][field:XmlIgnore][field:CLSCompliant(false)]
		public CablesTombstones entity;
		
		/// <summary>
		/// The same object as entity, typed as the base entity for the row-state and column checks.
		/// </summary>
		[NonSerialized][field:XmlIgnore][field:CLSCompliant(false)]
		protected esEntity theEntity;
		
		[NonSerialized][field:XmlIgnore]
		protected bool dirtyColumnsOnly;

		public CablesTombstonesProxyStub()
		{
			theEntity = entity = new CablesTombstones();
		}
		
		public CablesTombstonesProxyStub(CablesTombstones obj)
		{
			theEntity = entity = obj;
		}

		public CablesTombstonesProxyStub(CablesTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator CablesTombstones(CablesTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		
		public Type GetEntityType()
		{
			return typeof(CablesTombstones);
		}

		/// <summary>
		/// The setter accepts pending changes before applying the named state, so earlier changes
		/// do not carry into the new state. Strings other than the four names leave the entity
		/// untouched.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return theEntity.es.RowState.ToString();
			}
			set
			{
				
				switch(value)
				{
					case "Unchanged" : theEntity.AcceptChanges();
						break;
					case "Added" : 
						theEntity.AcceptChanges();
						theEntity.es.RowState = 
							EntitySpaces.Interfaces.esDataRowState.Added;
						break;
					case "Modified" :
						theEntity.AcceptChanges();
						theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
						break;
					case "Deleted" :
						theEntity.AcceptChanges();
						theEntity.MarkAsDeleted();
						break;
					default: break;					
				}
			}
		}

		/// <summary>
		/// In dirty-only mode a column is included only when it appears in ModifiedColumns, whether
		/// or not the row is deleted. Otherwise every column is included unless the entity is
		/// deleted. Example: with dirtyColumnsOnly false on a deleted row this returns false, so
		/// DeletedPK reads null.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if(this.dirtyColumnsOnly)
			{
				if(theEntity.es.ModifiedColumns != null)
				{
					if(theEntity.es.ModifiedColumns.Contains(columnName))
						include = true;
				}
				return include;
			}
			else
			{
				if(!theEntity.es.IsDeleted)
					include = true;	
			}
			return include;
		}
		#endregion

		#region Entity Object Surface Wrapper 
		#region Public Properties 
				
		public System.Guid? Id
		{
			// Id bypasses IncludeColumn, so the key is always exposed. For a deleted row it reads
			// the original value of the ID column.
			get
			{
				if(Entity.es.IsDeleted)
					return (System.Guid?)Entity.GetOriginalColumnValue("ID");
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
				if(IncludeColumn("DeletedPK"))
					return Entity.DeletedPK;
				else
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
				if(IncludeColumn("DeletedDate"))
					return Entity.DeletedDate;
				else
					return null;
			}
			set
			{
				
				Entity.DeletedDate = value;
			}
		}
		
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				// Converts the extra-column dictionary into an array because XmlSerializer cannot
				// write a Dictionary. Entries keep the dictionary's enumeration order.
				Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				DictionaryEntry[] d = new DictionaryEntry[extraColumns.Count];
				int i = 0;
				foreach (KeyValuePair<string, object> kvp in extraColumns)
				{
					DictionaryEntry de = new DictionaryEntry();
					de.Key = kvp.Key;
					de.Value = kvp.Value;
					d[i] = de;
					i++;
				}
				return d;
			}
			set
			{
				// Keys are cast to string and added with Dictionary.Add, so a duplicate key throws
				// ArgumentException and a non-string key throws InvalidCastException.
				Dictionary<string, object> extraColumns = new Dictionary<string, object>();
				for (int j = 0; j < value.Length; j++)
				{
					extraColumns.Add((string)value[j].Key, value[j].Value);
				}
				this.Entity.SetExtraColumns(extraColumns);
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
		
		public string esRowState
		{
			get { return TheRowState; }
			set { TheRowState = value; }
		}
		
		/// <summary>
		/// The setter appends to the existing list instead of replacing it, so deserializing adds
		/// the received names to any names already present.
		/// </summary>
		public List<string> ModifiedColumns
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
		
		#region Public Entity Property 
		
		[XmlIgnore]
		public CablesTombstones Entity
		{
			// Creates an empty entity on first access when none was given, and keeps theEntity in
			// step.
			get 
			{ 
				if(entity == null)
					theEntity = entity = new CablesTombstones();
				return entity; 				
			}
			set { theEntity = entity = value; }
		}
		#endregion
		#endregion
	}
}
