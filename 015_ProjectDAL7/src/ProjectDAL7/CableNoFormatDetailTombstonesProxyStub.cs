/*
 * Serializable wrapper around one entity: it exposes the columns as plain properties, carries row
 * state, modified column names and extra columns as strings and arrays, and rebuilds the entity
 * through its setters when values are written back. Which column values are read out depends on
 * dirtyColumnsOnly and on whether the entity is deleted, while the key is always read out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("CableNoFormatDetailTombstonesProxyStub")]
	public class CableNoFormatDetailTombstonesProxyStub
	{
		#region Constructors

		/// <summary>
		/// Parameterless construction creates a fresh entity so the property setters have a target.
		/// </summary>
		public CableNoFormatDetailTombstonesProxyStub()
		{
			this.theEntity = this.entity = new CableNoFormatDetailTombstones();
		}

		public CableNoFormatDetailTombstonesProxyStub(CableNoFormatDetailTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public CableNoFormatDetailTombstonesProxyStub(CableNoFormatDetailTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion

		#region Public Methods
		public static implicit operator CableNoFormatDetailTombstones(CableNoFormatDetailTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(CableNoFormatDetailTombstones);
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// For a deleted entity the key comes from the original column value rather than the
		/// current one, and unlike the other columns it ignores IncludeColumn.
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get
			{
				if (this.Entity.es.IsDeleted)
				{
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				}
				return this.Entity.Id;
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
				if(IncludeColumn("DeletedPK"))
				{
					return this.Entity.DeletedPK;
				}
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
				if(IncludeColumn("DeletedDate"))
				{
					return this.Entity.DeletedDate;
				}
				return null;
			}

			set
			{
				Entity.DeletedDate = value;
			}
		}
		#endregion

		#region Protected and Internal Properties
		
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
		/// The setter appends to the entity's list instead of replacing it.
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
		/// Flattens extra columns into DictionaryEntry items because the Dictionary property is
		/// XmlIgnore; the setter rebuilds a dictionary, and Dictionary.Add throws on a repeated
		/// key.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				List<DictionaryEntry> myColl = new List<DictionaryEntry>();
				Dictionary<string, object> realColl = this.Entity.GetExtraColumns();
				DictionaryEntry de;
				foreach (KeyValuePair<string, object> kvp in realColl)
				{
					de = new DictionaryEntry();
					de.Key = kvp.Key;
					de.Value = kvp.Value;
					myColl.Add(de);
				}
				return myColl.ToArray();
			}
			set
			{
				Dictionary<string, object> realColl = new Dictionary<string, object>();
				foreach (DictionaryEntry de in value)
				{
					realColl.Add((string)de.Key, de.Value);
				}
				Entity.SetExtraColumns(realColl);
			}
		}

		/// <summary>
		/// Creates an entity on first access if none is set, keeping entity and theEntity on the
		/// same object as every assignment in this class does.
		/// </summary>
		[XmlIgnore]
		public CableNoFormatDetailTombstones Entity
		{
			get
			{
				if (this.entity == null)
					this.theEntity = this.entity = new CableNoFormatDetailTombstones();
				return this.entity;
			}

			set
			{
				this.theEntity = this.entity = value;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The getter gives the row state's enum name; the setter first calls AcceptChanges, then
		/// applies Added, Modified or MarkAsDeleted, so the entity ends in the named state. Any
		/// other string does nothing.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return theEntity.es.RowState.ToString();
			}

			set
			{
				switch (value)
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
		/// With dirtyColumnsOnly, a column is included only if it is listed in ModifiedColumns,
		/// even for a deleted entity; otherwise every column is included unless the entity is
		/// deleted. For example, dirtyColumnsOnly true and ModifiedColumns holding only DeletedDate
		/// makes DeletedPK read null.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;
			if (this.dirtyColumnsOnly)
			{
				if (null != theEntity.es.ModifiedColumns && theEntity.es.ModifiedColumns.Contains(columnName))
					includeColumn = true;
			}
			else
			{
				if (!theEntity.es.IsDeleted)
					includeColumn = true;
			}
			return includeColumn;
		}

		#endregion

		#region Private Members
		[NonSerialized]
		[XmlIgnore][CLSCompliant(false)]
		public CableNoFormatDetailTombstones entity;
		
		[NonSerialized]
		[XmlIgnore][CLSCompliant(false)]
		protected EntitySpaces.Core.esEntity theEntity;
		
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		#endregion

	}
}
