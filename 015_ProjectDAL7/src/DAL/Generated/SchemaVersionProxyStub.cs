/*
 * Exposes one SchemaVersion entity as serializable properties: key, version text, row state name,
 * modified column names and extra columns. Writes to those properties on the receiving side go
 * straight into the wrapped entity. Values are read through IncludeColumn, so a stub built with
 * dirtyColumnsOnly reveals only modified columns, while a deleted entity otherwise reveals only
 * its original key. The esRowState setter resets pending changes before applying the new state.
 */
#region Using directives

using System;

using System.Collections;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using E=EntitySpaces.Core;



using AldaVio.ProjectFile.DAL;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Proxy stub class for the SchemaVersion entity class.
	/// </summary>							
	[Serializable, System.Xml.Serialization.XmlType("SchemaVersionProxyStub")]		
    public class SchemaVersionProxyStub 
    {
		#region Constructors
		/// <summary>
		/// Gives deserialization a fresh entity to write into.
		/// </summary>
		public SchemaVersionProxyStub() 
		{ 
			this.theEntity = this.entity = new SchemaVersion();
		}
		public SchemaVersionProxyStub(SchemaVersion obj) 
		{ 
			this.theEntity = this.entity = obj;
		}
		/// <summary>
		/// The flag is kept only on this instance and is not serialized.
		/// </summary>
		public SchemaVersionProxyStub(SchemaVersion obj, bool dirtyColumnsOnly) 
		{
			this.dirtyColumnsOnly = dirtyColumnsOnly;
			this.theEntity = this.entity = obj;
		}
		[NonSerialized, System.Xml.Serialization.XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		#endregion
				
		#region Helpers
        /// <summary>
        /// Kept in step with theEntity by every assignment in this class.
        /// </summary>
        [NonSerialized, System.Xml.Serialization.XmlIgnore]
        [CLSCompliant(false)]
        public SchemaVersion entity; //The entity instance scopethat this proxy is attached to.
		
        [NonSerialized, System.Xml.Serialization.XmlIgnore]
        [CLSCompliant(false)]
        protected esEntity theEntity;
		
		/// <summary>
		/// Uses Entity, so the result is never null.
		/// </summary>
		public static implicit operator SchemaVersion(SchemaVersionProxyStub entity)
		{
			return entity.Entity;
		}				
		
		public Type GetEntityType() { return typeof(SchemaVersion); }
		#endregion	
		
		#region Properties		
		
		public Guid? Id
		{				
			get 
			{ 
				// A deleted row still reports its original key value so the receiver can identify
				// it.
				if(Entity.es.IsDeleted)
				{
					return (Guid?)Entity.GetOriginalColumnValue("ID");
				}
				
				return Entity.Id; 
			}
			
			set { Entity.Id = value; } 
		}
		
		public string Version
		{				
			get 
			{ 			
				// Null can mean an excluded column or a stored null; the two cannot be told apart.
				// Example: with dirtyColumnsOnly false and the entity deleted, this is null.
				return this.IncludeColumn("Version") ? Entity.Version : null; 
			}
			
			set { Entity.Version = value; } 
		}
		
		/// <summary>
		/// Serialized as the enum name of the entity's row state.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		
		public List<string> ModifiedColumns
		{
			get
			{ 
				return this.Entity.es.ModifiedColumns;
			}
			set
			{
				// Adds to the entity's existing list; earlier names are kept and repeats are not
				// removed.
				this.Entity.es.ModifiedColumns.AddRange(value);
			} 
		}
		
		/// <summary>
		/// Not XML-serializable as a dictionary, so XML carries it through _x_ExtraColumns.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]		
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
		
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns"), 
		 System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				// Builds a fresh array each time; its order is the dictionary's enumeration order.
				Dictionary<string, object> temp = this.Entity.GetExtraColumns();		
				DictionaryEntry[] retVal = new DictionaryEntry[temp.Count];		
				int i = 0;
				foreach(KeyValuePair<string, object> kp in temp)
				{
					DictionaryEntry de = new DictionaryEntry();
					de.Key = kp.Key;
					de.Value = kp.Value;
					retVal[i] = de;
					++i;
				}
				return retVal;
			}
			set
			{
				Dictionary<string, object> temp = new Dictionary<string, object>();
				for(int i = 0; i < value.Length; ++i)
				{
					// Keys must be strings. A repeated key throws ArgumentException and leaves the
					// entity's extra columns untouched.
					temp.Add((string)value[i].Key, value[i].Value);
				}
				this.Entity.SetExtraColumns(temp);
			}
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public SchemaVersion Entity
		{
			get
			{
				if (this.entity == null)
				{
					// Lazily creates an entity, keeping entity and theEntity the same object.
					this.theEntity = this.entity = new SchemaVersion();
				}
				return this.entity;
			}
			set { this.theEntity = this.entity = value; }
		}
		#endregion
		
		#region Utility
		protected string TheRowState
		{
			get 
			{
				return this.theEntity.es.RowState.ToString();
			}
			
			set
			{
				// Unknown names are ignored. Each known name accepts pending changes first, so the
				// entity starts clean before the state is forced.
				switch(value)
				{
					case "Unchanged":	this.theEntity.AcceptChanges(); break;
					case "Added":		
					{
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
					}
						break;
						
					case "Modified": 
					{
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
					}
						break;
						
					case "Deleted":		
					{
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
					}
						break;						
				}
			}
		}	
		
		/// <summary>
		/// Under dirtyColumnsOnly only membership in ModifiedColumns counts, and a null list gives
		/// false. Otherwise every column is shown unless the entity is deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if(this.dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else
			{
				if(!this.theEntity.es.IsDeleted)
				{
					include = true;
				}
			}
			
			return include;
		}		
		
		#endregion
	}
}
