/*
 * Wraps one SettingsValueEnumsTombstones entity as a serializable object whose properties read and
 * write the entity's columns. Which column values the getters return depends on IncludeColumn,
 * which looks at the dirtyColumnsOnly flag and at whether the entity is deleted. Id is returned in
 * every case so the row can still be matched. esRowState carries the row state as text and
 * restores it when set, and _x_ExtraColumns flattens the extra columns into an array that the XML
 * serializer can write.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

    /// <summary>
	/// Encapsulates the 'SettingsValueEnumsTombstones' table
	/// </summary>
	[Serializable]
    [XmlType("SettingsValueEnumsTombstonesProxyStub")]
	public class SettingsValueEnumsTombstonesProxyStub
	{
		#region Properties

        [NonSerialized, XmlIgnore, CLSCompliant(false)]
		public SettingsValueEnumsTombstones entity;
			
		public System.Nullable<System.Guid> Id
		{
			get
			{				
				// For a deleted entity, Id is read from the original column value instead of the
				// current one, so the key of the removed row is still returned.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("ID");
				else
					return Entity.Id;
			}
			
			set
			{				
				Entity.Id = value;
			}
		}
			
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// For example, with dirtyColumnsOnly true and ModifiedColumns holding only
				// DeletedDate, this getter returns null while the DeletedDate getter returns its
				// value.
				if (this.IncludeColumn("DeletedPK"))
					return Entity.DeletedPK;
			
				return null;
			}
			
			set
			{				
				Entity.DeletedPK = value;
			}
		}
			
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if (this.IncludeColumn("DeletedDate"))
					return Entity.DeletedDate;
			
				return null;
			}
			
			set
			{				
				Entity.DeletedDate = value;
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
		#endregion

		#region Constructors
		public SettingsValueEnumsTombstonesProxyStub()
		{
			// Both fields are set together here and in the Entity setter, because TheRowState and
			// IncludeColumn read theEntity rather than Entity.
			this.theEntity = this.entity = new SettingsValueEnumsTombstones();
		}
		
		public SettingsValueEnumsTombstonesProxyStub( SettingsValueEnumsTombstones obj )
		{
			this.theEntity = this.entity = obj;
		}
		
		public SettingsValueEnumsTombstonesProxyStub( SettingsValueEnumsTombstones obj, bool dirtyColumnsOnly )
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public static implicit operator SettingsValueEnumsTombstones(SettingsValueEnumsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(SettingsValueEnumsTombstones);
		}
		#endregion
			
		#region ExtraColumns
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get { return Entity.GetExtraColumns(); }
			set { Entity.SetExtraColumns(value); }
		}

		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				// XmlSerializer cannot write a Dictionary, so the extra columns are copied into a
				// DictionaryEntry array in enumeration order.
				Dictionary<string, object> x = Entity.GetExtraColumns();
				DictionaryEntry[] d = new DictionaryEntry[x.Count];
				int i = 0;
				foreach (var d2 in x)
				{
					var o = new DictionaryEntry();
					o.Key = d2.Key;
					o.Value = d2.Value;
					d[i++] = o;
				}
				return d;
			}
			set
			{
				Dictionary<string, object> x = new Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{
					// Keys are cast to string, and a repeated key makes Dictionary.Add throw
					// before any extra column is set on the entity.
					x.Add((string)value[i].Key, value[i].Value);
				}
				Entity.SetExtraColumns(x);
			}
		}
		#endregion

		#region Private Properties
		[XmlIgnore]
        public SettingsValueEnumsTombstones Entity
		{
			get
			{
				// A missing entity is created on demand, and both fields are kept pointing at it.
				if (this.entity == null)
					this.theEntity = this.entity = new SettingsValueEnumsTombstones();
				return this.entity;
			}
			set { this.theEntity = this.entity = value; }
		}

		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// AcceptChanges runs first in every case, so the named state is applied to a
				// committed entity; an unrecognised string leaves the entity unchanged.
				switch (value)
				{
					case "Deleted":
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;
					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
						break;
					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						break;
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
				}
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
				// Appends rather than replaces, so names already in the list stay and duplicate
				// names are kept.
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}


		#endregion

		#region Protected Members
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		protected EntitySpaces.Core.esEntity theEntity = null;
		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly = false;

		protected bool IncludeColumn(string columnName)
		{
			// With dirtyColumnsOnly set, only columns named in ModifiedColumns are included, even
			// for a deleted entity; without it, every column is included unless the entity is
			// deleted.
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
					return true;
				else
					return false;
			}
			else if (!this.theEntity.es.IsDeleted)
			{
				return true;
			}

			return false;
		}
		#endregion
		
	}
}
