/*
 * Wraps a single RelatedProjectsSettingsTombstones entity as a serializable object whose public
 * properties mirror the Id, DeletedPK and DeletedDate columns. Every property goes through Entity,
 * which supplies an empty entity when none is held. The non-key getters ask IncludeColumn whether
 * to return the value or null. esRowState, ModifiedColumns and the extra-column properties carry
 * change-tracking data, so setting them on a deserialized stub restores the entity's row state for
 * saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable]
	[XmlType(TypeName = "RelatedProjectsSettingsTombstonesProxyStub")]
	public class RelatedProjectsSettingsTombstonesProxyStub
	{
		/// <summary>
		/// Both fields hold the same object in two typed views; theEntity is the esEntity base used
		/// by TheRowState and IncludeColumn.
		/// </summary>
		[NonSerialized][XmlIgnore] [CLSCompliant(false)]
		public RelatedProjectsSettingsTombstones entity;
		[NonSerialized][XmlIgnore] [CLSCompliant(false)]
		protected esEntity theEntity = null;
		[NonSerialized][XmlIgnore]
		protected bool dirtyColumnsOnly = false;
 
		public RelatedProjectsSettingsTombstonesProxyStub()
		{
			theEntity = entity = new RelatedProjectsSettingsTombstones();
		}

		public RelatedProjectsSettingsTombstonesProxyStub(RelatedProjectsSettingsTombstones obj)
		{
			theEntity = entity = obj;
		}

		public RelatedProjectsSettingsTombstonesProxyStub(RelatedProjectsSettingsTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
 
		public static implicit operator RelatedProjectsSettingsTombstones(RelatedProjectsSettingsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		
		public Type GetEntityType()
		{
			return typeof(RelatedProjectsSettingsTombstones);
		}
		
		public System.Nullable<System.Guid> Id 
		{
			get
			{
				// The property is named Id but its column is "ID"; for a deleted entity the
				// original value is returned and IncludeColumn is not consulted.
				if(Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("ID");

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
				// Returns null when IncludeColumn says no, for example for a deleted entity when
				// dirtyColumnsOnly is false.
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
			
		public System.Nullable<System.DateTime> DeletedDate 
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
		
		/// <summary>
		/// Used internally by the entity's proxy (esProxyStub) and its Web Service.
		/// This property Gets or Sets the current row state of the entity, can be
		/// one of the following:
		///  "Unchanged", "Added", "Modified", "Deleted", "Detached", "Invalid"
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

		#region Testing ArrayList Serialization
		public List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;
			}
			set
			{
				// AddRange appends to the tracked list instead of replacing it.
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		#endregion
		
		/// <summary>
		/// Only used by the esProxyStub for dynamic queries created in the old style with a sql string.
		/// The values in the hash will be known when the collection is loaded and saved otherwise
		/// Fields.Add will throw a potentially confusing exception "field/value list not okay."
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
		[XmlArrayItem("_x_ExtraColumns", Type=typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> list = this.Entity.GetExtraColumns();
				// Flattened into DictionaryEntry items because XmlSerializer cannot write a
				// Dictionary, which is why esExtraColumns above is XmlIgnore.
				DictionaryEntry[] de = new DictionaryEntry[list.Count];
				int i = 0;

				foreach(KeyValuePair<string, object> val in list)
				{
					DictionaryEntry d = new DictionaryEntry();
					d.Key = val.Key;
					d.Value = val.Value;
					de[i++] = d;
				}

				return de;
			}
			set
			{
			    Dictionary<string, object> list = new Dictionary<string, object>();

				for (int i = 0; i < value.Length; i++)
				{
			    	// Each key must be a string, and a duplicate key throws ArgumentException from
			    	// Dictionary.Add.
			    	list.Add((string)(value[i]).Key, (value[i]).Value);
				}

				this.Entity.SetExtraColumns(list);
			}
		}

		
		[XmlIgnore]
		public RelatedProjectsSettingsTombstones Entity
		{
			get
			{
				// Creating the entity here also resets theEntity, so both fields keep pointing at
				// the same object.
				if(this.entity == null)
					theEntity = this.entity = new RelatedProjectsSettingsTombstones();
							
				return this.entity;
			}
			
			set
			{ 
				this.theEntity = this.entity = value; 
			}
		}
		
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// AcceptChanges runs before each state is forced, so the result does not depend on
				// the entity's earlier state; unmatched strings such as "Detached" change nothing.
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
		
		/// <summary>
		/// Example: with dirtyColumnsOnly true and ModifiedColumns holding ["DeletedDate"],
		/// DeletedDate is included but DeletedPK is not; with dirtyColumnsOnly false both are
		/// included unless the entity is deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;
			
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if (this.theEntity.es.ModifiedColumns.Contains(columnName))
						includeColumn = true;
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
					includeColumn = true;
			}
			
			return includeColumn;
		}
	}
}
