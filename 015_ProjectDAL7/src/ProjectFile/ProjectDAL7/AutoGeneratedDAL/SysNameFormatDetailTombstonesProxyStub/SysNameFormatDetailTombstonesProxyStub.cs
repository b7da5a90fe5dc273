/*
 * Wraps one SysNameFormatDetailTombstones entity so that its columns and row state can be written
 * to and read back from XML. Each column getter asks IncludeColumn whether to emit a value, which
 * drops columns when only changed columns are wanted or when the row is deleted. esRowState and
 * the extra-column properties carry the row state and any columns outside the schema. On
 * deserialization the setters write straight into the entity, which the Entity getter creates on
 * demand; the entity and theEntity fields always point at the same object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "SysNameFormatDetailTombstonesProxyStub")]
	public class SysNameFormatDetailTombstonesProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		[System.CLSCompliant(false)]
		public SysNameFormatDetailTombstones entity;

		[NonSerialized]
		[XmlIgnore]
		[System.CLSCompliant(false)]
		protected EntitySpaces.Core.esEntity theEntity;

		/// <summary>
		/// Set only through the two-argument constructor; a stub built by a serializer keeps false.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]		
		protected bool dirtyColumnsOnly = false;

		public SysNameFormatDetailTombstonesProxyStub()
		{
			this.theEntity = this.entity = new SysNameFormatDetailTombstones();
		}

		public SysNameFormatDetailTombstonesProxyStub(SysNameFormatDetailTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		// this constructor is used during collection serialization/deserialization.
		// dirtyColumnsOnly is used to serialize only the columns that changed
		public SysNameFormatDetailTombstonesProxyStub(SysNameFormatDetailTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator SysNameFormatDetailTombstones(SysNameFormatDetailTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
				
		public Type GetEntityType()
		{
			return typeof(SysNameFormatDetailTombstones);
		}

		public Guid? Id
		{
			get
			{
				// A deleted entity's current values are not available, so the key is read from the
				// original value of column "ID".
				if (this.Entity.es.IsDeleted)
				{
					// After Deletion, only the PK column is available
					return (Guid?)this.Entity.GetOriginalColumnValue("ID");
				}
				else
				{
					return this.Entity.Id;
				}
			}
			set
			{
				this.Entity.Id = value;
			}
		}

		public Guid? DeletedPK
		{
			get 
			{
				// When dirtyColumnsOnly is false and the entity is deleted, IncludeColumn returns
				// false, so this reads null even if the entity holds a value.
				if(this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK; 
				else
					return null;										
			}
			set { this.Entity.DeletedPK = value; }
		}

		public DateTime? DeletedDate
		{
			get 
			{
				if(this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate; 
				else
					return null;										
			}
			set { this.Entity.DeletedDate = value; }
		}

		/// <summary>
		/// Carries the row state as its enum name, for example "Modified"; setting it goes through
		/// TheRowState.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }			
		}

		public List<string> ModifiedColumns
		{
			get { return Entity.es.ModifiedColumns; }
			// The incoming names are appended to the entity's existing list rather than replacing
			// it.
			set { Entity.es.ModifiedColumns.AddRange(value); }
		}

		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get { return Entity.GetExtraColumns(); }
			set { Entity.SetExtraColumns(value); }
		}

		/// <summary>
		/// A dictionary cannot go through XML serialization directly, so the extra columns travel
		/// as a DictionaryEntry array under the element name "_x_ExtraColumns" while esExtraColumns
		/// is ignored.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get 
			{
				Dictionary<string, object> extraColumns = Entity.GetExtraColumns();
				DictionaryEntry[] array = new DictionaryEntry[extraColumns.Count];
				int i = 0;
				DictionaryEntry de;				
				foreach(KeyValuePair<string, object> kv in extraColumns)
				{
					de = new DictionaryEntry();
					de.Key = kv.Key;
					de.Value = kv.Value;
					array[i] = de;
					i++;
				}

				return array; 
			}
			set
			{
				// Builds a fresh dictionary for SetExtraColumns; a key that appears twice in the
				// array makes Dictionary.Add throw ArgumentException.
				Dictionary<string, object> extraColumns = new Dictionary<string, object>();
				for(int i = 0; i < value.Length; i++)
				{
					extraColumns.Add((string)(value[i].Key), 
						value[i].Value);
				}
				
				Entity.SetExtraColumns(extraColumns);
			}
		}
		
		[XmlIgnore]
		public SysNameFormatDetailTombstones Entity
		{
			get
			{
				// Creates an empty entity on first access so that a stub built by a serializer has
				// a target for its setters.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new SysNameFormatDetailTombstones();
				}
				
				return this.entity as SysNameFormatDetailTombstones;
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
			
			// Each case calls AcceptChanges first and then applies the named state; "Deleted" goes
			// through MarkAsDeleted rather than a direct assignment, and a string matching none of
			// the four names changes nothing.
			set
			{
				switch (value)
				{
					case "Added":		this.theEntity.AcceptChanges();
									this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
									break;
				
					case "Modified":	this.theEntity.AcceptChanges();
									this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
									break;
				
					case "Deleted":	this.theEntity.AcceptChanges();
									this.theEntity.MarkAsDeleted();
									break;

					case "Unchanged":	
							this.theEntity.AcceptChanges();
							break;
				}
			}
		}
		 
		/// <summary>
		/// Example: with dirtyColumnsOnly true and ModifiedColumns holding only "DeletedDate",
		/// DeletedDate is included but DeletedPK is not. With dirtyColumnsOnly false, every column
		/// is included unless the entity is deleted, in which case none is.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;

			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if (this.theEntity.es.ModifiedColumns.Contains(columnName))
					{
						include = true;
					}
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
