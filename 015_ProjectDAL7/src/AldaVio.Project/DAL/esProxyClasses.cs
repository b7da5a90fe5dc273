/*
 * Serializable wrappers that carry settings entities and collections through XmlSerializer. A
 * single stub exposes the columns as plain properties and turns the entity's row state into a
 * string, so the receiving side can rebuild both the values and the pending action. IncludeColumn
 * decides which values are emitted: a deleted row carries only its key, and in dirty-columns mode
 * only changed columns are emitted. The collection stub picks rows by row state, appends the
 * collection's deleted entities, and rebuilds a ProjectSettingsCollection on request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region ProjectSettingsProxyStub
	/// <summary>
	/// The entity and theEntity fields always point to the same object; every constructor and the
	/// Entity setter assign both.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "ProjectSettingsProxyStub")]
	public class ProjectSettingsProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public ProjectSettings entity = null;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity = null;
		
		/// <summary>
		/// When true, only columns listed in the entity's ModifiedColumns produce values; the
		/// others read as null.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		
		#region Constructors

		/// <summary>
		/// The parameterless form starts with a new, empty entity that the serializer fills through
		/// the property setters.
		/// </summary>
		public ProjectSettingsProxyStub()
		{
			this.entity = new ProjectSettings();				
			this.theEntity = this.entity;
		}
		
		public ProjectSettingsProxyStub(ProjectSettings obj)
		{
			this.entity = obj;				
			this.theEntity = obj;
		}
		
		public ProjectSettingsProxyStub(ProjectSettings obj, bool dirtyColumnsOnly)
		{
			this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;			
			this.theEntity = obj;
		}		
		
		#endregion
		
		#region implicit conversion operator
		public static implicit operator ProjectSettings(ProjectSettingsProxyStub entity)
		{
			return entity.Entity;
		}
		#endregion
		
		#region GetEntityType
		public System.Type GetEntityType()
		{
			return typeof(ProjectSettings);
		}
		#endregion
		
		#region public properties
		/// <summary>
		/// The key is always emitted. For a deleted entity it reads the original column value, so
		/// the key survives even though the row is marked deleted.
		/// </summary>
		public System.Nullable<System.Guid> SettingD
		{
			get
			{
				if (this.Entity.es.IsDeleted)
				{
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("SettingD");		
				}
				else
				{
					return this.Entity.SettingD;	
				}				
			}
			
			set
			{				
				this.Entity.SettingD = value;
			}
		}
		public System.String SettingName
		{
			get
			{
				// Returns null when the column is excluded. For example, with dirtyColumnsOnly
				// true and ModifiedColumns holding only "SettingValue", this getter yields null
				// while SettingValue yields its value.
				if (this.IncludeColumn("SettingName"))
				{
					return this.Entity.SettingName;	
				}
				else
				{
					return null;	
				}
			}
			
			set
			{				
				this.Entity.SettingName = value;
			}
		}
		public System.String SettingValue
		{
			get
			{
				if (this.IncludeColumn("SettingValue"))
				{
					return this.Entity.SettingValue;	
				}
				else
				{
					return null;	
				}
			}
			
			set
			{				
				this.Entity.SettingValue = value;
			}
		}
		public System.String DefaultValue
		{
			get
			{
				if (this.IncludeColumn("DefaultValue"))
				{
					return this.Entity.DefaultValue;	
				}
				else
				{
					return null;	
				}
			}
			
			set
			{				
				this.Entity.DefaultValue = value;
			}
		}
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if (this.IncludeColumn("CreatedOn"))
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
				if (this.IncludeColumn("ModifiedOn"))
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
				if (this.IncludeColumn("RepGUID"))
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
		#endregion

		#region esRowState
		/// <summary>
		/// Serialized as text. The getter gives the RowState enum name, and the setter replays that
		/// state onto the entity.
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
		
		#region ModifiedColumns
		/// <summary>
		/// The setter appends to the entity's list instead of replacing it, so existing entries
		/// stay.
		/// </summary>
		private System.Collections.Generic.List< string > ModifiedColumns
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
		
		#region esExtraColumns
		/// <summary>
		/// Hidden from XmlSerializer because it cannot serialize a Dictionary; _x_ExtraColumns
		/// carries the same data.
		/// </summary>
		[XmlIgnore]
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
		
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				System.Collections.Generic.Dictionary<string, object> dict = this.Entity.GetExtraColumns();
				DictionaryEntry[] extraColumns = new DictionaryEntry[dict.Count];

				int i = 0;
				foreach (System.Collections.Generic.KeyValuePair<string, object> kp in dict)
				{
					DictionaryEntry column = new DictionaryEntry();
					column.Key   = kp.Key;
					column.Value = kp.Value;
					extraColumns[i] = column;
					i++;
				}
				return extraColumns;
			}
			
			// Rebuilds a dictionary from the array. Keys must be strings, and a repeated key makes
			// Dictionary.Add throw ArgumentException.
			set
			{
				System.Collections.Generic.Dictionary<string, object> extraColumns = new System.Collections.Generic.Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{
					extraColumns.Add((string)value[i].Key, value[i].Value);
				}
				this.Entity.SetExtraColumns(extraColumns);			
			}			
		}
		#endregion

		#region Entity
		[XmlIgnore]
		public ProjectSettings Entity
		{
			// Lazily creates an empty entity if none is held, and keeps theEntity in step with it.
			get
			{
				if(entity == null)
				{
					entity = new ProjectSettings();
					theEntity = entity;
				}
				
				return entity;
			}
			
			set{ theEntity = entity = value; }
		}
		#endregion

		#region TheRowState
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			
			// Each case first calls AcceptChanges, then applies the requested state. Added and
			// Modified are set directly, Deleted goes through MarkAsDeleted, and any unrecognised
			// text leaves the entity untouched.
			set
			{
				switch (value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
						
					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						break;

					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
						break;

					case "Deleted":
					    this.theEntity.AcceptChanges();
					    this.theEntity.MarkAsDeleted();
					    break;
				}
			}			
		}
		#endregion

		#region IncludeColumn
		/// <summary>
		/// In dirty-columns mode a column counts only if ModifiedColumns lists it. Otherwise every
		/// column counts unless the entity is deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeCol = false;
			
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && 
					this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					includeCol = true;
				}				
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
				{
					includeCol = true;
				}				
			}
			return includeCol;
		}
		#endregion
	}
	#endregion
	
	#region ProjectSettingsCollectionProxyStub
	[Serializable]
	[XmlType(TypeName = "ProjectSettingsCollectionProxyStub")]
	public class ProjectSettingsCollectionProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		private ProjectSettingsCollection _coll = null;
		
		/// <summary>
		/// Public list that XmlSerializer writes and reads; each element wraps one entity.
		/// </summary>
		public List< ProjectSettingsProxyStub > Collection = new List< ProjectSettingsProxyStub >();
		
		#region Constructors

		protected ProjectSettingsCollectionProxyStub()
		{
		}

		/// <summary>
		/// Keeps Unchanged, Added and Modified rows from the enumeration, skips any other state,
		/// and then appends every entity in DeletedEntities.
		/// </summary>
		public ProjectSettingsCollectionProxyStub(EntitySpaces.Core.esEntityCollection<ProjectSettings> coll)
		{
			foreach(ProjectSettings entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						Collection.Add(new ProjectSettingsProxyStub(entity));				
						break;
				}							
			}

			if (coll.es.DeletedEntities != null)
			{
				foreach(ProjectSettings entity in coll.es.DeletedEntities)
				{
					Collection.Add(new ProjectSettingsProxyStub(entity));				
				}
			}
		}
		
		/// <summary>
		/// With dirtyRowsOnly true, Unchanged rows are dropped, so only added, modified and deleted
		/// rows travel.
		/// </summary>
		public ProjectSettingsCollectionProxyStub(EntitySpaces.Core.esEntityCollection<ProjectSettings> coll, bool dirtyRowsOnly)
		{
			foreach(ProjectSettings entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							Collection.Add(new ProjectSettingsProxyStub(entity));				
						}
						break;
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						Collection.Add(new ProjectSettingsProxyStub(entity));				
						break;
				}									
			}

			if (coll.es.DeletedEntities != null)
			{
				foreach(ProjectSettings entity in coll.es.DeletedEntities)
				{
					Collection.Add(new ProjectSettingsProxyStub(entity));				
				}
			}
		}

		/// <summary>
		/// Same row selection as above, and each stub is also told whether to emit only modified
		/// columns.
		/// </summary>
		public ProjectSettingsCollectionProxyStub(EntitySpaces.Core.esEntityCollection<ProjectSettings> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(ProjectSettings entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							Collection.Add(new ProjectSettingsProxyStub(entity, dirtyColumnsOnly));				
						}
						break;
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						Collection.Add(new ProjectSettingsProxyStub(entity, dirtyColumnsOnly));				
						break;
				}									
			}

			if (coll.es.DeletedEntities != null)
			{
				foreach(ProjectSettings entity in coll.es.DeletedEntities)
				{
					Collection.Add(new ProjectSettingsProxyStub(entity, dirtyColumnsOnly));				
				}
			}
		}
		
		#endregion
		
		#region implicit conversion operator
		public static implicit operator ProjectSettingsCollection(ProjectSettingsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		#endregion
		
		#region GetEntityType
		public System.Type GetEntityType()
		{
			return typeof(ProjectSettings);
		}
		#endregion
	 
		#region GetCollection
		/// <summary>
		/// Builds the collection once, attaching each stub's entity, and caches it. Stubs added to
		/// Collection after the first call are not picked up.
		/// </summary>
		public ProjectSettingsCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new ProjectSettingsCollection();
				
				foreach(ProjectSettingsProxyStub proxyStub in Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}

			return this._coll;
		}
	 	#endregion
	}
	#endregion
	
}
