/*
 * Wraps one AccountInfoTombstones entity in a form XmlSerializer can write and read back. The stub
 * carries the entity's column values, row state, modified column names and extra columns. Column
 * getters read from the wrapped entity, and the dirtyColumnsOnly flag together with the row state
 * decides which columns are sent. Setters write straight through to the entity. On the way back,
 * setting esRowState resets the entity with AcceptChanges and then marks it Added, Modified or
 * Deleted, so the rebuilt entity carries the same pending change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	[XmlType(TypeName = "AccountInfoTombstonesProxyStub")]
	public class AccountInfoTombstonesProxyStub
	{
		#region Constructors
		
		public AccountInfoTombstonesProxyStub()
		{
			this.theEntity = this.entity = new AccountInfoTombstones();
		}
		
		public AccountInfoTombstonesProxyStub(AccountInfoTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// With dirtyColumnsOnly true, only columns listed in ModifiedColumns are emitted, apart
		/// from Id, which is not filtered.
		/// </summary>
		public AccountInfoTombstonesProxyStub(AccountInfoTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		#endregion

		#region Public Shared
		
		public static implicit operator AccountInfoTombstones(AccountInfoTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		
		public Type GetEntityType()
		{
			return typeof(AccountInfoTombstones);
		}
		#endregion

		#region Column Properties
		
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// A deleted row still needs its key, so Id falls back to the original column
				// value. Unlike the other columns, Id is not filtered through IncludeColumn.
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				else
					return this.Entity.Id;
			}
			set { this.Entity.Id = value; }
		}
		
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				if (this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
				else
					return null;
			}
			set { this.Entity.DeletedPK = value; }
		}
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if (this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				else
					return null;
			}
			set { this.Entity.DeletedDate = value; }
		}
		
		#endregion

		#region State Properties
		
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		
		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			// Appends to the entity's existing list instead of replacing it, so columns already
			// marked as modified stay marked.
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}
		
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}
		
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				DictionaryEntry[] entries = new DictionaryEntry[extraColumns.Count];
				
				int index = 0;
				foreach (KeyValuePair<string, object> pair in extraColumns)
				{
					DictionaryEntry entry = new DictionaryEntry();
					entry.Key = pair.Key;
					entry.Value = pair.Value;
					entries[index] = entry;
					index++;
				}
				
				return entries;
			}
			set
			{
				Dictionary<string, object> extraColumns = new Dictionary<string, object>();
				for (int index = 0; index < value.Length; index++)
				{
					extraColumns.Add((string)value[index].Key, value[index].Value);
				}
				
				this.Entity.SetExtraColumns(extraColumns);
			}
		}
		
		[XmlIgnore]
		public AccountInfoTombstones Entity
		{
			get
			{
				// Creates an empty entity when none is attached, so the column setters always have
				// a target during deserialization.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new AccountInfoTombstones();
				}
				return this.entity;
			}
			set { this.theEntity = this.entity = value; }
		}
		
		#endregion

		#region Protected Members
		
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// Each case first calls AcceptChanges so the entity starts from an unchanged
				// state, then applies the requested state. An unrecognised string leaves the
				// entity as it is.
				switch (value)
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
		/// Example: with dirtyColumnsOnly false and a deleted entity, the result is false, so
		/// DeletedPK and DeletedDate serialize as null. With dirtyColumnsOnly true and
		/// ModifiedColumns holding only "DeletedDate", only DeletedDate is included.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else if (!this.theEntity.es.IsDeleted)
			{
				include = true;
			}
			
			return include;
		}
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public AccountInfoTombstones entity;
		
		/// <summary>
		/// Refers to the same object as entity, typed as esEntity for row-state access. Every
		/// assignment in this class sets both fields together.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		#endregion
	}
}
