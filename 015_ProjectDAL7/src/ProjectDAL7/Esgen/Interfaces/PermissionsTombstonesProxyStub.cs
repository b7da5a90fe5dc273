/*
 * Serializable wrapper around one PermissionsTombstones entity. Its public properties carry the
 * entity's columns, row state, modified-column list and extra columns. When a stub is written out,
 * values are read from the wrapped entity, and dirtyColumnsOnly is applied through IncludeColumn.
 * When a stub is read back in, each property setter writes into the entity, and the Entity getter
 * creates that entity if none exists.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;	
	using System.Collections;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;

	
	/// <summary>
	/// Serves as a proxy class with public properties to serialize an entity.
	/// You should generally use PermissionsTombstonesCollectionProxyStub which handles collections
	/// This exists to support serialization and to serve as an example
	/// of the stub classes.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="PermissionsTombstonesProxyStub")]
	public class PermissionsTombstonesProxyStub
	{
		/// <summary>
		/// Public field that the constructors and the Entity property keep in step with theEntity.
		/// Both serializers ignore it.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public PermissionsTombstones entity;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		public PermissionsTombstonesProxyStub()
		{
			theEntity = entity = new PermissionsTombstones();
		}

		public PermissionsTombstonesProxyStub(PermissionsTombstones obj)
		{
			theEntity = entity = obj;
		}

		public PermissionsTombstonesProxyStub(PermissionsTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		// For those using implicit typing in methods
		public static implicit operator PermissionsTombstones(PermissionsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
				
		public Type GetEntityType()
		{
			return typeof(PermissionsTombstones);
		}
		
		public System.Guid? Id
		{
			get {
			// For a deleted entity, Id comes from the original "ID" value. This way the key is
			// still written even though IncludeColumn excludes the other columns of a deleted row.
			if (Entity.es.IsDeleted)
			return (System.Guid?)Entity.GetOriginalColumnValue("ID");
			else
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
				// Returns null when IncludeColumn excludes the column, so the serializers see it
				// as unset.
				return this.IncludeColumn("DeletedPK") ? Entity.DeletedPK : null;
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
				return this.IncludeColumn("DeletedDate") ? Entity.DeletedDate : null;
			}
			set
			{
				Entity.DeletedDate = value;
			}
		}

		#region RowState and Modified Columns
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		
		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get	{ return this.Entity.es.ModifiedColumns; }
			// The setter appends to the entity's existing list instead of replacing it.
			set
			{
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}		
		#endregion

		#region ExtraColumns
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get
			{
				Dictionary<string, object> extra = this.Entity.GetExtraColumns();
				return extra;
			}
			set { this.Entity.SetExtraColumns(value); }
		}

		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> extra = this.Entity.GetExtraColumns();
				// Flattens the dictionary into DictionaryEntry items, since XmlSerializer cannot
				// write a Dictionary.
				DictionaryEntry[] list = new DictionaryEntry[extra.Count];
				int i = 0;
				foreach (KeyValuePair<string, object> kvp in extra)
				{
					DictionaryEntry de = new DictionaryEntry();
					de.Key = kvp.Key;
					de.Value = kvp.Value;
					list[i] = de;
					i++;
				}
				return list;
			}
			set
			{
				Dictionary<string, object> extra = new Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{
					// Keys are cast to string, and a repeated key makes Dictionary.Add throw
					// ArgumentException.
					extra.Add((string)value[i].Key, value[i].Value);
				}
				this.Entity.SetExtraColumns(extra);
			}
		}
		#endregion
		
		[XmlIgnore]
		public PermissionsTombstones Entity
		{
			get
			{
				// Creates an entity on demand, so deserialization can set properties on a stub
				// built with the parameterless constructor.
				if (entity == null)
				{
					theEntity = entity = new PermissionsTombstones();
				}
				return entity;
			}
			set
			{
				theEntity = entity = value;
			}
		}
			
		#region TheRowState
		protected string TheRowState
		{
			get
			{
				return theEntity.es.RowState.ToString();
			}
			set
			{
				// AcceptChanges runs first in every known case. Then Added and Modified set the
				// state directly, and Deleted goes through MarkAsDeleted. Any other string changes
				// nothing.
				switch (value)
				{
					case "Unchanged":
						theEntity.AcceptChanges();
						break;
					case "Added":
						theEntity.AcceptChanges(); 
						theEntity.es.RowState = esDataRowState.Added; 
						break;
					case "Modified":
						theEntity.AcceptChanges(); 
						theEntity.es.RowState = esDataRowState.Modified; 
						break;	
					case "Deleted":
						theEntity.AcceptChanges(); 
						theEntity.MarkAsDeleted(); 
						break;
				}
			}
		}
		#endregion
	
		protected bool IncludeColumn(string columnName)
		{
			// With dirtyColumnsOnly, a column is included only if it appears in ModifiedColumns.
			// Without it, every column is included unless the entity is deleted. For example, a
			// stub with dirtyColumnsOnly whose only changed column is DeletedDate returns null for
			// DeletedPK.
			bool include = false;

			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if(this.theEntity.es.ModifiedColumns.Contains(columnName))
					include = true;
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
				{
					include = true;
				}
			}

			return include;
		}
	}
}
