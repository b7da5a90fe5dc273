/*
 * Wraps a tombstone entity in a plain object that XML and binary serializers can carry, exposing
 * its columns, row state, modified columns and extra columns as settable properties. Reading the
 * stub copies values from the entity, and setting it writes them back. Row state is restored
 * through AcceptChanges followed by the named state. The dirtyColumnsOnly flag and IncludeColumn
 * decide which non-key columns are emitted; the key bypasses them.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL {
	[Serializable]
	[XmlType("ProjectInputsTombstonesProxyStub")]
	public class ProjectInputsTombstonesProxyStub {
		
				
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public ProjectInputsTombstones entity;

		[NonSerialized]
		[XmlIgnore]		
		protected bool dirtyColumnsOnly = false;

		/// <summary>
		/// Same object as entity, typed as esEntity; every assignment sets both fields.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
				
		public ProjectInputsTombstonesProxyStub() { theEntity = entity = new ProjectInputsTombstones(); }
		public ProjectInputsTombstonesProxyStub(ProjectInputsTombstones obj) { theEntity = entity = obj; }
		public ProjectInputsTombstonesProxyStub(ProjectInputsTombstones obj, bool dirtyColumnsOnly) { theEntity = entity = obj; this.dirtyColumnsOnly = dirtyColumnsOnly; }

		public static implicit operator ProjectInputsTombstones(ProjectInputsTombstonesProxyStub entity) {
			return entity.Entity;
		}

		public Type GetEntityType() {
			return typeof(ProjectInputsTombstones);
		}

		#region Entity Properties
		
		public System.Guid? Id {
			get {
				// A deleted row reads the original key value. Because Id skips IncludeColumn,
				// deleted rows still carry their key.
				if(Entity.es.IsDeleted) {
					return (System.Guid?)Entity.GetOriginalColumnValue(ProjectInputsTombstonesMetadata.ColumnNames.Id);
				} else {
					return Entity.Id;
				}
			}
			set { Entity.Id = value; }
		}
		

		public System.Guid? DeletedPK {
			get {
				if(IncludeColumn(ProjectInputsTombstonesMetadata.ColumnNames.DeletedPK))
					return Entity.DeletedPK;
				return null;
			}
			set { Entity.DeletedPK = value; }
		}
		

		public System.DateTime? DeletedDate {
			get {
				if(IncludeColumn(ProjectInputsTombstonesMetadata.ColumnNames.DeletedDate))
					return Entity.DeletedDate;
				return null;
			}
			set { Entity.DeletedDate = value; }
		}
		
		#endregion

		public string esRowState {
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		public List<string> ModifiedColumns {
			get { return this.Entity.es.ModifiedColumns; }
			// Appends to the entity's list rather than replacing it.
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}

		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns {
			get {
				return this.Entity.GetExtraColumns();
			}
			set {
				this.Entity.SetExtraColumns(value);
			}
		}

		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns {
			get {
				Dictionary<string, object> dict = Entity.GetExtraColumns();

				DictionaryEntry[] list = new DictionaryEntry[dict.Count];
				int counter = 0;

				foreach(KeyValuePair<string, object> kp in dict) {
					DictionaryEntry de = new DictionaryEntry();
					de.Key = kp.Key;
					de.Value = kp.Value;
					list[counter] = de;
					counter += 1;
				}
				return list;
			}
			set {
				Dictionary<string, object> dict = new Dictionary<string, object>();

				for(int i = 0; i < value.Length; i++) {
					// A repeated key makes Dictionary.Add throw ArgumentException.
					dict.Add((string)value[i].Key, value[i].Value);
				}
				Entity.SetExtraColumns(dict);
			}
		}

		#region Proxy Specific

		/// <summary>
		/// Can also be used to set a new <see cref="ProjectInputsTombstones" /> instance.
		/// </summary>
		[XmlIgnore]
		public ProjectInputsTombstones Entity {
			get {
				// Entity may be set to null; the next read then creates a new empty entity.
				if(entity == null) 
				{
					theEntity = entity = new ProjectInputsTombstones();
				}

				return this.entity;
			}
			set { theEntity = this.entity = value; }
		}
		
		protected string TheRowState {
			get {
				return this.theEntity.es.RowState.ToString();
			}
			set {
				// AcceptChanges first resets the entity to Unchanged, so the named state replaces
				// the state it had. Any other string changes nothing.
				switch (value) {
					case "Unchanged": this.theEntity.AcceptChanges(); break;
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

		/// <summary>
		/// With dirtyColumnsOnly, a column is included only if it is listed in ModifiedColumns.
		/// Without the flag, every column is included unless the row is deleted. For example, a
		/// deleted row without the flag returns null for DeletedPK and DeletedDate.
		/// </summary>
		protected bool IncludeColumn(string columnName) {
			bool include = false;
			
			if (this.dirtyColumnsOnly) {
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
					include = true;
			} else {
				if(!this.theEntity.es.IsDeleted)
					include = true;
			}

			return include;
		}
		#endregion
		
	}
}
